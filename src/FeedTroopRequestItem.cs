/*
 * Tracks one clan member's troop request and the donations made to it. CreateFromNotification sets
 * the requester, cap and initial donations, plus an expiry a configured number of minutes after
 * the item's timestamp. Process registers the request with the clan feed state and marks older
 * requests by the same requester as superceeded. Any change to the donations marks a cached space
 * total dirty, and TotalDonationsSize recomputes it from troop templates on the next read.
 * CanAddUnitSize and IsFull both rely on that total.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class FeedTroopRequestItem : BaseFeedItem
{
	public DateTime expireTime;
	
	public event System.Action OnUpdated;
	
	public string Requester;
	public string RequesterClide;
	public List<TroopDonation> Donations;

	public int cap;
	private GameConfig gameConfig;
	private int totalDonationsSize;
	private bool superceeded;
	private bool totalSizeDirty = true;

	public FeedTroopRequestItem(GameConfig gameConfig) {
		this.gameConfig = gameConfig;
	}
	public override bool Process (bool isHistoric)
	{
		Profile.ClanFeedState.RegisterTroopRequest(this);

		foreach(BaseFeedItem item in GameManager.instance.FeedCollection.FeedItems) {
			if(item is FeedTroopRequestItem) {
				FeedTroopRequestItem request = item as FeedTroopRequestItem;
				// Each existing request compares itself to this one; only requests by the same
				// requester with an earlier timestamp get marked.
				request.checkIfSuperceeded(this);
			}
		}

		return base.Process(isHistoric);
	}

	public int TotalDonationsSize {
		get {
			if (totalSizeDirty) {
				totalSizeDirty = false;
				UpdateTotalDonationSize();
			}
			return totalDonationsSize;
		}
	}

	public override GameObject CreateSideBarUi( GameObject parentUi ) {
		if (IsFull) {
			return null;
		}
		return CreateFeedItemView( parentUi, "UI/sidebar/FeedItems/RequestTroopFeedItemView" );
	}
	
	public bool isExpired() {
		return ServerTime.GetInstance().GetCurrentTime().Ticks > expireTime.Ticks;
	}

	public void ReceiveDonation(TroopDonation donation) {
		if (donation != null) {
			Donations.Add(donation);
			totalSizeDirty = true;
			if (OnUpdated != null) {
				OnUpdated();
			}
		}
	}

	public void ReceiveDonationUpdate(List<TroopDonation> donations, string ignoredDonerClide = null) {
		bool hasIgnoredClide = !string.IsNullOrEmpty(ignoredDonerClide);
		if (hasIgnoredClide) {
			// With an ignored donor, that donor's existing donations are kept and all others
			// dropped, then the new list adds everyone except that donor. For example, existing
			// [X1, Y1] with X ignored and new [X2, Y2, Z1] gives [X1, Y2, Z1].
			Donations.RemoveAll(d => d.DonatorClide != ignoredDonerClide);
		} else {
			Donations.Clear();
		}
		// The count is taken after the removal, so OnUpdated fires only when at least one donation
		// from the new list was added.
		int currentDonationCount = Donations.Count;
		foreach (var donation in donations) {
			if (!hasIgnoredClide || donation.DonatorClide != ignoredDonerClide) {
				Donations.Add(donation);
			}
		}
		if (currentDonationCount != Donations.Count) {
			totalSizeDirty = true;
			if (OnUpdated != null) {
				OnUpdated();
			}
		}
	}

	private void UpdateTotalDonationSize() {
		totalDonationsSize = 0;
		foreach(TroopDonation donation in Donations) {
			TroopTemplate template = gameConfig.getTroopTemplate(donation.troopID);
			if (template != null) {
				// Each donation adds its troop template's space; an unknown troop id is logged and
				// adds nothing.
				totalDonationsSize += template.spaceUsed;
			} else {
				Logger.Error(ErrorCode.GAMELOGIC_ERROR, "Couldnt find troop ref: " + donation.troopID);
			}
		}
	}

	public int FindDonationsCountOfTypeFromClide(string clide, string trooptype) {
		var donationsCount = 0;
		foreach(TroopDonation donation in Donations) {
			var template = gameConfig.getTroopTemplate(donation.troopID);
			if (donation.DonatorClide == clide && template.type == trooptype) {
				donationsCount++;
			}
		}
		return donationsCount;

	}
	public int FindTotalDonationCountFromClide(string clide) {
		var donationsCount = 0;
		foreach(TroopDonation donation in Donations) {
			if (donation.DonatorClide == clide) {
				donationsCount++;
			}
		}
		return donationsCount;
		
	}
	public List<TroopDonation> FindDonatedTroopsFromClide(string clide) {
		List<TroopDonation> donations = new List<TroopDonation>();
		foreach(TroopDonation donation in Donations) {
			if (donation.DonatorClide == clide) {
				donations.Add(donation);
			}
		}
		return donations;
		
	}

	public bool CanAddUnitSize(int size, string clide) {
		// Requesters can't fill their own request, and a superceeded request takes no more
		// donations.
		if(RequesterClide == clide || IsSuperceeded) {
			return false;
		}
		
		int total = TotalDonationsSize;
		
		// For example, with cap 20 and a total of 18, a unit of size 2 fits but one of size 3
		// doesn't.
		if (total + size > cap) {
			return false;
		}
		var donationCount = this.FindTotalDonationCountFromClide(clide);
		// Each donor is limited to maxTroopDonation donations per request, counted by donation,
		// not by space.
		if (donationCount + 1 > gameConfig.globalSettings.maxTroopDonation) {
			return false;
		}

		return true;
	}

	public bool IsFull {
		get {
			return TotalDonationsSize >= cap;
		}
	}

	public void checkIfSuperceeded(FeedTroopRequestItem other) {
		// Needs other to be strictly newer, so an item compared with itself is never marked.
		if(other.RequesterClide == RequesterClide && other.Timestamp > Timestamp) {
			superceeded = true;
		}
	}

	public bool IsSuperceeded {
		get {
			return superceeded;
		}
	}

	public static BaseFeedItem CreateFromNotification (com.torvinex.panda.proto.NotificationTO notification) {
		var troopRequest = notification.troopRequest;
		
		GameConfig gameConfig = GameManager.instance.gameConfig;
		FeedTroopRequestItem troopRequestFeedItem = new FeedTroopRequestItem(gameConfig);
		troopRequestFeedItem.expireTime = troopRequestFeedItem.Timestamp.AddMinutes(gameConfig.globalSettings.troopRequestFeedExpiryMinutes);
		troopRequestFeedItem.Requester = troopRequest.requesterName;
		troopRequestFeedItem.RequesterClide = troopRequest.requesterClide;
		troopRequestFeedItem.cap = troopRequest.cap;
		troopRequestFeedItem.Donations = TroopDonation.CreateFromList(troopRequest.donations);
		
		return troopRequestFeedItem;
	}
	
	public override bool CountsTowardsRooster() {
		if (RequesterClide == GameManager.instance.profile.clide) {
			return false;
		} else {
			return true;
		}
	}
}
