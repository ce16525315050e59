/*
 * Records a VALIDATE_END_OF_CONTEST audit change with an empty payload, changing no local state
 * itself.
 */
using com.torvinex.panda.proto;

public class ValidateEndOfContestCommand : AuditChangeCommand
{
	public ValidateEndOfContestCommand()
	{
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		ValidateEndOfContestAuditChange auditChange = new ValidateEndOfContestAuditChange();
		baseAuditChange.type = AuditChangeType.VALIDATE_END_OF_CONTEST;
		baseAuditChange.validateEndOfContest = auditChange;
	}
}
