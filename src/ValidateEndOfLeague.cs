/*
 * Records a VALIDATE_END_OF_LEAGUE audit change with an empty payload and no local state change.
 */
using com.torvinex.panda.proto;

public class ValidateEndOfLeague : AuditChangeCommand
{
	public ValidateEndOfLeague()
	{
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		ValidateEndOfLeagueAuditChange auditChange = new ValidateEndOfLeagueAuditChange();
		baseAuditChange.type = AuditChangeType.VALIDATE_END_OF_LEAGUE;
		baseAuditChange.validateEndOfLeague = auditChange;
	}
}
