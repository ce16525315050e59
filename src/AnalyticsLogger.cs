using System.Collections.Generic;

/// <summary>
/// A service that analytics events go to (AnalyticsLoggerManager sends each event to every one).
/// </summary>
public interface AnalyticsLogger
{
	void LogEvent(string eventName, Dictionary<string, object> parameters);
	void StartSession();
	void OnLoggedIn();
	void EndSession();
	void SendEvents();
}
