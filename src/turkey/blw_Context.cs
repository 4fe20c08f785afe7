/*
 * Configures the buy-lives window's context. It registers the init signal as a singleton, routes
 * start, timeout, purchase and not-enough-money signals to their commands, and attaches the
 * countdown mediator to its view. Window closing and key presses are unbound first and then
 * rebound, replacing any existing mapping.
 */
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.implicitBind.impl;
using strange.extensions.injector;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;
using strange.extensions.sequencer.api;
using strange.extensions.sequencer.impl;

namespace turkey {
	public class blw_Context : _Context {

		public blw_Context(MonoBehaviour view) : base(view) {			
		}

		protected override void mapLocalBindings() {
			// As a singleton, blw_cStartUp and the mediator share one instance, so the dispatch
			// reaches the mediator's listener.
			injectionBinder.Bind<blw_sInitBuyLivesControl>().To<blw_sInitBuyLivesControl>().ToSingleton();

			// Drops the existing mapping so closing this window starts the level instead.
			commandBinder.Unbind(commandBinder.GetBinding<_sCloseWindow>());
			commandBinder.Bind<_sCloseWindow>().To<slw_cStartLevel>();
			commandBinder.Bind<_sStart>().To<blw_cStartUp>();
			commandBinder.Bind<blw_sTimeElapsed>().To<blw_cTimeElapsed>();
			commandBinder.Bind<blw_sBuyLives>().To<blw_cBuyLives>();
			commandBinder.Bind<gsw_sNotEnoughMoney>().To<gsw_cNotEnoughMoney>();

			// Replaced so key presses go to the buy-lives command, which ignores them.
			commandBinder.Unbind(commandBinder.GetBinding<_sKeyPressed>());
			commandBinder.Bind<_sKeyPressed>().To<blw_cKeyPressed>();

			mediationBinder.Bind<blw_vBuyLivesControl>().To<blw_mBuyLivesControl>();
		}
	}
}
