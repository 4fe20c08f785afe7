/*
 * Mediator for the win screen that initializes the result panel and shows the stars worked out
 * from the game state and settings, along with the eggs earned.
 */
using UnityEngine;
using turkey;

public class wlw_mGameResultPanel : _mBase
{		
	
	[Inject] public gm_dGameState dGameState {get; set;}
	[Inject] public gm_dGameSettings dGameSettings { get; set; }
	[Inject] public _dProfile dProfile { get; set; }
	[Inject] public wlw_vGameResultPanel view { get; set; }
	
	public override void OnRegister()
	{
		view.init();
		
		int starsCount = ut_Game.getStarsCount(dGameState, dGameSettings);
		view.setResult(starsCount, dGameState.getEggsEarned());				
	}
	
	public override void OnRemove()
	{			
	}	
}
