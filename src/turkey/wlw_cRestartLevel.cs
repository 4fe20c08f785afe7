/*
 * Restarts the current level. It sends a restart analytics event tagged with
 * dProfile.currentLevel, banks earned eggs when the pause window is open, and hands the same level
 * number to playLevel.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace turkey
{
	public class wlw_cRestartLevel : wlw_cPlayLevelBase
	{
		#region Injection
		[Inject] public gm_dGameState dGameState {get;set;}
		[Inject] public _sEggsCountChanged sEggsCountChanged {get;set;}
		[Inject] public IAnalytics analytics { get; set; }
		[Inject] public gm_dGameSettings dGameSettings { get; set; }
		#endregion Injection
		
		public override void Execute()
		{
			analytics.SendDesignEvent(EAnalyticsIDs.GameLevelRestarted + dProfile.currentLevel);
			
			if(gl_GameManager.getForm("gamePauseWnd") != null)
			{
				dProfile.eggsCount += dGameState.getEggsEarned();
				sEggsCountChanged.Dispatch();
			}
			
			playLevel(dProfile.currentLevel);
		}
		
	}
}
