/*
 * Records a premium-currency skip of a production building's queue. The constructor captures the
 * building id from the component's parent, along with the skip time, the cost and a tracking item
 * id. executeAndPopulateAuditForRemote spends the cost, reports an analytics event and fills a
 * PAY_TO_SKIP_PRODUCTION_QUEUE audit.
 */
using System.Collections.Generic;

public class PayToSkipProductionQueueCommand : AuditChangeCommand
{
    int buildingId;
    int premiumCost;
    int timeToSkip;
    string trackingItemId ;

    public PayToSkipProductionQueueCommand(ProductionComponent component, int timeToSkip, int premiumCost, string itemId)
    {
        // The id is read once here, so the audit uses the parent the component had at
        // construction.
        buildingId = component.parent.GetId();
        this.timeToSkip = timeToSkip;
        this.premiumCost = premiumCost;
        this.trackingItemId = itemId;
    }

    public override void executeAndPopulateAuditForRemote(global::com.torvinex.panda.proto.BaseAuditChange baseAuditChange)
    {
        // The cost is spent before the audit is filled, and this method does not check whether the
        // player can afford it.
        GameManager.instance.profile.SpendPremiumResourceAmount(premiumCost);
        UnityEngine.Debug.Log("Pay to skip troop: buildingId = " + buildingId + " timeToSkip = " + timeToSkip + " itemId = " + trackingItemId);
        string eventName = "PayToSkipProductionQueue";
        Dictionary<string, object> eventParams = new Dictionary<string, object>();
            
        eventParams.Add("item_id", this.trackingItemId);
        eventParams.Add("currency", "premium");
        eventParams.Add("cost", this.premiumCost);
        eventParams.Add("quantity", 1);
        eventParams.Add("purchase_category", "PayToSkipProductionQueue");

        Analytics.TrackEvent(eventName, eventParams);

        global::com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange skipProduction = new global::com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange();
        skipProduction.productionBuildingId = buildingId;
        skipProduction.premiumSpend = premiumCost;
        skipProduction.timeToSkip = timeToSkip;
        baseAuditChange.type = global::com.torvinex.panda.proto.AuditChangeType.PAY_TO_SKIP_PRODUCTION_QUEUE;
        baseAuditChange.payToSkipProductionQueue = skipProduction;
    }
}
