/*
 * For bd.delayBetweenShots milliseconds, every turkey in the injected list, including turkeys
 * created during the wait, gets the buff's speed addition and multiplier. Afterwards both are
 * removed from the turkeys still in the list. No charge is spent here.
 */
using System.Collections;

namespace turkey {
	public class gm_cFan : gm_cBuffBase {

		protected override IEnumerator routine() {
			ut_Logger.Log ("gm_cFan");

			init (EBuffType.fan, onTurkeyCreated, onTurkeyDestroyed);

			foreach (gm_vTurkey vTurkey in turkeys) {
				vTurkey.addSpeedAddition (bd.turkeySpeedAddition);
				vTurkey.addSpeedMultiplier (bd.turkeySpeedMultiplier);
			}

			yield return coManager.StartCoroutine (delay (bd.delayBetweenShots / 1000f));

			foreach (gm_vTurkey vTurkey in turkeys) {
				vTurkey.removeSpeedAddition (bd.turkeySpeedAddition);
				vTurkey.removeSpeedMultiplier (bd.turkeySpeedMultiplier);
			}

			deinit ();
			Release ();
		}

		void onTurkeyCreated(I_gm_vTurkey vTurkey_) {
			// The cast requires every created turkey to be a gm_vTurkey.
			gm_vTurkey vTurkey = (gm_vTurkey)vTurkey_;
			turkeys.Add(vTurkey);
			vTurkey.addSpeedAddition (bd.turkeySpeedAddition);
			vTurkey.addSpeedMultiplier (bd.turkeySpeedMultiplier);
		}

		void onTurkeyDestroyed(I_gm_vTurkey vTurkey) {
			// Destroyed turkeys leave the list, so the closing loop does not touch them.
			turkeys.Remove(vTurkey);
		}
	}
}
