/*
 * Delivers a prize won through the video gacha. PopulateFromTO keeps only the reward id, and
 * Process is inherited, so the queued-notification command runs on arrival. The always-queued
 * dialog records the claim in the profile, logs analytics and opens the prize panel for the
 * matching reward.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class VideoRewardNotification : InGameNotification
{
    private string rewardId;

    public VideoRewardNotification() : base()
    {
    }

    public static InGameNotification PopulateFromTOCall(NotificationTO to)
    {
        return new VideoRewardNotification().PopulateFromTO(to);
    }

    public VideoRewardNotification PopulateFromTO(NotificationTO to)
    {
        rewardId = to.videoReward.rewardId;
        Logger.DebugCh("Video", "VideoRewardNotification PopulateFromTO");
        return this;
    }

    public override void ShowCanvasDialog()
    {
        GachaDialog();
    }

    private void GachaDialog()
    {
        VideoGachaTemplate template = GameManager.instance.gameConfig.videoGacha;
        UserProfile profile = GameManager.instance.profile;
        if (profile != null)
        {
            // Recorded before the reward lookup, so the claim is stored even if no reward matches.
            profile.UpdateGachaClaimPrize(template.gachaRewardGroupId, rewardId);
        }

        foreach (GachaRewardTemplate reward in GameManager.instance.gameConfig.gachaRewards)
        {
            // Both the group id and the reward id must match; only the first match is shown, and
            // with no match there is no panel and no analytics event.
            if (reward.gachaId == template.gachaRewardGroupId && reward.id == rewardId)
            {
                var dictionary = new Dictionary<string, object>();
                // Joins group and object with an underscore, e.g. group g1 and object gold give
                // g1_gold.
                dictionary["item_id"] = reward.gachaId + "_" + reward.rewardObject;
                dictionary["quantity"] = reward.rewardQuantity;
                Analytics.TrackEvent("Video.VideoGachaClaim", dictionary);
                GachaPrizePanel.AddToRootUI(template, reward);
                break;
            }
        }
    }

    public override bool ShouldQueueForCanvasDialog(bool isHistoric)
    {
        return true;
    }

    public override void processLocally(ProcessQueuedNotificationAuditChange audit)
    {
    }
}
