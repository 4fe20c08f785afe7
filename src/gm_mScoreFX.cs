/*
 * Mediates a flying score effect. When its view arrives, the view's eggsToAdd is added to the game
 * state, eggs listeners are notified, and the score sound plays.
 */
using UnityEngine;
using turkey;

public class gm_mScoreFX : _mBase
{
	[Inject]
	public gm_vScoreFX view { get; set; }

	[Inject]
	public gm_dGameState dGameState { get; set; }

	[Inject]
	public gm_sEggsChanged sEggsChanged { get; set; }

	[Inject]
	public _sPlaySoundFX sPlaySoundFX { get; set; }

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
		dGameState.addEggsEarned(view.eggsToAdd);
		sEggsChanged.Dispatch();

		sPlaySoundFX.Dispatch(ESoundFXCategory.score, null);
	}
}
