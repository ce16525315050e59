/*
 * Decides whether a player may perform a game action, such as buying or upgrading buildings,
 * training troops, buying shields, joining an alliance or upgrading a hero. Each public Can*
 * method runs a chain of private checks in a fixed order. Each check returns a
 * RequirementFailedReason, or null when it passes, and a check runs only while every earlier one
 * has returned null, so the first failure is the one reported. BuildResult turns the final reason
 * into a RequirementResult. Two static debug flags are shared by all calls: one forces every
 * BuildResult to succeed, and the other skips the non-cost troop checks.
 */
using System;
using UnityEngine;
using com.torvinex.panda.proto;

public class RequirementChecker
{
    /// <summary>
    /// When true, CanQueueTroopProduction, CanUpgradeToTroop and HasUnlockedTroop skip their token,
    /// smith, research and honour checks. Their cost checks still run.
    /// </summary>
    static bool debugSkipTroopCheck = false;

    /// <summary>
    /// When true, BuildResult reports success and drops any failure reason, so every check routed
    /// through it passes.
    /// </summary>
    public static bool debugSkipCheck { get; private set; }

    public static void ToggleDebugDisable(bool toggle)
    {
        debugSkipCheck = toggle;
    }

    public static void ToggleDebugTroopDisable(bool toggle)
    {
        debugSkipTroopCheck = toggle;
    }

    /// <summary>
    /// The node argument is not read; only territory war energy decides the result. If the profile
    /// has no active war template, the error is logged, the reason stays null and the result is a
    /// success.
    /// </summary>
    public static RequirementResult CanFindBattleForTerritoryNode(UserProfile profile, TerritoryNode node)
    {
        RequirementFailedReason reason = null;
        TerritoryWarTemplate war = profile.GetTerritoryWarTemplate();
        if (war != null)
        {
            reason = HasEnoughEnergyForTerritoryWar(profile, war);
        }
        else
        {
            Logger.ErrorCh("config", ErrorCode.TERRITORY_WAR_REQ_ERROR, "Trying to check if we can fight a territory node, but no active territory war template found");
        }
        return BuildResult(reason);
    }

