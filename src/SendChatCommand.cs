/*
 * Posts a clan chat message. It adds the message to the local feed with the player's name, id and
 * a server-adjusted timestamp, tracks an analytics event, then fills a SEND_CHAT audit change with
 * the Base64-encoded text on the clan channel.
 */
using com.torvinex.panda.proto;

public class SendChatCommand : AuditChangeCommand {	
    public string message;

    public SendChatCommand(string message)
	{
		this.message = message;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
        var p = GameManager.instance.profile;

        FeedChatMessageItem fc = new FeedChatMessageItem()
        {
            SenderName = p.username,
            SenderClide = p.clide,
            Message = message,
            Timestamp = ServerTime.GetInstance().GetCurrentTime()
        };

        GameManager.instance.FeedCollection.Add(fc, true);

        Analytics.TrackEvent("SendChat");

        var chatReq = new SendChat();
		chatReq.message = StringUtils.ToBase64(message);
		chatReq.channelType = ChatChannelType.CLAN_CHAT;

		baseAuditChange.type = AuditChangeType.SEND_CHAT;
		baseAuditChange.sendChat = chatReq;
	}
}
