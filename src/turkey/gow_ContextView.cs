/*
 * Context view for the game-over screen that creates its gow_Context after the base Awake.
 */
using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;

using turkey;

namespace turkey
{
	public class gow_ContextView : _ContextView
	{
		
		public gow_ContextView()
		{
		}

		protected override void Awake ()
		{
			base.Awake ();
			context = new gow_Context(this);
		}
	}
}
