/*
 * Tweens the alpha of blackFader toward a target with DOTween and raises sFadeComplete when a
 * tween ends; each fade waits one frame before starting.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using strange.extensions.signal.impl;
using UnityEngine.UI;
using turkey;

public class _vFader : _vBase
{
	#region Public Fields
	public bool doFadeIn = true;
	
	public Signal sFadeComplete = new Signal();
	#endregion Public Fields
	
	#region Public Properties
	public UnityEngine.UI.Image blackFader { get; set; }
	
	/// <summary>
	/// Read-only access to doFadeIn, which the mediator checks after its own one-frame wait.
	/// </summary>
	public bool p_doFadeIn { get { return doFadeIn; } }
	#endregion Public Properties
	
	#region Methods
	public void fade(float targetValue, float time)
	{
		StartCoroutine(co_fade(targetValue, time));
	}
	#endregion Methods
	
	#region Routines
	private IEnumerator co_fade(float targetValue, float time)
	{
		yield return null;
		blackFader.DOFade(targetValue, time).OnComplete(() =>
		{
			sFadeComplete.Dispatch();
		});
	}
	#endregion Routines
}
