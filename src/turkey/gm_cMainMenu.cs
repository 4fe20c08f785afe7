/*
 * Returns to the main menu. When a pause, start-level or start-survival window is open, the run's
 * eggs are banked and analytics events are sent. It then waits for a full fade, loads mainMenu and
 * waits until it exists. Finally it unloads the game forms and windows, pauses the game, lowers
 * dGlobalState.loading and releases itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.implicitBind.taxonomy;

namespace turkey
{
	public class gm_cMainMenu : _cBlockingLoaderBase
	{
		#region Injection
		[Inject] public _sFade sFade { get; set; }
		[Inject] public gm_sPauseGame sPauseGame { get; set; }
		[Inject] public _dProfile dProfile { get; set; }
		[Inject] public _sPlayMusic sPlayMusic { get; set; }
		[Inject] public gm_dGameState dGameState { get; set; }
		[Inject] public _sEggsCountChanged sEggsCountChanged {get;set;}
		
		[Inject] public IAnalytics analytics { get; set; }
		[Inject] public gm_dGameSettings dGameSettings { get; set; }
		[Inject] public _sFadeComplete sFadeComplete {get;set;}
		#endregion Injection
		
		protected override IEnumerator routine()
		{
			//MODE
			if(gl_GameManager.getForm("gamePauseWnd") != null || gl_GameManager.getForm("startLevelWnd") != null || gl_GameManager.getForm("startSurvivalWnd") != null)
			{
				// Eggs earned in the run are added to the profile, and sEggsCountChanged tells
				// counters to re-read it.
				dProfile.eggsCount += dGameState.getEggsEarned();
				sEggsCountChanged.Dispatch();
				
				//MODE
				if(dGameSettings.ld != null)
				{
					analytics.SendDesignEvent(EAnalyticsIDs.GameLevelQuit + dProfile.currentLevel);
				}
				else
				{
					if(dProfile.survivalMaxScores < dGameState.scores)
					{
						// A new survival record is reported only when the interval helper returns
						// a positive value, but the new maximum is stored either way.
						int scoresInterval = EAnalyticsIDs.getSurvivalScoreIntervalChanged(dGameState.scores, dProfile.survivalMaxScores);
						if(scoresInterval > 0)
							analytics.SendDesignEvent(EAnalyticsIDs.SurvivalMaxScores + scoresInterval);
						dProfile.survivalMaxScores = dGameState.scores;
					}
					analytics.SendDesignEvent(EAnalyticsIDs.SurvivalQuit);
				}
			}
			
			yield return coManager.StartCoroutine(waitFade(sFade, sFadeComplete));

			gl_GameManager.loadForm("mainMenu");
			// The game forms are unloaded only after mainMenu exists.
			while (gl_GameManager.getForm("mainMenu") == null)
				yield return null;
			
			gl_GameManager.unloadForm("game");
			gl_GameManager.unloadForm("lostLevelWnd");
			gl_GameManager.unloadForm("wonLevelWnd");
			gl_GameManager.unloadForm("gameOverWnd");
			gl_GameManager.unloadForm("gamePauseWnd");
			gl_GameManager.unloadForm("confirmExitWnd");
			gl_GameManager.unloadForm("startLevelWnd");
			//MODE
			gl_GameManager.unloadForm("startSurvivalWnd");
			
			sPauseGame.Dispatch();
			
			// The loading counter inherited from the base class is lowered just before release.
			dGlobalState.loading -= 1;
			this.Release();
		}

	}
}
