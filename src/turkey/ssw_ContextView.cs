/*
 * Context view for the survival screen that creates its ssw_Context after the base Awake.
 */
using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;

using turkey;

namespace turkey
{
	public class ssw_ContextView : _ContextView
	{
		
		public ssw_ContextView()
		{
		}

		protected override void Awake ()
		{
			base.Awake ();
			context = new ssw_Context(this);
		}
	}
}
