/*
 * Runs the poison buff. If none is active, it spends a charge and marks every tracked turkey as
 * poisoned. Each interval, for shotsCount ticks, it damages every tracked turkey on screen, and at
 * the end it clears the mark. Turkeys created during the run join the list and are poisoned;
 * destroyed ones leave it and are unmarked.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace turkey {
	public class gm_cPoison : gm_cBuffBase {

		protected override IEnumerator routine() {
			ut_Logger.Log ("gm_cPoison");

			var bs = dGameState.buffStates[(int)EBuffType.poison];
			// Shared shotsLeft acts as a lock, so a second activation during a run only releases.
			if (bs.shotsLeft == 0) {
				init (EBuffType.poison, onTurkeyCreated, onTurkeyDestroyed);

				float delayBetweenShots = bd.delayBetweenShots / 1000f;
				if (useCharge ((bd.shotsCount - 1f) * delayBetweenShots)) {
					foreach (gm_vTurkey turkey in turkeys) {
						turkey.setPoison (true);
					}

					bs.shotsLeft = bd.shotsCount;
					// Starts just under one interval so the first damage tick fires on the first
					// frame.
					float dtime = delayBetweenShots - Time.deltaTime + 0.001f;
					while (true) {
						if (!paused) {
							dtime += Time.deltaTime;
						}
						while (dtime >= delayBetweenShots) {
							foreach (gm_vTurkey turkey in turkeys) {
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
					// Only turkeys still in the list are unmarked; destroyed ones were unmarked
					// when they left.
					foreach (gm_vTurkey turkey in turkeys) {
						turkey.setPoison (false);
					}
				}

				deinit ();
			}
			Release ();
		}

		void onTurkeyCreated(I_gm_vTurkey vTurkey) {
			turkeys.Add(vTurkey);
			((gm_vTurkey)vTurkey).setPoison (true);
		}

		void onTurkeyDestroyed(I_gm_vTurkey vTurkey) {
			turkeys.Remove(vTurkey);
			((gm_vTurkey)vTurkey).setPoison (false);
		}
	}
}
