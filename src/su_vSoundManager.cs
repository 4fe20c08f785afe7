/*
 * Plays looping music and sound effects from inspector lists of clips grouped by category. All
 * music goes through the single gl_MusicSource created in Awake. Each playMusic call starts a
 * musicFadeIn coroutine, and these coroutines queue on fadeInInProgress: each fades the current
 * track out and the new one in towards musicVolumeMultiplier. Sound effects reuse an idle
 * AudioSource on this object or add a new one.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class su_vSoundManager : _vBase
{
	public List<music_desc> music;
	
	public List<soundfx_desc> soundfx;
	
	private gl_MusicSource				musicSrc;
	
	private bool						fadeInInProgress = false;

	private float 						musicVolumeMultiplier = 1.0f;
	private float 						soundFXVolume = 1.0f;
	
	public AudioClip getMusicClip(EMusicCategory mCategory)
	{
		music_desc mDesc = music.Find(x=>x.mCategory == mCategory);
		
		if (mDesc == null)
		{
			return null;
		}
		else
		{
			// Random.Range with int arguments excludes the upper bound, so any index from 0 to
			// Count-1 can be picked.
			return mDesc.clips[Random.Range(0, mDesc.clips.Count)];
		}
	}
	
	public AudioClip getSoundFXClip(ESoundFXCategory sCategory)
	{
		soundfx_desc sDesc = soundfx.Find(x=>x.sCategory == sCategory);
		
		if (sDesc == null)
		{
			return null;
		}
		else
		{
			return sDesc.clips[Random.Range(0, sDesc.clips.Count)];
		}
	}

	protected override void Awake ()
	{
		base.Awake ();

		musicSrc = new gl_MusicSource(gameObject);
	}
	
	public void playMusic(EMusicCategory mType, float fadeInterval)
	{
		StartCoroutine(musicFadeIn(mType, fadeInterval));
	}
	
	private IEnumerator musicFadeIn(EMusicCategory mType, float fadeInterval)
	{
		// A later request waits frame by frame until the running fade has finished, so fades never
		// overlap on the shared source.
		while(fadeInInProgress == true)
		{
			yield return null;
		}
		fadeInInProgress = true;
		
		// A clip of the requested category that is already playing goes on.
		music_desc mDesc = music.Find(x=>x.mCategory == mType);
		if (!musicSrc.source.isPlaying || mDesc == null || !mDesc.clips.Contains(musicSrc.source.clip))
		{

			if (musicSrc.source.isPlaying && musicSrc.source.volume > 0.0f)
			{

				
				yield return null;
				
				// The speed comes from the starting volume, so the fade lasts about fadeInterval
				// seconds at any frame rate: at volume 0.8 and interval 1.0 it drops 0.8 per
				// second.
				float volumeSpeed = musicSrc.source.volume / fadeInterval;
				while(musicSrc.source.volume > 0.0f)
				{
					musicSrc.source.volume -= volumeSpeed * Time.deltaTime;
					yield return null;
				}
				musicSrc.source.volume = 0.0f;
				musicSrc.source.Stop();

			}
			
			//play in this case;
			if (mType != EMusicCategory._undefined)
			{
				musicSrc.source.clip = getMusicClip(mType);
				musicSrc.source.Play();
				
				// The fade in rises from the source's current volume, which is 0 after a fade out
				// or at start. With a multiplier of 0 the loop is skipped.
				float volumeSpeed = musicVolumeMultiplier / fadeInterval;
				while(musicSrc.source.volume < musicVolumeMultiplier)
				{
					musicSrc.source.volume += volumeSpeed * Time.deltaTime;
					yield return null;
				}
			}
			
			// Snaps to the exact target after any overshoot. This also runs after an _undefined
			// fade-out.
			musicSrc.source.volume = musicVolumeMultiplier;

		}
		
		fadeInInProgress = false;
	}
	
	public void playSoundFX(ESoundFXCategory sCategory, GameObject src)
	{
		// The passed object is replaced with this manager's own object, so every effect plays from
		// here; gow_cStartUp passes null.
		src = gameObject;
		
		AudioSource usrc = null;
		
		AudioSource[] srcs = src.GetComponents<AudioSource>();
		foreach(AudioSource adSrc in srcs)
		{
			if (!adSrc.isPlaying)
			{
				usrc = adSrc;
				break;
			}
		}
		
		//no free sources;
		if (usrc == null)
		{
			usrc = src.AddComponent<AudioSource>();
		}
		
		//play sound
		
		usrc.clip = getSoundFXClip(sCategory);
		usrc.volume = soundFXVolume;

		
		usrc.Play();
		
	}
	
	public void muteMusic(float volume) {
		musicVolumeMultiplier = volume;
		// Applied at once, even during a fade, and kept as the target of later fade-ins.
		musicSrc.source.volume = musicVolumeMultiplier;
	}
	
	public void muteSoundFX(float volume) {
		// Only effects started afterwards use this; sources that are already playing keep their
		// volume.
		soundFXVolume = volume;
	}
}
