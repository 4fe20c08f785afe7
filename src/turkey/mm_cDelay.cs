/*
 * Coroutine command that stays retained while it waits five seconds, logging before and after,
 * then releases.
 */
namespace turkey
{	
	using UnityEngine;
	using System.Collections;
	using strange.extensions.command.impl;
	
	public class mm_cDelay : _cCoBase
	{	
		protected override IEnumerator routine()
		{
			Retain ();
			
			ut_Logger.Log("Started");
			
			yield return coManager.StartCoroutine(delay(5.0f));
			
			ut_Logger.Log("Finished");
			Release ();
		}
	}
}
