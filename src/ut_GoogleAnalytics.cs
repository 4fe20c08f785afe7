/*
 * Sends the analytics interface calls to the GoogleAnalyticsV3 instance given at construction.
 * Only screen logging and session start reach that instance; the other methods have empty bodies.
 */
using UnityEngine;

//обёртка для стандартного google analytics из юнити
public class ut_GoogleAnalytics:IAnalytics
{
	GoogleAnalyticsV3 ga;

	public ut_GoogleAnalytics(GoogleAnalyticsV3 ga_)
	{
		ga=ga_;
	}

	public void SendDesignEvent(string eventName)
	{
	}

	public void SendDesignEvent(string eventName, float value)
	{
	}
	
	public void LogScreen(string title)
	{
		ga.LogScreen(title);
	}

	public void LogError(EAnalyticsErrorSeverity severity, string message)
	{
	}

	public void StartSession()
	{
		ga.StartSession();
	}


	public void SendBusinessEvent(string currency, int amount, string itemType, string itemId, string cartType,
		string receipt, string signature)
	{
	}

			
}
