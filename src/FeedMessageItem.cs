/*
 * Holds a clan chat message and builds its sidebar view. CreateFromNotification copies the sender,
 * message key, optional parameters, type and macro list from the notification. It derives the
 * header key by putting "Fd" in front of the message type. CreateSideBarUi picks the macro view
 * prefab when the macro list has entries, otherwise the plain message view.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class FeedMessageItem : BaseFeedItem
{
	public bool Localize = true;

	public string SenderClide;

	public string Message;

	public Dictionary<string, string> MessageParams;

	public com.torvinex.panda.proto.MessageTypeTO messageType;

	public string headerText;

	public List<String> Macro;
	
	public override GameObject CreateSideBarUi (GameObject parentUi)
	{
		string clanChatMacroPrefab = "UI/sidebar/FeedItems/ClanMessageFeedItemView";
		if (Macro != null && Macro.Count > 0) {
			clanChatMacroPrefab = "UI/sidebar/FeedItems/ClanMessageMacroFeedItemView";
		}
		return CreateFeedItemView (parentUi, clanChatMacroPrefab);
	}

	public override bool CountsTowardsRooster() {
		// Messages sent by the local player don't count; when there is no GameManager instance,
		// the message counts.
		if (GameManager.instance != null && GameManager.instance.clide == SenderClide) {
			return false;
		} else {
			return true;
		}
	}

	public static FeedMessageItem CreateFromNotification (com.torvinex.panda.proto.NotificationTO to) {
		var clanMessage = to.message;
		FeedMessageItem message = new FeedMessageItem ();
		message.SenderClide = clanMessage.senderClide;
		message.headerText = "Fd" + clanMessage.messageType;
		message.Message = clanMessage.messageKey;
		if (clanMessage.messageParams != null) {
			message.MessageParams = Lang.MessageParamsToDictionary(clanMessage.messageParams);
		}
		message.messageType = clanMessage.messageType;
		message.Macro = clanMessage.macro;
		return message;
	}
}
