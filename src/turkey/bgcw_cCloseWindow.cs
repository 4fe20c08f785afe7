/*
 * Command that closes the currency-buy window in order. It signals the close, waits for a GUI fade
 * lasting dProfile.guiFadeTime, and only then unloads the form, so the fade plays while the window
 * is still loaded.
 */
using System.Collections;

using strange.extensions.command.impl;
using strange.extensions.implicitBind.api;
using strange.extensions.injector.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using strange.extensions.mediation.api;
using strange.extensions.signal.impl;

using turkey;


namespace turkey
{
	public class bgcw_cCloseWindow : _cCoBase
	{
		[Inject]
		public _sGUIFade sGUIFade { get; set; }

		[Inject]
		public _dProfile dProfile { get; set; }

		[Inject]
		public nemw_sCloseWnd sCloseWnd { get; set; }

		protected override IEnumerator routine()
		{
			sCloseWnd.Dispatch();

			yield return coManager.StartCoroutine( doAndWaitGuiFade( sGUIFade, dProfile.guiFadeTime ) );

			gl_GameManager.unloadForm( "buyGameCurrencyWnd" );
		}
	}
}
