/*
 * Sends the analytics interface calls to the GameAnalytics SDK. Design events, errors and Google
 * Play business events are passed straight through, and starting a session does nothing. Logging a
 * screen always sends an opened event. It also sends a visited event when the profile's visited
 * list lacks the title.
 */
using UnityEngine;

//обёртка для GameAnalytics
public class ut_GameAnalytics:IAnalytics
{
	_dProfile dProfile;


	public ut_GameAnalytics(_dProfile dProfile_)
	{
		dProfile=dProfile_;
	}

	public void SendDesignEvent(string eventName)
	{
		GameAnalyticsSDK.GA_Design.NewEvent(eventName);
	}

		public void SendDesignEvent(string eventName, float value)
	{
		GameAnalyticsSDK.GA_Design.NewEvent(eventName, value);
	}
	
	public void LogScreen(string title)
	{
		GameAnalyticsSDK.GA_Design.NewEvent(EAnalyticsIDs.ScreenOpened+title);

		// This only reads visitedScreens, so the visited event is sent on every call until the
		// title is in that list.
		if (!dProfile.visitedScreens.Contains(title))
		{
			GameAnalyticsSDK.GA_Design.NewEvent(EAnalyticsIDs.ScreenVisited+title);
		}
	}

	public void LogError(EAnalyticsErrorSeverity severity, string message)
	{
		GameAnalyticsSDK.GA_Error.NewEvent(severity, message);
	}

	public void StartSession()
	{
	
	}

	public void SendBusinessEvent(string currency, int amount, string itemType, string itemId, string cartType,
		string receipt, string signature)
	{
		GameAnalyticsSDK.GA_Business.NewEventGooglePlay (currency,  amount, itemType ,  itemId,  cartType, receipt,   signature);
	}

			
}
