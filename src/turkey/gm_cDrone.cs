/*
 * Runs the drone buff. If no drone run is active, it spends a charge, spawns a drone, and fires
 * shotsCount shots spaced delayBetweenShots apart. Each shot hits the live on-screen turkey
 * nearest to the drone, and the drone is destroyed after the last shot.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace turkey {
	public class gm_cDrone : gm_cBuffBase {

		[Inject]
		public _IContext context { get; set; }

		protected override IEnumerator routine() {
			ut_Logger.Log ("gm_cDrone");

			// shotsLeft in the shared game state works as a lock: activating again while shots
			// remain only releases the command.
			var bs = dGameState.buffStates[(int)EBuffType.drone];
			if (bs.shotsLeft == 0) {
				init (EBuffType.drone, onTurkeyCreated, onTurkeyDestroyed);
			
				float delayBetweenShots = bd.delayBetweenShots / 1000f;
				// The reported duration covers the span from the first shot to the last. For
				// example, 5 shots at 200 ms give 4 * 0.2 = 0.8 s.
				if (useCharge ((bd.shotsCount - 1f) * delayBetweenShots)) {
					var vDrone = context.AddEntity<gm_vDrone> (EEntityType.gm_vDrone);

					bs.shotsLeft = bd.shotsCount;
					// dtime starts just under one interval minus this frame's deltaTime, so the
					// first addition pushes it past the delay and the first shot fires on the
					// first frame.
					float dtime = delayBetweenShots - Time.deltaTime + 0.001f;
					while (true) {
						if (!paused) {
							dtime += Time.deltaTime;
						}
						// If one frame covers several intervals, this inner loop fires several
						// shots in that frame.
						while (dtime >= delayBetweenShots) {
							float dist = 10000000000f;
							gm_vTurkey target = null;
							foreach (gm_vTurkey turkey in turkeys) {
								if (turkey.hitPoints>0 && turkey.isOnScreen()) {
									Vector2 t0 = turkey.transform.position;
									Vector2 t1 = vDrone.transform.position;
									Vector2 a = t0 - t1;
									// Squared distances are enough to compare which turkey is
									// nearest.
									float tdist = a.sqrMagnitude;
									if (tdist < dist) {
										dist = tdist;
										target = turkey;
									}
								}
							}
							if (target != null) {
								sTurkeyHit.Dispatch (target, bd.damagePerShot, true);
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
					GameObject.Destroy (vDrone.gameObject);
				}
				deinit ();
			}
			Release ();
		}

		void onTurkeyCreated(I_gm_vTurkey vTurkey) {
			turkeys.Add(vTurkey);
		}

		void onTurkeyDestroyed(I_gm_vTurkey vTurkey) {
			turkeys.Remove(vTurkey);
		}
	}
}
