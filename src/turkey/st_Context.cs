/*
 * Context whose start signal runs st_cStartUp without Once, so it runs on every start dispatch.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.context.api;
	
	public class st_Context : _Context
	{
		public st_Context(MonoBehaviour view) : base(view)
		{
		}
		
		protected override void mapLocalBindings()
		{
			commandBinder.Bind<_sStart>().To<st_cStartUp>();
		}
	}
}
