/*
 * Context for the level-lost screen. Start runs llw_cStartUp once, restart and play-level signals
 * map to their commands, key presses go to a pooled command, and the result panel view gets its
 * mediator.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.context.api;
	
	public class llw_Context : _Context
	{
		public llw_Context(MonoBehaviour view) : base(view)
		{
		}
		
		protected override void mapLocalBindings()
		{
			commandBinder.Bind<_sStart>().To<llw_cStartUp>().Once();
			commandBinder.Bind<wlw_sRestartLevel>().To<wlw_cRestartLevel>();
			commandBinder.Bind<wm_sPlayLevel>().To<wm_cPlayLevel>();
			// Any existing key-press binding is removed first, so the pooled slw_cKeyPressed takes
			// its place.
			commandBinder.Unbind(commandBinder.GetBinding<_sKeyPressed>());
			commandBinder.Bind<_sKeyPressed>().To<slw_cKeyPressed>().Pooled();
			mediationBinder.Bind<wlw_vGameResultPanel>().To<llw_mGameResultPanel>();			
		}
	}
}
