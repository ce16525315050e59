/*
 * Records one premium payment that skips several production queues at once. The constructor keeps
 * the caller's list of per-building skips. Execution spends the cost, logs each entry on the audit
 * channel, sends one analytics event and copies the entries into a
 * PAY_TO_SKIP_SHARED_PRODUCTION_QUEUE audit.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class PayToSkipSharedProductionQueueCommand : AuditChangeCommand
{

    /// <summary>
    /// This holds the caller's list object itself, not a copy, so entries added or changed before
    /// execution are included.
    /// </summary>
    List<com.torvinex.panda.proto.PayToSkipProduction> skipList  ;
    int premiumCost;

    public PayToSkipSharedProductionQueueCommand(List<com.torvinex.panda.proto.PayToSkipProduction> skipList, int premiumCost)
    {
        this.skipList = skipList;
        this.premiumCost = premiumCost;
    }

    public override void executeAndPopulateAuditForRemote(global::com.torvinex.panda.proto.BaseAuditChange baseAuditChange)
    {
        GameManager.instance.profile.SpendPremiumResourceAmount(premiumCost);

        Logger.InfoCh("audit","Shared troop skiping: ");

        foreach (global::com.torvinex.panda.proto.PayToSkipProduction skip in skipList)
        {
            Logger.InfoCh("audit"," timeToSkip: " + skip.timeToSkip + " "+
                " productionBuildingId: " + skip.productionBuildingId  );
        }

        Logger.InfoCh("audit", "Shared troop skip premiumCost: " + premiumCost);


        string eventName = "PayToSkipSharedProductionQueue";
        Dictionary<string, object> eventParams = new Dictionary<string, object>();
        eventParams.Add("currency", "premium");
        eventParams.Add("cost", this.premiumCost);
        // Quantity stays 1 whatever the list length. For example, three skipped buildings for 40
        // premium give one event with cost 40.
        eventParams.Add("quantity", 1);
        eventParams.Add("purchase_category", "PayToSkipSharedProductionQueue");

        Analytics.TrackEvent(eventName, eventParams);

        global::com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange skipProduction = new global::com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange();

        // AddRange appends the same entry objects to the audit's list.
        skipProduction.productionBuildings.AddRange(skipList);
        skipProduction.premiumSpend = premiumCost;

        baseAuditChange.type = global::com.torvinex.panda.proto.AuditChangeType.PAY_TO_SKIP_SHARED_PRODUCTION_QUEUE;
        baseAuditChange.payToSkipSharedProductionQueue = skipProduction;
    }
}
