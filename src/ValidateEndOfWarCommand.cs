/*
 * Records a VALIDATE_END_OF_WAR audit change with an empty payload and no local state change.
 */
using com.torvinex.panda.proto;

public class ValidateEndOfWarCommand : AuditChangeCommand
{
	public ValidateEndOfWarCommand()
	{
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		ValidateEndOfWarAuditChange auditChange = new ValidateEndOfWarAuditChange();
		baseAuditChange.type = AuditChangeType.VALIDATE_END_OF_WAR;
		baseAuditChange.validateEndOfWar = auditChange;
	}
}
