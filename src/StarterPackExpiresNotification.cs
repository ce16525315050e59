/*
 * Schedules relative to the end time of an unlocked starter pack of the type given by the
 * template's event parameter. It is disabled while the profile has no such pack.
 */
using System;
using com.torvinex.panda.proto;

internal class StarterPackExpiresNotification : Notification
{
    private StarterPackDetailsTO _cachedStarterPack;
    private string starterPackType;

    public StarterPackExpiresNotification(NotificationTemplate template, string starterPackType) : base(template)
    {
        this.starterPackType = starterPackType;
    }

    private StarterPackDetailsTO StarterPack
    {
        get
        {
            // The lookup is cached only after it finds a pack. A null result is looked up again on
            // the next access, while a found pack is kept for this object's lifetime.
            if (_cachedStarterPack == null && GameManager.instance.profile != null)
            {
                _cachedStarterPack = GameManager.instance.profile.GetUnlockedStarterPackDetailsByType(starterPackType);
            }
            return _cachedStarterPack;
        }
    }

    protected override DateTime getEventTime()
    {
        DateTime eventTime = DateTime.MaxValue;
        if (StarterPack != null)
        {
            // The pack's valid-until value is a Unix timestamp converted to DateTime.
            eventTime = DateUtils.UnixTimeStampToDateTime(GameManager.instance.profile.GetValidUntilLong(StarterPack));
        }
        return eventTime;
    }

    protected override bool IsEnabled
    {
        get { return StarterPack != null; }
    }
}
