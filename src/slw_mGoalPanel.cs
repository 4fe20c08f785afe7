/*
 * Mediator that fills the goal panel with the lives needed for the view's 1-based star count, so
 * starsCount 1 reads livesForStars[0].
 */
using UnityEngine;
using turkey;

public class slw_mGoalPanel : _mBase
{		
	[Inject] public slw_vGoalPanel view { get; set; }
	[Inject] public gm_dGameSettings dGameSettings { get; set; }	
	
	public override void OnRegister()
	{
		view.init();
		view.SetAmount(dGameSettings.ld.livesForStars[view.starsCount-1]);
	}
	
	public override void OnRemove()
	{			
	}	
}
