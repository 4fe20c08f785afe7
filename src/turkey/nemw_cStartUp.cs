/*
 * Startup command for the not-enough-money context; it only logs and changes no state.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.command.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;

namespace turkey {
	public class nemw_cStartUp : _cBase {

		public override void Execute() {
			
			ut_Logger.Log("nemw_cStartUp");
		}
	}
}
