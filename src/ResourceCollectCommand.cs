/*
 * Collects a mine's accumulated resource and records it as an audit change. The execute method
 * reads the previous gather time and asks the component how much was produced up to the current
 * server time. It then moves the gather time forward and passes the amount to the tile map to
 * spread across storages. Finally it tracks an analytics event and fills the audit change with
 * both amounts and the gather times before and after.
 */
using com.torvinex.panda.proto;
using System;
using System.Collections.Generic;

public class ResourceCollectCommand : AuditChangeCommand
{
    public GatherResourceComponent gatherResourceComponent;
    /// <summary>
    /// This is set only when the execute method runs.
    /// </summary>
    public int amountCollected;

    UserProfile profile;

    public ResourceCollectCommand(GatherResourceComponent gatherResourceComponent)
    {
        this.gatherResourceComponent = gatherResourceComponent;

        // The profile is captured once, here, and is used only to read balances for the analytics
        // event.
        profile = GameManager.instance.profile;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        ResourceCollectAuditChange resourceCollectAudit = new ResourceCollectAuditChange();

        // This has to be read before lastGatherTime is overwritten below; otherwise the before and
        // after timestamps would be equal.
        resourceCollectAudit.lastGatherTimeBefore = DateUtils.DateTimeToUnixMSTimestamp(gatherResourceComponent.lastGatherTime);
        DateTime currentTime = ServerTime.GetInstance().GetCurrentTime();
        amountCollected = gatherResourceComponent.GetResourceAmountForTime(currentTime);
        gatherResourceComponent.lastGatherTime = currentTime;

        // The distributed amount is kept apart from amountCollected, and both go into the audit,
        // so the produced amount and the stored amount are reported separately.
        int distributedAmount = gatherResourceComponent.parentEntity.parentTileMap.DistributeResourceAmongStorages(gatherResourceComponent.type, amountCollected);

        int liquid = profile.GetResource(ResourceTypes.Liquid);
        int solid = profile.GetResource(ResourceTypes.Solid);
        string eventName = "ResourceCollect";
        Dictionary<string, object> eventParams = new Dictionary<string, object>();
        eventParams.Add("currency", gatherResourceComponent.type.ToString().ToLower());
        eventParams.Add("amount", (double)distributedAmount);
        eventParams.Add("currency_given_category", "ResourceCollect");
        eventParams.Add("ige_essence_balance", liquid);
        eventParams.Add("ige_jade_balance", solid);
        eventParams.Add("ige_gas_balance", profile.GetResource(ResourceTypes.Gas));
        eventParams.Add("ige_gold_balance", profile.GetResource(ResourceTypes.Gold));
        Analytics.TrackEvent(eventName, eventParams);

        resourceCollectAudit.resourceCollected = ToResourceTO(gatherResourceComponent.type, amountCollected);
        resourceCollectAudit.mineBuildingId = gatherResourceComponent.parentEntity.GetId();
        resourceCollectAudit.resourceDistributed = ToResourceTO(gatherResourceComponent.type, distributedAmount);
        resourceCollectAudit.lastGatherTimeAfter = DateUtils.DateTimeToUnixMSTimestamp(gatherResourceComponent.lastGatherTime);

        baseAuditChange.resourceCollect = resourceCollectAudit;

        baseAuditChange.type = AuditChangeType.RESOURCE_COLLECT;
    }

    private ResourceTO ToResourceTO(ResourceTypes type, int amount)
    {
        return new ResourceTO
        {
            resourceType = ResourceTypesUtil.ToTransferObject(type),
            amount = amount
        };
    }
}
