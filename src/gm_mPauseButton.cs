/*
 * Turns view clicks into a dispatch of the open-pause-window signal. It subscribes after view.init
 * and unsubscribes when removed.
 */
using UnityEngine;
using strange.extensions.injector.api;

public class gm_mPauseButton : _mBase {

	[Inject]
	public IInjectionBinder injectionBinder { get; set; }

	[Inject]
	public gm_vPauseButton view { get; set; }

	public override void OnRegister() {

		base.OnRegister();

		view.init();

		view.sClicked.AddListener(onViewClicked);
	}

	public override void OnRemove() {

		base.OnRemove();

		view.sClicked.RemoveListener(onViewClicked);
	}

	private void onViewClicked() {

		// The signal is looked up from the injection binder on every click rather than injected.
		injectionBinder.GetInstance<gm_sOpenGamePauseWnd>().Dispatch();
	}
}
