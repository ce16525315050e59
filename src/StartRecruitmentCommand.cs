/*
 * Opens alliance recruitment. It fills a START_RECRUITMENT audit change with the player's message,
 * passed through StringUtils.ToBase64, and a minimum honour level; nothing changes locally.
 */
using com.torvinex.panda.proto;

public class StartRecruitmentCommand : AuditChangeCommand
{
    private string message;
    private int minHonor;

    public StartRecruitmentCommand(string message, int minHonor)
    {
        this.message = message;
        this.minHonor = minHonor;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        StartRecruitmentAuditChange startRecruitment = new StartRecruitmentAuditChange();
        startRecruitment.message = StringUtils.ToBase64(message);
        // The value is copied without checks, so negative or zero values reach the remote as
        // given.
        startRecruitment.minHonour = minHonor;

        baseAuditChange.type = AuditChangeType.START_RECRUITMENT;
        baseAuditChange.startRecruitment = startRecruitment;
    }
}
