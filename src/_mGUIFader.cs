/*
 * Drives the window's CanvasGroup alpha: sGUIFade fades it out to 0 and sGUIFadeTo fades it to any
 * given value, both over dProfile.guiFadeTime. After one frame the window fades in to 1, gradually
 * or at once depending on view.doFadeIn.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using turkey;

public class _mGUIFader : _mBase
{
	#region Injection
	[Inject] public _vGUIFader view {get;set;}
	[Inject] public _sGUIFade sGUIFade {get;set;}
	[Inject] public _sGUIFadeTo sGUIFadeTo {get;set;}
	[Inject] public _dProfile dProfile { get; set; }
	#endregion Injection
	
	public override void OnRegister()
	{
		view.init();
		sGUIFade.AddListener(closeListener);
		sGUIFadeTo.AddListener(fadeTo);
		
		StartCoroutine(fadeIn());
	}
	
	public override void OnRemove()
	{
		sGUIFade.RemoveListener(closeListener);
		sGUIFadeTo.RemoveListener(fadeTo);
	}
	
	//LOCAL METHODS

	private void closeListener()
	{
		// Closing is only a fade to alpha 0; the form itself is not removed here.
		view.fade(0f, dProfile.guiFadeTime);
	}
	
	private void fadeTo(float targetVal)
	{
		view.fade(targetVal, dProfile.guiFadeTime);
	}
	
	private System.Collections.IEnumerator fadeIn()
	{
		yield return null;
		if(view.doFadeIn)
			view.fade(1f, dProfile.guiFadeTime);
		else
			view.fade(1f, 0f);
	}
}
