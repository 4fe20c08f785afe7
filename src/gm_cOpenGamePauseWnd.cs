/*
 * Opens the pause window as a blocking load. First it switches off game-over processing, so the
 * per-tick lose and win checks in gm_cGameTimer stop while the window is up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

using strange.extensions.command.impl;
using strange.extensions.context.api;

using turkey;

public class gm_cOpenGamePauseWnd : _cBlockingLoaderBase
{
    [Inject] public gm_dGameState dGameState { get; set; }

    #region IView methods

    protected override IEnumerator          routine()
    {
        yield return coManager.StartCoroutine(blockingLoad("gamePauseWnd"));
    }

    public override void Execute()
    {
        // This flag is cleared before base.Execute starts the load, so no lose or win check can
        // run in the meantime.
        dGameState.processGameOverConditions = false;
        base.Execute();
    }

    #endregion
}
