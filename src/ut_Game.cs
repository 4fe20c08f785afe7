using UnityEngine;

public static class ut_Game
{
	/// <summary>
	/// The stars a won level gives for the lives left.
	/// </summary>
	public static int getStarsCount(gm_dGameState dGameState, gm_dGameSettings dGameSettings)
	{
		//calc stars;
		int starsCount = 0;
		
		// Thresholds are checked highest first, so livesForStars must ascend. For example, with
		// thresholds 1, 2 and 3, two lives give 2 stars. Fewer lives than index 0 give none.
		if (dGameState.getLives () >= dGameSettings.ld.livesForStars [2]) {
			
			starsCount = 3;
			
		} else if (dGameState.getLives () >= dGameSettings.ld.livesForStars [1]) {
			
			starsCount = 2;
			
		} else if (dGameState.getLives () >= dGameSettings.ld.livesForStars [0]) {
			
			starsCount = 1;
			
		}
		
		return starsCount;
	}
}
