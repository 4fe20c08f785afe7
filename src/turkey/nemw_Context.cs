/*
 * Configures the not-enough-money window's context. Startup runs once. Both the general
 * close-window signal, after its existing mapping is removed, and this window's own close signal
 * run the same close command.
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
	public class nemw_Context : _Context {

		public nemw_Context(MonoBehaviour view) : base(view) {
		}
		
		protected override void mapLocalBindings() {		
			commandBinder.Bind<_sStart>().To<nemw_cStartUp>().Once();
			commandBinder.Unbind(commandBinder.GetBinding<_sCloseWindow>());
			commandBinder.Bind<_sCloseWindow>().To<nemw_cCloseWnd>();
			commandBinder.Bind<nemw_sCloseWnd>().To<nemw_cCloseWnd>();
		}
	}
}
