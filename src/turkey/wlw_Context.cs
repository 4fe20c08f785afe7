/*
 * Context for the level-won screen. Start runs wlw_cStartUp once, next-level, restart and
 * play-level signals map to commands, key presses go to a pooled command, and the result panel and
 * next-level views get their mediators.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.context.api;
	
	public class wlw_Context : _Context
	{
		public wlw_Context(MonoBehaviour view) : base(view)
		{
		}
		
		protected override void mapLocalBindings()
		{
			commandBinder.Bind<_sStart>().To<wlw_cStartUp>().Once();
			commandBinder.Bind<wlw_sPlayNextLevel>().To<wlw_cPlayNextLevel>();
			commandBinder.Bind<wlw_sRestartLevel>().To<wlw_cRestartLevel>();
			commandBinder.Bind<wm_sPlayLevel>().To<wm_cPlayLevel>();
			// Any existing key-press binding is removed first, so the pooled slw_cKeyPressed takes
			// its place.
			commandBinder.Unbind(commandBinder.GetBinding<_sKeyPressed>());
			commandBinder.Bind<_sKeyPressed>().To<slw_cKeyPressed>().Pooled();
			mediationBinder.Bind<wlw_vGameResultPanel>().To<wlw_mGameResultPanel>();
			mediationBinder.Bind<wlw_vNextLevel>().To<wlw_mNextLevel>();
		}
	}
}
