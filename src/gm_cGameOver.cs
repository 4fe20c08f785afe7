/*
 * On game over, logs and sends the SurvivalFinished analytics event, then yields on the coroutine
 * manager until blockingLoad of the gameOverWnd form finishes.
 */
using UnityEngine;
using System.Collections;

using turkey;

public class gm_cGameOver : _cBlockingLoaderBase
{
	
	[Inject]
	public IAnalytics analytics { get; set; }
	
	[Inject]
	public _dProfile dProfile { get; set;}
		
	protected override IEnumerator routine()
	{
		ut_Logger.Log("gm_cGameOver");
		analytics.SendDesignEvent (EAnalyticsIDs.SurvivalFinished);
		yield return coManager.StartCoroutine(blockingLoad("gameOverWnd"));
	}
}
