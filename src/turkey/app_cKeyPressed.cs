/*
 * Holds key-press commands for different contexts. Each receives the injected KeyCode. Three react
 * only to Escape: the first closes the window, the second opens the pause window, and the third
 * acts as a main-menu click. The buy-lives variant injects a signal but has an empty body, so no
 * key does anything there.
 */
using UnityEngine;

namespace turkey {
	public class _cKeyPressed : _cBase {

		[Inject]
		public KeyCode key { get; set; }

		[Inject]
		public _sCloseWindow sCloseWindow { get; set; }

		public override void Execute() {

			if (key == KeyCode.Escape) {

				sCloseWindow.Dispatch();
			}
		}
	}

	public class gm_cKeyPressed : _cBase {

		[Inject]
		public KeyCode key { get; set; }

		[Inject]
		public gm_sOpenGamePauseWnd sOpenGamePauseWnd { get; set; }

		public override void Execute() {

			if (key == KeyCode.Escape) {
				
				sOpenGamePauseWnd.Dispatch();
			}
		}
	}

	public class slw_cKeyPressed : _cBase {

		[Inject]
		public KeyCode key { get; set; }

		[Inject]
		public gm_sMainMenuButtonClicked sMainMenuButtonClicked { get; set; }

		public override void Execute() {

			if (key == KeyCode.Escape) {
				
				sMainMenuButtonClicked.Dispatch();
			}
		}
	}

	public class blw_cKeyPressed : _cBase {

		[Inject]
		public KeyCode key { get; set; }

		[Inject]
		public gm_sMainMenuButtonClicked sMainMenuButtonClicked { get; set; }

		/// <summary>
		/// Empty, so Escape cannot close the buy-lives window.
		/// </summary>
		public override void Execute() {
		}
	}

}
