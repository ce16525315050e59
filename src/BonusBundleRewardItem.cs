/*
 * Models a timed building reward from a bonus bundle notification. CreateFromNotification builds
 * it from the notification data, and Process registers it in the profile's unclaimed rewards under
 * its sequenced timestamp, where the base StartClaim later removes it. GenerateBuildingReward
 * places the building, processLocally copies that building into the audit, and the dialog methods
 * choose between a claim button and a Continue button.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class BonusBundleRewardItem : BaseRewardNotificationItem
{
	private string templateId;
	private int timeDays;
	private TileEntity building;
	private BuildingTemplate buildingTemplate;

	public BonusBundleRewardItem (string building, int days, bool claimed, long expiry)
	{
		this.templateId = building;
		// The template is looked up once here and may be null; the UI methods below check it
		// first, and ShowCanvasDialog shows nothing without it.
		this.buildingTemplate = GameManager.instance.gameConfig.getBuildingTemplate(this.templateId, true);
		this.timeDays = days;
		this.Claimed = claimed;
		this.SetExpiry(expiry);
	}

	public override bool Process (bool isHistoric)
	{
		var profile = this.Profile;
		if (profile != null)
		{
			// add ourselves to unclaimed rewards
			if(! String.IsNullOrEmpty(this.sequencedTimestamp))
			{
				profile.unclaimedRewards[this.sequencedTimestamp] = this;
			} else 
			{
				Logger.WarnCh("Notifications", "Couldn't remove unclaimed reward as its sequenced timestamp was null or empty.");
			}
		}

		return true;
	}

	public override bool GenerateBuildingReward ()
	{
		// Places the building for timeDays days; a null result makes this return false, which the
		// base class documents as the cue to ask for a replacement reward.
		this.building = GameConfigHelper.AddTimedBuildingAutoPlace(GameManager.instance.profile, this.templateId, this.timeDays);
		return this.building != null;
	}

	public override void processLocally (ProcessQueuedNotificationAuditChange audit)
	{
		// Without a placed building, neither the audit nor analytics is touched.
		if (this.building != null)
		{
			BuildingTO to = new BuildingTO();
			to = this.building.PopulateToTransferObject(to);
			audit.buildingAdded = to;
			
			string name = Analytics.CLAIM_REWARD;
			var args = new System.Collections.Generic.Dictionary<string, object> ();
			args.Add("item_id", this.templateId);
			Analytics.TrackEvent(name, args);
		}
	}

	public static BaseFeedItem CreateFromNotification (NotificationTO notification)
	{
		GenericBuildingRewardTO rewardData = notification.bonusBundleReward;
		return new BonusBundleRewardItem(rewardData.buildingTemplateId, rewardData.timeDays, rewardData.claimed, notification.expiry);
	}

	public override bool ShouldQueueForCanvasDialog (bool isHistoric)
	{
		return ! isHistoric;
	}

	public override void ShowCanvasDialog ()
	{
		string claimString = Lang.GetString("Continue");
		// The button reads Continue unless this reward is still unclaimed and no later unclaimed
		// contest reward follows it in the feed.
		if (! this.Claimed && ! this.HasOtherRewardsInQueue())
		{
			claimString = Lang.GetString("ClaimItem");
		}

		if (this.buildingTemplate != null)
		{
			var substitution = new Dictionary<string, string>();
			substitution.Add("building", this.buildingTemplate.GetLocalName());
			BasicDialog.Show(Lang.GetString("ClaimBonusBundleItem", substitution), claimString, OnClaimClicked, true);
		}
	}

	private void OnClaimClicked (bool success)
	{
		if (! this.Claimed && ! this.HasOtherRewardsInQueue())
		{
			HistoryHUD.AddToRootUI("TabRewards");
		}
	}

	private bool HasOtherRewardsInQueue ()
	{
		// Only items after this one in Feeds.FeedItems are checked, and only unclaimed
		// ContestRewardItem entries count; if this item is not in the list, the answer is false.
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
		if (this.buildingTemplate != null)
		{
			return this.buildingTemplate.GetLocalName();
		}

		return base.GetRewardName ();
	}
	
	public override string GetRewardDesc()
	{
		if (this.buildingTemplate != null)
		{
			return this.buildingTemplate.GetLocalDesc();
		}

		return base.GetRewardName();
	}
	
	public override string GetRewardSubHeading()
	{
		var substitution = new Dictionary<string, string>();
		// For example, timeDays 7 becomes the string 7 for the days placeholder.
		substitution.Add("days", "" + this.timeDays);
		return Lang.GetString("BundleTimeDays", substitution);
	}

	public override void PopulateImage (global::UIImageWithPathSymbol image)
	{
		if (image != null && this.buildingTemplate != null)
		{
			image.SetStructureTemplate(this.buildingTemplate);
		}
	}
}
