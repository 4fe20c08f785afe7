/*
 * Startup command for the lost screen: it plays the lost sound, pauses the game, adds the eggs
 * earned to the profile and signals the change, copies each buff's charges into the profile, then
 * stores it.
 */
namespace turkey
{	
	using UnityEngine;
	using strange.extensions.command.impl;

	public class llw_cStartUp : _cBase
	{	
		[Inject] public gm_sPauseGame sPauseGame {get; set;}
		[Inject] public _dProfile dProfile { get; set; }
		[Inject] public gm_dGameState dGameState { get; set; }
		[Inject] public gm_dBuffs dBuffs { get; set; }
		[Inject] public _sEggsCountChanged sEggsCountChanged { get; set; }
		[Inject] public _sPlaySoundFX sPlaySoundFX { get; set; }
		
		public override void Execute()
		{
			ut_Logger.Log("llw_cStartUp");

			sPlaySoundFX.Dispatch(ESoundFXCategory.lost,null);
			
			sPauseGame.Dispatch();
			dProfile.eggsCount += dGameState.getEggsEarned();
			sEggsCountChanged.Dispatch();

			foreach(gm_dBuffState gmbs in dBuffs.buffs)
			{
				// Find returns null when no profile entry matches this buff type, so each active
				// buff needs a matching profile entry.
				buff_state bs = dProfile.buffStates.Find(x=>{return x.type==gmbs.desc.type;});
				bs.charges = gmbs.charges;
			}
			
			_dProfile.store(dProfile);			
		}
	}
}
