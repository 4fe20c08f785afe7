/*
 * Command bindings local to this context: startup, level play, exit confirmation, game shop and
 * survival play. _sCloseWindow loses its previous binding and runs slw_cStartLevel instead, so
 * closing a window here starts the level.
 */
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.implicitBind.impl;

namespace turkey
{
	public class gpw_Context : _Context
	{
		public gpw_Context(MonoBehaviour view) : base(view) {}
		
		protected override void mapLocalBindings()
		{
			// Unlike in cew_Context, _sStart is not bound with Once here.
			commandBinder.Bind<_sStart>().To<gpw_cStartUp>();
			commandBinder.Bind<wm_sPlayLevel>().To<wm_cPlayLevel>();
			
			commandBinder.Unbind(commandBinder.GetBinding<_sCloseWindow>());
			commandBinder.Bind<_sCloseWindow>().To<slw_cStartLevel>();
			
			commandBinder.Bind<gpw_sConfirmExit>().To<gpw_cConfirmExit>();
			
			commandBinder.Bind<mm_sOpenGameShop>().To<mm_cOpenGameShop>();
			
			//MODE
			commandBinder.Bind<mm_sPlaySurvival>().To<mm_cPlaySurvival>();
		}
	}
}
