/*
 * Notification subclass whose event time is the current profile's lotteryTime, read on each call.
 */
using System;

    public class LotteryTimeNotification : Notification
    {
        public LotteryTimeNotification(com.torvinex.panda.proto.NotificationTemplate template)
            : base(template)
        {}

        protected override DateTime getEventTime()
        {
            return GameManager.instance.profile.lotteryTime;
        }
    }
