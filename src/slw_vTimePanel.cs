/*
 * View whose one text field shows the number passed to SetTurkeysCount.
 */
using UnityEngine;
using UnityEngine.UI;

public class slw_vTimePanel : _vBase {
	
	public Text txtTime;
	
	public override void init()
	{
		base.init();
	}

	public void SetTurkeysCount(int count)
	{
		txtTime.text = count.ToString();
	}
}
