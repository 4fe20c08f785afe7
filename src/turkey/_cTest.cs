/*
 * Logs a message when constructed; its Execute does nothing.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace turkey
{
	public class _cTest : _cBase
	{
		public _cTest()
		{
			ut_Logger.Log("cTest created");
		}
		
		public override void Execute ()
		{
			
		}
	}
}
