/*
 * Runs a blocking load of the "buyLivesWnd" form on the coroutine manager.
 */
using UnityEngine;
using System.Collections;

public class gm_cPreGameLost : _cBlockingLoaderBase {

	protected override IEnumerator routine() {

		yield return coManager.StartCoroutine(blockingLoad("buyLivesWnd"));
	}
}
