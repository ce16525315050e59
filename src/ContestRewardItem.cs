/*
 * Models a contest reward from a contest threshold notification, either granted at once or held
 * for a manual claim. CreateFromNotification resolves the reward template from config, and Process
 * either registers the item in the profile's unclaimed rewards or calls the base StartClaim
 * straight away. GenerateBuildingReward places a building for building rewards, and processLocally
 * tracks the claim and applies currency, the placed building or a contest unlock token. The UI
 * methods feed the reward popup, the overflow warning and the rewards tab.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class ContestRewardItem : BaseRewardNotificationItem
{
	public ContestRewardTemplate rewardTemplate;
	private TileEntity building;
	
	public ContestRewardItem (ContestRewardTemplate template, bool claimed, long expiry)
	{
		this.rewardTemplate = template;
		this.Claimed = claimed;
		this.SetExpiry(expiry);
	}
	
	public override bool Process (bool isHistoric)
	{
		bool shouldQueue = true;

		// Rewards that need no manual claim are claimed here through the base StartClaim, which
		// runs the queued notification command once and removes any unclaimed entry for this item.
		if (ContestRewardHelper.RewardRequiresManualClaim(this.rewardTemplate))
		{
			var profile = this.Profile;
			if (profile != null)
			{
				// add ourselves to unclaimed rewards if we ourselves are not already in the unclaimed rewards list

				// In order to not propogate a seemingly rare issue, perhaps only temporary,
				// which had sequenced timestamp being set improperly (perhaps) leading
				// to the store failover code to blow away the notifications here, we constrain
				// the sequenced timestamp test to empty/null strings only. 
				if(! String.IsNullOrEmpty(this.sequencedTimestamp))
				{
					// A repeat Process for the same sequenced timestamp keeps the item already
					// registered and returns false; every other path returns true.
					if (profile.unclaimedRewards.ContainsKey(this.sequencedTimestamp))
					{
						shouldQueue = false;
					}
					else
					{
						profile.unclaimedRewards[this.sequencedTimestamp] = this;
					}
				} 
				else 
				{
					Logger.WarnCh("Notifications", "Couldn't process unclaimed reward as its sequenced timestamp was null or empty.");
				}
			}
		} 
		else 
		{
			// If we don't require it, just claim it
			this.StartClaim();
		}
		return shouldQueue;
	}
	
	/*
		Create the in-game building if required for the reward. Returns true
		if the claim seems valid and false the claim failed for some reason. If the claim
		failed and returns false it will then ask for a replacement reward before claiming.
	*/
	public override bool GenerateBuildingReward ()
	{
		// Only rewardType building places anything, and other types return true because there is
		// nothing to create; a null placement returns false.
		if (this.rewardTemplate != null && this.rewardTemplate.rewardType == "building")
		{
			this.building = GameConfigHelper.AddTimedBuildingAutoPlace(GameManager.instance.profile, this.rewardTemplate.rewardObject, this.rewardTemplate.rewardTimeDays);
			return this.building != null;
		}

		return true;
	}

	private void DoAddResource ()
	{
	}
	
	public override ResourceOverflowWarning GetOverflowWarning ()
	{
		ResourceOverflowWarning warning = null;
		if (this.rewardTemplate != null)
		{
			var rewardType = ContestRewardHelper.GetRewardType(this.rewardTemplate);
			if (rewardType == ContestRewardType.Currency)
			{
				UserProfile profile = GameManager.instance.profile;
				ResourceTypes resource = ResourceTypesUtil.ResourceFromString(this.rewardTemplate.rewardObject);
				int currentQuantity = profile.GetResource(resource);
				int capacity = profile.GetResourceCap(resource);
				// A capacity of zero or less counts as no cap. Example: 900 held, cap 1000, reward
				// 250 gives 1150, which is over 1000, so the warning carries the 100 that fits and
				// the full 250.
				if (capacity > 0 && (currentQuantity + this.rewardTemplate.rewardQuantity) > capacity)
				{
					warning = new ResourceOverflowWarning(resource, capacity - currentQuantity, this.rewardTemplate.rewardQuantity);
				}
			}
		}

		return warning;
	}

	public override void processLocally (ProcessQueuedNotificationAuditChange audit)
	{
		string name = Analytics.CLAIM_REWARD;
		var args = new System.Collections.Generic.Dictionary<string, object> ();
		args.Add(Analytics.CONTEST_REWARD_ID_PARAM, this.rewardTemplate.id);
		args.Add(Analytics.CONTEST_REWARD_TYPE_PARAM, this.rewardTemplate.rewardType);
		args.Add("item_id", this.rewardTemplate.rewardObject);
		args.Add("quantity", this.rewardTemplate.rewardQuantity);
		Analytics.TrackEvent(name, args);
		
		// Reward types other than these three get only the analytics event above.
		switch (ContestRewardHelper.GetRewardType(this.rewardTemplate))
		{
		case ContestRewardType.Currency:
			var resource = ResourceTypesUtil.ResourceFromString(this.rewardTemplate.rewardObject);
			var profile = GameManager.instance.profile;	
			var resourceQuantity = this.rewardTemplate.rewardQuantity;
			Analytics.TrackResourceReward(resource, resourceQuantity, "ContestReward");
			profile.AddResource(resource, resourceQuantity);
			break;
		case ContestRewardType.Building:
			BuildingTO to = new BuildingTO();
			to = this.building.PopulateToTransferObject(to);
			// Uses the building stored by GenerateBuildingReward, so that call must have run and
			// placed a building first.
			audit.buildingAdded = to;
			break;
		case ContestRewardType.ContestUnlock:
			GameManager.instance.profile.AddRewardToken(this.rewardTemplate.rewardObject);
			break;
		}
	}
	
	public static BaseFeedItem CreateFromNotification (NotificationTO notification)
	{
		ContestThresholdRewardTO rewardData = notification.contestThresholdReward;
		ContestRewardTemplate reward = GameManager.instance.gameConfig.FindContestRewardById(rewardData.rewardRefId);

		if (reward != null)
		{
			return new ContestRewardItem(reward, rewardData.claimed, notification.expiry);
		}
		else 
		{
			// Returns null rather than an item when the reward id is missing from the config.
			Logger.WarnCh("Contests", "Failed to find reward " + rewardData.rewardRefId);
			return null;
		}
	}

	public override bool ShouldQueueForCanvasDialog (bool isHistoric)
	{
		// A reward timestamped at or after the profile's last active time is queued even when
		// historic; older ones are queued only when not historic.
		if (this.Profile != null && this.Profile.lastActiveTime <= TimestampMs)
		{
			return true;
		}

		return ! isHistoric;
	}

	public override void ShowCanvasDialog ()
	{
		EntityUnlockedPopup popup = ContestHelper.ShowRewardPopup(this.rewardTemplate, OnClaimClicked);
		// The popup keeps its default button text unless this reward is unclaimed and no later
		// unclaimed contest reward follows; OnClaimClicked uses the same test to open the rewards
		// tab.
		if (! this.Claimed && ! this.HasOtherRewardsInQueue() && popup != null)
		{
			popup.SetButtonText(Lang.GetString("ContestRewardClaim"));
		}
	}

	private void OnClaimClicked ()
	{
		if (! this.Claimed && ! this.HasOtherRewardsInQueue())
		{
			HistoryHUD.AddToRootUI("TabRewards");
		}
	}

	private bool HasOtherRewardsInQueue ()
	{
		// Example: for feed items [this, B claimed, C unclaimed], C makes this return true; an
		// item absent from the feed gets false.
		List<BaseFeedItem> items = Feeds.FeedItems;
		var self = items.IndexOf(this);
		if (self >= 0) 
		{
			var total = items.Count;
			for (var i = self + 1; i < total; i++)
			{
				var item = items[i];
				if (item is ContestRewardItem && ! (item as ContestRewardItem).Claimed)
				{
					return true;
				}
			}
		}

		return false;
	}
	
	public override string GetRewardName()
	{
		return ContestRewardHelper.GetRewardName(this.rewardTemplate);
	}
	
	public override string GetRewardDesc()
	{
		return ContestRewardHelper.GetRewardDesc(this.rewardTemplate);
	}
	
	public override string GetRewardSubHeading()
	{
		// The sub-heading is the name of the contest the reward belongs to, looked up by
		// contestId.
		var ContestHelper = GameManager.instance.gameConfig.GetContestHelper(this.rewardTemplate.contestId);
		return ContestHelper.GetContestName();
	}

	public override void PopulateImage (global::UIImageWithPathSymbol image)
	{
		if (image != null)
		{
			ContestHelper.PopulateImageForReward(image, this.rewardTemplate);
		}
	}
}
