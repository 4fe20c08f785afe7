using UnityEngine;
using System.Collections;

namespace turkey
{

	//play survival pressed;
	public class mm_cPlaySurvival : _cBlockingLoaderBase
	{

		[Inject]
		public _dSurvivalDescription dSurvivalDescription { get; set;}
		
		[Inject]
		public _sFade sFade { get; set;}

		[Inject]
		public _dProfile dProfile { get; set;}

		[Inject]
		public _sFadeComplete sFadeComplete { get; set; }
		
		protected override IEnumerator routine()
		{
			ut_Logger.Log("mm_cPlaySurvival");
			
			//start fade;
			yield return coManager.StartCoroutine(waitFade(sFade, sFadeComplete));
			
			//unload game if it was loaded;
			dProfile.currentLevel = -1;
			// Any previous game form is unloaded before the survival scene loads under its own
			// key.
			gl_GameManager.unloadForm("game");
			
			//load level;
			string levelKey = dSurvivalDescription.desc.sceneName;
			
			gl_GameManager.loadForm(levelKey);
			dGlobalState.loading--;
			
			//	wait while level is being loaded, then rename it to game;
			while(gl_GameManager.getForm(levelKey) == null)
			{
				// The form appears only after loading, so poll once per frame. Renaming it to
				// "game" lets later lookups treat survival like a normal level.
				yield return null;
			}
			gl_GameManager.renameForm(levelKey, "game");
			
			//unload;
			gl_GameManager.unloadForm("mainMenu");
			gl_GameManager.unloadForm("wonLevelWnd");
			gl_GameManager.unloadForm("lostLevelWnd");
			gl_GameManager.unloadForm("gameOverWnd");
			gl_GameManager.unloadForm("gamePauseWnd");
			
			// Release only after every unload, so that anything waiting on this blocking command
			// runs once the switch is done.
			Release();
		}
	}
}
