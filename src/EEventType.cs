/// <summary>
/// Event ids numbered implicitly from _UNDEFINED = 0; for example WM_NEXTPAGE is 22 and
/// MM_FACEBOOKLOGIN is 32, and _TOTAL, at 33, counts the values before it.
/// </summary>
public enum EEventType
{
	_UNDEFINED = 0,
	// mm
	MM_CMD_DELAY_INVOKE,						    //1
	MM_CMD_STARTGAME_INVOKE,						//2
	MM_CMD_QUIT_INVOKE,								//3
	
	GM_CMD_MAINMENU_INVOKE,							//4
	MM_CMD_SETTINGS,
	
	ST_CMD_SOUND,
	ST_CMD_MUSIC,
	
	_CMD_CLOSEWINDOW,
	
	GM_PAUSE,										// 9
	GM_RELOAD,										// 10
	
	GM_BONUSBUTTON0,								// 11
	GM_BONUSBUTTON1,								// 12
	
	
	SLW_STARTLEVEL,								    // 13
	
	BGCW_BUYPACK0,
	BGCW_BUYPACK1,
	BGCW_BUYPACK2,
	_OPENGAMECURRENCYSHOP,
	_CLOSEGAMECURRENCYSHOP,
	
	GPW_CONFIRMEXIT,
	
	_PLAYNEXTLEVEL,
	_RESTARTCURRENTLEVEL,
	
	WM_NEXTPAGE,									// 22
	WM_PREVIOUSPAGE,								// 23
	
	
	MM_OPENGAMESHOP,								// 24
	
	GSW_GUNSELECTED,
	GSW_SHOTGUNSELECTED,
	GSW_CANNONSELECTED,
	
	GSW_POISONSELECTED,
	GSW_FREEZESELECTED,
	GSW_DRONESELECTED,
	
	MM_OPENSURVIVAL,
	
	MM_FACEBOOKLOGIN,
	
	_TOTAL
}
