/*
 * Notification subclass whose event offset is always zero, with no delay from any profile data.
 */
using System;
    public class ActivityNotification : Notification
    {
        public ActivityNotification(com.torvinex.panda.proto.NotificationTemplate template)
            : base(template)
        {}

        protected override TimeSpan getEventOffset()
        {
            return TimeSpan.Zero;
        }
    }
