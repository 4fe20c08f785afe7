/*
 * Declares the closed and close signals for the not-enough-money window. The close command waits
 * for the GUI fade and then dispatches nemw_sClosed, which the buy-lives mediator uses to resume
 * its countdown. After that it unloads "notEnoughMoneyWnd".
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

public class nemw_sClosed : Signal { }

public class nemw_sCloseWnd : Signal { }

namespace turkey {
	public class nemw_cCloseWnd : _cCoBase {
		
		[Inject]
		public _sGUIFade sGUIFade { get; set; }
		
		[Inject]
		public _dProfile dProfile { get; set; }
		
		[Inject]
		public nemw_sClosed sClosed { get; set; }
		
		protected override IEnumerator routine() {

			yield return coManager.StartCoroutine(doAndWaitGuiFade(sGUIFade, dProfile.guiFadeTime));

			ut_Logger.Log("nemw_sClosed dispatched");

			// Dispatched before the unload, so listeners run while the form is still loaded.
			sClosed.Dispatch();

			gl_GameManager.unloadForm("notEnoughMoneyWnd");
		}
	}
}
