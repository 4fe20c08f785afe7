/*
 * Sends a won-level analytics event tagged with the current level number. It then waits one second
 * before loading the won-level window as a blocking load, so the window opens after a short pause
 * instead of at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class gm_cGameWon : _cBlockingLoaderBase
{
    [Inject] public IAnalytics              analytics { get; set; }
    [Inject] public _dProfile               dProfile { get; set; }
    #region IView methods

    protected override IEnumerator          routine()
    {
        analytics.SendDesignEvent(EAnalyticsIDs.GameLevelWon + dProfile.currentLevel);
        // The one-second pause runs through the shared coroutine manager.
        yield return coManager.StartCoroutine(delay(1f));

        yield return coManager.StartCoroutine(blockingLoad("wonLevelWnd"));
    }

    #endregion
}
