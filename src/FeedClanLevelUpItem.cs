/*
 * Carries an alliance level-up with its level, XP and per-member rewards. Process passes the item
 * to the clan whether historic or not, but picks out the local player's reward by clide only on
 * live delivery. ShowCanvasDialog uses that stored reward, so Process must run before it.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using com.torvinex.panda.proto;
using UnityEngine;

public class FeedClanLevelUpItem : BaseFeedItem {

	public int Level;

	public int XP;

	public List<ClanLevelUpRewardTO> Rewards;

	ResourceTO resourceReward;

	public override bool Process(bool isHistoric) {
		Clan clan = GameManager.instance.profile.GetClan();
		
		if (clan != null){
			//update robustly.
			clan.ProcessLevelUpFeed(this);
		}

		if (!isHistoric){
			RewardProfile(GameManager.instance.profile);
		}
		return true;
	}

	private void RewardProfile(UserProfile profile){
		// If several entries share the player's clide, the last one wins. With no match,
		// resourceReward stays null and the dialog falls back to the plain level-up text.
		foreach (ClanLevelUpRewardTO clanLevelUpRewardTO in Rewards) {
			if (clanLevelUpRewardTO.clide == profile.clide) {
				resourceReward = clanLevelUpRewardTO.resourceReward;
			}
		}
	}
	
	public override GameObject CreateSideBarUi(GameObject parentUi)
	{
		return CreateFeedItemView(parentUi, "UI/sidebar/FeedItems/ClanLevelUpFeedItemView");
	}

	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		return !isHistoric;
	}

	public override void ShowCanvasDialog() {
		// Example: a reward of amount 500 gives a title with both the level and the localized
		// resource amount. An amount of 0, or no reward, gives a title with only the level.
		if (resourceReward != null && resourceReward.amount > 0) {
			ResourceTypes type = ResourceTypesUtil.FromTransferObject(resourceReward.resourceType);
			Dictionary<string, string> dict = new Dictionary<string, string>
												{     
													{ "level", Level.ToString() },
													{ "resources",  ResourceTypesUtil.GetLocalizedResourceAmount(type, resourceReward.amount)}
												};
			string title = Lang.GetString("AllianceLevelelUpWithResource", dict);
			BasicDialog.Show(title, Lang.GetString("AllianceLeveledUpOk"));

		} else {
			Dictionary<string, string> dict = new Dictionary<string, string>
											    {     
													{ "level", Level.ToString() }
												};
			string title = Lang.GetString("AllianceLeveledUp", dict);
			BasicDialog.Show(title, Lang.GetString("AllianceLeveledUpOk"));
		}
	}

	public static FeedClanLevelUpItem CreateFromNotification(NotificationTO to) {
		ClanLevelUpTO msg = to.clanLevelUp;
		FeedClanLevelUpItem item = new FeedClanLevelUpItem 
		{
			Timestamp = DateUtils.UnixTimeStampToDateTime(msg.timestamp),
			Level = msg.level,
			XP = msg.xp,
			Rewards = msg.rewards
		};

		return item;
	}
}
