/*
 * Records a VALIDATE_END_OF_TOURNAMENT audit change with an empty payload, changing no local state
 * itself.
 */
using com.torvinex.panda.proto;

public class ValidateEndOfTournament : AuditChangeCommand
{
	public ValidateEndOfTournament()
	{
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		ValidateEndOfTournamentAuditChange auditChange = new ValidateEndOfTournamentAuditChange();
		baseAuditChange.type = AuditChangeType.VALIDATE_END_OF_TOURNAMENT;
		baseAuditChange.validateEndOfTournament = auditChange;
	}
}
