/*
 * Starts play from a start window. sStartGame is dispatched before the closing GUI fade is
 * awaited, and then the start, pause, exit, survival and buy-lives windows are unloaded.
 */
using System.Collections;

namespace turkey
{
	public class slw_cStartLevel : _cCoBase
	{
		#region Injection
		[Inject] public _sGUIFade sGUIFade {get;set;}
		[Inject] public gm_sStartGame sStartGame {get;set;}
		[Inject] public _dProfile dProfile {get;set;}
		[Inject] public gm_dGameState dGameState {get;set;}
		#endregion Injection
		
		protected override IEnumerator routine()
		{
			ut_Logger.Log("slw_cStartLevel");
			sStartGame.Dispatch();
			// Play GUI closing animation
			yield return coManager.StartCoroutine(doAndWaitGuiFade(sGUIFade, dProfile.guiFadeTime));
			
			gl_GameManager.unloadForm("startLevelWnd");
			gl_GameManager.unloadForm("gamePauseWnd");
			gl_GameManager.unloadForm("confirmExitWnd");

			//MODE
			gl_GameManager.unloadForm("startSurvivalWnd");
			gl_GameManager.unloadForm("buyLivesWnd");
			
			// Game-over checks are switched on only once those windows are unloaded, just before
			// release.
			dGameState.processGameOverConditions = true;
			ut_Logger.Log("slw_cStartLevel finished");
			this.Release();
		}
		
	}
}