    /// <summary>
    /// Needs a clan war with a non-empty id, and the profile must be able to spend energy on that
    /// war. A missing war or a null or empty id gives false without asking the profile.
    /// </summary>
    public static bool EnoughEnergyForTerritoryWar(UserProfile profile)
    {
        ClanWar clanWar = profile.GetClanWar();
        if (clanWar != null && !String.IsNullOrEmpty(clanWar.id))
        {
            if (profile.CanSpendEnergyForWar(clanWar.id))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Wraps the boolean energy check into a reason that carries the template and profile, for the
    /// caller to report.
    /// </summary>
    public static RequirementFailedReason HasEnoughEnergyForTerritoryWar(UserProfile profile, TerritoryWarTemplate warTemplate)
    {
        RequirementFailedReason reason = null;
        if (!EnoughEnergyForTerritoryWar(profile))
        {
            reason = new NotEnoughEnergyForTerritoryWarReason(warTemplate, profile);
        }
        return reason;
    }

    public static RequirementResult CanClaimViral(UserProfile profile, ViralTemplate viralTemplate)
    {
        RequirementFailedReason reason = AlreadyClaimedViralOffser(viralTemplate, profile);
        return BuildResult(reason);
    }

    /// <summary>
    /// Offers whose repeatability is "always" never block. Any other value blocks once the offer id
    /// is in the profile's claimed list. The comparison is ordinal and case-sensitive.
    /// </summary>
    public static RequirementFailedReason AlreadyClaimedViralOffser(ViralTemplate viralTemplate, UserProfile profile)
    {
        RequirementFailedReason reason = null;
        if (viralTemplate.repeatability != "always" && profile.claimedVirals.Contains(viralTemplate.id))
        {
            reason = new AlreadyClaimeViralOffserReason();
        }
        return reason;
    }

    /// <summary>
    /// Checks run in this order: affordability first, then cooldown, then the existing-shield
    /// comparison. A player who is short on resources therefore sees the cost failure even while a
    /// cooldown is active.
    /// </summary>
    public static RequirementResult CanBuyShield(UserProfile profile, ShieldTemplate shieldTemplate, Cost cost)
    {
        RequirementFailedReason reason = CanAffordCost(cost, profile, false, PurchaseAnalyticContext.BuyShield, shieldTemplate.id);
        if (reason == null)
        {
            reason = HasShieldCooldown(shieldTemplate, profile);
        }
        if (reason == null)
        {
            reason = AlreadyHasLongerShield(shieldTemplate, profile);
        }
        return BuildResult(reason);
    }

    /// <summary>
    /// Fails when the new shield is not longer than the time left. For example, a 60-minute shield
    /// with 90 minutes remaining fails, and so does a 60-minute shield with exactly 60 minutes
    /// remaining. A 120-minute shield passes.
    /// </summary>
    static RequirementFailedReason AlreadyHasLongerShield(ShieldTemplate shieldTemplate, UserProfile profile)
    {
        TimeSpan remaining = profile.GetShieldRemaining();
        if (shieldTemplate.shieldMinutes <= remaining.TotalMinutes)
        {
            return new HasLongerShieldReason(profile);
        }
        return null;
    }

    static RequirementFailedReason HasShieldCooldown(ShieldTemplate shieldTemplate, UserProfile profile)
    {
        // A strictly positive wait blocks the purchase. A zero wait passes, and so does a negative
        // one.
        if (profile.GetTimeUntilCanBuyShield(shieldTemplate).CompareTo(TimeSpan.Zero) > 0)
        {
            return new ShieldCooldownReason();
        }
        return null;
    }

    /// <summary>
    /// Checks run in order: alliance membership, then a portal on the player's tilemap, then free
    /// donated troop space, then the recent-request limit. Only the first failure is reported.
    /// </summary>
    public static RequirementResult CanRequestTroops(UserProfile profile)
    {
        RequirementFailedReason reason         = IsMemberOfAlliance(profile);
        if (reason == null) { reason           = OwnsAlliancePortalWithSpace(profile); }
        if (reason == null) { reason           = HasDonatedTroopSpace(profile); }
        if (reason == null) { reason           = HasRequestedTroopsRecently(profile); }
        return BuildResult(reason);
    }

    static RequirementFailedReason HasRequestedTroopsRecently(UserProfile profile)
    {
        if (profile.RequestedTroopsRecently())
        {
            return new RequestedTroopRecentlyReason(profile);
        }
        return null;
    }

    /// <summary>
    /// Zero or negative free space fails. Space must be at least 1 to pass.
    /// </summary>
    static RequirementFailedReason HasDonatedTroopSpace(UserProfile profile)
    {
        if (profile.GetFreeDonatedTroopSpace() <= 0)
        {
            return new NoDonatedTroopSpaceReason();
        }
        return null;
    }

    /// <summary>
    /// Fails only when the tilemap finds no portal entity at all.
    /// </summary>
    static RequirementFailedReason OwnsAlliancePortalWithSpace(UserProfile profile)
    {
        TileEntity allianceEntity = profile.world.tilemap.FindAlliancePortal();
        if (allianceEntity == null)
        {
            return new NoAlliancePortalReason();
        }
        return null;
    }

    static RequirementFailedReason IsMemberOfAlliance(UserProfile profile)
    {
        if (profile.GetClan() == null)
        {
            return new NoClanReason();
        }
        return null;
    }

    /// <summary>
    /// Has no requirement of its own; whether anyone is signed in is answered by FacebookHandler.
    /// </summary>
    public static RequirementResult CanInteractWithFacebook()
    {
        return BuildResult(null);
    }

    /// <summary>
    /// The building requirement comes from the global settings string; see
    /// HasRequiredBuildingForAlliance. A null clan skips the invite-only check, so only the
    /// building requirement applies.
    /// </summary>
    public static RequirementResult CanJoinAlliance(UserProfile profile, Clan clan)
    {
        RequirementFailedReason reason      = HasRequiredBuildingForAlliance(profile, GameManager.instance.gameConfig.globalSettings.requiredBuildingForAlliance);
        if (reason == null && clan != null) { reason = IsClanAcceptingJoinRequests(clan); }
        return BuildResult(reason);
    }

    /// <summary>
    /// Compares the clan's honour points with the configured start threshold. Reaching the
    /// threshold exactly is enough.
    /// </summary>
    public static RequirementResult CanStartClanWar(Clan clan)
    {
        RequirementFailedReason reason = HasClanEnoughHonour(clan, GameManager.instance.gameConfig.globalSettings.clanWarStartHonourPoint);
        return BuildResult(reason);
    }

    public static RequirementResult CanSpendSkillPoints(UserProfile profile, int skillPoints)
    {
        RequirementFailedReason reason = CanAffordSkillPoints(skillPoints, profile);
        return BuildResult(reason);
    }

    /// <summary>
    /// Public entry to the shared affordability check. The defaults give no extras, no analytics
    /// context and no item id.
    /// </summary>
    public static RequirementResult CanPayCost(
        UserProfile profile,
        Cost cost,
        bool includeExtras              = false,
        PurchaseAnalyticContext context = PurchaseAnalyticContext.None,
        string item                     = null)
    {
        RequirementFailedReason reason  = CanAffordCost(cost, profile, includeExtras, context, item);
        return BuildResult(reason);
    }

    /// <summary>
    /// The refill cost comes from the entity itself. The template id is passed along for analytics
    /// context.
    /// </summary>
    public static RequirementResult CanRefillTrap(UserProfile profile, TileEntity entity)
    {
        Cost cost = entity.GetCostToRefillTrap();
        RequirementFailedReason reason  = CanAffordCost(cost, profile, false, PurchaseAnalyticContext.RefillTrap, entity.template.id);
        return BuildResult(reason);
    }

    /// <summary>
    /// The skip price is always charged in the premium resource. Because premium is exempt from the
    /// storage check, only the balance is compared.
    /// </summary>
    public static RequirementResult CanPayToSkipUpgrade(UserProfile profile, StructureTileEntityComponent structure)
    {
        Cost cost = new Cost(structure.GetCostToSkipUpgrade(), ResourceTypes.Premium);
        RequirementFailedReason reason = CanAffordCost(cost, profile, false, PurchaseAnalyticContext.SkipUpgradeBuilding, structure.template.id);
        return BuildResult(reason);
    }

    public static RequirementResult CanRemoveObstacle(UserProfile profile, BuildingTemplate temp)
    {
        RequirementFailedReason reason      = null;
        // The reason starts as null, so this check always runs. It invalidates the cached
        // carpenter before counting slots.
        if (reason == null) { reason        = HasCarpenterSlotAvailableForTemplate(temp, profile, true); }
        if (reason == null) { reason        = CanAffordCost(temp.purchaseCost, profile, false, PurchaseAnalyticContext.RemoveObstacle, temp.id); }
        return BuildResult(reason);
    }

    /// <summary>
    /// Checks run in order: unlock token, building count limit, clan level, free carpenter, cost,
    /// then honour to buy. The honour failure can only surface once the player can afford the
    /// building.
    /// </summary>
    public static RequirementResult CanBuyBuilding(UserProfile profile, BuildingTemplate template)
    {
        RequirementFailedReason reason          = null;
        if (reason == null) { reason            = IsBlockedByUnlockToken(template, profile); }
        if (reason == null) { reason            = IsWithinBuildingLimit(template, profile); }
        if (reason == null) { reason            = HasEnoughClanLevel(template, profile); }
        if (reason == null) { reason            = HasCarpenterSlotAvailableForTemplate(template, profile, true); }
        if (reason == null)
        {
            Cost cost                           = template.purchaseCost;
            reason                              = CanAffordCost(cost, profile, false, PurchaseAnalyticContext.BuyBuilding, template.id);
        }
        if (reason == null) { reason            = HasEnoughHonourToBuy(template, profile); }
        return BuildResult(reason);
    }

    public static RequirementResult CanBoostBuilding(UserProfile profile, TileEntity entity)
    {
        RequirementFailedReason reason          = null;
        // A building that already has an active canvas boost fails here, before its cost is
        // considered.
        if (reason == null) { reason            = IsBuildingAlreadyBoosted(entity, profile); }
        if (reason == null)
        {
            // Templates that are not BuildingTemplate skip the cost check, so the result succeeds
            // once the boost check passes.
            BuildingTemplate building = entity.template as BuildingTemplate;
            if (building != null)
            {
                Cost cost                       = building.BoostCost;
                reason                          = CanAffordCost(cost, profile, false, PurchaseAnalyticContext.BoostBuilding, building.id);
            }
        }
        return BuildResult(reason);
    }

    /// <summary>
    /// The count argument multiplies the cost amount. For example, a purchase cost of 200 with a
    /// count of 3 gives 600 of the same resource. When modeSwitch is set, the mode switch cost
    /// replaces the purchase cost and is multiplied the same way. The invalidate argument decides
    /// whether the carpenter cache is cleared before the slot check.
    /// </summary>
    public static RequirementResult CanUpgradeToBuilding(UserProfile profile, BuildingTemplate template, bool modeSwitch = false, int count = 1, bool invalidate = true)
    {
        RequirementFailedReason reason  = null;
        if (reason == null) { reason    = IsBlockedBySkillPoints(template, profile); }
        if (reason == null) { reason    = IsBlockedByUnlockToken(template, profile); }
        if (reason == null) { reason    = HasHighEnoughCommandCentreLevel(template, profile); }
        if (reason == null)
        {
            // A mode switch skips the carpenter check unless the global setting
            // modeSwitchNeedsCarpenter equals 1. A normal upgrade always checks for a carpenter.
            if (!modeSwitch || GameManager.instance.gameConfig.globalSettings.modeSwitchNeedsCarpenter == 1)
            {
                reason                  = HasCarpenterSlotAvailableForTemplate(template, profile, invalidate); 
            }
        }
        if (reason == null)
        {
            Cost cost                   = new Cost(template.purchaseCost.amount * count, template.purchaseCost.resource);

            if (modeSwitch)
            {
                cost = new Cost(template.modeSwitchCost.amount * count, template.modeSwitchCost.resource);
            }
            
            reason                      = CanAffordCost(cost, profile, false, PurchaseAnalyticContext.UpgradeBuilding, template.id);
        }
        return BuildResult(reason);
    }

    /// <summary>
    /// A variation needs the entity's current template level, a free carpenter slot and the castle
    /// level. Its cost comes from GameConfigHelper rather than from the template fields. Unlike the
    /// building path, the carpenter check here neither invalidates the cache nor looks at premium
    /// pricing.
    /// </summary>
    public static RequirementResult CanUpgradeToBuildingVariation(UserProfile profile, TileEntity entity, EntityVariationTemplateWrapper variation)
    {
        RequirementFailedReason reason          = null;
        if (reason == null) { reason            = HasEnoughBuildingLevelForVariation(entity, variation); }
        if (reason == null) { reason            = HasCarpenterSlotAvailable(profile); }
        if (reason == null) { reason            = HasHighEnoughCommandCentreLevel(variation.requiredCastleLevel, profile); }
        if (reason == null)
        {
            Cost cost                           = GameConfigHelper.GetCostForVariation(variation);
            reason                              = CanAffordCost(cost, profile, false, PurchaseAnalyticContext.UpgradeBuilding, variation.id);
        }
        return BuildResult(reason);
    }

    static RequirementFailedReason HasEnoughBuildingLevelForVariation(TileEntity entity, EntityVariationTemplateWrapper template)
    {
        // The comparison is strict. An entity at level 4 with a required owner level of 5 fails,
        // and at level 5 it passes.
        if (entity.template.level < template.requiredOwnerLevel)
        {
            return new NotEnoughLevelForVariationReason(entity, template);
        }
        return null;
    }

    /// <summary>
    /// Only the first entry of ownerTypes is used as the troop id. Its upgrade level in the profile
    /// is compared with the required owner level.
    /// </summary>
    static RequirementFailedReason HasEnoughTroopLevelForVariation(UserProfile profile, EntityVariationTemplateWrapper template)
    {
        string troopTemplateId = template.ownerTypes[0];
        int level = profile.GetTroopTypeUpgradeLevel(troopTemplateId);
        if (level < template.requiredOwnerLevel)
        {
            return new NotEnoughLevelForVariationReason(profile.GetCurrentTroopTemplate(troopTemplateId), template);
        }
        return null;
    }

    public static RequirementResult CanUpgradeToTroopVariation(UserProfile profile, EntityVariationTemplateWrapper template)
    {
        RequirementFailedReason reason = null;
        if (reason == null) { reason = HasEnoughTroopLevelForVariation(profile, template); }
        if (reason == null) { reason = HasHighEnoughCommandCentreLevel(template.requiredCastleLevel, profile); }
        if (reason == null)
        {
            Cost cost = GameConfigHelper.GetCostForVariation(template);
            reason = CanAffordCost(cost, profile, false, PurchaseAnalyticContext.UpgradeBuilding, template.id);
        }
        return BuildResult(reason);
    }

    /// <summary>
    /// With the troop debug flag off, the checks run in order: unlock token, smith build level,
    /// research, then honour. The cost check always runs, through the troop-specific affordability
    /// wrapper.
    /// </summary>
    public static RequirementResult CanQueueTroopProduction(UserProfile profile, TroopTemplate template)
    {
        RequirementFailedReason reason          = null;
        if (!debugSkipTroopCheck)
        {
            if (reason == null) { reason        = IsBlockedByUnlockToken(template, profile); }
            if (reason == null) { reason        = HaseEnoughBlacksmithLevel(template, profile, true); }
            if (reason == null) { reason        = IsTemplateNotResearched(template, profile); }
            if (reason == null) { reason        = HasEnoughHonour(template, profile); }
        }
        if (reason == null)
        {
            Cost cost                           = template.purchaseCost;
            reason                              = CanAffordCostForTroop(cost, profile, template);
        }
        return BuildResult(reason);
    }

    /// <summary>
    /// The reason starts as null, so the cost check always runs. It is the only requirement for a
    /// canvas size.
    /// </summary>
    public static RequirementResult CanUpgradeToCanvasSize(UserProfile profile, CanvasSizeTemplate template)
    {
        RequirementFailedReason reason          = null;
        if (reason == null)
        {
            Cost cost                           = CanvasSizeUtils.GetCost(template);
            reason                              = CanAffordCost(cost, profile, false, PurchaseAnalyticContext.ExpandHomeland, template.id);
        }
        return BuildResult(reason);
    }

    /// <summary>
    /// A troop template at level 0 counts as not yet researched.
    /// </summary>
    static RequirementFailedReason IsTemplateNotResearched(TroopTemplate template, UserProfile profile)
    {
        if (template.level == 0)
        {
            return new TroopNotResearchedReason(template, profile);
        }
        return null;
    }

    /// <summary>
    /// Any one of the required tokens is enough. The loop stops at the first owned token, and the
    /// reason is then cleared. If none is owned, the reason from the last failing token remains. An
    /// empty token list leaves the reason from the castle level check unchanged.
    /// </summary>
    public static RequirementResult CanSwitchToHomeland(UserProfile profile, HomelandTemplate template)
    {
        RequirementFailedReason reason          = null;
        if (reason == null) { reason            = HasHighEnoughCommandCentreLevel(template.castleLevelRequired, profile); }
        if (reason == null)
        {
            bool tokenFound = false;
            foreach (string unlockToken in template.tokensRequired)
            {
                RequirementFailedReason currentReason = IsBlockedByUnlockToken(unlockToken, profile);
                if (currentReason == null)
                {
                    tokenFound = true;
                    break;
                }
                else
                {
                    reason = currentReason;
                }
            }
            if (tokenFound)
            {
                reason = null;
            }
        }
        // Switching to the homeland already in use always passes. This overrides both the castle
        // level failure and the token failure.
        if (profile.Homeland == template.id)
        {
            reason = null;
        }
        return BuildResult(reason);
    }

    /// <summary>
    /// A null variation passes. Otherwise only its single required token is checked.
    /// </summary>
    public static RequirementResult CanSwitchToVariation(UserProfile profile, EntityVariationTemplateWrapper template)
    {
        RequirementFailedReason reason = null;
        if (template != null)
        {
            reason = IsBlockedByUnlockToken(template.tokenRequired, profile);
        }
        return BuildResult(reason);
    }

    /// <summary>
    /// Unlike production, upgrading uses the smith level to upgrade rather than the level to build.
    /// Research and honour are not checked.
    /// </summary>
    public static RequirementResult CanUpgradeToTroop(UserProfile profile, TroopTemplate template)
    {
        RequirementFailedReason reason          = null;
        if (!debugSkipTroopCheck)
        {
            if (reason == null) { reason        = IsBlockedByUnlockToken(template, profile); }
            if (reason == null) { reason        = HaseEnoughBlacksmithLevel(template, profile, false); }
        }
        if (reason == null)
        {
            Cost cost                           = template.upgradeCost;
            reason                              = CanAffordCost(cost, profile, false, PurchaseAnalyticContext.UpgradeTroop, template.id);
        }
        return BuildResult(reason);
    }

    /// <summary>
    /// Applies the same gating as training, without research, honour or cost, and uses the smith
    /// level to build.
    /// </summary>
    public static RequirementResult HasUnlockedTroop(UserProfile profile, TroopTemplate template)
    {
        RequirementFailedReason reason          = null;
        if (!debugSkipTroopCheck)
        {
            if (reason == null) { reason        = IsBlockedByUnlockToken(template, profile); }
            if (reason == null) { reason        = HaseEnoughBlacksmithLevel(template, profile, true); }
        }
        return BuildResult(reason);
    }

    /// <summary>
    /// Honour equal to the requirement passes. For example, 100 required with 100 held passes, and
    /// 101 required fails.
    /// </summary>
    static RequirementFailedReason HasEnoughHonourToBuy(EntityTemplate template, UserProfile profile)
    {
        if (template.honourRequiredToBuy > profile.honour)
        {
            return new NotEnoughHonourReason(template, template.honourRequiredToBuy, profile);
        }
        return null;
    }

    static RequirementFailedReason HasEnoughHonour(TroopTemplate template, UserProfile profile)
    {
        if (template.honourRequired > profile.honour)
        {
            return new NotEnoughHonourReason(template, template.honourRequired, profile);
        }
        return null;
    }

    /// <summary>
    /// A template with no smith type has no smith requirement. The building flag chooses the level
    /// to build or the level to upgrade. A required level of 0 always passes, even when the player
    /// has no smith.
    /// </summary>
    static RequirementFailedReason HaseEnoughBlacksmithLevel(TroopTemplate template, UserProfile profile, bool building)
    {
        if (!String.IsNullOrEmpty(template.smithType))
        {
            int level;
            TileEntity smith = GetBlacksmithForTemplateAndProfile(template, profile);

            if (building)
            {
                level = template.smithLevelToBuild;
            }
            else
            {
                level = template.smithLevelToUpgrade;
            }

            if (level == 0 || (smith != null && smith.template.level >= level))
            {
                return null;
            }
            else
            {
                // The helper is handed three callbacks that each assign this captured local, and
                // whichever one it runs decides the reason returned. If it runs none, null is
                // returned and the check passes.
                RequirementFailedReason reason = null;
                RequirementsHelper.DoLogicDependantOnEntityState(smith,
                                                                () => reason = new TooLowBlacksmithLevelReason(template.smithType, level, profile),
                                                                () => reason = new RequiredBuildingIsUpgradingReason(smith, level, profile),
                                                                () => reason = new NoBlacksmithReason(template.smithType, level));
                return reason;
            }
        }
        return null;
    }

    static TileEntity GetBlacksmithForTemplateAndProfile(TroopTemplate template, UserProfile profile)
    {
        return profile.FindSmithOfType(template.smithType);
    }

    /// <summary>
    /// Fails when the current troop count plus this template's space would exceed the cap. For
    /// example, 18 troops plus 3 space against a cap of 20 gives 21, which fails. Templates using
    /// zero space never fail.
    /// </summary>
    static NoTroopSpaceReason HasEnoughTroopSpace(TroopTemplate template, UserProfile profile)
    {
        int freeTroops = profile.GetTroopCount();
        int troopCap = profile.GetTroopCap();
        int templateSpace = template.spaceUsed;

        int totalTroops = freeTroops + templateSpace;

        if (totalTroops > troopCap && templateSpace > 0)
        {
            return new NoTroopSpaceReason(profile);
        }
        return null;
    }
    /// <summary>
    /// Same rule as troop space, using spell space. For example, 5 used plus 2 against a cap of 6
    /// fails. A template with zero spell space always passes.
    /// </summary>
    static NoSpellSpaceReason HasEnoughSpellSpace(TroopTemplate template, UserProfile profile)
    {
        int spellsUsedSpace = profile.GetSpellSpaceUsed();
        int spellsCap = profile.GetSpellCap();
        int templateSpace = template.spellSpacedUsed;

        int totalSpells = spellsUsedSpace + templateSpace;

        if (totalSpells > spellsCap && templateSpace > 0)
        {
            return new NoSpellSpaceReason(profile);
        }
        return null;
    }

    /// <summary>
    /// Reads the template's buy level requirement and defers to the integer overload.
    /// </summary>
    static RequirementFailedReason HasHighEnoughCommandCentreLevel(BuildingTemplate template, UserProfile profile)
    {
        int levelRequired = template.buyLevelReq;
        return HasHighEnoughCommandCentreLevel(levelRequired, profile);
    }

    /// <summary>
    /// A required level equal to the command center level passes. A required level of 0 or below
    /// always passes.
    /// </summary>
    static RequirementFailedReason HasHighEnoughCommandCentreLevel(int levelReq, UserProfile profile)
    {
        int commandCenterLevel = profile.GetCommandCenterLevel();
        bool commandCenterLevelGood = levelReq <= commandCenterLevel;
        if (!commandCenterLevelGood)
        {
            return new TooLowCommandCentreLevelReason(levelReq, profile);
        }
        return null;
    }

    /// <summary>
    /// Fails when used slots meet or exceed the total. For example, 2 slots with 2 in use fails,
    /// and 2 slots with 1 in use passes.
    /// </summary>
    static NoFreeCarpenterReason HasCarpenterSlotAvailable(UserProfile profile)
    {
        if (profile.GetNumCarpenterSlots() <= profile.GetNumCarpenterSlotsUsed())
        {
            return new NoFreeCarpenterReason();
        }
        return null;
    }

    static NoFreeCarpenterReason HasCarpenterSlotAvailableForTemplate(BuildingTemplate template, UserProfile profile, bool invalidate)
    {
        // Clearing the cached carpenter first makes the slot counts that follow reflect the
        // current tilemap. The null guards let a profile with no world or tilemap skip the
        // invalidation.
        if (invalidate && profile != null && profile.world != null && profile.world.tilemap != null)
        {
            profile.world.tilemap.InvalidateCachedCarpenter();
        }
        
        Cost cost               = template.purchaseCost;
        // Templates priced in premium, or marked doesntNeedCarpenter == 1, never need a free
        // carpenter.
        bool premiumPurchase    = cost.resource == ResourceTypes.Premium;
        if (!premiumPurchase && template.doesntNeedCarpenter != 1)
        {
            return HasCarpenterSlotAvailable(profile);
        }
        return null;
    }

    static RequirementFailedReason HasEnoughClanLevel(BuildingTemplate template, UserProfile profile)
    {
        // A clan level requirement of 0 means there is none. Any higher requirement fails for a
        // player without a clan.
        if (template.clanLevelRequired == 0)
        {
            return null;
        }
        if (profile.GetClan() == null || profile.GetClan().Level < template.clanLevelRequired)
        {
            return new NotEnoughClanLevelReason(template.clanLevelRequired);
        }
        return null;
    }

    static SkillPointsTooLowReason IsBlockedBySkillPoints(BuildingTemplate template, UserProfile profile)
    {
        // Only templates tagged kamiTree depend on skill points. All other templates pass.
        if (template.HasTag(EntityTemplateTags.kamiTree)
             && !profile.SkillPoints.CanUpgradeBuilding())
        {
            return new SkillPointsTooLowReason();
        }
        return null;
    }

    /// <summary>
    /// A null template passes. Otherwise its unlockTokenRequired is checked by the string overload.
    /// </summary>
    public static NoUnlockTokenReason IsBlockedByUnlockToken(EntityTemplate template, UserProfile profile)
    {
        if (template != null)
        {
            return IsBlockedByUnlockToken(template.unlockTokenRequired, profile);
        }
        return null;
    }

    static NoUnlockTokenReason IsBlockedByUnlockToken(string unlockTokenRequired, UserProfile profile)
    {
        // A null or empty token means no token is required. Otherwise the player must hold the
        // token as a reward token.
        if (!String.IsNullOrEmpty(unlockTokenRequired)
            && !profile.HasRewardToken(unlockTokenRequired))
        {
            return new NoUnlockTokenReason(unlockTokenRequired);
        }
        return null;
    }

    static RequirementFailedReason CanAffordCostForTroop(Cost cost, UserProfile profile, TroopTemplate template)
    {
        // A pass or a storage failure is returned unchanged. Any other affordability failure is
        // replaced by the troop-specific reason, which carries the template and the training
        // context.
        RequirementFailedReason baseReason = CanAffordCost(cost, profile, false, PurchaseAnalyticContext.TrainTroop, template.id);
        if (baseReason == null || baseReason is NotEnoughResourceStorageReason)
        {
            return baseReason;
        }
        return new CantAffordCostForTroopReason(cost, profile, template, PurchaseAnalyticContext.TrainTroop, template.id);
    }

    static RequirementFailedReason IsBuildingAlreadyBoosted(TileEntity entity, UserProfile profile)
    {
        if (entity.HasActiveCanvasBoost())
        {
            return new BuildingAlreadyBoostedReason(entity, profile);
        }
        return null;
    }

    static RequirementFailedReason CanAffordSkillPoints(int skillPoints, UserProfile profile)
    {
        if (skillPoints > profile.SkillPoints.SkillPointsAvailable)
        {
            return new NotEnoughSkillPointsReason(profile);
        }
        return null;
    }

    static RequirementFailedReason CanAffordCost(Cost cost, UserProfile profile, bool includeExtras, PurchaseAnalyticContext context, string item)
    {
        // Only resources other than premium, gold and gas are checked against storage. Their cost
        // must fit the resource cap before the balance is even compared, so a cost above the cap
        // reports the storage failure even when the balance is too low as well.
        if (cost.resource != ResourceTypes.Premium
            && cost.resource != ResourceTypes.Gold
            && cost.resource != ResourceTypes.Gas)
        {
            NotEnoughResourceStorageReason incapableReason =
                HasStorageForCost(cost, profile);
            if (incapableReason != null)
            {
                return incapableReason;
            }
        }
        int resourceCount = profile.GetResource(cost.resource);
        if (resourceCount < cost.amount)
        {
            if (cost.resource == ResourceTypes.Premium)
            {
                return new CantAffordPremiumCostReason(cost, profile);
            }
            else if (cost.resource == ResourceTypes.Gold)
            {
                return new CantAffordGoldCostReason(cost, profile);
            }
            else if (cost.resource == ResourceTypes.Gas)
            {
                // The feature flag decides between the purchasable gas reason and the plain gas
                // reason.
                if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.CantAffordGasShop))
                {
                    return new CantAffordPurchaseableGasCostReason(cost, profile);
                }
                return new CantAffordGasCostReason(cost, profile);
            }
            // Other resources can still be short-term reachable. For example, with 300 held, 250
            // gatherable and a cost of 500, the total of 550 is at least 500, so the harvest
            // reason is returned. When includeExtras is true, that path is skipped and the generic
            // reason is returned.
            int resourceGatherable = profile.GetResourceCurrentlyGatherable(cost.resource);
            if (resourceCount + resourceGatherable >= cost.amount && !includeExtras)
            {
                return new CantAffordCostButCanHarvestReason(cost, profile);
            }
            return new CantAffordCostReason(cost, profile, includeExtras, context, item);
        }
        return null;
    }

