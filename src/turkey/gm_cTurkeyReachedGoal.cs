/*
 * When a turkey reaches the goal, lives drop by that turkey's damage value, lives listeners are
 * notified, the steal sound plays, and the turkey's object is destroyed.
 */
namespace turkey
{
	using strange.extensions.command.impl;
	using strange.extensions.injector.api;
	using UnityEngine;

	public class gm_cTurkeyReachedGoal : _cBase
	{
		[Inject]
		public I_gm_vTurkey IvTurkey { get; set; }

		[Inject]
		public gm_dGameState dGameState { get; set; }

		[Inject]
		public gm_sLivesChanged sLivesChanged { get; set; }

		[Inject]
		public _sPlaySoundFX sPlaySoundFX { get; set; }

		public override void Execute()
		{
			gm_vTurkey turkey = (gm_vTurkey)IvTurkey;
			dGameState.decrementLives(turkey.selfDesc.damage);
			sLivesChanged.Dispatch();

			sPlaySoundFX.Dispatch(ESoundFXCategory.steal_donut, null);

			GameObject.Destroy(turkey.gameObject);
		}
	}
}
