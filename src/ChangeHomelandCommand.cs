
/*
 * Records a homeland change as an audit change for the server. It does not touch local state.
 */
using com.torvinex.panda.proto;

public class ChangeHomelandCommand : AuditChangeCommand
{
	string homeland;

	public ChangeHomelandCommand(string homeland)
	{
		this.homeland = homeland;
	}
	
	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		ChangeHomelandAuditChange audit = new ChangeHomelandAuditChange();
		audit.homeland = this.homeland;
		
		// Hook up the parent
		baseAuditChange.type = AuditChangeType.ChangeHomeland;
		baseAuditChange.changeHomeland = audit;
	}
}
