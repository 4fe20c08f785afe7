/*
 * Drives the game from Unity's per-frame Update by dispatching the injected update signal while
 * running; Pause stops dispatches and Run resumes them.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class su_vGameLoop : _vBase, IGameTimer {

	[Inject] public _sGameUpdate sGameUpdate { get; set; }
	
	/// <summary>
	/// Starts true, so updates flow before Run is ever called.
	/// </summary>
	private bool sendUpdates = true;
	
	public void Run()
	{
		sendUpdates = true;
	}
	
	public void Pause()
	{
		sendUpdates = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if ( sendUpdates && sGameUpdate != null)
		{
			sGameUpdate.Dispatch();
		}
	}
}
