/*
 * Closes the game shop. It dispatches the weapon-and-buff update and restarts the game only if no
 * pause window is loaded. It then waits for the GUI fade to finish before unloading "gameShopWnd".
 */
using UnityEngine;
using System.Collections;
using strange.extensions.injector;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using System.Collections.Generic;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;

namespace turkey {
	public class gsw_cCloseWindow : _cCoBase {
		
		[Inject]
		public _sGUIFade sGUIFade { get; set; }
		
		[Inject]
		public _dProfile dProfile { get; set; }
		
		[Inject]
		public gm_sUpdateWeaponAndBuffs sUpdateWeaponAndBuffs { get; set; }

		[Inject]
		public gm_sStartGame sStartGame { get; set; }

		protected override IEnumerator routine() {

			sUpdateWeaponAndBuffs.Dispatch();

			// With a pause window open, the game stays paused after the shop closes.
			if (gl_GameManager.getForm("gamePauseWnd") == null) {

				sStartGame.Dispatch();
			}

			yield return coManager.StartCoroutine(doAndWaitGuiFade(sGUIFade, dProfile.guiFadeTime));

			gl_GameManager.unloadForm("gameShopWnd");
		}
	}
}
