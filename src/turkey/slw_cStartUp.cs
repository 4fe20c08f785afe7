/*
 * Level-start command that logs and sends an analytics design event whose name is the
 * level-started ID joined with the profile's current level.
 */
namespace turkey
{	
	using UnityEngine;
	using strange.extensions.command.impl;

	public class slw_cStartUp : _cBase
	{	
		[Inject] public _dProfile dProfile { get; set; }
		[Inject] public gm_dGameSettings dGameSettings { get; set; }
		[Inject] public IAnalytics analytics { get; set; }
		
		public override void Execute()
		{
			ut_Logger.Log("slw_cStartUp");
			
			analytics.SendDesignEvent(string.Concat(EAnalyticsIDs.GameLevelStarted, dProfile.currentLevel));
		}
	}
}
