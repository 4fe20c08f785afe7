/*
 * Mediator for a page-turn button: a click dispatches a page change by the view's pageDelta. On
 * registration and on each navigation-update signal it enables or disables the button: a negative
 * delta on page 0 and a positive delta on the last page. OnRemove detaches both listeners.
 */
using UnityEngine;
using turkey;

public class wm_mChangePageButton : _mBase
{
	[Inject] public wm_vChangePageButton view { get; set;	}
	[Inject] public wm_sChangePage sChangePage { get; set; }
	
	[Inject] public wm_sUpdateMapNavigationButtons sUpdateMapNavigationButtons { get; set; }
	
	[Inject] public _dProfile dProfile { get; set; }
	[Inject] public _dLevelDescriptions dLevelDescriptions { get; set; }
	
	public override void OnRegister()
	{			
		base.OnRegister();		

		view.init();		
		view.sClicked.AddListener(ChangePage);		
		sUpdateMapNavigationButtons.AddListener(onUpdateMapNavigationButtons);
		
		onUpdateMapNavigationButtons();
	}
	
	public override void OnRemove()
	{			
		base.OnRemove();		
		
		view.sClicked.RemoveListener(ChangePage);	
		sUpdateMapNavigationButtons.RemoveListener(onUpdateMapNavigationButtons);
	}	
	
	
	private void onUpdateMapNavigationButtons()
	{
		// A pageDelta of 0 matches neither branch and leaves the button's state unchanged.
		if ( view.pageDelta < 0 )
		{
			if ( dProfile.currentWorldMap == 0 )
			{
				view.setAvailable(false);
				return;
			}
			else
			{
				view.setAvailable(true);
			}
		}
		
		if ( view.pageDelta > 0 )
		{
			// The last page index is (count - 1) / 16, so 40 levels gives 39 / 16 = 2, the same
			// limit wm_cChangePage enforces.
			if ( dProfile.currentWorldMap == ( dLevelDescriptions.levels.Count - 1 ) / 16 )
			{
				view.setAvailable(false);
			}
			else
			{
				view.setAvailable(true);
			}
		}		
	}
	
	private void ChangePage()
	{
		ut_Logger.Log("wm_mChangePageButton");

		sChangePage.Dispatch( view.pageDelta );
	}
}
