/*
 * Toggles music between muted and full volume, applies the new volume through a signal, and saves
 * the profile.
 */
using UnityEngine;
using strange.extensions.injector;

namespace turkey {
	public class st_cToggleMusic : _cBase {
		
		[Inject]
		public _sSetMusicVolume sSetMusicVolume { get; set; }
		
		[Inject]
		public _dProfile dProfile { get; set; }

		public override void Execute() {

			ut_Logger.Log("st_cMusic");
			
			// Any positive volume counts as on, so 0.4 becomes 0, and 0 becomes 1.
			if (dProfile.musicVolume > 0.0f) {
				
				dProfile.musicVolume = 0.0f;
			} else {
				
				dProfile.musicVolume = 1.0f;
			}
			
			sSetMusicVolume.Dispatch(dProfile.musicVolume);
			
			_dProfile.store(dProfile);
		}
		
	}
}
