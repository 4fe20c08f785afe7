/*
 * Blocking-loader command whose routine waits until blockingLoad for buyGameCurrencyWnd, started
 * on coManager, has finished.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using turkey;

public class mm_cOpenGameCurrencyShop : _cBlockingLoaderBase
{
	protected override IEnumerator routine()
	{
		yield return coManager.StartCoroutine(blockingLoad("buyGameCurrencyWnd"));
	}
}
