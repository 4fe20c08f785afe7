/*
 * Command that runs a coroutine doing a blocking load of "worldMap".
 */
using UnityEngine;
using System.Collections;
using turkey;

public class mm_cStartGame : _cBlockingLoaderBase
{
	protected override IEnumerator routine()
	{	
		yield return coManager.StartCoroutine(blockingLoad("worldMap"));
	}
}
