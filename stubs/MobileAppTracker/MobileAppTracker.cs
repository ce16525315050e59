// Stand-in for the MobileAppTracker (TUNE) attribution SDK (MobileAppTracker): events are accepted and kept in
// memory; nothing is sent.
using System.Collections.Generic;

public static class MobileAppTracker
{
	private static readonly List<string> trackedEvents = new List<string>();

	public static void TrackEvent(string eventName)
	{
		lock (trackedEvents)
		{
			trackedEvents.Add(eventName);
		}
	}
}
