/*
 * Shows a countdown with a progress bar and a price. Update subtracts frame time from the
 * remaining time only while it is positive and not paused. When it reaches zero, the view
 * dispatches sTimeElapsed and clamps the time to zero, so the signal fires once per
 * setRemainedTime.
 */
using UnityEngine;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;
using UnityEngine.UI;

public class blw_vBuyLivesControl : _vBase {

	public Signal sTimeElapsed = new Signal();

	public Signal sContinueClicked = new Signal();
	
	public Image pb;
	
	public Text txtPrice;
	
	private bool paused;
	
	private float allTime, timeRemained;
	
	public void pause(bool pause_) {
		
		paused = pause_;
		
		ut_Logger.Log(GetType().Name + (!paused ? " started" : " paused"));
	}

	/// <summary>
	/// Sets both the total and the remaining time, so the bar starts full.
	/// </summary>
	public void setRemainedTime(float time) {
		
		allTime = time;
		timeRemained = time;
	}
	
	public float getRemainedTime() {
		
		return timeRemained;
	}
	
	public void setPrice(int price) {
		
		txtPrice.text = price.ToString();
	}
	
	public void onClick() {
		
		sContinueClicked.Dispatch();
	}

	void Update() {
		
		if (timeRemained > 0f && !paused) {
			
			timeRemained -= Time.deltaTime;
			
			if (timeRemained <= 0f) {
				
				sTimeElapsed.Dispatch();
				
				timeRemained = 0f;
			}
			
			// Fill is remaining over total. For example, 2.5 of 5 seconds gives 0.5.
			pb.fillAmount = timeRemained / allTime;
		}
	}
}
