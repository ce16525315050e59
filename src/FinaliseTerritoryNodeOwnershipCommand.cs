/*
 * Queues an audit change telling the server to finalise ownership of a territory node in a given
 * war; it only forwards the node and war IDs and changes no local state.
 */
using com.torvinex.panda.proto;

public class FinaliseTerritoryNodeOwnershipCommand : AuditChangeCommand
{
	private string nodeId;
	private string warId;

	public FinaliseTerritoryNodeOwnershipCommand(string nodeId, string warId)
	{
		this.nodeId = nodeId;
		this.warId = warId;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		FinaliseTerritoryNodeAuditChange finaliseTerritoryNodeAuditChange = new FinaliseTerritoryNodeAuditChange();
		finaliseTerritoryNodeAuditChange.nodeId = nodeId;
		finaliseTerritoryNodeAuditChange.warId = warId;
		baseAuditChange.type = AuditChangeType.FINALISE_TERRITORY_NODE;
		baseAuditChange.finaliseTerritoryNode = finaliseTerritoryNodeAuditChange;
	}
}
