/*
 * Counts each survival start in the profile. When the helper returns a positive interval for the
 * new count, it sends SurvivalStarted plus that interval as an analytics event.
 */
using UnityEngine;

namespace turkey
{
	//survival screen;
	public class ssw_cStartUp : _cBase
	{

		[Inject]
		public _dProfile dProfile { get; set; }

		[Inject]
		public gm_dGameSettings dGameSettings { get; set;}

		[Inject]
		public IAnalytics analytics { get; set;}

		public override void Execute()
		{
			ut_Logger.Log("ssw_cStartUp");
			
			dProfile.survivalsCount++;
			int survivalStartedInterval = EAnalyticsIDs.getSurvivalStartedInterval(dProfile.survivalsCount);
			if (survivalStartedInterval > 0)
			{
				analytics.SendDesignEvent(EAnalyticsIDs.SurvivalStarted + survivalStartedInterval);
			}
		}
	}
}
