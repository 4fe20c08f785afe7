/// <summary>
/// Identifies entity kinds for _IContext lookups, with values implicit and consecutive from
/// _UNDEFINED = 0. Inserting a member renumbers every later one and makes the trailing number
/// comments stale. The ________unused members hold slots 8, 21 and 22, so the numbers of their
/// neighbours stay put. gm_vPath0 to gm_vPath29 occupy 24 to 53 in a row, so path n is gm_vPath0 +
/// n. The buff buttons and buy-buff controls both run poison, freeze, drone, and the buy-weapon and
/// weapon buttons both run gun, shotgun, cannon. TOTAL equals 76, one past the last member, and
/// serves as the count of values.
/// </summary>
public enum EEntityType
{
	_UNDEFINED=0,
	
	mm_vButton_Start,               // 1
	mm_vButton_Quit,                // 2
	
	
	_vButton_gmMainMenu,            // 3
	_vGoldControl,                  // 4
	
	wm_vLevelButton,                // 5
	
	_vButton_gmPause,               // 6
	_vButton_gmReload,              // 7
	
	________unused2,                 // 8
	gm_vMultiplierFX,               // 9
	
	gm_vCompositeBack0,             // 10
	
	bgcw_vBuyGameCurrencyControl0,  // 11
	bgcw_vBuyGameCurrencyControl1,
	bgcw_vBuyGameCurrencyControl2,
	
	
	gm_vLifeIndicator,				// 14
	gm_vTimeIndicator,				// 15
	gm_vEggsIndicator,				// 16
	gm_vWeaponIndicator,            // 17
	
	_VImage_blackFader,             // 18
	
	gm_vTurkey,                     // 19
	gm_vWeapon,                     // 20
	________unused0,                 // 21
	________unused1,                 // 22
	gm_vPathsManager,               // 23
	
	gm_vPath0,                      // 24
	gm_vPath1,
	gm_vPath2,
	gm_vPath3,
	gm_vPath4,
	gm_vPath5,                      // 29
	gm_vPath6,
	gm_vPath7,
	gm_vPath8,
	gm_vPath9,					
	
	gm_vPath10,
	gm_vPath11,
	gm_vPath12,
	gm_vPath13,
	gm_vPath14,				
	
	gm_vPath15,
	gm_vPath16,
	gm_vPath17,
	gm_vPath18,
	gm_vPath19,
	
	gm_vPath20,
	gm_vPath21,
	gm_vPath22,
	gm_vPath23,		
	gm_vPath24,
	
	gm_vPath25,
	gm_vPath26,
	gm_vPath27,
	gm_vPath28,
	gm_vPath29,		
	
	gm_vBuffButton_Poison,	        // 54
	gm_vBuffButton_Freeze,	        // 55
	gm_vBuffButton_Drone,	        // 56
	    
	gm_vDrone,                      // 57
	
	gm_vCarryableBuff_Extinguisher, // 58
	gm_vCarryableBuff_Fan,          // 59
	
	gm_vExtinguisher,               // 60
	
	
	gsw_vBuyWeaponControl_Gun,      // 61
	gsw_vBuyWeaponControl_Shotgun,  // 62
	gsw_vBuyWeaponControl_Cannon,    // 63
	
	gsw_vBuyBuffControl_Poison,     // 64
	gsw_vBuyBuffControl_Freeze,     // 65
	gsw_vBuyBuffControl_Drone,      // 66
	
	gm_vScoresPanel,                // 67
	
	su_vSoundManager,                // 68
	
	su_vSoomlaStoreHandler,             // 69
	
	gm_vWeaponButton_Gun,           // 70
	gm_vWeaponButton_Shotgun,       // 71
	gm_vWeaponButton_Cannon,        // 72
	
	gm_vScoreFX,             // 73
	
	gm_vFader,                       // 74
	_vButton_gswGun,                // 75

	
	TOTAL															// 76
}
