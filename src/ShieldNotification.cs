/*
 * Schedules notifications relative to the player's remaining shield time.
 */
using com.torvinex.panda.proto;

public class ShieldNotification : Notification
{
    public ShieldNotification(NotificationTemplate template) 
        : base(template)
    {
    }

    protected override System.TimeSpan getEventOffset()
    {
        return GameManager.instance.profile.GetShieldRemaining();
    }
}
