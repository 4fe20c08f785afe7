/*
 * Command that moves the world map by changePageDelta pages of 16 levels and refreshes the level
 * buttons. A move to a page with no levels restores the old page and stops. If the existing
 * buttons match the new page's count, they are reused; otherwise they are destroyed through the
 * signal and rebuilt. It ends by signalling the navigation buttons to update.
 */
namespace turkey
{	
	using UnityEngine;
	using System.Collections.Generic;
	using strange.extensions.command.impl;

	public class wm_cChangePage : _cBase
	{	
		[Inject] public int changePageDelta { get; set;}
		[Inject] public _IContext context { get; set; }
		[Inject] public _dProfile dProfile { get; set; }
		[Inject] public _dLevelDescriptions dLevelDescriptions { get; set; }
		[Inject] public wm_sDestroyLevelButtons sDestroyLevelButtons { get; set; }	
		[Inject] public wm_sUpdateMapNavigationButtons sUpdateMapNavigationButtons { get; set; }
		
		public override void Execute()
		{
			int oldPage = dProfile.currentWorldMap;
			
			dProfile.currentWorldMap += changePageDelta;
			
			// A page is valid when its first level exists: with 40 levels, pages 0 to 2 pass and
			// page 3, whose first level is 48, is rejected.
			if ( dProfile.currentWorldMap < 0 || (dProfile.currentWorldMap * 16) >= dLevelDescriptions.levels.Count)
			{
				dProfile.currentWorldMap = oldPage;
				return;
			}
			
			List<wm_vLevelButton> levelButtons = context.GetEntities<wm_vLevelButton>( EEntityType.wm_vLevelButton ) ;
			
			// The last page holds the rest: 40 levels on page 2 gives min(16, 40 - 32) = 8
			// buttons.
			int lbCount = Mathf.Min( 16, dLevelDescriptions.levels.Count - dProfile.currentWorldMap*16 );
			int currentLevel = dProfile.currentWorldMap * 16;
			
			if ( levelButtons.Count == lbCount )
			{
				// Sorting by each button's old level lets button i take the i-th level of the new
				// page in the same relative order.
				levelButtons.Sort( delegate(wm_vLevelButton x, wm_vLevelButton y) {return x.level.CompareTo(y.level);} );

				int i = 0;
				for ( int level  = currentLevel ; level  < currentLevel + lbCount ; ++level )
				{					
					// Scene names come from the game settings, while availability and stars come
					// from the profile; both use the same level index.
					levelButtons[i].Init(level, gl_GameManager.p_gameSettings.levels[level].sceneName, dProfile.levelStates[level].isAvailable, dProfile.levelStates[level].starsCount);
					++i;
				}
			}
			else
			{
				// Counts that differ, such as on a shorter last page, force a rebuild: each
				// wm_mLevelButton destroys its object when this signal fires.
				sDestroyLevelButtons.Dispatch();
				
				for ( int level = currentLevel; level < currentLevel + lbCount; ++level)
				{
					wm_vLevelButton levelButton = context.AddEntity<wm_vLevelButton>( EEntityType.wm_vLevelButton );
					levelButton.Init(level, gl_GameManager.p_gameSettings.levels[level].sceneName, dProfile.levelStates[level].isAvailable, dProfile.levelStates[level].starsCount);				
				}
			}
			
			sUpdateMapNavigationButtons.Dispatch();
		}
	}
}
