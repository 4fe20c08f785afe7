/*
 * Mediator that, on registration, initializes the time panel view and writes the number of turkeys
 * in the level settings into it.
 */
using UnityEngine;
using turkey;

public class slw_mTimePanel : _mBase
{		
	[Inject] public slw_vTimePanel view { get; set; }
	[Inject] public gm_dGameSettings dGameSettings { get; set; }
	[Inject] public gm_dGameState dGameState { get; set; }
	
	public override void OnRegister()
	{
		base.OnRegister();
		
		view.init();
		view.SetTurkeysCount(dGameSettings.ld.turkeys.Count);
	}
	
	public override void OnRemove()
	{			
	}	
}
