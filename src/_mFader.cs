/*
 * Mediates the full-screen fade. Each sFade request starts a tween on the view and raises
 * dGlobalState.fadeInProgress by one. Each completion the view reports lowers it again and relays
 * sFadeComplete, so the counter shows how many fades are still running.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using turkey;

public class _mFader : _mBase
{
	#region Injection
	[Inject] public _vFader view {get;set;}
	[Inject] public _sFade sFade {get;set;}
	[Inject] public _IContext context {get;set;}
	[Inject] public _dProfile dProfile { get; set; }
	
	[Inject] public _sFadeComplete sFadeComplete {get;set;}
	[Inject] public _dGlobalState dGlobalState {get;set;}
	#endregion Injection
	
	public override void OnRegister()
	{
		view.init();
		// The black image comes from a new _VImage_blackFader entity and must be assigned before
		// any fade, since the view tweens that image.
		view.blackFader = context.AddEntity(EEntityType._VImage_blackFader).GetComponentInChildren<UnityEngine.UI.Image>();
		view.sFadeComplete.AddListener(fadeComplete);
		
		sFade.AddListener(onFade);
		
		StartCoroutine(fadeIn());
	}
	
	public override void OnRemove()
	{
		sFade.RemoveListener(onFade);
		view.sFadeComplete.RemoveListener(fadeComplete);
	}
	
	//LOCAL METHODS
	
	private void fadeComplete()
	{
		dGlobalState.fadeInProgress--;
		sFadeComplete.Dispatch();
	}
	
	private void onFade(float target)
	{
		dGlobalState.fadeInProgress++;
		view.fade(target, dProfile.fadeTime);
	}
	
	private System.Collections.IEnumerator fadeIn()
	{
		yield return null;
		// When doFadeIn is off, the screen is cleared at once with a zero-length fade, counted like
		// any other.
		if(!view.p_doFadeIn)
		{
			dGlobalState.fadeInProgress++;
			view.fade(0f, 0f);
		}
	}
	
}
