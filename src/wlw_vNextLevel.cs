/*
 * Next-level button view: setAvailable switches the button's interactable state, and OnClick
 * passes clicks to the mediator through sClicked.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.signal.impl;

public class wlw_vNextLevel : _vBase {
	[HideInInspector]
	public Signal sClicked = new Signal();
	public Button btnNextLevel;
	
	public void setAvailable( bool isAvailable )
	{
		if ( ! isAvailable )
		{
			btnNextLevel.interactable = false;
		}
		else
		{
			btnNextLevel.interactable = true;
		}
	}
	
	public void OnClick()
	{
		sClicked.Dispatch();
	}	
}
