/*
 * Notification subclass whose event offset is the profile's remaining time until energy is fully
 * recharged, read on each call.
 */
using System;

    public class EnergyRechargeNotification : Notification
    {
        public EnergyRechargeNotification(com.torvinex.panda.proto.NotificationTemplate template)
            : base(template)
        {}

        protected override TimeSpan getEventOffset()
        {
            return GameManager.instance.profile.GetTimeUntilFullEnergyRecharge();
        }
    }
