/*
 * Command that plays the level after the profile's current one, if that level exists.
 */
namespace turkey
{	
	using UnityEngine;
	using strange.extensions.command.impl;

	public class wlw_cPlayNextLevel : wlw_cPlayLevelBase
	{	
		public override void Execute()
		{
			playLevel( dProfile.currentLevel + 1 );
		}
	}
}
