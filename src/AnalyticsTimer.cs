/*
 * Times named intervals with wall-clock DateTime.Now and reports each one as an analytics event
 * named after the timer; Start records, End reports and forgets, and Cancel forgets without
 * reporting.
 */
using System;
using System.Collections.Generic;

public class AnalyticsTimer {
    private static Dictionary<string, DateTime> timers = new Dictionary<string, DateTime>();

    public static void Start(string timerName) {
        // Starting an existing name again overwrites its start time.
        timers[timerName] = DateTime.Now;
    }

    public static void End(string timerName) {
		// End without a prior Start does nothing.
		if (timers.ContainsKey(timerName)) {
			DateTime start = timers[timerName];
			TimeSpan diff = DateTime.Now - start;
			//Round down when dealing with seconds
			int time = (int)diff.TotalSeconds; 
			Analytics.TrackEvent(timerName,
						new Dictionary<string, object> {
				    		{"timing_seconds", time},
						});
			timers.Remove(timerName);
            JBLogger.InfoCh("timers", "Timer " + timerName + " took " + diff.TotalMilliseconds + "ms.");
		}
    }
    
    public static void Cancel(string timerName) {
    	if (timers.ContainsKey(timerName)) {
        	timers.Remove(timerName);
        }
    }
}
