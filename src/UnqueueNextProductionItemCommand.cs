/*
 * Records an UNQUEUE_NEXT_PRODUCTION_ITEM audit change for a production building without changing
 * any local state. The item's end time and id are copied in the constructor, so later changes to
 * the item do not alter what is sent.
 */
using System;
using com.torvinex.panda.proto;

public class UnqueueNextProductionItemCommand : AuditChangeCommand
{
	private ProductionComponent component;
	private DateTime endtime;
	private string nextQueueID;

	public UnqueueNextProductionItemCommand(ProductionComponent component, ProductionItem item)
	{
		endtime = item.GetEndTime();
		this.component = component;
		nextQueueID = item.GetId();
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		UnqueueNextProductionItem auditChange = new UnqueueNextProductionItem();
		auditChange.productionBuildingId = component.parent.GetId();
		auditChange.endTime = DateUtils.DateTimeToUnixMSTimestamp(endtime);
		// The item's id is sent in the troopType field.
		auditChange.troopType = nextQueueID;
		baseAuditChange.type = AuditChangeType.UNQUEUE_NEXT_PRODUCTION_ITEM;
		baseAuditChange.unqueueNextProductionItem = auditChange;
	}
}
