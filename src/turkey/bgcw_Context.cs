/*
 * Configures this window's context. The start and buy-currency signals run this window's own
 * commands, the inherited close-window command is replaced, and currency-pack button views get
 * their mediator.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.injector.impl;
using strange.extensions.injector.api;
using strange.extensions.command.impl;
using strange.extensions.command.api;

namespace turkey{
	public class bgcw_Context : _Context {

		public bgcw_Context(MonoBehaviour view) : base(view) {
		}

		protected override void mapLocalBindings(){
			commandBinder.Bind<_sStart>().To<bgcw_cStartUp>();
			commandBinder.Bind<bgcw_sBuyGameCurrency>().To<bgcw_cBuyGameCurrency>();
			// Unbinding first drops the base context's close-window mapping, so the signal runs
			// bgcw_cCloseWindow instead.
			commandBinder.Unbind(commandBinder.GetBinding<_sCloseWindow>());
			commandBinder.Bind<_sCloseWindow>().To<bgcw_cCloseWindow>();

			mediationBinder.Bind<bgcw_vBuyGameCurrencyControl>().To<bgcw_mBuyGameCurrencyControl>();
		}
	}
}
