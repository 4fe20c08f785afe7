/*
 * Context view that creates its st_Context right after the base Awake.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.context.api;
	
	public class st_ContextView : _ContextView
	{
		protected override void Awake()
		{
			base.Awake ();
			context = new st_Context(this);
		}
	}
}
