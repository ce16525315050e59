/*
 * A resource reward that keeps all of ResourceTopupNotification's reading, claiming and inherited
 * dialog behaviour, changing only the analytics source to "ResourceReward".
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class ResourceRewardNotification : ResourceTopupNotification
{
    public ResourceRewardNotification() : base()
    {

    }

    public static InGameNotification PopulateFromTOCall(NotificationTO to)
    {
        return new ResourceRewardNotification().PopulateFromTO(to);
    }

    /* Analytics */
    protected override string getRewardSourceForAnalytics()
    {
        return "ResourceReward";
    }
}
