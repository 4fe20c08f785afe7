// Stand-in for the Google Analytics (v3) Unity component: nothing is sent anywhere; the screens
// logged and sessions started are kept on the instance for tests to read. Not the real library.
using System.Collections.Generic;

public class GoogleAnalyticsV3 : UnityEngine.MonoBehaviour {
	/// <summary>Screen titles logged, in order.</summary>
	public List<string> Screens { get; } = new List<string>();

	/// <summary>How many times StartSession was called.</summary>
	public int SessionsStarted { get; private set; }

	public void LogScreen(string title) {
		Screens.Add(title);
	}

	public void StartSession() {
		SessionsStarted++;
	}
}
