/*
 * Mediator that connects the sound signals to su_vSoundManager. Music requests are passed on with
 * a fixed fade, sound effects with their category and object, and both volume signals go to the
 * view's mute methods, which store the value as the new volume. OnRemove detaches the same four
 * listeners.
 */
using UnityEngine;

using turkey;

public class su_mSoundManager : _mBase
{

	[Inject]
	public su_vSoundManager view { get; set; }
	
	[Inject]
	public _sPlayMusic sPlayMusic { get; set; }

	[Inject]
	public _sPlaySoundFX sPlaySoundFX { get; set; }

	[Inject]
	public _sSetMusicVolume sSetMusicVolume { get; set; }

	[Inject]
	public _sSetSoundFXVolume sSetSoundFXVolume { get; set; }


	public override void OnRegister ()
	{
		view.init();
		
		sPlayMusic.AddListener(playMusic);
		sPlaySoundFX.AddListener(playSoundFX);
		sSetMusicVolume.AddListener(setMusicVolume);
		sSetSoundFXVolume.AddListener(setSoundFXVolume);
		
	}
	
	public override void OnRemove ()
	{
		sPlayMusic.RemoveListener(playMusic);
		sPlaySoundFX.RemoveListener(playSoundFX);
		sSetMusicVolume.RemoveListener(setMusicVolume);
		sSetSoundFXVolume.RemoveListener(setSoundFXVolume);
	}
	
	public void playMusic(EMusicCategory mType)
	{
		// The fade interval is 1.0, so a fade out from full volume to zero, or a fade in from zero
		// to full, takes about one second.
		view.playMusic(mType, 1.0f);
	}
	
	public void playSoundFX(ESoundFXCategory sCategory, GameObject go)
	{
		view.playSoundFX(sCategory, go);
	}

	public void setMusicVolume(float val) {
		view.muteMusic(val);
	}

	public void setSoundFXVolume(float val) {
		view.muteSoundFX(val);
	}
}
