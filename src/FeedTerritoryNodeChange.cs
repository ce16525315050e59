/*
 * Applies a territory node ownership change to local territory state. Process acts only for live
 * notifications outside the login phase that carry a non-empty clan id. It updates the node's
 * clan, points and owned flag, records a won or lost conquest event when the node becomes owned,
 * and then nudges the server about finishing the war or contest.
 */
using UnityEngine;
using System.Collections.Generic;

public class FeedTerritoryNodeChange : BaseFeedItem
{
	private com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO ChangeTo;

	public static BaseFeedItem CreateFromNotification(com.torvinex.panda.proto.NotificationTO notification) {
		return new FeedTerritoryNodeChange {
			ChangeTo = notification.territoryNodeClanChange
		};
	}

	public override bool Process (bool isHistoric)
	{
		if (!isHistoric && !IsLoginPhase && ChangeTo != null && !string.IsNullOrEmpty(ChangeTo.clanId)) {
			UserProfile profile = GameManager.instance.profile;
			TerritoryState territory = profile.TerritoryState;
			Clan clan = profile.GetClan();
			
			if (clan != null && territory != null) {
				// A null node skips the state update and analytics, but the server nudge below
				// still runs.
				TerritoryNode node = territory.GetNode(ChangeTo.nodeId, true);
				
				if (node != null) {
					node.SetState(ChangeTo.clanId, ChangeTo.points, ChangeTo.owned);
					if (ChangeTo.owned) {
						// If the owner is the player's clan, the node counts as won; any other
						// owner counts as lost.
						if (ChangeTo.clanId == clan.clanId) {
							Dictionary<string,object> conquestParams = TerritoryWarHelper.GetAnalyticParams(true, ChangeTo.nodeId, true, true, false, true, false);
							Analytics.TrackEvent(Analytics.CONQUEST_NODE_WON, conquestParams);
						} else {
							Dictionary<string,object> conquestParams = TerritoryWarHelper.GetAnalyticParams(true, ChangeTo.nodeId, true, true, false, true, false);
							Analytics.TrackEvent(Analytics.CONQUEST_NODE_LOST, conquestParams);
						}
					}
				}
				clan.NudgeServerToFinishWarOrContestIfRequired();
			} else {
				Logger.WarnCh("Contests", "Recieved FeedTerritoryNodeChange while no TerritoryState is set locally.");
			}
		}
		
		return false;
	}
	
	public override bool CountsTowardsRooster() {
		return false;
	}
}
