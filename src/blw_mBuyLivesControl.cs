/*
 * Mediates the buy-lives countdown. It wires the view's timeout and continue-button signals to the
 * app signals for time elapsed and buy lives. It pauses the countdown while a purchase is handled
 * and resumes it when the not-enough-money window reports it has closed. onInit reloads the delay
 * and price from the profile and restarts the timer. It runs once at registration and again on
 * each init signal.
 */
using UnityEngine;

public class blw_mBuyLivesControl : _mBase {
	
	[Inject]
	public blw_vBuyLivesControl view { get; set; }
	
	[Inject]
	public blw_sTimeElapsed sTimeElapsed { get; set; }
	
	[Inject]
	public blw_sBuyLives sBuyLives { get; set; }
	
	[Inject]
	public _dProfile dProfile { get; set; }
	
	[Inject]
	public nemw_sClosed nemw_sClosed { get; set; }
	
	[Inject]
	public blw_sInitBuyLivesControl sInit { get; set; }

	public override void OnRegister() {
		
		view.init();
		
		view.sTimeElapsed.AddListener(timeElapsed);
		view.sContinueClicked.AddListener(continueClicked);
		
		// Runs here so the view has a time and a price before any init signal arrives.
		onInit();
		nemw_sClosed.AddListener(nemw_Closed);
		sInit.AddListener(onInit);
	}

	public override void OnRemove() {
		
		view.sTimeElapsed.RemoveListener(timeElapsed);
		view.sContinueClicked.RemoveListener(continueClicked);
		nemw_sClosed.RemoveListener(nemw_Closed);
		sInit.RemoveListener(onInit);
	}
	
	private void timeElapsed() {
		
		sTimeElapsed.Dispatch();
	}
	
	private void continueClicked() {
		
		// Once the countdown reaches zero, time-elapsed has already fired and clicks are ignored.
		if (view.getRemainedTime() > 0f) {
			
			// The countdown is frozen so it cannot run out while the purchase is resolved.
			view.pause(true);
			sBuyLives.Dispatch();
		}
	}
	
	private void nemw_Closed() {
		
		ut_Logger.Log("nemw_sClosed received");
		
		view.pause(false);
	}
	
	private void onInit() {
		
		view.setRemainedTime(dProfile.continueGameDelay);
		view.setPrice(dProfile.continueGameCost);
		view.pause(false);
	}
}
