/*
 * Creates this window's context on Awake, after the base setup runs.
 */
using UnityEngine;

namespace turkey{
	public class bgcw_ContextView : _ContextView {

		protected override void Awake() {
			base.Awake();
			context = new bgcw_Context(this);
		}
	}
}
