/*
 * World-map context. It binds the destroy-buttons and navigation-update signals as singletons;
 * start, play-level and change-page signals map to commands, and the level and page-turn buttons
 * get mediators.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.context.api;
	using strange.extensions.injector.api;
	
	public class wm_Context : _Context
	{
		public wm_Context(MonoBehaviour view) : base(view)
		{
		}
		
		protected override void mapLocalBindings()
		{
			// Singletons make wm_cChangePage, which dispatches these signals, and the button
			// mediators, which listen for them, share one instance.
			injectionBinder.Bind<wm_sDestroyLevelButtons>().To<wm_sDestroyLevelButtons>().ToSingleton();
			injectionBinder.Bind<wm_sUpdateMapNavigationButtons>().To<wm_sUpdateMapNavigationButtons>().ToSingleton();
			commandBinder.Bind<_sStart>().To<wm_cStartUp>();
			commandBinder.Bind<wm_sPlayLevel>().To<wm_cPlayLevel>();
			commandBinder.Bind<wm_sChangePage>().To<wm_cChangePage>();
			mediationBinder.Bind<wm_vLevelButton>().To<wm_mLevelButton>();
			mediationBinder.Bind<wm_vChangePageButton>().To<wm_mChangePageButton>();
		}
	}
}
