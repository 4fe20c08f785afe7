/*
 * Page-turn button view: pageDelta, set in the inspector, is the number of pages to move;
 * setAvailable switches the button's interactable state, and OnClick raises sClicked.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.signal.impl;

public class wm_vChangePageButton : _vBase
{
	[HideInInspector]
	public Signal sClicked = new Signal();
	
	public int pageDelta;
	public Button btnChangePage;
	
	public void setAvailable( bool isAvailable)
	{
		if ( ! isAvailable )
		{
			btnChangePage.interactable = false;
		}
		else
		{
			btnChangePage.interactable = true;
		}
	}
	
	public void OnClick()
	{
		sClicked.Dispatch();
	}
}
