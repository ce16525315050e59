using com.torvinex.panda.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Resource grant shared by admin and reward notifications; autoConsume decides whether it applies
/// at once or waits to be claimed.
/// </summary>
public abstract class ResourceTopupNotification : BaseRewardNotificationItem
{
    public int amount;
    public ResourceTypes type;
    public bool autoConsume;

    protected ResourceTopupNotification() : base()
    {

    }

    public ResourceTopupNotification PopulateFromTO(NotificationTO to)
    {
        amount = to.resourceRewardNotification.resource.amount;
        type = ResourceTypesUtil.ResourceFromString(to.resourceRewardNotification.resource.resourceType + "");
        autoConsume = to.resourceRewardNotification.autoConsume;
        this.SetExpiry(to.expiry);
        return this;
    }

    /* Analytics */
    protected virtual string getRewardSourceForAnalytics()
    {
        return "Unknown";
    }

    public override bool Process(bool isHistoric)
    {
        // If 'Autoconsume' is false, then the notification must be claimed before being removed from the server + before any effects are applied.
        if (!autoConsume)
        {
            // E.g. Contest items. You must claim these items before they are added and the server has been notified of them and cleared them.
            if (Profile != null)
            {
                // Without a timestamp there is no key, so the reward is dropped with a warning and
                // still cleared.
                if (!String.IsNullOrEmpty(sequencedTimestamp))
                {
                    Profile.unclaimedRewards[sequencedTimestamp] = this;
                }
                else
                {
                    Logger.WarnCh("Notifications", "Couldn't add unclaimed reward as its sequenced timestamp was null or empty.");
                }
            }
        }
        else
        {
            // E.g. Admin rewards. These can be immediately consumed and applied, and the server must be informed about their consumption as soon as possible, to start removing them.
            StartClaim();
        }
        // Returns true in every branch, so the notification is always cleared from the server
        // model.
        return true;
    }

    public override ResourceOverflowWarning GetOverflowWarning()
    {
        ResourceOverflowWarning warning = null;
        UserProfile theProfile = GameManager.instance.profile;
        int currentResourceValue = theProfile.GetResource(type);
        int resourceCap = theProfile.GetResourceCap(type);

        // A cap of 0 or less means no limit; e.g. value 900, cap 1000, amount 300 gives a warning
        // with room 100 and amount 300.
        if (resourceCap > 0 && (currentResourceValue + amount) > resourceCap)
        {
            warning = new ResourceOverflowWarning(type, (resourceCap - currentResourceValue), amount);
        }
        return warning;
    }

    public override void processLocally(ProcessQueuedNotificationAuditChange audit)
    {
        //analytics
        Analytics.TrackResourceReward(type, amount, getRewardSourceForAnalytics());

        //Local code.
        Profile.AddResource(type, amount, false, 0, true);
    }

    public override string GetRewardName()
    {
        return Lang.GetString("ResourceReward", new Dictionary<String, String>()
        {
            { "quantity", StringUtils.AddCommasToNumber(amount) },
            { "resource", "" + ResourceTypesUtil.GetLocalizedResourceName(type) },
        });
    }

    public override void PopulateImage(UIImageWithPathSymbol image)
    {
        RewardImageUtils.PopulateImageForResourceType(image, type);
    }

}
