/*
 * Mediator for the sound-effects toggle. A click on the view dispatches st_sToggleSoundFX. Each
 * _sSetSoundFXVolume signal switches the caption between its on and off text and then calls
 * localize. The view listener and the volume listener are added in OnRegister and removed in
 * OnRemove, so a removed mediator no longer reacts to either.
 */
using UnityEngine;

using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using strange.extensions.injector.api;

using turkey;

using DG.Tweening;

public class st_mSoundFXControl : _mBase
{
	[Inject]
	public IInjectionBinder injectionBinder { get; set; }

	[Inject]
	public st_vSoundFXControl view { get; set; }
	
	[Inject]
	public st_sToggleSoundFX sToggleSound { get; set; }

	[Inject]
	public _sSetSoundFXVolume sSetSoundFXVolume { get; set; } 

	
	public override void OnRegister ()
	{
		base.OnRegister ();
		
		view.init ();
		view.sClicked.AddListener(onViewClicked);

		sSetSoundFXVolume.AddListener(setSoundFXVolume);
	}
	
	public override void OnRemove ()
	{
		base.OnRemove ();

		view.sClicked.RemoveListener(onViewClicked);

		sSetSoundFXVolume.RemoveListener(setSoundFXVolume);
	}
	
	private void onViewClicked()
	{
		sToggleSound.Dispatch();
	}

	private void setSoundFXVolume(float vol) {
		view.setSoundFXVolume(vol);

		localize();
	}
}
