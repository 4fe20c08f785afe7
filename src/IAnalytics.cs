/// <summary>
/// Analytics sink for design events, screens, errors, sessions and purchases; ut_Analytics
/// implements it and passes each call on to its providers.
/// </summary>
public interface IAnalytics
{
	void SendDesignEvent(string eventName);
	void SendDesignEvent(string eventName, float value);

	void LogScreen(string title);

	void LogError(EAnalyticsErrorSeverity severity, string message);

	void StartSession();

	void SendBusinessEvent(string currency, int amount, string itemType, string itemId, string cartType, string receipt, string signature);
}
