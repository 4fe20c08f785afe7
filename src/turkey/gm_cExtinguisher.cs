/*
 * Shows an extinguisher entity for bd.delayBetweenShots milliseconds and then destroys it. It
 * spends no charge here, and its turkey callbacks do nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace turkey {
	public class gm_cExtinguisher : gm_cBuffBase {

		[Inject]
		public _IContext context { get; set; }

		protected override IEnumerator routine() {
			ut_Logger.Log ("gm_cExtinguisher");
			
			init(EBuffType.extinguisher, onTurkeyCreated, onTurkeyDestroyed);

			var vExtinguisher = context.AddEntity<gm_vExtinguisher> (EEntityType.gm_vExtinguisher);
			
			// The delay is converted from milliseconds to seconds.
			yield return coManager.StartCoroutine (delay (bd.delayBetweenShots / 1000f));
			GameObject.Destroy (vExtinguisher.gameObject);

			deinit ();
			Release ();
		}

		void onTurkeyCreated(I_gm_vTurkey vTurkey) {
		}

		void onTurkeyDestroyed(I_gm_vTurkey vTurkey) {
		}
	}
}
