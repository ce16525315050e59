/*
 * Posts a global chat message. It builds a local chat record from the profile (name, id, level,
 * clan and clan flag) and shows it in the feed with server-adjusted time. It then sends the same
 * Base64-encoded text in a SEND_GLOBAL_CHAT audit change.
 */
using com.torvinex.panda.proto;

public class SendGlobalChatCommand : AuditChangeCommand {	
    public string message;

	public SendGlobalChatCommand(string message)
	{
		this.message = message;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
        UserProfile p = GameManager.instance.profile;

		GlobalChatTO localChat = new GlobalChatTO();
		localChat.senderName = p.username;
		localChat.senderClide = p.clide;
		localChat.message = StringUtils.ToBase64(message);
		localChat.senderLevel = p.Level.Level;
		localChat.clanId = p.GetClanId();
		localChat.clanName = p.GetClanName();
		// A player with no clan gets a null flag setting.
		localChat.flagSetting = p.GetClan() != null ? p.GetClan().ClanSettings.flagSetting.CreateTO() : null;

        FeedGlobalChatMessageItem fc = new FeedGlobalChatMessageItem(localChat)
        {
            Timestamp = ServerTime.GetInstance().GetCurrentTime()
        };

        GameManager.instance.FeedCollection.Add(fc, true);

        Analytics.TrackEvent("SendGlobalChat");

        var chatReq = new SendGlobalChat();
		chatReq.message = localChat.message;

		baseAuditChange.type = AuditChangeType.SEND_GLOBAL_CHAT;
		baseAuditChange.sendGlobalChat = chatReq;
	}
}
