/*
 * Wraps one alliance-wide chat message as a feed item that is stored, shown in the sidebar and
 * counted unless it comes from a muted sender or, for live delivery, from the player. The text is
 * decoded from Base64 on first read and cached.
 */
using System;
using UnityEngine;
using com.torvinex.panda.proto;

public class FeedGlobalChatMessageItem : BaseFeedItem {

	private GlobalChatTO globalChatTO;
	private string _message;

	public FeedGlobalChatMessageItem(GlobalChatTO globalChatTO) {
		this.globalChatTO = globalChatTO;
		// ClearFeeds keeps items with this type, so chat survives ClearClan and Clear.
		this.notificationType = NotificationType.ALLIANCE_CHAT_MESSAGE;
	}

	public GlobalChatTO Chat { get { return globalChatTO; } }
	public string SenderName { get { return globalChatTO.senderName; } }
	public string SenderClide { get { return globalChatTO.senderClide; } }
	public string SenderAllianceId { get { return globalChatTO.clanId; } }
	public string SenderAllianceName { get { return globalChatTO.clanName; } }
	public int PlayerLevel { get { return globalChatTO.senderLevel; } }
	public ClanFlagSettingTO FlagSetting { get { return globalChatTO.flagSetting; } }
	public string ClanId { get { return globalChatTO.clanId; } }
	public string ClanName { get { return globalChatTO.clanName; } }
	public string Message {
		get {
			// Decoding repeats on each read while the cached text is null or empty, including when
			// the decoded message itself is empty.
			if (string.IsNullOrEmpty(this._message) && globalChatTO != null) {
				this._message = StringUtils.FromBase64(globalChatTO.message);
			}
			return this._message;
		}
	}

	public override bool Process(bool isHistoric) {
		// The player's own live message is not stored; during the login phase or in history it is.
		if (!IsLoginPhase && !isHistoric && SenderClide == GameManager.instance.profile.clide) {
			return false;
		}
		if (GameManager.instance.profile.MutedClides.Contains (SenderClide)) {
			return false;
		}
		return true;
	}

	public override bool CountsTowardsRooster() {
		// Own messages and muted senders never count toward the roster, in any phase.
		if (GameManager.instance != null && GameManager.instance.clide == SenderClide) {
			return false;
		}
		if (GameManager.instance.profile.MutedClides.Contains (SenderClide)) {
			return false;
		}
		return true;
	}

	public override GameObject CreateSideBarUi(GameObject parentUi) {
		return CreateFeedItemView(parentUi, "UI/sidebar/FeedItems/ChatMessageFeedItemViewGlobalAlliance");
	}

	public static new BaseFeedItem CreateFromNotification(NotificationTO notification) {
		FeedGlobalChatMessageItem item = new FeedGlobalChatMessageItem(notification.globalChat);
		return item;
	}

	public override string ToString ()
	{
		return "Global Chat from " + this.SenderName + ": " + this.Message;
	}
}
