/*
 * Records a lost-level analytics event whose ID is the lost-level prefix joined with the current
 * level number. It then loads the lost-level window as a blocking load and waits for that load to
 * finish.
 */
using System;
using Object = UnityEngine.Object;
using System.Collections;

public class gm_cGameLost : _cBlockingLoaderBase
{
    [Inject] public IAnalytics              analytics { get; set; }
    [Inject] public _dProfile               dProfile { get; set; }

    #region IView methods

    protected override IEnumerator          routine()
    {
        // Logs on entry, before the analytics call and the window load.
        ut_Logger.Log("gm_cGameLost");

        analytics.SendDesignEvent(EAnalyticsIDs.GameLevelLost + dProfile.currentLevel);

        yield return coManager.StartCoroutine(blockingLoad("lostLevelWnd"));
    }

    #endregion
}
