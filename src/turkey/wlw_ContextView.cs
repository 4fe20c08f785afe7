/*
 * Context view that creates its wlw_Context right after the base Awake.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.context.api;
	
	public class wlw_ContextView : _ContextView
	{
		protected override void Awake()
		{
			base.Awake ();
			context = new wlw_Context(this);
		}
	}
}
