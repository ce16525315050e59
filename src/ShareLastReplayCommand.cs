/*
 * Records that the player shared their last battle: it logs a share analytics event, then fills
 * the caller's audit change with type SHARE_LAST_BATTLE and the player's message. No local game
 * state changes here.
 */
using com.torvinex.panda.proto;

public class ShareLastReplayCommand : AuditChangeCommand
{
    public string message;

    public ShareLastReplayCommand(string message)
    {
        this.message = message;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        // Analytics: Log replay was shared
        Analytics.TrackEvent(Analytics.SHARE_REPLAY_EVENT);

        ShareLastBattleAuditChange shareLastBattle = new ShareLastBattleAuditChange();
        // The message text is passed through StringUtils.ToBase64 before it goes into the audit
        // change.
        shareLastBattle.message = StringUtils.ToBase64(message);

        baseAuditChange.type = AuditChangeType.SHARE_LAST_BATTLE;
        baseAuditChange.shareLastBattle = shareLastBattle;
    }
}
