/*
 * Forwards only allow-listed analytics event names to MobileAppTracker, dropping their parameters;
 * the session and login hooks do nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MobileAppTrackerLogger : AnalyticsLogger
{

	private static string[] ValidMobileAppTrackerEvents = new string[] { "Open", "user_level_2", "user_level_3", "user_level_4", "Clan.Joined", "First_TownHallLevelUp", "First_Premium.PurchaseComplete"};

	public void LogEvent (string eventName, Dictionary<string, object> parameters)
	{
        // A name must equal an entry exactly, case included; any other name is ignored.
        if (Array.FindAll(ValidMobileAppTrackerEvents, s => s == eventName).Length > 0)
        {
            Logger.DebugCh("Analytics", "MobileAppTracking event", eventName);
            MobileAppTracker.TrackEvent(eventName);
        }
	}

	public void StartSession ()
	{

	}

	public void OnLoggedIn()
	{
	}

	public void EndSession ()
	{

	}

	public void SendEvents ()
	{

	}

}
