/*
 * Starts training one troop. It spends the template's purchase cost from the player's profile,
 * reports a "TrainTroops" purchase event with the balances left after the spend, then fills a
 * START_TRAINING_TROOP audit change from the building id and the queued production item. No
 * argument is null-checked.
 */
using System;
using com.torvinex.panda.proto;
using System.Collections.Generic;

public class StartTrainingTroopCommand : AuditChangeCommand
{
    private int buildingId;
    private TroopTemplate template;
    private ProductionItemTO item;

    public StartTrainingTroopCommand(int buildingId, TroopTemplate template, ProductionItemTO item)
    {
        this.buildingId = buildingId;
        this.template = template;
        this.item = item;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        // Spend resource
        UserProfile profile = GameManager.instance.profile;
        // Spending comes first, so every balance in the event below is the amount after this
        // purchase.
        profile.SpendResource(template.purchaseCost);

        // Liquid and Solid are reported under the essence and jade keys below; Gas and Gold go
        // under the onyx and gold keys.
        int liquid = profile.GetResource(ResourceTypes.Liquid);
        int solid = profile.GetResource(ResourceTypes.Solid);

        // Analytics: Populate the dict with event args
        string eventName = "TrainTroops";
        Dictionary<string, object> eventArgs = new Dictionary<string, object>();
        eventArgs.Add(Analytics.ITEM_ID_PARAM, template.id);
        // The resource enum name is lower-cased for analytics.
        eventArgs.Add(Analytics.CURRENCY_PARAM, template.purchaseCost.resource.ToString().ToLower());
        eventArgs.Add(Analytics.COST_PARAM, template.purchaseCost.amount);
        // Quantity is always 1: each command trains one troop.
        eventArgs.Add(Analytics.QUANTITY_PARAM, 1);
        eventArgs.Add(Analytics.PURCHASE_CATEGORY_PARAM, "TroopTraining");
        eventArgs.Add(Analytics.ESSENCE_BALANCE_PARAM, liquid);
        eventArgs.Add(Analytics.JADE_BALANCE_PARAM, solid);
        eventArgs.Add(Analytics.ONYX_PARAM, profile.GetResource(ResourceTypes.Gas));
        eventArgs.Add(Analytics.GOLD_PARAM, profile.GetResource(ResourceTypes.Gold));

        // Analytics: Send the analytics event
        Analytics.TrackEvent(eventName, eventArgs);

        // Setup the audit change
        StartTrainingTroopAuditChange startTrainingTroop = new StartTrainingTroopAuditChange();
        startTrainingTroop.productionBuildingId = buildingId;
        // The troop type and start time come from the production item, not the template, so the
        // item must already be queued with its time set.
        startTrainingTroop.troopType = item.id;
        startTrainingTroop.startTime = item.queuedTime;

        baseAuditChange.type = AuditChangeType.START_TRAINING_TROOP;
        baseAuditChange.startTrainingTroop = startTrainingTroop;
    }
}
