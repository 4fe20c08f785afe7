/*
 * Appends a space and a number to the first child Text label.
 */
using UnityEngine;
using UnityEngine.UI;

public class slw_vTitle : _vBase {

	public void SetLevelNumber(int number) {
		Text text = GetComponentInChildren<Text>();
		text.text += (" " + number);
	}
}
