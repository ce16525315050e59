using com.torvinex.panda.proto;
using UnityEngine;

// MUST MATCH SERVER CODE
public class ApproveJoinClanCommand : AuditChangeCommand
{
	
	private string targetClide;

	// -----------------------------------------------
	
	public	ApproveJoinClanCommand( string targetClide ) {
		this.targetClide = targetClide;
		
		// no local execution
	}
	
	// -----------------------------------------------
	

	// on both local and remote
	// for remote must fill an incoming AuditChange list

	public	override void	executeAndPopulateAuditForRemote	( BaseAuditChange baseAuditChange ) {
		ApproveJoinClan approveJoinClan = new ApproveJoinClan();
		approveJoinClan.targetClide = targetClide;
		
		// Type and payload are set together so the audit entry states which member holds the
		// approval data; the client changes nothing locally.
		baseAuditChange.type 				= AuditChangeType.JOINCLAN_APPROVE;
		baseAuditChange.approveJoinClan 	= approveJoinClan;
	}
}
