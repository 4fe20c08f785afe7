/*
 * View holding a star count set in the inspector and a text that shows a life amount.
 */
using UnityEngine;
using UnityEngine.UI;

public class slw_vGoalPanel : _vBase {
	public int starsCount;
	public Text amountText;
	
	public override void init()
	{
		base.init();
	}
	
	public void SetAmount(int lifeAmount)
	{
		amountText.text = lifeAmount.ToString();
	}
}
