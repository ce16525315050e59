/*
 * Starts a troop upgrade, either a level-up to a next template or a switch to a variation, chosen
 * by the constructor used. Each case spends its cost from the profile and sends its own analytics
 * event. The audit change then carries the building id, the target type, the upgrade type and a
 * snapshot of the profile's resources after the spend.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class StartUpgradingTroopCommand : AuditChangeCommand
{
    private UserProfile profile;
    private string targetId;
    private int buildingId;
    private TroopTemplate troopTemplate;
    /// <summary>
    /// Set only by the level-up constructor; its upgradeCost is the price paid.
    /// </summary>
    private TroopTemplate troopTemplateNext;
    private UpgradeType upgradeType;
    /// <summary>
    /// Set only by the variation constructor; it supplies the price, the resource name and the item
    /// id.
    /// </summary>
    private EntityVariationTemplateWrapper variationNext;

    /// <summary>
    /// Level-up: the target is the current template's type, and the next template supplies the
    /// cost.
    /// </summary>
    public StartUpgradingTroopCommand(int buildingId, UserProfile profile, TroopTemplate template, TroopTemplate nextTemplate)
    {
        this.targetId = template.type;
        this.buildingId = buildingId;
        this.profile = profile;
        this.troopTemplate = template;
        this.troopTemplateNext = nextTemplate;
        this.upgradeType = UpgradeType.LEVEL_UP;
    }

    /// <summary>
    /// Variation: the troop templates stay null, so only the VARIATION branch may run for this
    /// instance.
    /// </summary>
    public StartUpgradingTroopCommand(int buildingId, UserProfile profile, EntityVariationTemplateWrapper variation)
    {
        this.buildingId = buildingId;
        this.profile = profile;
        this.targetId = variation.type;
        this.upgradeType = UpgradeType.VARIATION;
        this.variationNext = variation;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        // Liquid and solid are read before the spend, while gas and gold are read inside the event
        // arguments after it. For a Liquid cost the event therefore shows the liquid balance as it
        // was before paying.
        int liquid = profile.GetResource(ResourceTypes.Liquid);
        int solid = profile.GetResource(ResourceTypes.Solid);

        switch (upgradeType)
        {
            case UpgradeType.LEVEL_UP:
                // The price is the next level's upgradeCost, while the item id below is the
                // current template's id.
                Cost upgradeCost = troopTemplateNext.upgradeCost;
                profile.SpendResource(upgradeCost);

                // Analytics: Populate the dict with event args 
                string eventName = Analytics.UPGRADE_TROOP_EVENT;
                Dictionary<string, object> eventArgs = new Dictionary<string, object>();
                eventArgs.Add(Analytics.ITEM_ID_PARAM, troopTemplate.id);
                eventArgs.Add(Analytics.CURRENCY_PARAM, upgradeCost.resource.ToString().ToLower());
                eventArgs.Add(Analytics.COST_PARAM, upgradeCost.amount);
                eventArgs.Add(Analytics.QUANTITY_PARAM, 1);
                // The purchase category is the same string as the event name.
                eventArgs.Add(Analytics.PURCHASE_CATEGORY_PARAM, eventName);
                eventArgs.Add(Analytics.ESSENCE_BALANCE_PARAM, liquid);
                eventArgs.Add(Analytics.JADE_BALANCE_PARAM, solid);
                eventArgs.Add(Analytics.ONYX_PARAM, profile.GetResource(ResourceTypes.Gas));
                eventArgs.Add(Analytics.GOLD_PARAM, profile.GetResource(ResourceTypes.Gold));

                // Analytics: Send the analytics event
                Analytics.TrackEvent(eventName, eventArgs);
                break;
            case UpgradeType.VARIATION:
                // The variation stores its resource as a string, so it is turned into
                // ResourceTypes before the Cost is built.
                ResourceTypes resource = ResourceTypesUtil.ResourceFromString(variationNext.upgradeResource);

                Cost upgradeCostV = new Cost(variationNext.upgradePrice, resource);
                profile.SpendResource(upgradeCostV);

                // Analytics: Populate the dict with event args 
                string eventNameV = Analytics.UPGRADE_TROOP_VARIATION_EVENT;
                Dictionary<string, object> eventArgsV = new Dictionary<string, object>();
                eventArgsV.Add(Analytics.ITEM_ID_PARAM, variationNext.id);
                eventArgsV.Add(Analytics.CURRENCY_PARAM, upgradeCostV.resource.ToString().ToLower());
                eventArgsV.Add(Analytics.COST_PARAM, upgradeCostV.amount);
                eventArgsV.Add(Analytics.QUANTITY_PARAM, 1);
                eventArgsV.Add(Analytics.PURCHASE_CATEGORY_PARAM, eventNameV);
                eventArgsV.Add(Analytics.ESSENCE_BALANCE_PARAM, liquid);
                eventArgsV.Add(Analytics.JADE_BALANCE_PARAM, solid);
                eventArgsV.Add(Analytics.ONYX_PARAM, profile.GetResource(ResourceTypes.Gas));
                eventArgsV.Add(Analytics.GOLD_PARAM, profile.GetResource(ResourceTypes.Gold));

                // Analytics: Send the analytics event
                Analytics.TrackEvent(eventNameV, eventArgsV);
                break;
            // Any other upgrade type spends nothing and sends no analytics; it logs, and the audit
            // change below is still built and sent.
            default:
                Debug.Log("No implementation for starting " + upgradeType + " upgrade.");
                break;
        }

        StartUpgradingTroopAuditChange startUpgradingTroop = new StartUpgradingTroopAuditChange();
        startUpgradingTroop.productionBuildingId = buildingId;
        // toProfileTO runs after the spend, so the remote receives the balances as they are after
        // paying.
        startUpgradingTroop.resourceAfterUpgrade.AddRange(profile.toProfileTO().resources);
        // Either the troop template's type or the variation's type, depending on the constructor.
        startUpgradingTroop.targetRefType = targetId;
        startUpgradingTroop.upgradeType = upgradeType;

        baseAuditChange.type = AuditChangeType.START_UPGRADING_TROOP;
        baseAuditChange.startUpgradingTroop = startUpgradingTroop;
    }
}
