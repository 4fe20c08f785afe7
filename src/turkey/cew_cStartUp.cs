using UnityEngine;
using strange.extensions.signal.impl;

namespace turkey
{
	public class cew_cStartUp : _cBase
	{
		[Inject] public gm_sPauseGame sPauseGame         { get; set; }
		
		/// <summary>
		/// Pauses the game while the window is open.
		/// </summary>
		public override void Execute()
		{
			ut_Logger.Log("cew_cStartUp");
			
			// pause the game while the window is open
			sPauseGame.Dispatch();
		}
	}
}
