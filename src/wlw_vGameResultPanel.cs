/*
 * Result view that shows the egg count and hides star images past starsCount, so 1 hides stars[2]
 * and stars[1]. It never re-enables a star.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class wlw_vGameResultPanel : _vBase
{
	public Text eggsAmount;

	public List<Image>stars;

	public void setResult(int starsCount, int eggsCount)
	{
		eggsAmount.text = eggsCount.ToString();
		
		if ( starsCount < 3 )
		{
			stars[2].enabled = false;
		}
		if ( starsCount < 2 )
		{
			stars[1].enabled = false;
		}				
		if ( starsCount < 1 )
		{
			stars[0].enabled = false;
		}						
	}
}
