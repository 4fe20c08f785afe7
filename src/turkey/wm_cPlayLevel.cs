/*
 * Loads a level scene, with levelNumber and sceneName injected. The command waits for a full fade,
 * records the level in the profile, then loads the scene and waits until it exists. It renames the
 * scene to game and unloads the menus and result windows before releasing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.implicitBind.taxonomy;

namespace turkey
{
	public class wm_cPlayLevel : _cBlockingLoaderBase
	{
		#region Injection
		[Inject]
        public int levelNumber { get; set; }

		[Inject]
        public string sceneName { get; set; }

		[Inject] public _sFade sFade {get;set;}
		
		[Inject] public _dProfile dProfile { get; set; }
		[Inject] public _sFadeComplete sFadeComplete {get;set;}
		#endregion Injection

		protected override IEnumerator routine()
		{
			ut_Logger.Log("wm_cPlayLevel");
			yield return coManager.StartCoroutine(waitFade(sFade, sFadeComplete));

			// The old game form is unloaded before the new scene is renamed to that name.
			gl_GameManager.unloadForm("game");
            dProfile.currentLevel = levelNumber;
            gl_GameManager.loadForm(sceneName);
            
            // The loading counter is lowered right after the load request, before the scene
            // exists.
            dGlobalState.loading -= 1;
            while (gl_GameManager.getForm(sceneName) == null)
				yield return null;
			
			gl_GameManager.renameForm(sceneName, "game");

			gl_GameManager.unloadForm("mainMenu");
			gl_GameManager.unloadForm("worldMap");
			gl_GameManager.unloadForm("wonLevelWnd");
			gl_GameManager.unloadForm("lostLevelWnd");
			gl_GameManager.unloadForm("gameOverWnd");
			gl_GameManager.unloadForm("gamePauseWnd");
			
			this.Release();
		}
	}
}
