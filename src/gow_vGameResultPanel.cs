/*
 * Shows the result of a game: the eggs earned, the score and the record.
 */
using UnityEngine;
using UnityEngine.UI;

public class gow_vGameResultPanel : _vBase
{
	public Text eggsAmount;
	public Text scoresAmount;
	public Text txtRecord;

	public void setResult (int scoresCount, int eggsCount, int scoresRecord)
	{
		eggsAmount.text = eggsCount.ToString();

		// Red only when the score strictly beats the record passed in, as with 120 against 100. A
		// tie, such as 100 against 100, stays white.
		if (scoresCount > scoresRecord){
			scoresAmount.color = Color.red;
		} else {
			scoresAmount.color = Color.white;
		}

		scoresAmount.text = scoresCount.ToString();

		txtRecord.text = scoresRecord.ToString();


	}
}
