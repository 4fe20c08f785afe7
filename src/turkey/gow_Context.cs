/*
 * Game-over screen context. It binds start-up to run once, wires restart, level play and survival
 * play to their commands, and pairs the result panel view with its mediator.
 */
using turkey;

using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;


namespace turkey
{
	public class gow_Context : _Context
	{
		public gow_Context(MonoBehaviour view) : base(view)
		{
	    }

		protected override void mapLocalBindings()
		{
			commandBinder.Bind<_sStart> ().To<gow_cStartUp>().Once();
			commandBinder.Bind<wlw_sRestartLevel> ().To<wlw_cRestartLevel>();
			commandBinder.Bind<wm_sPlayLevel> ().To<wm_cPlayLevel>();
			commandBinder.Bind<mm_sPlaySurvival> ().To<mm_cPlaySurvival>();

			// The inherited key-press binding is removed first, so that only this screen's pooled
			// slw_cKeyPressed handles key presses.
			commandBinder.Unbind
			(commandBinder.GetBinding<_sKeyPressed>());

			commandBinder.Bind<_sKeyPressed> ().To<slw_cKeyPressed>().Pooled();


			mediationBinder.Bind<gow_vGameResultPanel> ().To<gow_mGameResultPanel> ();
		}
	}
}
