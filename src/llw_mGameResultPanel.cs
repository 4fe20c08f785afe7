/*
 * Mediator that initializes the game result panel and shows it with zero stars and the eggs earned
 * in this game.
 */
using UnityEngine;
using turkey;

public class llw_mGameResultPanel : _mBase
{		
	
	[Inject] public gm_dGameState dGameState {get; set;}
	[Inject] public wlw_vGameResultPanel view { get; set; }
	
	public override void OnRegister()
	{
		view.init();
		view.setResult(0,dGameState.getEggsEarned());
	}
	
	public override void OnRemove()
	{			
	}	
}
