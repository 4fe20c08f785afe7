/*
 * Sets up the game scene's dependency injection, signal-to-command wiring and view-to-mediator
 * wiring by overriding mapLocalBindings of the base context. Game-scene signals and the weapons
 * model are bound as singletons, so every command and mediator that injects one shares the same
 * instance. Most signals are bound to pooled commands, so dispatching a signal reuses a command
 * instance instead of building a new one. The profile's current level decides, at binding time,
 * whether the game tick drives the level spawner or the survival spawner.
 */
using UnityEngine;
using strange.extensions.context.impl;

namespace turkey {
	public class gm_Context : _Context {
		public gm_Context(MonoBehaviour view) : base(view) {
		}

		protected override void mapLocalBindings() {
			// Each of these is bound to itself as a singleton, so a listener added by one command
			// or mediator hears every dispatch made from any other.
			injectionBinder.Bind<gm_dWeapons> ().To<gm_dWeapons> ().ToSingleton ();
			injectionBinder.Bind<gm_sEggsChanged>().To<gm_sEggsChanged>().ToSingleton();
			injectionBinder.Bind<gm_sBulletsCountChanged>().To<gm_sBulletsCountChanged>().ToSingleton();
			injectionBinder.Bind<gm_sBuffChargesChanged>().To<gm_sBuffChargesChanged>().ToSingleton();
			injectionBinder.Bind<gm_sBuffActivated>().To<gm_sBuffActivated>().ToSingleton();
			injectionBinder.Bind<gm_sScoresChanged>().To<gm_sScoresChanged>().ToSingleton();
			injectionBinder.Bind<gm_sMultiplierChanged>().To<gm_sMultiplierChanged>().ToSingleton();
			injectionBinder.Bind<gm_sWeaponChanged>().To<gm_sWeaponChanged>().ToSingleton();
			injectionBinder.Bind<gm_sTurkeyBecomesVisible>().To<gm_sTurkeyBecomesVisible>().ToSingleton();

			commandBinder.Bind<_sStart>().To<gm_cStartUp>();
			// The profile is read once here, so the spawner choice is fixed for the life of this
			// context; a later change to currentLevel does not rebind the tick.
			var prof = injectionBinder.GetInstance<_dProfile>();
			if (prof.currentLevel>=0) {
				// A level index of zero or more runs the level spawner and the game timer in
				// parallel on every tick, both pooled.
				commandBinder.Bind<_sGameTick>().To<gm_cTurkeysSpawner>().Pooled().To<gm_cGameTimer>().Pooled().InParallel();
			} else {
				// A negative level index selects the survival spawner, which reads its blocks and
				// timed turkeys from dGameSettings.sd.
				commandBinder.Bind<_sGameTick>().To<gm_cSurvivalSpawner>().Pooled().To<gm_cGameTimer>().Pooled().InParallel();
			}
			commandBinder.Bind<gm_sTurkeyDestroyed>().To<gm_cTurkeyDestroyed>().Pooled();
			commandBinder.Bind<gm_sTurkeyCreated>().To<gm_cTurkeyCreated>().Pooled();
			commandBinder.Bind<gm_sTurkeyReachedGoal>().To<gm_cTurkeyReachedGoal>().Pooled();
			commandBinder.Bind<gm_sTurkeyHit>().To<gm_cTurkeyHit>().Pooled();
			commandBinder.Bind<gm_sLivesChanged>().To<gm_cLivesChanged>().Pooled();
			// The game timer also runs whenever the time-changed signal fires, not only on ticks.
			commandBinder.Bind<gm_sTimeChanged>().To<gm_cGameTimer>().Pooled();
			commandBinder.Bind<gm_sPreGameLost>().To<gm_cPreGameLost>().Pooled();
			// Once removes the binding after its first dispatch, so the game-won command runs at
			// most one time in this context.
			commandBinder.Bind<gm_sGameWon>().To<gm_cGameWon>().Once();
			commandBinder.Bind<gm_sOpenGamePauseWnd>().To<gm_cOpenGamePauseWnd>().Pooled();
			commandBinder.Bind<gm_sStartGame>().To<gm_cStartGame>().Pooled();
			commandBinder.Bind<gm_sPauseGame>().To<gm_cPauseGame>().Pooled();
			commandBinder.Bind<gm_sWeaponFire>().To<gm_cWeaponFire>().Pooled();
			commandBinder.Bind<gm_sReloadWeapon>().To<gm_cReloadWeapon>().Pooled();
			commandBinder.Bind<gm_sPoison>().To<gm_cPoison>().Pooled();
			commandBinder.Bind<gm_sFreeze>().To<gm_cFreeze>().Pooled();
			commandBinder.Bind<gm_sDrone>().To<gm_cDrone>().Pooled();
			commandBinder.Bind<gm_sExtinguisher>().To<gm_cExtinguisher>().Pooled();
			commandBinder.Bind<gm_sFan>().To<gm_cFan>().Pooled();
			// Unbinding first drops any earlier key-press binding, so in this scene only
			// gm_cKeyPressed handles key presses.
			commandBinder.Unbind<_sKeyPressed>();
			commandBinder.Bind<_sKeyPressed>().To<gm_cKeyPressed>().Pooled();
			commandBinder.Bind<gm_sUpdateWeaponAndBuffs>().To<gm_cUpdateWeaponAndBuffs>().Pooled();
			commandBinder.Bind<gm_sScoreFX>().To<gm_cScoreFX>().Pooled();
			commandBinder.Bind<mm_sOpenGameShop>().To<mm_cOpenGameShop>().Pooled();
			commandBinder.Bind<gm_sMultiplierFX>().To<gm_cMultiplierFX>().Pooled();

			// MEDIATORS

			mediationBinder.Bind<gm_vPathsManager>().To<gm_mPathsManager>();
			mediationBinder.Bind<gm_vCompositeBack>().To<gm_mCompositeBack>();
			mediationBinder.Bind<gm_vCameraController>().To<gm_mCameraController>();
			// Every turkey view gets two mediators, gm_mTurkey and gm_mTurkeyStatistics.
			mediationBinder.Bind<gm_vTurkey>().To<gm_mTurkey>().To<gm_mTurkeyStatistics> ();
			mediationBinder.Bind<gm_vLifeIndicator>().To<gm_mLifeIndicator>();
			mediationBinder.Bind<gm_vTimeIndicator>().To<gm_mTimeIndicator>();
			mediationBinder.Bind<gm_vWeapon>().To<gm_mWeapon>();
			mediationBinder.Bind<gm_vPath> ().To<gm_mPath> ();
			mediationBinder.Bind<gm_vEggsIndicator> ().To<gm_mEggsIndicator> ();
			mediationBinder.Bind<gm_vWeaponIndicator> ().To<gm_mWeaponIndicator> ();
			mediationBinder.Bind<gm_vBuffButton> ().To<gm_mBuffButton> ();
			mediationBinder.Bind<gm_vDrone>().To<gm_mDrone>();
			mediationBinder.Bind<gm_vCarryableBuff>().To<gm_mCarryableBuff>();
			mediationBinder.Bind<gm_vExtinguisher>().To<gm_mExtinguisher>();
			mediationBinder.Bind<gm_vScoresPanel>().To<gm_mScoresPanel>();
			mediationBinder.Bind<gm_vWeaponButton>().To<gm_mWeaponButton>();
			mediationBinder.Bind<gm_vPauseButton>().To<gm_mPauseButton>();
			mediationBinder.Bind<gm_vScoreFX>().To<gm_mScoreFX>();
			mediationBinder.Bind<gm_vFader>().To<gm_mFader>();
			mediationBinder.Bind<gm_vMultiplierFX>().To<gm_mMultiplierFX>();
		}
	}
}
