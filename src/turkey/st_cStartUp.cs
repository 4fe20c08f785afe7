/*
 * Startup command that dispatches the profile's saved sound-effect and music volumes through the
 * volume signals, so listeners get the stored settings.
 */
namespace turkey
{	
	using UnityEngine;
	using strange.extensions.command.impl;
	
	public class st_cStartUp : _cBase
	{	
		[Inject] public _sSetSoundFXVolume sSetSoundFXVolume { get; set; }
		[Inject] public _sSetMusicVolume sSetMusicVolume { get; set; }
		[Inject] public _dProfile dProfile { get; set; }

		public override void Execute()
		{
			ut_Logger.Log("st_cStartUp");

			sSetSoundFXVolume.Dispatch( dProfile.soundFXVolume );
			sSetMusicVolume.Dispatch( dProfile.musicVolume );
		}
	}
}
