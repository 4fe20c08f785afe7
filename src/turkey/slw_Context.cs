/*
 * Context for the level-start screen. Start runs slw_cStartUp once, the start-level signal maps to
 * its command, key presses go to a pooled command, and the goal, time and title views each get a
 * mediator.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.context.api;
	
	public class slw_Context : _Context
	{
		public slw_Context(MonoBehaviour view) : base(view)
		{
		}
		
		protected override void mapLocalBindings()
		{
			commandBinder.Bind<_sStart>().To<slw_cStartUp>().Once();
			commandBinder.Bind<slw_sStartLevel>().To<slw_cStartLevel>();
			// Any existing key-press binding is removed first, so the pooled slw_cKeyPressed takes
			// its place.
			commandBinder.Unbind(commandBinder.GetBinding<_sKeyPressed>());
			commandBinder.Bind<_sKeyPressed>().To<slw_cKeyPressed>().Pooled();
			mediationBinder.Bind<slw_vGoalPanel>().To<slw_mGoalPanel>();
			mediationBinder.Bind<slw_vTimePanel>().To<slw_mTimePanel>();
			mediationBinder.Bind<slw_vTitle>().To<slw_mTitle>();
		}
	}
}
