/*
 * Command that runs a coroutine doing a blocking load of "settings".
 */
using UnityEngine;
using System.Collections;
using turkey;

public class mm_cSettings : _cBlockingLoaderBase
{
	protected override IEnumerator routine()
	{	
		yield return coManager.StartCoroutine(blockingLoad("settings"));
	}
}
