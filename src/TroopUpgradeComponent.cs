/*
 * Runs troop upgrades through the shared production queue, where
 * TroopProductionUtils.DecideProductKind classes each item id as a level upgrade or a variation
 * unlock. Queueing sends StartUpgradingTroopCommand with the matching templates; completion raises
 * the level or finishes the variation and sends FinishUpgradingTroopCommand. Both steps fire a
 * state change on the entity's structure component when it has one. Upgrade times come from the
 * current troop template or the next variation.
 */
using com.torvinex.panda.proto;
using UnityEngine;


public class TroopUpgradeComponent : ProductionComponent
{
    /// <summary>
    /// Stored from the constructor and reported by GetLevel.
    /// </summary>
    private int upgradeLevel;

    public TroopUpgradeComponent(int pUpgradeLevel, int queueLength) : base(queueLength)
    {
        upgradeLevel = pUpgradeLevel;
    }

    /// <summary>
    /// True only for a free, instant level 1 variation while nothing is in progress and the profile
    /// has no variation of that type yet.
    /// </summary>
    public bool CanAutoUnlockTroopVariation(TroopTemplate troopTemplate, EntityVariationTemplateWrapper variantTemplate)
    {
        return variantTemplate.upgradePrice == 0 && variantTemplate.upgradeTimeSec == 0 && !IsProducing() && variantTemplate.level == 1
            && GameManager.instance.profile.GetCurrentTroopVariationByType(variantTemplate.type) == null;
    }
    
    /// <summary>
    /// Returns true even when the kind is unknown and no command is sent, so the entry is still
    /// inserted into the queue.
    /// </summary>
    public override bool HandleItemQueued(ProductionItemTO item)
    {
        string type = item.id;
        UserProfile profile = GameManager.instance.profile;
        switch (TroopProductionUtils.DecideProductKind(type))
        {
            case TroopProductionUtils.ProductKind.Troop:
                TroopTemplate prodTemplate = profile.GetCurrentTroopTemplate(type);
                TroopTemplate nextTemplate = profile.GetNextLevelTroopTemplate(type);
                new StartUpgradingTroopCommand(parent.GetId(), profile, prodTemplate, nextTemplate).execute();
                break;
            case TroopProductionUtils.ProductKind.Variation:
                // Falls back to the level 1 variation when the profile has no next one, as for a
                // first unlock.
                EntityVariationTemplateWrapper variationTemplate = profile.GetNextTroopVariationByType(type);
                if (variationTemplate == null)
                {
                    variationTemplate = GameManager.instance.gameConfig.FindTroopVariationByTypeAndLevel(type, 1);
                }
                Debug.Log("Upgrading to variation: " + (variationTemplate != null ? variationTemplate.id : "null"));
                new StartUpgradingTroopCommand(parent.GetId(), profile, variationTemplate).execute();
                break;
            default:
                Debug.Log("Couldn't decide product kind from product type '" + type + ".");
                break;
        }

        StructureTileEntityComponent structureComponent = parent.FindComponentType<StructureTileEntityComponent>() as StructureTileEntityComponent;
        if (structureComponent != null)
        {
            structureComponent.FireStateChangeEvent();
        }
        return true;
    }

    /// <summary>
    /// Always returns true, so a finished upgrade never holds the queue the way a troop without
    /// space does.
    /// </summary>
    public override bool HandleProductionCompletion(ProductionItem item)
    {
        UserProfile profile = GameManager.instance.profile;

        string type = item.GetId();
        switch (TroopProductionUtils.DecideProductKind(type))
        {
            case TroopProductionUtils.ProductKind.Troop:
                // The level is raised in the profile before the command is sent, e.g. level 3
                // becomes 4.
                int newLevel = profile.GetTroopTypeUpgradeLevel(type) + 1;
                profile.UpgradeTroopType(type, newLevel);
                new FinishUpgradingTroopCommand(type, newLevel, parent.GetId()).execute();
                break;
            case TroopProductionUtils.ProductKind.Variation:
                EntityVariationTemplateWrapper variationTemplate = profile.GetNextTroopVariationByType(type);
                if (variationTemplate == null)
                {
                    variationTemplate = GameManager.instance.gameConfig.FindTroopVariationByTypeAndLevel(type, 1);
                }
                // The finish command goes out only for a variation found with at least one owner
                // type; otherwise only a log line results.
                if (variationTemplate != null && variationTemplate.ownerTypes.Count > 0)
                {
                    new FinishUpgradingTroopCommand(type, parent.GetId()).execute();
                }
                else
                {
                    Debug.Log("Couldn't find the owner of variation '" + type + "'.");
                }
                break;
            default:
                Debug.Log("Couldn't decide product type from id '" + type + ".");
                break;
        }

        StructureTileEntityComponent structureComponent = parent.FindComponentType<StructureTileEntityComponent>() as StructureTileEntityComponent;
        if (structureComponent != null) {
            structureComponent.FireStateChangeEvent();
        }

        return true;
    }

    public override ProductionItem CreateProductionItem(string id)
    {
        return new TroopUpgradeItem(id);
    }

    public override int GetLevel()
    {
        return upgradeLevel;
    }

    /// <summary>
    /// Any item in progress can be finished, with no space check as troop training has.
    /// </summary>
    public override bool CanFinishCurrentItem()
    {
        return GetCurrentProduction() != null;
    }

    public TroopTemplate GetTemplateForCurrentProduction()
    {
        ProductionItem currentProduction = GetCurrentProduction();
        if (currentProduction != null)
        {
            string trooptype = currentProduction.GetId();
            UserProfile userProfile = GameManager.instance.profile;
            int level = userProfile.GetTroopTypeUpgradeLevel(trooptype);
            return GameManager.instance.gameConfig.FindTroopByTypeAndLevel(trooptype, level);
        }

        return null;
    }

    public string GetIdForCurrentProduction()
    {
        ProductionItem currentProduction = GetCurrentProduction();
        if (currentProduction != null)
        {
            return currentProduction.GetId();
        }

        return null;
    }
}

public class TroopUpgradeItem : ProductionItem
{
    public UISprite placeholder = null;

    public TroopUpgradeItem(string pId)
        : base(pId)
    {
    }

    /// <summary>
    /// Returns 0 when the kind is unknown or no template is found, so such an item ends at its
    /// start time and counts as finished on the next tick after it.
    /// </summary>
    protected override int CalculateProductionSeconds()
    {
        int timeSeconds = 0;

        string type = GetId();
        switch (TroopProductionUtils.DecideProductKind(type))
        {
            case TroopProductionUtils.ProductKind.Troop:
                {
                    UserProfile userProfile = GameManager.instance.profile;
                    TroopTemplate trooptype = userProfile.GetCurrentTroopTemplate(type);
                    if (trooptype != null)
                    {
                        timeSeconds = trooptype.upgradeTimeSec;
                    }
                    break;
                }
            case TroopProductionUtils.ProductKind.Variation:
                {
                    EntityVariationTemplateWrapper trooptype = GameManager.instance.profile.GetNextTroopVariationByType(type);
                    if (trooptype != null)
                    {
                        timeSeconds = trooptype.upgradeTimeSec;
                    }
                    break;
                }
            default:
                Debug.Log("Couldn't decide product type from Id '" + type + "'.");
                break;
        }
        return timeSeconds;
    }
}
