/*
 * Shows the score and the multiplier as text, with the multiplier prefixed by x, so 3 is shown as
 * x3.
 */
using UnityEngine;
using UnityEngine.UI;

using turkey;

public class gm_vScoresPanel : _vBase
{

	public Text txtScores;

	public Text txtMultiplier;

	public void setScores(int amount)
	{
		txtScores.text = amount.ToString();


	}

	public void setMultiplier(int amount)
	{
		txtMultiplier.text = "x" + amount;
	}



}
