/*
 * Awake runs the base setup first, then creates a gpw_Context rooted at this view.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;

namespace turkey
{
	public class gpw_ContextView : _ContextView
	{
		protected override void Awake()
		{
			base.Awake();
			context = new gpw_Context(this);
		}
	}
}
