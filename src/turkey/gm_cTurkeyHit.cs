/*
 * Handles one hit on a turkey, with the damage and a feathers flag injected. A live turkey first
 * releases any buff it carries, then loses hit points and redraws its life bar. If that brings it
 * to zero or below, it plays its disappearance. In survival mode it also adds scores times the
 * multiplier. It then launches the score effect, the multiplier effect for turkeys flagged for it,
 * and the death sound. Otherwise it plays the hit animation.
 */
namespace turkey
{
	using strange.extensions.command.impl;
	using strange.extensions.injector.api;

	public class gm_cTurkeyHit : _cBase
	{
		[Inject]
		public int damage { get; set; }

		[Inject]
		public I_gm_vTurkey IvTurkey { get; set; }

		[Inject]
		public bool playFeathers { get; set; }

		[Inject]
		public gm_dGameState dGameState { get; set; }

		[Inject]
		public gm_dGameSettings dGameSettings { get; set; }

		[Inject]
		public gm_sEggsChanged sEggsChanged { get; set; }

		[Inject]
		public gm_sScoresChanged sScoresChanged { get; set; }

		[Inject]
		public gm_sMultiplierChanged sMultiplierChanged { get; set; }

		[Inject]
		public IInjectionBinder injectionBinder { get; set; }

		[Inject]
		public _sPlaySoundFX sPlaySoundFX { get; set; }

		[Inject]
		public gm_sScoreFX sScoreFX { get; set; }

		[Inject]
		public gm_sMultiplierFX sMultiplierFX { get; set; }

		public override void Execute()
		{
			gm_vTurkey turkey = (gm_vTurkey)IvTurkey;

			// Turkeys already at zero ignore further hits, so one dying turkey cannot score twice.
			if (turkey.hitPoints > 0)
			{
				gm_vCarryableBuff buff = turkey.buff;
				if (buff != null)
				{
					gm_mBuffButton.invokeBuff(buff.buffType, turkey.gameObject, injectionBinder);
					turkey.removeBuff();
				}

				turkey.hitPoints -= damage;
				turkey.updateLifeBar();

				if (turkey.hitPoints <= 0)
				{
					turkey.animateDisappear();

					if (dGameSettings.sd != null)	// Survival mode
					{
						// For example, 10 survival scores at multiplier 3 add 30.
						dGameState.scores += turkey.selfDesc.survivalModeScores * dGameState.multiplier;
						sScoresChanged.Dispatch();
					}

					sScoreFX.Dispatch(IvTurkey);

					if (turkey.selfDesc.scoresMultiplier)
					{
						sMultiplierFX.Dispatch(IvTurkey);
					}

					sPlaySoundFX.Dispatch(ESoundFXCategory.hit_dead, turkey.gameObject);
				}
				else
				{
					turkey.animateHit(playFeathers);
				}
			}
		}
	}
}
