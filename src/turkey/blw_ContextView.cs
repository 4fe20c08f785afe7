/*
 * Creates the buy-lives context for this view after the base Awake has run.
 */
using UnityEngine;
using strange.extensions.context.impl;

namespace turkey {
	
	public class blw_ContextView : _ContextView {

		protected override void Awake() {
			base.Awake();
			context = new blw_Context(this);
		}
	}
}
