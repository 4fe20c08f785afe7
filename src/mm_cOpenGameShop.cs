using UnityEngine;
using System.Collections;
using turkey;

/// <summary>
/// Opens the game shop window through the blocking loader.
/// </summary>
public class mm_cOpenGameShop : _cBlockingLoaderBase
{
	protected override IEnumerator routine()
	{
		yield return coManager.StartCoroutine(blockingLoad("gameShopWnd"));
	}
}
