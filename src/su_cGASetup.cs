/*
 * Adds analytics providers to the injected analytics object, which must be a ut_Analytics, then
 * starts the session. The Google Analytics provider is added only if its component exists under
 * the context view; the profile-based provider is always added.
 */
using strange.extensions.context.api;
using strange.extensions.injector.api;
using UnityEngine;

public class su_cGASetup : _cBase {
	[Inject(ContextKeys.CONTEXT_VIEW)]
	public GameObject contextView { get; set; }

	[Inject]
	public IInjectionBinder injectionBinder { get; set; }

	[Inject]
	public _dProfile dProfile { get; set; }

	[Inject]
	public IAnalytics analytics { get; set; }

	public override void Execute() {
		ut_Analytics uta = (ut_Analytics)analytics;

		GoogleAnalyticsV3 GAV3 = contextView.GetComponentInChildren<GoogleAnalyticsV3>();
		if(GAV3 != null) {
			uta.addProvider(new ut_GoogleAnalytics(GAV3));
			ut_Logger.Log("GAV3 binded");
		} else {
			ut_Logger.Log("Can't bind GAV3 - cant find script GoogleAnalyticsV3 in scene");
		}



		ut_Logger.Log("dProfile: " + dProfile);
		uta.addProvider(new ut_GameAnalytics(dProfile));

		analytics.StartSession();
	}
}
