/*
 * Music toggle view. OnClick raises sClicked, and setMusicVolume puts txtOff into the ut_Text
 * caption only at a volume of exactly 0, otherwise txtOn, so a volume of 0.3 reads as on.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;
using strange.extensions.signal.impl;


public class st_vMusicControl : _vBase
{
	public Text txtCaption;
	public string txtOn;
	public string txtOff;
	
	public Signal sClicked = new Signal();
	
	public void OnClick()
	{
		sClicked.Dispatch();
	}

	public void setMusicVolume(float vol) {
		ut_Text text = txtCaption.GetComponent<ut_Text>();

		if (vol == 0.0f) {
			text.origText = txtOff;
		} else {
			text.origText = txtOn;
		}
	}

}
