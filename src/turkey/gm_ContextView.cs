/*
 * Builds the game-scene context right after the base Awake has run, passing this view to it.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;

namespace turkey {
	public class gm_ContextView : _ContextView {
		protected override void Awake() {
			base.Awake();

			context = new gm_Context (this);
		}
	}
}
