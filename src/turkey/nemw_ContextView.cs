/*
 * Creates the not-enough-money context for this view after the base Awake has run.
 */
using UnityEngine;
using strange.extensions.context.impl;

namespace turkey {
	
	public class nemw_ContextView : _ContextView {

		protected override void Awake() {
			base.Awake();
			context = new nemw_Context(this);
		}
	}
}
