/*
 * Startup for this context: applies the profile's sound-effect and music volumes and pauses the
 * game. It then rebinds wlw_sRestartLevel to a level-restart or survival-restart command according
 * to dGameSettings.ld.
 */
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.implicitBind.taxonomy;

namespace turkey
{
	public class gpw_cStartUp : _cBase
	{
		[Inject] public _sSetSoundFXVolume sSetSoundFXVolume { get; set; }
		[Inject] public _sSetMusicVolume sSetMusicVolume { get; set; }
		
		[Inject] public _dProfile dProfile { get; set; }
		[Inject] public gm_sPauseGame sPauseGame { get; set; }
		
		//MODE
		[Inject] public ICommandBinder commandBinder { get; set; }
		[Inject] public gm_dGameSettings dGameSettings { get; set; }
		
		public override void Execute()
		{
			ut_Logger.Log("gpw_cStartUp");
			sSetSoundFXVolume.Dispatch(dProfile.soundFXVolume);
			sSetMusicVolume.Dispatch(dProfile.musicVolume);
			sPauseGame.Dispatch();
			
			//MODE restart binding preparing
			try
			{
				// Any exception from removing the previous restart binding is swallowed, so the
				// new binding is made either way.
				commandBinder.Unbind(commandBinder.GetBinding<wlw_sRestartLevel>());
			}
			catch
			{
			}
			
			// A non-null ld picks wlw_cRestartLevel and a null ld picks gpw_cRestartSurvival;
			// either one is bound with Once.
			if(dGameSettings.ld != null)
				commandBinder.Bind<wlw_sRestartLevel>().To<wlw_cRestartLevel>().Once();
			else
				commandBinder.Bind<wlw_sRestartLevel>().To<gpw_cRestartSurvival>().Once();
		}
	}
}