    /// <summary>
    /// Clan honour at or above the requirement passes.
    /// </summary>
    static RequirementFailedReason HasClanEnoughHonour(Clan clan, int honourRequirement)
    {
        int honourPoints = clan.GetClanHonourPoints();
        if (honourPoints < honourRequirement)
        {
            return new NotEnoughClanHonourReason(clan, honourRequirement);
        }
        return null;
    }

    static NotEnoughResourceStorageReason HasStorageForCost(Cost cost, UserProfile profile)
    {
        // Compares the cost with the maximum amount the player can store, not with the current
        // balance.
        int resourceCap = profile.GetResourceCap(cost.resource);
        if (resourceCap < cost.amount)
        {
            return new NotEnoughResourceStorageReason(cost, profile);
        }
        return null;
    }

    static RequirementFailedReason IsWithinBuildingLimit(BuildingTemplate template, UserProfile profile)
    {
        // Compares the count of this template type with the cap at the current command center
        // level. For example, 2 owned with a cap of 2 fails the limit.
        int currentCount = profile.FindEntitiesCountOfType(template.type);
        int commandLevel = profile.GetCommandCenterLevel();
        int cap = GameManager.instance.gameConfig.GetCapOfTemplateTypeByComamndCenterLevel(template.type, commandLevel);
        bool baseCondition = true;
        baseCondition &= currentCount < cap;
        if (currentCount >= cap)
        {
            int commandLevelRequired = 0;
            // Scans level indices from 0 to 29 for the first whose cap exceeds the current count,
            // and reports it as the level needed. If no scanned level raises the cap,
            // commandLevelRequired stays 0 and the absolute maximum reason is returned.
            for (int index = 0; index < 30; ++index)
            {
                int iLevelCap = GameManager.instance.gameConfig.GetCapOfTemplateTypeByComamndCenterLevel(template.type, index);
                if (iLevelCap > currentCount)
                {
                    commandLevelRequired = index;
                    break;
                }
            }
            if (commandLevelRequired == 0)
            {
                return new AbsoluteMaxReason(template);
            }
            return new MaxLimitOfBuildingTypeReachedReason(profile, template, currentCount, commandLevelRequired);
        }
        return null;
    }

