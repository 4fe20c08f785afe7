/*
 * Passes every analytics call to each registered provider in the order they were added, and calls
 * made before addProvider reach none. LogScreen also records each screen title the first time it
 * is seen in dProfile.visitedScreens and stores the profile.
 */
using UnityEngine;
using System.Collections.Generic;

public class ut_Analytics : IAnalytics
{
	private _dProfile dProfile;
	/// <summary>
	/// Provider list; no duplicate check, so adding a provider twice sends each event to it twice.
	/// </summary>
	private List<IAnalytics> providers;

	public ut_Analytics( _dProfile dProfile_ ) {
		dProfile = dProfile_;
		providers = new List<IAnalytics>();
	}
	public void addProvider( IAnalytics provider ) {
		providers.Add( provider );
	}
	public void SendDesignEvent(string eventName)
	{
		foreach( IAnalytics a in providers )
			a.SendDesignEvent( eventName );
	}

	public void SendDesignEvent(string eventName, float value)
	{
		foreach( IAnalytics a in providers )
			a.SendDesignEvent( eventName, value );
	}
	
	public void LogScreen(string title)
	{
		foreach( IAnalytics a in providers )
			a.LogScreen( title );
		// Stores the profile only when a title is new, so repeat visits cause no write.
		if( !dProfile.visitedScreens.Contains( title ) ) {
			dProfile.visitedScreens.Add( title );
			_dProfile.store( dProfile );
		}
	}

	public void LogError(EAnalyticsErrorSeverity severity, string message)
	{
		foreach( IAnalytics a in providers )
			a.LogError( severity, message );
	}

	public void StartSession()
	{
		foreach( IAnalytics a in providers )
			a.StartSession();
	}

	public void SendBusinessEvent(string currency, int amount, string itemType, string itemId, string cartType, string receipt, string signature) {
		// Logs only currency, amount, itemType and itemId; cartType, receipt and signature go to
		// the providers but not to this log line.
		ut_Logger.Log( "$$$$$$$$$$$$$$$$$$$$$$$Sending BusinessEvent: " + 
		               "\ncurrency = " + currency + 
		               "\namount = " + amount + 
		               "\nitemType = " + itemType + 
		               "\nitemId = " + itemId );
		
		
		foreach( IAnalytics a in providers ) {
			a.SendBusinessEvent( currency, amount, itemType, itemId, cartType, receipt, signature );
		}
	}
}
