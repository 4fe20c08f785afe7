/*
 * Context view that creates its mm_Context right after the base Awake.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.context.api;
	
	public class mm_ContextView : _ContextView
	{
		protected override void Awake()
		{
			base.Awake ();
			context = new mm_Context(this);
		}
	}
}
