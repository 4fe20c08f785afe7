/*
 * Main-menu context. Start runs mm_cStartUp once; the play, quit, settings, shop and survival
 * signals each map to a command, key presses go to a pooled mm_cKeyPressed, and
 * mm_vFacebookControl gets its mediator.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.context.api;
	
	public class mm_Context : _Context
	{
		public mm_Context(MonoBehaviour view) : base(view)
		{
		}
		
		protected override void mapLocalBindings()
		{
			commandBinder.Bind<_sStart>().To<mm_cStartUp>().Once();
			commandBinder.Bind<mm_sPlayButtonClicked>().To<mm_cStartGame>();
			commandBinder.Bind<mm_sQuitButtonClicked>().To<mm_cQuit>();
			commandBinder.Bind<mm_sSettings>().To<mm_cSettings>();
			commandBinder.Bind<mm_sOpenGameShop>().To<mm_cOpenGameShop>();
			commandBinder.Bind<mm_sPlaySurvival>().To<mm_cPlaySurvival>();
			// Any existing key-press binding is removed first, so the pooled mm_cKeyPressed takes
			// its place.
			commandBinder.Unbind(commandBinder.GetBinding<_sKeyPressed>());
			commandBinder.Bind<_sKeyPressed>().To<mm_cKeyPressed>().Pooled();
			mediationBinder.Bind<mm_vFacebookControl>().To<mm_mFacebookControl>();
		}
	}
}
