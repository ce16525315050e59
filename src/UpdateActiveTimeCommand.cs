/*
 * Sends an UPDATE_ACTIVE_TIME audit change with an empty payload and no local state change.
 */
using com.torvinex.panda.proto;

public class UpdateActiveTimeCommand : AuditChangeCommand
{
	public UpdateActiveTimeCommand()
	{
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		UpdateActiveTimeAuditChange auditChange = new UpdateActiveTimeAuditChange();
		baseAuditChange.type = AuditChangeType.UPDATE_ACTIVE_TIME;
		baseAuditChange.updateActiveTime = auditChange;
	}

	/// <summary>
	/// Returning false opts this frequent command out of the base class's ShouldLog-gated logging.
	/// </summary>
	protected override bool ShouldLog()
	{
		return false;
	}
}