    static RequirementFailedReason HasRequiredBuildingForAlliance(UserProfile profile, string requiredBuilding)
    {
        try
        {
            // The setting is expected to hold two comma-separated fields: a building type, then an
            // integer level. An empty setting, or one with any other number of fields, imposes no
            // requirement.
            if (!String.IsNullOrEmpty(requiredBuilding))
            {
                string[] buildingOrRequirementType = StringUtils.SplitByComma(requiredBuilding);
                if (buildingOrRequirementType.Length == 2)
                {
                    string buildingTypeRequired = buildingOrRequirementType[0];
                    int buildingLevelRequired = int.Parse(buildingOrRequirementType[1]);
                    if (!profile.HasBuildingOfTypeAndLevel(buildingTypeRequired, buildingLevelRequired))
                    {
                        return new CantJoinAllianceReason(profile, buildingTypeRequired, buildingLevelRequired);
                    }
                }
            }
        }
        catch (Exception)
        {
            // A parse error is logged, and execution falls through to return null, so a broken
            // setting does not block joining.
            Logger.ErrorCh("config", ErrorCode.CMS_ERROR, "Error parsing building requirement for joining alliance: " + requiredBuilding);
        }
        return null;
    }

    static RequirementFailedReason IsClanAcceptingJoinRequests(Clan clan)
    {
        // Only invite-only clans reject a join request here. Every other clan type passes.
        if (clan.GetClanType() == com.torvinex.panda.proto.ClanTypeTO.CLAN_TYPE_INVITE_ONLY)
        {
            return new AllianceClosedReason(clan);
        }
        return null;
    }

    static RequirementResult BuildResult(RequirementFailedReason reason)
    {
        // The debug override is checked before the reason, so it turns any failure into success
        // with a null reason.
        if (debugSkipCheck)
        {
            return new RequirementResult(true, null);
        }
        if (reason == null)
        {
            return new RequirementResult(true, null);
        }
        return new RequirementResult(false, reason);
    }

    /// <summary>
    /// A hero that is currently upgrading fails before its cost is looked at. The upgrade resource
    /// is read from the template as a string and converted, and the upgrade price is used as the
    /// amount.
    /// </summary>
    public static RequirementResult CanUpgradeHero(UserProfile profile, OwnedHero currentHero, HeroTemplate template)
    {
        RequirementFailedReason reason = null;
        if ((reason == null) && currentHero.IsCurrentlyUpgrading()) 	    { reason = new HeroAlreadyUpgradingReason(); }
        if (reason == null)
        {
            Cost cost = new Cost(template.upgradePrice, ResourceTypesUtil.ResourceFromString(template.upgradeResource));
            reason = CanAffordCost(cost, profile, false, PurchaseAnalyticContext.UpgradeHero, template.id);
        }
        return BuildResult(reason);
    }
}
