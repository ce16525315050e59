/*
 * Starts a building upgrade, mode switch or variation change. A branch on the upgrade type picks
 * the target template or variation, its cost and build time, and tracks analytics. Then the shared
 * steps charge the owning world's profile, store the upgrade on the structure component, send a
 * villager and invalidate the tile map's cached values. The audit change is filled from the values
 * the structure stored. afterExecute then lets the structure finish the upgrade if it can.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class UpgradeBuildingCommand : AuditChangeCommand
{
	private UserProfile profile;
	private TileEntity entity;
	private UpgradeType type;
	private string targetRefId;

	/// <summary>
	/// targetRefId is only read for VARIATION; the other supported types overwrite it with the
	/// chosen template's id.
	/// </summary>
	public UpgradeBuildingCommand(UserProfile profile, TileEntity entity, UpgradeType type = UpgradeType.Level, string targetRefId = null)
	{
		this.entity = entity;
		this.profile = profile;
		this.type = type;
		this.targetRefId = targetRefId;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		StructureTileEntityComponent structure = entity.StructureComponent;
		Cost cost;
		int buildSeconds = 0;
		BuildingTemplate template = entity.template as BuildingTemplate;
		Dictionary<string, object> eventParams;

		// Each supported branch must assign cost; an unsupported type logs and returns before
		// anything is spent or the audit is filled.
		if (type == UpgradeType.UPGRADE)
		{
			template = entity.FindNextLevelTemplate();
			targetRefId = template.id;
			cost = template.purchaseCost;
			buildSeconds = template.buildSec;
			// Adds the level to the event name, e.g. level 3 gives "carpenter_level3".
			if (template.carpenterSlots > 1)
			{
				Analytics.TrackEvent("carpenter_level" + template.level, true);
			}

			eventParams = new Dictionary<string, object>();
			eventParams.Add("item_id", targetRefId);
			eventParams.Add("currency", cost.resource.ToString().ToLower());
			eventParams.Add("cost", cost.amount);
			eventParams.Add("quantity", 1);
			eventParams.Add("purchase_category", "UpgradeBuilding");
			Analytics.TrackEvent("BuildingStarted", eventParams);

			// A second event repeats the item, currency, cost and quantity under a different name,
			// without the purchase category.
			eventParams = new Dictionary<string, object>();
			eventParams.Add("item_id", targetRefId);
			eventParams.Add("currency", cost.resource.ToString().ToLower());
			eventParams.Add("cost", cost.amount);
			eventParams.Add("quantity", 1);
			Analytics.TrackEvent("UpgradeBuilding", eventParams);
		}
		else if (type == UpgradeType.MODE_SWITCH)
		{
			template = entity.FindModeSwitchTemplate();
			targetRefId = template.id;
			cost = template.modeSwitchCost;
			buildSeconds = template.timeToModeSwitchTo;
		}
		else if (type == UpgradeType.VARIATION)
		{
			// Uses the constructor's targetRefId as the variation id.
			EntityVariationTemplateWrapper variation = GameManager.instance.gameConfig.GetBuildingVariation(targetRefId);
			cost = GameConfigHelper.GetCostForVariation(variation);
			buildSeconds = variation.upgradeTimeSec;
			// These balances are read before the spend further down, so analytics sees the
			// pre-purchase amounts.
			int liquidBalance = profile.GetResource(ResourceTypes.Liquid);
			int solidBalance = profile.GetResource(ResourceTypes.Solid);

			eventParams = new Dictionary<string, object>();
			eventParams.Add("item_id", variation.id);
			// Falls back to "MISSING" when the entity or its template is null.
			eventParams.Add("variation_param", entity != null && entity.template != null ? entity.template.id : "MISSING");
			eventParams.Add("currency", cost.resource.ToString().ToLower());
			eventParams.Add("cost", cost.amount);
			eventParams.Add("quantity", 1);
			eventParams.Add("purchase_category", "UpgradingBuildingVariation");
			eventParams.Add("ige_essence_balance", liquidBalance);
			eventParams.Add("ige_jade_balance", solidBalance);
			eventParams.Add("ige_gas_balance", profile.GetResource(ResourceTypes.Gas));
			eventParams.Add("ige_gold_balance", profile.GetResource(ResourceTypes.Gold));
			Analytics.TrackEvent("BuildingVariationStarted", eventParams);
		}
		else
		{
			Logger.Error(ErrorCode.GAMELOGIC_ERROR, "Unsupported upgrade type: " + type);
			return;
		}

		TileMap tileMap = entity.parentTileMap;
		// Charged to the owner of the tile map's world, not to the profile passed to the
		// constructor.
		tileMap.ownerWorld.ownersProfile.SpendResource(cost);
		// The upgrade type is passed for both the type and the last argument.
		structure.SetUpgradeFields(type, targetRefId, buildSeconds, type);
		SoundEngine.PostEvent("upgrade_start");
		tileMap.SendVillagerToEntityUnderConstruction(entity);
		tileMap.InvalidateCachedValues();

		UpgradeBuildingAuditChange auditChange = new UpgradeBuildingAuditChange();
		auditChange.buildingId = entity.GetId();
		// Read back from the structure after SetUpgradeFields, so the audit matches the stored
		// finish time and target.
		auditChange.finishTime = DateUtils.DateTimeToUnixMSTimestamp(structure.buildFinishTime);
		auditChange.targetRefId = structure.UpgradeTargetRefId;
		auditChange.upgradeType = structure.UpgradeTargetType;
		baseAuditChange.type = AuditChangeType.UPGRADE_BUILDING;
		baseAuditChange.upgradeBuilding = auditChange;
	}

	protected override void afterExecute()
	{
		// Fetches the structure component by type and asks it to complete the upgrade right away
		// if it is able to.
		StructureTileEntityComponent structure = entity.FindComponentType<StructureTileEntityComponent>();
		structure.FinishUpgradeIfPossible();
	}
}
