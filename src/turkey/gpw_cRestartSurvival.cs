/*
 * Restarts survival mode and reports the restart to analytics. If the pause window is open, it
 * first adds this run's eggs to the profile and stores a new best score before starting survival
 * again.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace turkey {
	public class gpw_cRestartSurvival : _cBase {
		[Inject]
		public gm_dGameState 		dGameState 			{ get; set; }
		
		[Inject]
		public _dProfile 			dProfile 			{ get; set; }
		
		[Inject]
		public _sEggsCountChanged sEggsCountChanged		{ get; set; }

		[Inject]
		public mm_sPlaySurvival sPlaySurvival 		{ get; set; }

		[Inject]
		public IAnalytics 					analytics 			{ get; set; }
		
		[Inject]
		public gm_dGameSettings 	dGameSettings 		{ get; set; }
		

		public override void Execute () {
			analytics.SendDesignEvent( EAnalyticsIDs.SurvivalRestarted );
			if( gl_GameManager.getForm( "gamePauseWnd" ) != null ) {
				dProfile.eggsCount += dGameState.getEggsEarned();
				if( dProfile.survivalMaxScores < dGameState.scores ) {
	                // The max-score event is sent only for a positive interval, with that interval
	                // added to the event id.
	                int  scoresInterval = EAnalyticsIDs.getSurvivalScoreIntervalChanged( dGameState.scores, dProfile.survivalMaxScores );
	                if( scoresInterval > 0 ) {
	                    analytics.SendDesignEvent( EAnalyticsIDs.SurvivalMaxScores + scoresInterval );
	                }
					dProfile.survivalMaxScores = dGameState.scores;
				}
				// Dispatched only after the egg total has been updated above.
				sEggsCountChanged.Dispatch();
			}
			sPlaySurvival.Dispatch();
		}
	}
}
