/*
 * Toggles sound effects between 0 and 1, dispatches the new volume, then saves the profile.
 */
using UnityEngine;
using strange.extensions.injector;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;

namespace turkey {
	public class st_cToggleSoundFX : _cBase {

		[Inject]
		public _sSetSoundFXVolume sSetSoundFXVolume { get; set; }

		[Inject]
		public _dProfile dProfile { get; set; }

		public override void Execute() {

			ut_Logger.Log("st_cSound");
			
			// Any positive level counts as on: a stored 0.3 becomes 0, and 0 becomes 1, so the
			// toggle never restores a partial level.
			if (dProfile.soundFXVolume > 0.0f) {

				dProfile.soundFXVolume = 0.0f;
			} else {
				
				dProfile.soundFXVolume = 1.0f;
			}
			
			sSetSoundFXVolume.Dispatch(dProfile.soundFXVolume);
			
			_dProfile.store(dProfile);
		}
		
	}
}
