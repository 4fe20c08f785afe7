/*
 * Context view that creates its slw_Context right after the base Awake.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.context.api;
	
	public class slw_ContextView : _ContextView
	{
		protected override void Awake()
		{
			base.Awake ();
			context = new slw_Context(this);
		}
	}
}
