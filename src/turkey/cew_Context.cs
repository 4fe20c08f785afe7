/*
 * Binds _sStart to cew_cStartUp for a single run and replaces whatever binding _sCloseWindow has
 * with cew_cCloseWnd, so closing a window in this context runs that command.
 */
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.implicitBind.impl;

namespace turkey
{
	public class cew_Context : _Context
	{
		public cew_Context(MonoBehaviour view) : base(view) { }
		
		protected override void mapLocalBindings()
		{
			commandBinder.Bind<_sStart>().To<cew_cStartUp>().Once();
			commandBinder.Unbind(commandBinder.GetBinding<_sCloseWindow>());
			commandBinder.Bind<_sCloseWindow>().To<cew_cCloseWnd>();
		}
	}
}
