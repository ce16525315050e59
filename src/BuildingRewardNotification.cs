/*
 * Represents a timed building won as a reward that the player must claim. Process parks the
 * notification in the profile's unclaimed rewards, keyed by its sequenced timestamp. Claiming
 * relies on GenerateBuildingReward placing the building, and processLocally reports that placed
 * building in the audit. The other methods look up the building template by ref id for the unlock
 * popup, reward name and image, and log an error wherever the template is missing.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class BuildingRewardNotification : BaseRewardNotificationItem
{
    private String buildingRefId;
    /// <summary>
    /// Set only by GenerateBuildingReward; processLocally reads it, so GenerateBuildingReward must
    /// have succeeded first.
    /// </summary>
    private TileEntity building;
    private int expiresDays;

    public BuildingRewardNotification() : base()
    {

    }

    public static InGameNotification PopulateFromTOCall(NotificationTO to)
    {
        return new BuildingRewardNotification().PopulateFromTO(to);
    }

    public BuildingRewardNotification PopulateFromTO(NotificationTO to)
    {
        buildingRefId = to.buildingRewardNotificationTO.buildingRefId;
        expiresDays = to.buildingRewardNotificationTO.expiresDays;
        this.SetExpiry(to.expiry);
        return this;
    }

    public override bool Process(bool isHistoric)
    {
        if (Profile != null)
        {
            // Indexer assignment, so a second notification with the same sequenced timestamp
            // replaces the first instead of throwing.
            Profile.unclaimedRewards[sequencedTimestamp] = this;
        }
        return true;
    }

    public override void ShowCanvasDialog()
    {
        BuildingTemplate template = GameManager.instance.gameConfig.getBuildingTemplate(buildingRefId);
        if (template != null)
        {
            EntityUnlockedPopup popup = EntityUnlockedPopup.Show(template, OnDismissPopup, true);
            // The unlock text is set only when a popup instance came back.
            if (popup)
            {
                string message = Lang.GetString("ContestRewardUnlocked", new Dictionary<String, String>(){
				{"reward", template.GetLocalName()},
			});
                popup.SetStrings(message, template.GetLocalDesc());
            }
        }
        else
        {
            Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Could not find building template " + buildingRefId);
        }
    }

    void OnDismissPopup()
    {
    }

    public override void processLocally(ProcessQueuedNotificationAuditChange audit)
    {
        BuildingTO buildingTO = new BuildingTO();
        // Serializes the placed building so the audit carries it as buildingAdded.
        buildingTO = building.PopulateToTransferObject(buildingTO);
        audit.buildingAdded = buildingTO;
    }

    public override bool GenerateBuildingReward()
    {
        // Places the building automatically with the expiry days from the transfer object; a null
        // result reports the reward as not generated.
        building = GameConfigHelper.AddTimedBuildingAutoPlace(GameManager.instance.profile, buildingRefId, expiresDays);
        return building != null;
    }

    public override bool ShouldQueueForCanvasDialog(bool isHistoric)
    {
        // Same rule as the admin top-up: queue if the notification is not older than the last
        // active time, otherwise only when it is live.
        if (Profile != null && Profile.lastActiveTime <= TimestampMs)
            return true;
        return !isHistoric;
    }

    public override string GetRewardName()
    {
        BuildingTemplate template = GameManager.instance.gameConfig.getBuildingTemplate(buildingRefId);
        if (template != null)
        {
            return template.GetLocalName();
        }
        Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Could not find building template " + buildingRefId);
        return string.Empty;
    }

    public override void PopulateImage(UIImageWithPathSymbol image)
    {
        if (image != null)
        {
            BuildingTemplate template = GameManager.instance.gameConfig.getBuildingTemplate(buildingRefId);
            if (template != null)
            {
                image.SetStructureTemplate(template, null, 0);
            }
            else
            {
                Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Could not find building template " + buildingRefId);
            }
        }
    }
    // check building they have for broken contests
    public override bool IsNotBroken()
    {
        // A missing template makes the reward unclaimable before any base checks run.
        BuildingTemplate template = GameManager.instance.gameConfig.getBuildingTemplate(buildingRefId);
        if(template == null)
        {
            Logger.ErrorCh("Contests", ErrorCode.BUILDING_REWARD_ERROR, "Could not find building template " + buildingRefId + " so can not give reward");
            return false;
        }
        return base.IsNotBroken();
    }
}
