/*
 * Fills a caller-supplied audit change as a clan rally, with an empty rally payload.
 */
using com.torvinex.panda.proto;

public class RallyClanCommand : AuditChangeCommand
{
	public RallyClanCommand()
	{
	}

	/// <summary>
	/// The audit carries no data besides its type.
	/// </summary>
	public override void executeAndPopulateAuditForRemote (BaseAuditChange baseAuditChange)
	{
        global::com.torvinex.panda.proto.RallyTheAllianceAuditChange rallyAuditEvent = new global::com.torvinex.panda.proto.RallyTheAllianceAuditChange();
        // The type is fixed rather than taken from any input, so every run records the same kind
        // of change.
        baseAuditChange.type = AuditChangeType.CLAN_RALLY_THE_ALLIANCE;
        baseAuditChange.rallyTheAlliance =  rallyAuditEvent;
    }
}
