/// <summary>
/// Removes a troop type from a production building's queue and credits the given refund to the
/// profile straight away. The REMOVE_ITEM_FROM_PRODUCTION_QUEUE audit carries only the troop type
/// and building id, not the refund amount.
/// </summary>
public class RemoveItemFromProductionQueueCommand : AuditChangeCommand
{
    private string troopType;
    private int buildingId;
    private UserProfile profile;
    private Cost refund;

    public RemoveItemFromProductionQueueCommand(int buildingId, string troopType, UserProfile prof, Cost refundAmount)
    {
        this.troopType = troopType;
        this.buildingId = buildingId;
        profile = prof;
        this.refund = refundAmount;
    }

    public override void executeAndPopulateAuditForRemote(global::com.torvinex.panda.proto.BaseAuditChange baseAuditChange)
    {
        // The refund is added before the audit is built, using the Cost fixed at construction.
        profile.AddResource(refund);
        global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange removeFromQueue = new global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange();
        removeFromQueue.troopType = troopType;
        removeFromQueue.productionBuildingId = buildingId;
        baseAuditChange.type = global::com.torvinex.panda.proto.AuditChangeType.REMOVE_ITEM_FROM_PRODUCTION_QUEUE;
        baseAuditChange.RemoveItemFromProductionQueue = removeFromQueue;
    }
}
