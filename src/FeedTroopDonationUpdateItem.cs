/*
 * Carries a list of troop donations from a notification. For live notifications, Process hands the
 * whole item to the clan feed state, and it returns false either way.
 */
using UnityEngine;
using System.Collections.Generic;

public class FeedTroopDonationUpdateItem : BaseFeedItem
{
	public List<com.torvinex.panda.proto.TroopDonationTO> donations;
	
	public override bool Process (bool isHistoric)
	{
		if (!isHistoric) {
			Profile.ClanFeedState.ReceiveTroopDonationUpdate(this);
		}
		return false;
	}

	public static BaseFeedItem CreateFromNotification(com.torvinex.panda.proto.NotificationTO notification) {
		return new FeedTroopDonationUpdateItem {
			donations = notification.troopDonation.troopDonations,
		};
	}
}
