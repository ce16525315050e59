using com.torvinex.panda.proto;

/// <summary>
/// As the clan leader remove the elder rank from the specefied user
/// </summary>
public class DemoteFromElderCommand : AuditChangeCommand
{
    private string targetClide;

    public DemoteFromElderCommand(string targetClide)
    {
        this.targetClide = targetClide;
    }

    /// <summary>
    /// Changes no local state. It only records the target clide in the audit change sent to the
    /// remote.
    /// </summary>
    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        DemoteFromElder demoteFromElder = new DemoteFromElder();
        demoteFromElder.targetClide = targetClide;

        baseAuditChange.type = AuditChangeType.DemoteFromElder;
        baseAuditChange.demoteFromElder = demoteFromElder;
    }
}
