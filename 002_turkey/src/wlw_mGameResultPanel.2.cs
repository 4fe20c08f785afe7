using UnityEngine;

using turkey;

public class wlw_mGameResultPanel : _mBase
{
	

	[Inject]
	public gm_dGameState dGameState { get; set; }


	[Inject]
	public wlw_vGameResultPanel view { get; set; }
	
	[Inject]
	public gm_dGameSettings dGameSettings { get; set;}
	
	public override void OnRegister ()
	{
		view.init ();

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
		
		view.setResult (starsCount, dGameState.getEggsEarned ());
	}
	
	public override void OnRemove ()
	{
		
		
	}

}
