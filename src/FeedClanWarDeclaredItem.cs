/*
 * Records a war declaration for the feed. On live delivery outside the login phase, it passes the
 * declare type to the clan's current war. Its sidebar view is a localized message built from the
 * initiator's name.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using com.torvinex.panda.proto;


class FeedClanWarDeclaredItem : BaseFeedItem
{
	public string InitiatorName;
	public ClanWarDeclaredTO to;

	public override bool Process(bool isHistoric) {
		
		Clan clan = GameManager.instance.profile.GetClan();

		if (to != null && !IsLoginPhase && !isHistoric && clan != null && clan.ClanWar != null)
		{
			clan.ClanWar.DeclaredWar(to.declareType);
		}

		return true;
	}

	public override GameObject CreateSideBarUi(GameObject parentUi)
	{
		// A temporary FeedMessageItem with Localize off carries the already-localized text, the
		// timestamp and the header, and builds the actual view.
		FeedMessageItem feed = new FeedMessageItem();

		Dictionary<string, string> dict = new Dictionary<string, string>
		{     
			{ "player", InitiatorName },
		};

		feed.Message = Lang.GetString("ClanWarStartFeed", dict);
		feed.TimestampMs = TimestampMs;
		feed.Localize = false;
		feed.headerText = "FdAllianceWarDeclared";

		return feed.CreateSideBarUi(parentUi);
	}

	public static BaseFeedItem CreateFromNotification(NotificationTO to){
		return new  FeedClanWarDeclaredItem { 
			InitiatorName = to.warDeclared.initiatorName,
			to = to.warDeclared
		};
	}

	public override bool CountsTowardsRooster()
	{
		return true;
	}
}
