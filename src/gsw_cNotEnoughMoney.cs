/*
 * Runs a blocking load of the "notEnoughMoneyWnd" form, logging before the load starts and after
 * it completes.
 */
using UnityEngine;
using System.Collections;

public class gsw_cNotEnoughMoney : _cBlockingLoaderBase {

	protected override IEnumerator routine() {
		
		ut_Logger.Log("gsw_cNotEnoughMoney start");

		yield return coManager.StartCoroutine(blockingLoad("notEnoughMoneyWnd"));

		ut_Logger.Log("gsw_cNotEnoughMoney finish");
	}
}
