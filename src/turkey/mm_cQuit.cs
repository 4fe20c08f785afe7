/*
 * Command that logs a message and then asks Unity to quit the application.
 */
namespace turkey
{	
	using UnityEngine;
	using strange.extensions.command.impl;
	
	public class mm_cQuit : _cBase
	{	
		public override void Execute()
		{
			ut_Logger.Log("Quit called");
			Application.Quit();
		}
	}
}
