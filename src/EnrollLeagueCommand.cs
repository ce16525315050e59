/*
 * Records a league enrolment as an ENROLL_LEAGUE audit change whose EnrollLeagueAuditChange has no
 * fields set; nothing in the profile changes locally.
 */
using com.torvinex.panda.proto;

public class EnrollLeagueCommand : AuditChangeCommand
{
	public EnrollLeagueCommand()
	{
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		EnrollLeagueAuditChange enrollLeagueAuditChange = new EnrollLeagueAuditChange();
		baseAuditChange.type = AuditChangeType.ENROLL_LEAGUE;
		baseAuditChange.enrollLeague = enrollLeagueAuditChange;
	}
}
