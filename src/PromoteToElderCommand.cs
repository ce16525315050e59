/*
 * An audit change that fills the given audit record with a promote-to-elder entry for the stored
 * target clide, setting both its type and its payload.
 */
using UnityEngine;

public class PromoteToElderCommand : AuditChangeCommand {

	private string targetClide;

	public PromoteToElderCommand(string targetClide) : base() {
		this.targetClide = targetClide;
	}

	override
	public void executeAndPopulateAuditForRemote(com.torvinex.panda.proto.BaseAuditChange baseAuditChange) {
		com.torvinex.panda.proto.PromoteToElder promotion= new com.torvinex.panda.proto.PromoteToElder();
		promotion.targetClide = targetClide;
		
		baseAuditChange.type = com.torvinex.panda.proto.AuditChangeType.PROMOTE_TO_ELDER;
		baseAuditChange.promoteToElder = promotion;
	}
}
