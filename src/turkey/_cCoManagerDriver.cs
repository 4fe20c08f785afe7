/*
 * Retained command that pumps coManager: on each _sGameUpdate it calls coManager.Update, and it
 * also dispatches _sGameTick while the game is running and ticks are enabled. sStartGame and
 * sPauseGame flip gameRunning, and ticks are enabled only when the context's runtime type is named
 * gm_Context. When sContextDestroyed fires, all four listeners are removed and the command is
 * released.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.impl;

namespace turkey
{
	public class _cCoManagerDriver : _cRetainableBase
	{
		[Inject] public CoroutinesManager coManager {get;set;}
		[Inject] public _sGameUpdate sGameUpdate { get; set; }
		[Inject] public gm_sStartGame sStartGame {get;set;}
		[Inject] public gm_sPauseGame sPauseGame {get;set;}
		[Inject] public _sGameTick sGameTick {get;set;}
		[Inject] public _sContextDestroyed sContextDestroyed {get;set;}
		[Inject] public gm_dGameState gm_dGameState {get;set;}
		[Inject(ContextKeys.CONTEXT)] public IContext context {get;set;}
		
		/// <summary>
		/// Starts false, so no ticks are sent until sStartGame fires.
		/// </summary>
		bool gameRunning;
		bool gameTicksEnabled;
		
		void startGame()
		{
			gameRunning = true;
		}
		void pauseGame()
		{
			gameRunning = false;
		}
		
		public override void Execute ()
		{
			//Retain to process Coroutines
			Retain();
			sGameUpdate.AddListener(gameUpdate);
			sStartGame.AddListener(startGame);
			sPauseGame.AddListener(pauseGame);
			sContextDestroyed.AddListener(contextDestroyed);

			if(context.GetType().Name == "gm_Context")
				gameTicksEnabled = true;
		}
		
		private void gameUpdate()
		{
			coManager.Update();
			if(gameRunning && gameTicksEnabled)
			{
				sGameTick.Dispatch();
			}
		}
		
		private void contextDestroyed()
		{
			sGameUpdate.RemoveListener(gameUpdate);
			sStartGame.RemoveListener(startGame);
			sPauseGame.RemoveListener(pauseGame);
			sContextDestroyed.RemoveListener(contextDestroyed);

			Release();
		}
		
	}
}
