/*
 * Mediator for the music toggle. It turns view clicks into the st_sToggleMusic signal, and it
 * answers each _sSetMusicVolume signal by switching the caption between on and off before calling
 * localize. Both listeners added in OnRegister are removed in OnRemove.
 */
using UnityEngine;

using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

using turkey;

using DG.Tweening;

public class st_mMusicControl : _mBase
{

	[Inject]
	public st_vMusicControl view { get; set; }
	
	[Inject]
	public st_sToggleMusic sMusic { get; set; }

	[Inject]
	public _sSetMusicVolume sSetMusicVolume { get; set; }
	

	public override void OnRegister ()
	{
		base.OnRegister ();

		view.init ();
		view.sClicked.AddListener(onViewClicked);

		// Subscribing here means the caption follows every volume change, whichever code
		// dispatches it.
		sSetMusicVolume.AddListener(setMusicVolume);
	}
	
	public override void OnRemove ()
	{
		base.OnRemove ();

		view.sClicked.RemoveListener(onViewClicked);

		sSetMusicVolume.RemoveListener(setMusicVolume);
	}
	
	private void onViewClicked()
	{
		sMusic.Dispatch();
	}

	private void setMusicVolume(float vol) {
		view.setMusicVolume(vol);

		localize();
	}
}
