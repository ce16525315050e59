/*
 * Wraps a player state object, given at construction, into a SAVE_PROGRESS audit change when
 * executeAndPopulateAuditForRemote fills the BaseAuditChange.
 */
using com.torvinex.panda.proto;

public class SaveProgress : AuditChangeCommand
{
    private PlayerStateTO playerState;

    public SaveProgress(PlayerStateTO playerState)
    {
        this.playerState = playerState;
    }

    public override void executeAndPopulateAuditForRemote(com.torvinex.panda.proto.BaseAuditChange baseAuditChange)
    {
        SaveProgressAuditChange saveProgressAuditChange = new SaveProgressAuditChange();
        saveProgressAuditChange.playerState = this.playerState;

        baseAuditChange.saveProgress = saveProgressAuditChange;
        baseAuditChange.type = AuditChangeType.SAVE_PROGRESS;
    }
}
