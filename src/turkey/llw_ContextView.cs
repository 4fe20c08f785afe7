/*
 * Context view that creates its llw_Context right after the base Awake.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.context.api;
	
	public class llw_ContextView : _ContextView
	{
		protected override void Awake()
		{
			base.Awake ();
			context = new llw_Context(this);
		}
	}
}
