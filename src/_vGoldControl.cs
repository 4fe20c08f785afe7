/*
 * Shows the egg count as text formatted by ut_UnityEngine.formatCount and raises sBuyPressed on
 * OnClick.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.signal.impl;
using turkey;

public class _vGoldControl : _vBase 
{
	public Text eggsCount;
	
	public Signal sBuyPressed = new Signal();
	
	public void setEggsCount(int count)
	{
		eggsCount.text = ut_UnityEngine.formatCount(count);
	}
	
	public void OnClick()
	{
		sBuyPressed.Dispatch();
	}
}
