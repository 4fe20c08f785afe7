/*
 * Mediates a flying multiplier effect: once its view finishes moving, the shared multiplier rises
 * by one and sMultiplierChanged tells listeners, e.g. 2 becomes 3.
 */
using UnityEngine;
using turkey;

public class gm_mMultiplierFX : _mBase
{
	[Inject]
	public gm_vMultiplierFX view { get; set; }

	[Inject]
	public gm_dGameState dGameState { get; set; }

	[Inject]
	public gm_sMultiplierChanged sMultiplierChanged { get; set; }

	public override void OnRegister()
	{
		view.init();
		view.sMoveComplete.AddListener(moveComplete);
	}

	public override void OnRemove()
	{
		view.sMoveComplete.RemoveListener(moveComplete);
	}

	public void moveComplete()
	{
		dGameState.multiplier++;
		sMultiplierChanged.Dispatch();
	}
}
