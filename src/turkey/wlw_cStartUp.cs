/*
 * Startup command for the win screen. It plays the win sound, pauses the game, unlocks the next
 * level if there is one, keeps the best star count for the current level, adds the eggs earned and
 * signals the change, copies buff charges into the profile, then stores it.
 */
namespace turkey
{	
	using UnityEngine;
	using strange.extensions.command.impl;

	public class wlw_cStartUp : _cBase
	{	
		[Inject] public gm_sPauseGame sPauseGame {get; set;}
		[Inject] public _dProfile dProfile { get; set; }
		[Inject] public gm_dGameState dGameState { get; set; }
		[Inject] public gm_dGameSettings dGameSettings { get; set; }
		[Inject] public gm_dBuffs dBuffs { get; set; }
		[Inject] public _sEggsCountChanged sEggsCountChanged { get; set; }
		[Inject] public _sPlaySoundFX sPlaySoundFX { get; set; }
		
		public override void Execute()
		{
			ut_Logger.Log("wlw_cStartUp");

			sPlaySoundFX.Dispatch(ESoundFXCategory.win,null);
			
			sPauseGame.Dispatch();

			int currentLevel = dProfile.currentLevel;
						
			// The guard keeps the last level from indexing past levelStates: with 10 states, level
			// 9 unlocks nothing.
			if ( currentLevel +1 < dProfile.levelStates.Count )
			{
				dProfile.levelStates[currentLevel+1].isAvailable = true;
			}

			int starsCount = ut_Game.getStarsCount(dGameState,dGameSettings);			
			
			// Only raises the saved stars, so a worse replay never lowers the record.
			if (starsCount > dProfile.levelStates[currentLevel].starsCount )
			{
				dProfile.levelStates[currentLevel].starsCount = starsCount;
			}

			dProfile.eggsCount += dGameState.getEggsEarned();
			sEggsCountChanged.Dispatch();

			foreach(gm_dBuffState gmbs in dBuffs.buffs)
			{
				buff_state bs = dProfile.buffStates.Find(x=>{return x.type==gmbs.desc.type;});
				bs.charges = gmbs.charges;
			}
			
			_dProfile.store(dProfile);			
		}
	}
}
