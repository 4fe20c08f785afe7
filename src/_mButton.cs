/*
 * Turns a button click into a game signal: OnRegister initializes the view and subscribes
 * onViewClicked to its sClicked signal, and OnRemove drops that subscription. On each click, the
 * view's eventType picks which signal type to fetch from injectionBinder and dispatch. The signals
 * are resolved at click time rather than injected up front.
 */
using UnityEngine;
using strange.extensions.injector.api;
using strange.framework.api;
using turkey;

public class _mButton : _mBase
{
	[Inject] public IInjectionBinder injectionBinder { get; set; }
	[Inject] public _vButton view { get; set; }
	[Inject] public gm_dGameSettings dGameSettings { get; set; }
	[Inject] public _dGlobalState dGlobalState { get; set; }
	
	// Awake, start
	public override void OnRegister()
	{
		base.OnRegister();

		view.init();
		view.sClicked.AddListener(onViewClicked);
	}
	public override void OnRemove()
	{
		base.OnRemove();

		view.sClicked.RemoveListener(onViewClicked);
	}
	
	// Local methods
	private void onViewClicked()
	{
		// An eventType with no case here is ignored, so a new kind of button does nothing until a
		// case for it is added.
		switch (view.eventType)
		{
			
			case EEventType.MM_CMD_STARTGAME_INVOKE:
				injectionBinder.GetInstance<mm_sPlayButtonClicked>().Dispatch();
				break;
			case EEventType.MM_CMD_QUIT_INVOKE:
				injectionBinder.GetInstance<mm_sQuitButtonClicked>().Dispatch();
				break;
			case EEventType.GM_CMD_MAINMENU_INVOKE:
				injectionBinder.GetInstance<gm_sMainMenuButtonClicked>().Dispatch();
				break;
			case EEventType.MM_CMD_SETTINGS:
				injectionBinder.GetInstance<mm_sSettings>().Dispatch();
				break;
			case EEventType._CMD_CLOSEWINDOW:
				injectionBinder.GetInstance<_sCloseWindow>().Dispatch();
				break;
			case EEventType.SLW_STARTLEVEL:
				injectionBinder.GetInstance<slw_sStartLevel>().Dispatch();
				break;
			case EEventType._OPENGAMECURRENCYSHOP:
				injectionBinder.GetInstance<_sOpenGameCurrencyShop>().Dispatch();
				break;
			case EEventType.GM_PAUSE:
				injectionBinder.GetInstance<gm_sOpenGamePauseWnd>().Dispatch();
				break;
			case EEventType._CLOSEGAMECURRENCYSHOP:
				injectionBinder.GetInstance<_sCloseGameCurrencyShop>().Dispatch();
				break;
			case EEventType.GPW_CONFIRMEXIT:
				injectionBinder.GetInstance<gpw_sConfirmExit>().Dispatch();
				break;
			case EEventType._RESTARTCURRENTLEVEL:
				injectionBinder.GetInstance<wlw_sRestartLevel>().Dispatch();
				break;
			case EEventType._PLAYNEXTLEVEL:
				injectionBinder.GetInstance<wlw_sPlayNextLevel>().Dispatch();
				break;
			case EEventType.WM_NEXTPAGE:
				// Both page buttons share wm_sChangePage, and the payload is the step: +1 here and
				// -1 for the previous page.
				injectionBinder.GetInstance<wm_sChangePage>().Dispatch(1);
				break;
			case EEventType.WM_PREVIOUSPAGE:
				injectionBinder.GetInstance<wm_sChangePage>().Dispatch(-1);
				break;
			case EEventType.GM_RELOAD:
				injectionBinder.GetInstance<gm_sReloadWeapon>().Dispatch();
				break;
			case EEventType.MM_OPENGAMESHOP:
				injectionBinder.GetInstance<mm_sOpenGameShop>().Dispatch();
				break;
			//MODE
			case EEventType.GSW_GUNSELECTED:
			// All six selection types fall through to one signal, which receives the event type
			// itself so its listener can tell which item was picked.
			case EEventType.GSW_SHOTGUNSELECTED:
			case EEventType.GSW_CANNONSELECTED:
			case EEventType.GSW_POISONSELECTED:
			case EEventType.GSW_FREEZESELECTED:
			case EEventType.GSW_DRONESELECTED:
				injectionBinder.GetInstance<gsw_sItemSelected>().Dispatch(view.eventType);
				break;
			case EEventType.MM_OPENSURVIVAL:
				injectionBinder.GetInstance<mm_sPlaySurvival>().Dispatch();
				break;
			case EEventType.MM_FACEBOOKLOGIN:
				injectionBinder.GetInstance<su_sFacebookLogin>().Dispatch();
				break;
		}
	}
	
}
