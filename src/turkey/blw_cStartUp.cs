/*
 * Prepares the buy-lives window. It maps game lost to a one-shot command, chosen by whether the
 * current level is non-negative, pauses the game, and dispatches init to reset the countdown.
 */
using UnityEngine;
using strange.extensions.command.api;

namespace turkey {
	public class blw_cStartUp : _cBase {
		
		[Inject]
		public gm_sPauseGame sPauseGame { get; set; }
		
		[Inject]
		public blw_sInitBuyLivesControl sInitBuyLivesControl { get; set; }
		
		[Inject]
		public _dProfile dProfile { get; set; }
		
		[Inject]
		public ICommandBinder commandBinder { get; set; }

		public override void Execute() {

			ut_Logger.Log("blw_cStartUp");
			
			// Any exception from removing a mapping that may not exist is swallowed.
			try {
				commandBinder.Unbind(commandBinder.GetBinding<gm_sGameLost>());
			} catch {}
			
			if (dProfile.currentLevel >= 0) {

				// Once removes the binding after its first dispatch.
				commandBinder.Bind<gm_sGameLost>().To<gm_cGameLost>().Once();
			} else {

				commandBinder.Bind<gm_sGameLost>().To<gm_cGameOver>().Once();
			}

			sPauseGame.Dispatch();
			
			sInitBuyLivesControl.Dispatch();
		}
	}
}
