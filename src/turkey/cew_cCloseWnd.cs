/*
 * Runs as a command coroutine that starts a GUI fade for the profile's guiFadeTime and waits on
 * the coroutine manager for it to finish. Only then does it unload the confirmExitWnd form.
 */
namespace turkey
{
	using strange.extensions.signal.impl;
	using System.Collections;
	
	
	public class cew_cCloseWnd : _cCoBase
	{
		[Inject] public _sGUIFade     	sGUIFade   { get; set; }
		[Inject] public _dProfile       dProfile   { get; set; }
		
		protected override IEnumerator routine()
		{
			yield return coManager.StartCoroutine(doAndWaitGuiFade(sGUIFade, dProfile.guiFadeTime));

			gl_GameManager.unloadForm("confirmExitWnd");
		}
	
	}
}
