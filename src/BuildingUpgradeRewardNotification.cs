/*
 * Upgrades one of the player's buildings of a given type by one level as a reward. Process finds
 * the building and its next level template, and when both exist it claims at once without a
 * dialog. processLocally then records the upgrade in the audit and finishes it instantly. Process
 * returns true even when no building qualifies, so the notification is still cleared.
 */
using System;
using com.torvinex.panda.proto;
using UnityEngine;

public class BuildingUpgradeRewardNotification : BaseRewardNotificationItem
{
    private String buildingRefId;
    /// <summary>
    /// Filled by FindBuildingAndLevel; processLocally acts only when both this and nextLevel are
    /// set.
    /// </summary>
    private TileEntity upgradedBuilding;
    private BuildingTemplate nextLevel;

    public BuildingUpgradeRewardNotification() : base()
    {

    }

    public static InGameNotification PopulateFromTOCall(NotificationTO to)
    {
        return new BuildingUpgradeRewardNotification().PopulateFromTO(to);
    }

    public BuildingUpgradeRewardNotification PopulateFromTO(NotificationTO to)
    {
        buildingRefId = to.buildingUpgradeRewardTO.buildingType;

        return this;
    }

    public override bool Process(bool isHistoric)
    {
        if (FindBuildingAndLevel())
        {
            Logger.DebugCh("Notifications", "Auto-claiming building upgrade reward " + buildingRefId);
            StartClaim(); // Skip the dialog pop-up part and just auto-claim it
        }
        else
        {
            Logger.WarnCh("Notifications", "Unable to claim BuildingUpgradeRewardNotification - Could not find upgradable building of type " + buildingRefId);
        }
        return true;
    }

    public override void processLocally(ProcessQueuedNotificationAuditChange audit)
    {
        if (upgradedBuilding != null && nextLevel != null)
        {
            Logger.DebugCh("Notifications", "Upgrading building " + upgradedBuilding.template.id + " to " + nextLevel.id);
			
			StructureTileEntityComponent structureComponent = upgradedBuilding.StructureComponent;
			
			// The audit entry, naming the building by id and its target template, is filled before
			// the local upgrade is applied.
			string targetRefId = nextLevel.id;
			var buildingUpgraded = new BuildingUpgradedTO();
			buildingUpgraded.id = upgradedBuilding.GetId();
			buildingUpgraded.targetRefId = targetRefId;
			audit.buildingUpgraded = buildingUpgraded;
			
			// Sets up the upgrade to the next template so that FinishBuildOrUpgrade below
			// completes it right away.
			structureComponent.SetUpgradeFields(UpgradeType.GOLD, targetRefId, 0, UpgradeType.GOLD);
			SoundEngine.PostEvent("upgrade_start");
			TileMap tileMap = upgradedBuilding.parentTileMap;
			tileMap.InvalidateCachedValues();
			structureComponent.FinishBuildOrUpgrade(); // Instantly complete it!
        }
        else
        {
            Logger.WarnCh("Notifications", "Attempted to claim BuildingUpgradeRewardNotification with no valid buildings: " + buildingRefId);
        }
    }

    private bool FindBuildingAndLevel()
    {
        int count = Profile.FindEntitiesCountOfType(buildingRefId);
        if (count > 0)
        {
            // With several buildings of the type, FindEntityOfType decides which one is upgraded;
            // this method only warns.
            if (count > 1)
            {
                Logger.WarnCh("Notifications", "Found multiple buildings of types " + buildingRefId + " - Unsure which building will recieve upgrade!");
            }
            TileEntity building = Profile.FindEntityOfType(buildingRefId);
            if (building != null)
            {
                // Stored before the next level is checked, so for a building with no next level
                // this stays set while nextLevel stays null and processLocally skips the upgrade.
                upgradedBuilding = building;
            }
            else
            {
                Logger.WarnCh("Notifications", "Could not find building of type " + buildingRefId);
                return false;
            }

            BuildingTemplate next = building.FindNextLevelTemplate();
            if (next != null)
            {
                nextLevel = next;
            }
            else
            {
                Logger.WarnCh("Notifications", "No next level available for building: " + building.template.id);
                return false;
            }

            return true;
        }
        else
        {
            Logger.WarnCh("Notifications", "No buildings of type " + buildingRefId + " in player's profile!");
            return false;
        }
    }
}
