/*
 * Holds the buy-lives window's two outcomes. On timeout, the command dispatches game lost and
 * waits until either the "gameOverWnd" or the "lostLevelWnd" form is absent. It then delays half
 * the GUI fade time, fades, and unloads the window. On purchase, the command charges eggs for new
 * lives if the player can afford them. If not, it opens the not-enough-money window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.command.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;

namespace turkey {
	public class blw_cTimeElapsed : _cCoBase {
		
		[Inject]
		public gm_sGameLost sGameLost { get; set; }
		
		[Inject]
		public _sGUIFade sGUIFade { get; set; }
		
		[Inject]
		public _dProfile dProfile { get; set; }
		
		protected override IEnumerator routine() {

			ut_Logger.Log("blw_cTimeElapsed");
			
			sGameLost.Dispatch();
			
			// Loops only while both forms are present.
			while(gl_GameManager.getForm("gameOverWnd") && gl_GameManager.getForm("lostLevelWnd")) {

				yield return null;
			}

			yield return coManager.StartCoroutine(delay(dProfile.guiFadeTime * 0.5f));

			yield return coManager.StartCoroutine(doAndWaitGuiFade(sGUIFade, dProfile.guiFadeTime));

			gl_GameManager.unloadForm("buyLivesWnd");
		}
	}

	public class blw_cBuyLives : _cBase {

		[Inject]
		public _dProfile dProfile { get; set; }

		[Inject]
		public gm_dGameState dGameState { get; set; }

		[Inject]
		public gm_sLivesChanged sLivesChanged { get; set; }

		[Inject]
		public _sCloseWindow sCloseWindow { get; set; }

		[Inject]
		public gsw_sNotEnoughMoney sNotEnoughMoney { get; set; }

		public override void Execute() {
			
			ut_Logger.Log("blw_cBuyLives");

			// Affordable when eggs at least equal the cost. With 10 eggs and a cost of 10, the
			// purchase succeeds and leaves 0.
			if (dProfile.eggsCount >= dProfile.continueGameCost) {

				dProfile.eggsCount -= dProfile.continueGameCost;

				dGameState.setLives(dProfile.continueGameLives);
				sLivesChanged.Dispatch();

				// In the buy-lives context, this signal starts the level.
				sCloseWindow.Dispatch();
			} else {

				sNotEnoughMoney.Dispatch();
			}
		}
	}
}
