/*
 * Notification subclass that takes its event time from the current profile's account creation
 * time, read through GameManager.
 */
using System;

    public class AccountCreatedNotification : Notification
    {
        public AccountCreatedNotification(com.torvinex.panda.proto.NotificationTemplate template)
            : base(template)
        {}

        protected override DateTime getEventTime()
        {
            return GameManager.instance.profile.GetCreationTime();
        }
    }
