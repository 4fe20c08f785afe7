/*
 * Context view that creates its wm_Context right after the base Awake.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.context.api;
	
	public class wm_ContextView : _ContextView
	{
		protected override void Awake()
		{
			base.Awake ();
			context = new wm_Context(this);
		}
	}
}
