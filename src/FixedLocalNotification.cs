/*
 * Notification subclass whose event time is parsed from the template's scheduleOffset text rather
 * than read from profile data.
 */
using System;
	public class FixedLocalNotification : Notification
    {
        public FixedLocalNotification(com.torvinex.panda.proto.NotificationTemplate template)
            : base(template)
        {}

        protected override DateTime getEventTime()
        {
            DateTime scheduledTimeOfDay = DateTime.Now;

            // A string with no zone is assumed local and converted to UTC, and a time-only string
            // takes the current date; on failure only a warning is logged.
            if (!DateTime.TryParse(template.scheduleOffset, null,
                System.Globalization.DateTimeStyles.AllowWhiteSpaces | System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeLocal, out scheduledTimeOfDay))
            {
                Logger.Warn("Couldn't parse sheduled offset for local notification from '"
                     + template.scheduleOffset + "'.");
            }

            return scheduledTimeOfDay;
        }
    }
