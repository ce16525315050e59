/*
 * Schedules relative to the predicted next lottery: the profile's lotteryTime plus
 * lotteryTimeInDays from global settings. It applies only while the profile has the lottery flag
 * and fewer whole days than that have passed.
 */
using System;
using com.torvinex.panda.proto;

internal class PredictedLotteryTime : Notification
{
    public PredictedLotteryTime(NotificationTemplate template) : base(template)
    {
    }


    protected override DateTime getEventTime()
    {
        DateTime eventTime = DateTime.MaxValue;
        if (IsEnabled)
        {
            // Example: with lotteryTime on day 0 and a setting of 7, the event falls on day 7.
            // Rebuilding from Ticks gives a DateTime whose Kind is Unspecified.
            eventTime =
                new DateTime(GameManager.instance.profile.lotteryTime.Ticks).AddDays(
                    GameManager.instance.gameConfig.globalSettings.lotteryTimeInDays);
        }
        return eventTime;
    }

    protected override bool IsEnabled
    {
        get
        {
            var isEnabled = false;
            if (GameManager.instance.profile != null &&
                GameManager.instance.profile.lottery)
            {
                // Days counts whole days, so 6 days and 23 hours since lotteryTime still counts as
                // enabled when the setting is 7.
                isEnabled = !((ServerTime.GetInstance().GetCurrentTime() - GameManager.instance.profile.lotteryTime).Days >=
                          GameManager.instance.gameConfig.globalSettings.lotteryTimeInDays);
            }
            
            return isEnabled;
        }
    }
}
