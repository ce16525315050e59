using com.torvinex.panda.proto;

/// <summary>
/// As the clan leader/officer, decline a user that wants to join the clan
/// </summary>
public class DeclineJoinClanCommand : AuditChangeCommand
{
    private string targetClide;

    public DeclineJoinClanCommand(string targetClide)
    {
        this.targetClide = targetClide;
    }

    /// <summary>
    /// Changes no local state. It only records the target clide in the audit change sent to the
    /// remote.
    /// </summary>
    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        DeclineJoinClan declineJoinClan = new DeclineJoinClan();
        declineJoinClan.targetClide = targetClide;

        baseAuditChange.type = AuditChangeType.DeclineJoinClan;
        baseAuditChange.declineJoinClan = declineJoinClan;
    }
}
