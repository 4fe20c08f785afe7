/*
 * Base command whose playLevel dispatches the play-level signal with a level index and that
 * level's scene name, and does nothing when the index is past the last level.
 */
namespace turkey
{
	using UnityEngine;
	using strange.extensions.command.impl;

	public class wlw_cPlayLevelBase : _cBase
	{	
		[Inject] public _dProfile dProfile { get; set; }
		[Inject] public _dLevelDescriptions dLevelDescriptions { get; set;	}
		[Inject] public wm_sPlayLevel sPlayLevel { get; set; }
		
		protected void playLevel( int level )
		{
			ut_Logger.Log("wlw_cPlayNextLevel");

			if ( level < dLevelDescriptions.levels.Count )
			{
				sPlayLevel.Dispatch( level, dLevelDescriptions.levels[level].sceneName );
			}
		}
	}
}
