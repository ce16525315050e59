/*
 * Turns a chat notification into a feed item with its Base64 message body decoded. Comparing the
 * sender's clide with the local player's clide, together with the muted flag and the login phase,
 * decides both what Process returns and whether the message counts toward the rooster.
 */
using UnityEngine.UI;
using UnityEngine;
using com.torvinex.panda.proto;

public class FeedChatMessageItem : BaseFeedItem 
{
	public string SenderName;

	public string SenderClide;

	public string Message;

	public bool muted;

	public FeedChatMessageItem ()
	{
		notificationType = NotificationType.CHAT;
	}

	public override bool Process(bool isHistoric) 
	{
		Debug.Log("Process chat historic: " + isHistoric + " message: " + Message);

		// A live message sent by the local player outside the login phase returns false. During
		// login, or on historic replay, the player's own messages fall through to the mute check
		// below.
		if (!IsLoginPhase && !isHistoric && SenderClide == GameManager.instance.profile.clide) {
			return false;
		}

		if (muted && SenderClide != GameManager.instance.profile.clide){
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// Messages whose sender matches GameManager's clide never count. Muted messages count only
	/// when the sender is the profile's own clide.
	/// </summary>
	public override bool CountsTowardsRooster()
	{
		if(GameManager.instance != null && GameManager.instance.clide == SenderClide) {
			return false;
		}
		if (muted && SenderClide != GameManager.instance.profile.clide){
			return false;
		}
		return true;
	}

    public override GameObject CreateSideBarUi(GameObject parentUi)
    {
		return CreateFeedItemView(parentUi, "UI/sidebar/FeedItems/ChatMessageFeedItemView");
    }

	public static BaseFeedItem CreateFromNotification(NotificationTO notification) 
	{
		ChatTO to = notification.chat;
		FeedChatMessageItem item = new FeedChatMessageItem 
		{
			SenderClide = to.senderClide,
			muted = to.muted,
			Message = StringUtils.FromBase64(to.message),
			SenderName = to.senderName
		};
	
		return item;
	}

	public override string ToString() {
		return "Chat from " + SenderName + ": " + Message;
	}
}
