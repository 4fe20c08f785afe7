/*
 * Survival screen context. It runs ssw_cStartUp once on start, binds level start to
 * slw_cStartLevel, replaces the key-press command with a pooled slw_cKeyPressed and pairs the
 * survival info panel with its mediator.
 */
using turkey;

using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;


namespace turkey
{
	public class ssw_Context : _Context
	{
		public ssw_Context(MonoBehaviour view) : base(view)
		{
	    }

		protected override void mapLocalBindings()
		{
			commandBinder.Bind<_sStart> ().To<ssw_cStartUp>().Once();
			commandBinder.Bind<slw_sStartLevel> ().To<slw_cStartLevel>();

			commandBinder.Unbind
			(commandBinder.GetBinding<_sKeyPressed>());

			commandBinder.Bind<_sKeyPressed> ().To<slw_cKeyPressed>().Pooled();
			
			mediationBinder.Bind<ssw_vSurvivalInfoPanel> ().To<ssw_mSurvivalInfoPanel> ();
		}
	}
}
