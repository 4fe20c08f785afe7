/*
 * Defines the analytics event ids as colon-separated strings, plus lookup arrays and threshold
 * helpers used for survival reporting. Each array keeps a placeholder at index 0, so an enum whose
 * _undefined member is 0 can index it directly. The two private int tables are thresholds.
 * getSurvivalScoreInterval puts a score in a bucket, getSurvivalScoreIntervalChanged compares the
 * buckets of two scores, and getSurvivalStartedInterval accepts only start counts that equal a
 * listed threshold.
 */
using UnityEngine;

public class EAnalyticsIDs {

	public const string ScreenOpened               = "Screen:Opened:";
	public const string ScreenVisited              = "Screen:Visited:";
	public const string FBLoginCancelled           = "FB:Login:Cancelled";
	public const string FBLoginFinished            = "FB:Login:Finished";
	public const string FBLoginFailed              = "FB:Login:Failed";
	public const string FBLoginStarted             = "FB:Login:Started";
	
	public const string GameLevelStarted           = "Game:Level:Started:";
	public const string GameLevelWon               = "Game:Level:Won:";
	public const string GameLevelLost              = "Game:Level:Lost:";
	public const string GameLevelRestarted         = "Game:Level:Restarted:";
	public const string GameLevelQuit              = "Game:Level:Quit:";
	
	public const string SurvivalStarted            = "Game:Survival:Started:";
	public const string SurvivalFinished           = "Game:Survival:Finished";
	public const string SurvivalRestarted          = "Game:Survival:Restarted";
	public const string SurvivalMaxScores          = "Game:Survival:MaxScores:";
	public const string SurvivalQuit               = "Game:Survival:Quit";
	                                               
	/// <summary>
	/// Unlike the const ids above, these are static fields, so their values can be reassigned at
	/// runtime.
	/// </summary>
	public static string OpenShopMainMenu          = "OpenShop:MainMenu";
	public static string OpenShopGamePause         = "OpenShop:GamePause";
	public static string OpenShopGame              = "OpenShop:Game";

	public static string FBLiked                   = "FB:Liked";
	public static string FBPostStarted             = "FB:Post:Started";
	public static string FBPostFinished            = "FB:Post:Finished";
	public static string FBPostCancelled           = "FB:Post:Cancelled";
	public static string FBPostFailed              = "FB:Post:Failed";
	
	
	/// <summary>
	/// The order gun, shotgun, cannon at indices 1 to 3 matches EWeaponType, so
	/// (int)EWeaponType.shotgun selects the shotgun entry.
	/// </summary>
	public static string[] WeaponBuys              =  new string[] {"_undefined", 
	                                                                "Shop:Buy:Weapon:Gun",
	                                                                "Shop:Buy:Weapon:Shotgun",
	                                                                "Shop:Buy:Weapon:Cannon"};
	                                               
	public static string[] WeaponUpgrades          =  new string[] {"_undefined", 
	                                                                "Shop:Upgrade:Gun:",
	                                                                "Shop:Upgrade:Shotgun:",
	                                                                "Shop:Upgrade:Cannon:"};
	                                               
	/// <summary>
	/// Indexed by EBuffType: poison=1, freeze=2, drone=3. BuffUses follows the same layout.
	/// </summary>
	public static string[] BuffBuys                =  new string[] {"_undefined", 
	                                                                "Shop:Buy:Buff:Poison:",
	                                                                "Shop:Buy:Buff:Freeze:",
	                                                                "Shop:Buy:Buff:Drone:"};
	                                               
	/// <summary>
	/// Indices 1 to 3 line up with ECurrencyPack small, medium and large.
	/// </summary>
	public static string[] RealshopBuys            =  new string[] {"_undefined", 
	                                                                "Realshop:SmallPack",
	                                                                "Realshop:MediumPack",
	                                                                "Realshop:LargePack"};
	                                               
	/// <summary>
	/// Only indices 0 to 3 exist, so the EBuffType values extinguisher and fan have no entry here
	/// or in BuffBuys.
	/// </summary>
	public static string[] BuffUses                =  new string[] {"_undefined", 
	                                                                "Game:UseBuff:Poison:",
	                                                                "Game:UseBuff:Freeze:",
	                                                                "Game:UseBuff:Drone:"};
	                                             
	/// <summary>
	/// Ascending lower bounds of the score buckets; every score below 50, negative ones included,
	/// falls in the bucket for 0.
	/// </summary>
	static int[] survivalScoresIntervals           =  new int[] {0, 50, 250, 800, 1000, 1800, 15000, 75000, 180000, 400000, 1000000, 2000000, 4000000};                   
	/// <summary>
	/// Start counts worth reporting; the leading 0 is never returned, because the search begins at
	/// index 1.
	/// </summary>
	static int[] survivalStartedIntervals          =  new int[] {0, 1, 2, 5, 10, 1000, 1000000}; 

	/// <summary>
	/// Returns -1 when both scores fall in the same bucket, else the higher of the two bucket
	/// bounds; 200 and 300 map to 50 and 250, giving 250, while 60 and 200 both map to 50, giving
	/// -1.
	/// </summary>
	public static int getSurvivalScoreIntervalChanged( int score0, int score1 ) {
		int interval0 = getSurvivalScoreInterval( score0 );
		int interval1 = getSurvivalScoreInterval( score1 );
		if( interval0 == interval1  )
			return -1; 
		return Mathf.Max( interval0, interval1 );
    }
	
	public static int getSurvivalScoreInterval( int score ) {
		int count = 1;
		// Advances while the score reaches the next bound, so count stops one past the bucket; a
		// score of 300 passes 50 and 250, stops at 800 with count 3, and returns the bound at
		// index 2, which is 250.
		for ( ;score >= survivalScoresIntervals[count]; count++ );
		return survivalScoresIntervals[count-1]; 
	}

	public static int getSurvivalStartedInterval( int starts ) {
		int count = 1;
		for ( ;starts > survivalStartedIntervals[count]; count++ );
		// Returns starts only when it equals a listed bound: 5 stops at 5 and returns 5, 4 also
		// stops at 5 and returns -1, and 0 stops at 1 and returns -1.
		return survivalStartedIntervals[count]==starts ? survivalStartedIntervals[count] : -1; 
	}
}
