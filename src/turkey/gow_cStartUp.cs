/*
 * Runs when the game-over screen starts. It plays the lost sound, pauses the game, adds the eggs
 * earned to the profile, raises the survival record when it is beaten, copies each buff's charges
 * into the profile and finally stores the profile.
 */
using UnityEngine;

namespace turkey
{
	public class gow_cStartUp : _cBase
	{
		[Inject]
		public gm_sPauseGame sPauseGame{ get; set; }
		
		[Inject]
		public _dProfile dProfile { get; set; }
		
		[Inject]
		public gm_dGameState dGameState { get; set; }
		
		[Inject]
		public gm_dBuffs dBuffs { get; set; }

		[Inject]
		public _sEggsCountChanged sEggsCountChanged { get; set; }
		
		[Inject]
		public IAnalytics analytics { get; set; }

		[Inject]
		public _sPlaySoundFX  sPlaySoundFX { get; set; }
		

		public override void Execute()
		{
			ut_Logger.Log("gow_cStartUp");

			sPlaySoundFX.Dispatch(ESoundFXCategory.lost,  null);
			sPauseGame.Dispatch();
			
			//add eggs;
			dProfile.eggsCount += dGameState.getEggsEarned();
			sEggsCountChanged.Dispatch();
			
			//store score;
			if (dProfile.survivalMaxScores < dGameState.scores)
			{
				// The record is replaced whenever the new score is higher, but analytics hears
				// about it only when the helper returns a positive interval, and the event ID is
				// then SurvivalMaxScores plus that interval.
				int survivalScoreBrokenInterval = EAnalyticsIDs.getSurvivalScoreIntervalChanged(dGameState.scores, dProfile.survivalMaxScores);
				if (survivalScoreBrokenInterval > 0)
				{
					analytics.SendDesignEvent(EAnalyticsIDs.SurvivalMaxScores + survivalScoreBrokenInterval);
				}
				
				dProfile.survivalMaxScores = dGameState.scores;
			}
			
			//store buffs states;
			foreach (gm_dBuffState gmbs in dBuffs.buffs)
			{
				// Profile buff states are matched to the game's buffs by the type in each buff's
				// description.
				buff_state dbs = dProfile.buffStates.Find(x=>x.type == gmbs.desc.type);
				dbs.charges = gmbs.charges;
			}
			
			//store game;
			_dProfile.store(dProfile);
		}
	}
}
