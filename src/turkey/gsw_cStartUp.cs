using UnityEngine;
using strange.extensions.context.api;

namespace turkey
{
	/// <summary>
	/// Opening the shop pauses the game, logs the screen and where the shop was opened from, and shows
	/// the gun's control.
	/// </summary>
	public class gsw_cStartUp : _cBase
	{
		[Inject] public gm_sPauseGame sPauseGame { get; set; }
		[Inject] public IAnalytics analytics { get; set; }
		[Inject] public gsw_sItemSelected sItemSelected { get; set; }
		[Inject(ContextKeys.CONTEXT_VIEW)] public GameObject contextView { get; set; }

		public override void Execute()
		{
			ut_Logger.Log("gsw_cStartUp");

			sPauseGame.Dispatch();

			analytics.LogScreen(contextView.name);

			if (gl_GameManager.getForm("gamePauseWnd") != null)
			{
				analytics.SendDesignEvent(EAnalyticsIDs.OpenShopGamePause);
			}
			else if (gl_GameManager.getForm("game") != null)
			{
				analytics.SendDesignEvent(EAnalyticsIDs.OpenShopGame);
			}
			else
			{
				analytics.SendDesignEvent(EAnalyticsIDs.OpenShopMainMenu);
			}

			sItemSelected.Dispatch(EEventType.GSW_GUNSELECTED);
		}
	}
}
