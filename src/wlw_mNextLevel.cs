/*
 * Mediator for the next-level button: a click dispatches the play-next-level signal. The button is
 * enabled only when a level follows the current one, so with 20 levels, current level 19 disables
 * it. The click listener is removed in OnRemove.
 */
using UnityEngine;
using turkey;

public class wlw_mNextLevel : _mBase
{		
	[Inject] public wlw_vNextLevel view { get; set; }

	[Inject] public _dProfile dProfile {get; set;}
	[Inject] public _dLevelDescriptions dLevelDescriptions {get; set;}
	
	[Inject] public wlw_sPlayNextLevel sPlayNextLevel { get; set; }
	
	public override void OnRegister()
	{
		base.OnRegister();
		
		view.sClicked.AddListener(onViewClicked);

		if ( dProfile.currentLevel + 1 >= dLevelDescriptions.levels.Count )
		{
			view.setAvailable(false);
		}
		else
		{
			view.setAvailable(true);
		}
	}
	
	public override void OnRemove()
	{			
		base.OnRemove();
		
		view.sClicked.RemoveListener(onViewClicked);
	}
	
	private void onViewClicked()
	{
		sPlayNextLevel.Dispatch();
	}	
}
