/*
 * Runs the freeze buff. If no freeze is active, it spends a charge, then slows and marks as frozen
 * each turkey on screen at that moment. It deals damagePerShot to the frozen turkeys still on
 * screen once per interval for shotsCount ticks, then restores their speed and clears their frozen
 * flag. Turkeys created during the run are not frozen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace turkey {
	public class gm_cFreeze : gm_cBuffBase {

		/// <summary>
		/// Holds only the turkeys frozen by the current run. The field lives on with the pooled
		/// instance, so it is cleared at the end.
		/// </summary>
		List<gm_vTurkey> freezedTurkeys = new List<gm_vTurkey>();

		protected override IEnumerator routine() {
			ut_Logger.Log ("gm_cFreeze");
			var bs = dGameState.buffStates[(int)EBuffType.freeze];
			if (bs.shotsLeft == 0) {
				init (EBuffType.freeze, onTurkeyCreated, onTurkeyDestroyed);

				float delayBetweenShots = bd.delayBetweenShots / 1000f;
				if (useCharge ((bd.shotsCount - 1f) * delayBetweenShots)) {
					init (EBuffType.freeze, onTurkeyCreated, onTurkeyDestroyed);
					foreach (gm_vTurkey vTurkey in turkeys) {
						if (vTurkey.isOnScreen ()) {
							vTurkey.addSpeedAddition (bd.turkeySpeedAddition);
							vTurkey.addSpeedMultiplier (bd.turkeySpeedMultiplier);
							freezedTurkeys.Add (vTurkey);
							vTurkey.setFreeze (true);
						}
					}
					bs.shotsLeft = bd.shotsCount;
					// Starts just under one interval so the first damage tick lands on the first
					// frame.
					float dtime = delayBetweenShots - Time.deltaTime + 0.001f;
					while (true) {
						if (!paused) {
							dtime += Time.deltaTime;
						}
						while (dtime >= delayBetweenShots) {
							foreach (var turkey in freezedTurkeys) {
								// Frozen turkeys that have left the screen stay slowed but take no
								// damage.
								if (turkey.isOnScreen ()) {
									sTurkeyHit.Dispatch (turkey, bd.damagePerShot, false);
								}
							}
							dtime -= delayBetweenShots;
							if (--bs.shotsLeft == 0) {
								break;
							}
						}
						if (bs.shotsLeft == 0) {
							break;
						}
						yield return null;
					}
					foreach (var vTurkey in freezedTurkeys) {
						vTurkey.removeSpeedAddition (bd.turkeySpeedAddition);
						vTurkey.removeSpeedMultiplier (bd.turkeySpeedMultiplier);
						vTurkey.setFreeze (false);
					}
					// The command is pooled, so the next freeze starts from an empty list.
					freezedTurkeys.Clear ();
				}
				deinit ();
			}
			Release ();
		}

		void onTurkeyCreated(I_gm_vTurkey vTurkey) {
		}

		void onTurkeyDestroyed(I_gm_vTurkey vTurkey) {
			// Removing a destroyed turkey keeps both the damage loop and the restore loop from
			// touching it.
			freezedTurkeys.Remove((gm_vTurkey)vTurkey);
		}
	}
}
