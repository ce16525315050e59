using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

/// <summary>
/// What the requirement reasons (RequirementsHelper.cs) do for the player: buy the missing
/// resource or token, skip an upgrade, show the building to upgrade or the shop.
/// </summary>
public static class RequirementsHelper
{
	/// <summary>
	/// Premium price of buying exactly the cost's amount of its resource.
	/// </summary>
	public static int GetCostToBuyExactResource(Cost cost)
	{
		return BuyResourceAlgorithm.GetCostToBuyResource(cost.resource, cost.amount);
	}

	/// <summary>
	/// Buys the cost's amount of its resource with premium; false when the premium is not there.
	/// </summary>
	public static bool BuyExactResource(Cost cost, UserProfile profile, PurchaseAnalyticContext context, string item)
	{
		Cost premium = new Cost(GetCostToBuyExactResource(cost), ResourceTypes.Premium);
		if (!RequirementChecker.CanPayCost(profile, premium, false, context, item).success)
		{
			return false;
		}
		new BuyResourceCommand(profile, cost.resource, cost.amount, context, item).execute();
		return true;
	}

	/// <summary>
	/// Buys the token at its price; false when the price cannot be paid.
	/// </summary>
	public static bool BuyToken(RewardTokenTemplate template)
	{
		UserProfile profile = GameManager.instance.profile;
		Cost cost = new Cost(template.purchasePrice, ResourceTypesUtil.ResourceFromString(template.purchaseResource));
		if (!RequirementChecker.CanPayCost(profile, cost, false, PurchaseAnalyticContext.None, template.id).success)
		{
			return false;
		}
		new BuyTokenCommand(profile, template, cost).execute();
		return true;
	}

	/// <summary>
	/// Takes the next level of the perk for a skill point; false (after the requirement dialog) when no point is left.
	/// </summary>
	public static bool DoUpgradePersonalPerk(PerkDefinition perkDef)
	{
		UserProfile profile = GameManager.instance.profile;
		bool gained = false;
		// Without a skill point the requirement dialog tells the player so (NotEnoughSkillPointsReason).
		RequirementNotMetDialog.TryOperation(() => RequirementChecker.CanSpendSkillPoints(profile, 1), null, null, () =>
		{
			int level = PersonalPerkUtils.GetCurrentLevelOfPerkByType(perkDef.Name) + 1;
			new GainPerkCommand(profile, perkDef.Name, level).execute();
			gained = true;
		});
		return gained;
	}

	/// <summary>
	/// Premium price of finishing the entity's running upgrade now.
	/// </summary>
	public static Cost GetCostToUpgradeEntity(TileEntity entity)
	{
		StructureTileEntityComponent structure = entity != null ? entity.FindComponentType<StructureTileEntityComponent>() : null;
		int amount = structure != null && structure.IsUpgrading ? structure.GetCostToSkipUpgrade() : 0;
		return new Cost(amount, ResourceTypes.Premium);
	}

	/// <summary>
	/// Pays to finish the entity's running upgrade; false when it is not upgrading or the premium
	/// is not there.
	/// </summary>
	public static bool SkipUpgradeOfEntity(TileEntity entity, UserProfile profile)
	{
		StructureTileEntityComponent structure = entity != null ? entity.FindComponentType<StructureTileEntityComponent>() : null;
		if (structure == null || !structure.IsUpgrading)
		{
			return false;
		}
		if (!RequirementChecker.CanPayToSkipUpgrade(profile, structure).success)
		{
			return false;
		}
		new PayToSkipBuildingCommand(entity).execute();
		return true;
	}

	/// <summary>
	/// Runs the action that fits the smith: none built, busy upgrading, or built but too low.
	/// </summary>
	public static void DoLogicDependantOnEntityState(TileEntity entity, Action tooLowLevel, Action upgrading, Action missing)
	{
		if (entity == null)
		{
			missing();
			return;
		}
		StructureTileEntityComponent structure = entity.FindComponentType<StructureTileEntityComponent>();
		if (structure != null && structure.IsUpgrading)
		{
			upgrading();
		}
		else
		{
			tooLowLevel();
		}
	}

	public static TileEntity GetBlacksmithType(UserProfile profile, string smithType)
	{
		return profile.FindSmithOfType(smithType);
	}

	/// <summary>
	/// The lowest level building that gives spell space, or null.
	/// </summary>
	public static TileEntity GetLowestLevelSpellScroll(UserProfile profile)
	{
		TileEntity lowest = null;
		foreach (TileEntity entity in GetPlayerEntities(profile))
		{
			BuildingTemplate template = entity.template as BuildingTemplate;
			if (template != null && template.spellSpaceGiven > 0 && (lowest == null || template.level < lowest.template.level))
			{
				lowest = entity;
			}
		}
		return lowest;
	}

	public static void HighlightEntity(TileEntity entity)
	{
		if (entity == null || WorldView.current == null)
		{
			return;
		}
		TileEntityViewComponent view = WorldView.current.FindViewForEntity(entity);
		if (view != null)
		{
			view.HighlightForRequirementsSystem();
		}
	}

	/// <summary>
	/// Shows the mine of the resource that has the most to gather.
	/// </summary>
	public static void HighlightHarvestBuilding(ResourceTypes resource, UserProfile profile)
	{
		TileEntity best = null;
		foreach (TileEntity entity in GetPlayerEntities(profile))
		{
			if (entity.CanGatherResource(resource) && (best == null || entity.GetResourceAmount(resource) > best.GetResourceAmount(resource)))
			{
				best = entity;
			}
		}
		HighlightEntity(best);
	}

	/// <summary>
	/// Shows the lowest level storage of the resource, the one to upgrade for more room.
	/// </summary>
	public static void HightlightStorageBuilding(ResourceTypes resource, UserProfile profile)
	{
		TileEntity lowest = null;
		foreach (TileEntity entity in GetPlayerEntities(profile))
		{
			if (entity.IsResourceStorage(resource) && (lowest == null || entity.template.level < lowest.template.level))
			{
				lowest = entity;
			}
		}
		HighlightEntity(lowest);
	}

	public static void ShowBuildingShop()
	{
		ShopPanel.CreateAndAddToUI(ShopLocation.CreateForCategorySelect());
	}

	/// <summary>
	/// Opens the shop at the entity's building.
	/// </summary>
	public static void ShowBuildingShop(TileEntity entity)
	{
		ShopPanel.CreateAndAddToUI(ShopLocation.CreateForBuilding(entity.template.id));
	}

	public static void ShowUpgradeDialogueForEntity(TileEntity entity)
	{
		if (entity != null)
		{
			UpgradeBuildingPanel.Create(entity);
		}
	}

	private static List<TileEntity> GetPlayerEntities(UserProfile profile)
	{
		if (profile == null || profile.world == null || profile.world.tilemap == null)
		{
			return new List<TileEntity>();
		}
		return profile.world.tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
	}
}
