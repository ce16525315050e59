/*
 * Tracks the clan feed's latest troop request per requester, its clan join requests by id, and the
 * current message of the day. Donation updates are grouped by requester and applied to that
 * requester's registered request. RegisterTroopRequest must therefore run before the matching
 * donation update, or the donation is only logged. Replacing the message of the day first removes
 * the old one from the game's feed collection.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class ClanFeedState {
	/// <summary>
	/// Keyed by requester clide, so each requester has one tracked request, and the newest by
	/// timestamp wins.
	/// </summary>
	private Dictionary<string, FeedTroopRequestItem> troopRequestIdsToTroopRequestItem =
		new Dictionary<string, FeedTroopRequestItem>();

	private Dictionary<string, FeedClanJoinRequestItem> clanJoinRequestIdsToRequestItem =
		new Dictionary<string, FeedClanJoinRequestItem>();

	public FeedClanSettingsUpdated LastMessageOfTheDay;

	public void ReceiveTroopDonationUpdate(FeedTroopDonationUpdateItem updateItem) {
		List<TroopDonationTO> incomingDonations = updateItem.donations;
		if (incomingDonations == null || incomingDonations.Count == 0) {
			return;
		}

		// Buckets donations by requester so each request gets one combined update; for example,
		// three donations from two requesters give two lists.
		Dictionary<string, object> target = new Dictionary<string, object>();
		foreach (TroopDonationTO donation in incomingDonations) {
			if (!target.ContainsKey(donation.requesterClide)) {
				target[donation.requesterClide] = new List<TroopDonationTO>();
			}

			(target[donation.requesterClide] as List<TroopDonationTO>).Add(donation);
		}

		string ourClide = GameManager.instance.profile.clide;
		foreach (KeyValuePair<string, object> donations in target) {
			string requesterClide = donations.Key;
			List<TroopDonation> newDonations =
				TroopDonation.CreateFromList(donations.Value as List<TroopDonationTO>);
			System.DateTime updateTimestamp = updateItem.Timestamp;

			if (troopRequestIdsToTroopRequestItem.ContainsKey(requesterClide)) {
				FeedTroopRequestItem troopRequestItem =
					troopRequestIdsToTroopRequestItem[requesterClide];
				// A request stamped at or after the update's timestamp does not receive these
				// donations.
				if (troopRequestItem.Timestamp < updateTimestamp) {
					troopRequestItem.ReceiveDonationUpdate(newDonations, ourClide);
					GameManager.instance.FeedCollectionOnOnDonationFeedReceived(troopRequestItem);
				}
			}
			else {
				Logger.Warn(ErrorCode.FEED_ERROR, 
					string.Concat(
						"Received donation feed item where original feed could not be found. RequesterClide:",
						requesterClide));
			}
		}
	}

	public void RegisterTroopRequest(FeedTroopRequestItem item) {
		if (troopRequestIdsToTroopRequestItem.ContainsKey(item.RequesterClide)) {
			FeedTroopRequestItem existingItem = troopRequestIdsToTroopRequestItem[item.RequesterClide];
			// An incoming item whose timestamp equals or precedes the stored one is ignored.
			if (existingItem.Timestamp < item.Timestamp) {
				troopRequestIdsToTroopRequestItem[item.RequesterClide] = item;
			}
		}
		else {
			troopRequestIdsToTroopRequestItem[item.RequesterClide] = item;
		}
	}

	public FeedClanJoinRequestItem GetClanRequestWithId(string id) {
		FeedClanJoinRequestItem result = null;
		// Returns null when no request with that id was registered.
		clanJoinRequestIdsToRequestItem.TryGetValue(id, out result);
		return result;
	}

	public void RegisterClanRequest(FeedClanJoinRequestItem item) {
		// A repeated id overwrites the earlier item.
		clanJoinRequestIdsToRequestItem[item.RequestId] = item;
	}

	public void RegisterMoD(FeedClanSettingsUpdated item) {
		// Takes the previous message out of the feed collection before the new one is stored.
		RemoveClanMoD();
		LastMessageOfTheDay = item;
	}

	public void RemoveClanMoD() {
		if (LastMessageOfTheDay != null) {
			GameManager.instance.FeedCollection.Remove(LastMessageOfTheDay);
			LastMessageOfTheDay = null;
		}
	}
}
