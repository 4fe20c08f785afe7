/*
 * Base coroutine command for buffs. init looks up the buff's runtime state and its description by
 * type, stores the subclass callbacks, and subscribes to the turkey created and destroyed signals
 * and to the pause and start signals. deinit removes those listeners, and it has to run before a
 * run ends, because the signals are singletons and would otherwise keep calling this command.
 * useCharge spends one charge and reports it.
 */
using Vector2 = UnityEngine.Vector2;
using System.Collections.Generic;

namespace turkey {
	public abstract class gm_cBuffBase : _cCoBase {

		[Inject]
		public List<I_gm_vTurkey> turkeys { get; set; }

		[Inject]
		public gm_dBuffs dBuffs { get; set; }

		[Inject]
		public _dBuffDescriptions dBuffDescriptions { get; set; }

		[Inject]
		public gm_dGameState dGameState { get; set; }

		[Inject]
		public gm_dGameSettings dGameSettings { get; set; }

		[Inject]
		public gm_sTurkeyHit sTurkeyHit { get; set; }

		[Inject]
		public gm_sTurkeyCreated sTurkeyCreated { get; set; }

		[Inject]
		public gm_sTurkeyDestroyed sTurkeyDestroyed { get; set; }

		[Inject]
		public gm_sBuffChargesChanged sBuffChargesChanged { get; set; }

		[Inject]
		public gm_sBuffActivated sBuffActivated { get; set; }

		[Inject]
		public _dProfile dProfile { get; set; }

		[Inject]
		public gm_sPauseGame sPauseGame { get; set; }

		[Inject]
		public gm_sStartGame sStartGame { get; set; }

		[Inject]
		public IAnalytics analytics { get; set; }

		public delegate void d_onTurkeyCreated(I_gm_vTurkey vTurkey);
		public delegate void d_onTurkeyDestroyed(I_gm_vTurkey vTurkey);

		protected EBuffType type;
		/// <summary>
		/// Set by the pause signal and cleared by the start signal; subclasses stop advancing their
		/// shot timers while it is true.
		/// </summary>
		protected bool paused = false;
		d_onTurkeyCreated onTurkeyCreatedE;
		d_onTurkeyDestroyed onTurkeyDestroyedE;
		gm_dBuffState bs;
		protected buff_desc bd;

		protected void init(EBuffType bt, d_onTurkeyCreated ontc, d_onTurkeyDestroyed ontd) {
			type = bt;
			// Find returns null when nothing matches, and useCharge dereferences bs without
			// checking it.
			bs = dBuffs.buffs.Find(x => x.desc.type == type);
			bd = dBuffDescriptions.buffs.Find(x => x.type == type);
			onTurkeyCreatedE = ontc;
			onTurkeyDestroyedE = ontd;
			addListeners();
		}

		protected void deinit() {
			removeListeners();
		}

		void removeListeners() {
			sTurkeyCreated.RemoveListener(onTurkeyCreated);
			sTurkeyDestroyed.RemoveListener(onTurkeyDestroyed);
			sPauseGame.RemoveListener (pauseGame);
			sStartGame.RemoveListener (unPauseGame);
		}

		void addListeners() {
			sTurkeyCreated.AddListener(onTurkeyCreated);
			sTurkeyDestroyed.AddListener(onTurkeyDestroyed);
			sPauseGame.AddListener (pauseGame);
			sStartGame.AddListener (unPauseGame);
		}

		/// <summary>
		/// When no charge is left it returns false and changes nothing. The duration is used only
		/// in the sBuffActivated dispatch.
		/// </summary>
		protected bool useCharge(float duration) {
			if (bs.charges > 0) {
				bs.charges--;
				var profileBuffState = dProfile.buffStates.Find(x => x.type == bs.desc.type);
				// The profile's charge count is decremented as well, so it stays in step with the
				// game-state count.
				profileBuffState.charges--;
				sBuffChargesChanged.Dispatch(type, bs.charges);
				sBuffActivated.Dispatch(type, duration);
				// With level data present, the analytics id ends in the level number; otherwise it
				// ends in "Survival".
				if (dGameSettings.ld!=null) {
					analytics.SendDesignEvent (EAnalyticsIDs.BuffUses [(int)type] + dProfile.currentLevel);
				} else {
					analytics.SendDesignEvent (EAnalyticsIDs.BuffUses [(int)type] + "Survival");
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// The signals are given these fixed methods instead of the stored callbacks, so
		/// RemoveListener in deinit can match the same delegate that addListeners added.
		/// </summary>
		void onTurkeyCreated(I_gm_vTurkey vTurkey) {
			onTurkeyCreatedE(vTurkey);
		}

		void onTurkeyDestroyed(I_gm_vTurkey vTurkey) {
			onTurkeyDestroyedE(vTurkey);
		}

		void pauseGame() {
			paused = true;
		}
		void unPauseGame() {
			paused = false;
		}
	}
}
