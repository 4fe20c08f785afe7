/*
 * Closes the current window. It first waits for the GUI fade started through sGUIFade over
 * dProfile.guiFadeTime, then deactivates the form hosting this context and unloads four named
 * windows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.framework.api;
using strange.extensions.command.impl;

namespace turkey
{
	public class _cCloseWindow : _cCoBase
	{
		[Inject]
		public _sGUIFade sGUIFade {get;set;}
		
		[Inject]
		public _dProfile dProfile {get;set;}
		
		[Inject(ContextKeys.CONTEXT_VIEW)]
		public GameObject contextView {get;set;}
		
		protected override IEnumerator routine()
		{
			// Play GUI closing animation
			yield return coManager.StartCoroutine(doAndWaitGuiFade(sGUIFade, dProfile.guiFadeTime));
			
			// The form is looked up by the context view GameObject's name, so the form acted on is
			// the one named like this context's view.
			gl_GameManager.deactivateForm(contextView.name);
			gl_GameManager.unloadForm("settings");
			gl_GameManager.unloadForm("worldMap");
			gl_GameManager.unloadForm("gamePauseWnd");
			gl_GameManager.unloadForm("confirmExitWnd");
			
		}
	}
}
