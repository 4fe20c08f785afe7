/*
 * Blocking-loader command whose routine waits on blockingLoad for the form named confirmExitWnd,
 * run through coManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.command.impl;
using turkey;

public class gpw_cConfirmExit : _cBlockingLoaderBase
{
	protected override IEnumerator routine()
	{
		// Call load confirm
		yield return coManager.StartCoroutine(blockingLoad("confirmExitWnd"));
	}
}
