
/*
 * Fills an audit change that asks for a clan member, named by `targetClide`, to be given a new
 * role. It changes no local state.
 */
using com.torvinex.panda.proto;

public class ChangeClanRoleCommand : AuditChangeCommand
{
	private string targetClide;
	private ClanRoleTO targetRole;

	public ChangeClanRoleCommand(string targetClide, ClanRoleTO targetRole)
	{
		this.targetClide = targetClide;
		this.targetRole = targetRole;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		// The stored id and role are copied into the audit unchanged.
		ChangeRoleAuditChange audit = new ChangeRoleAuditChange();
		audit.targetClide = this.targetClide;
		audit.role = this.targetRole;
		
		// Hook up the parent
		baseAuditChange.type = AuditChangeType.ChangeClanRole;
		baseAuditChange.changeRole = audit;
	}
}
