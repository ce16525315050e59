/*
 * Classifies contest reward templates and derives display data from them. Every check funnels
 * through GetRewardType, which maps the template's rewardType string to a ContestRewardType, and
 * then narrows the result by rewardObject, which is a currency name or an unlock token. Visibility
 * and manual claiming depend on whether a contest-unlock token unlocks a homeland, as reported by
 * HomelandConfigHelper. GetPositionRange parses the leaderboard position text, while GetRewardName
 * and GetRewardDesc resolve localized text, reading the global game config for contests and reward
 * tokens.
 */
using System.Collections.Generic;
using UnityEngine;


public static class ContestRewardHelper
{

	/// <summary>
	/// These are the rewardType strings that GetRewardType recognises, and matching against them is
	/// exact and case-sensitive.
	/// </summary>
	public const string BUILDING = "building";
	public const string CURRENCY = "currency";
	public const string CONTEST_UNLOCK = "contestUnlock";
	
	
	public static ContestRewardType GetRewardType(com.torvinex.panda.proto.ContestRewardTemplate temp) 
	{
		return GetRewardType(temp.rewardType);
	}
	
	/// <summary>
	/// Any other string, including null, falls to the default case and yields Unknown, so every
	/// type check below is false for it.
	/// </summary>
	public static ContestRewardType GetRewardType(string rewardType)
	{
		switch(rewardType) {
			case BUILDING:
				return ContestRewardType.Building;
				
			case CURRENCY:
				return ContestRewardType.Currency;

			case CONTEST_UNLOCK:
				return ContestRewardType.ContestUnlock;

			default:
				return ContestRewardType.Unknown;
		}
	}
	
	public static bool IsRewardOfType(com.torvinex.panda.proto.ContestRewardTemplate reward, ContestRewardType rewardType) {
		return GetRewardType(reward) == rewardType;
	}
	
	/// <summary>
	/// Rewards other than contest unlocks are always visible, but a contest unlock is shown only
	/// when its rewardObject token unlocks a homeland, which is the same case
	/// IsRewardHomelandUnlock reports.
	/// </summary>
	public static bool IsVisibleReward(com.torvinex.panda.proto.ContestRewardTemplate reward) {
		bool isContestUnlock = IsContestUnlock(reward);
		return !isContestUnlock || HomelandConfigHelper.RewardTokenUnlocksHomeland(reward.rewardObject);
	}
	
	public static bool IsRewardHomelandUnlock(com.torvinex.panda.proto.ContestRewardTemplate reward) {
		bool isContestUnlock = IsContestUnlock(reward);
		return isContestUnlock && HomelandConfigHelper.RewardTokenUnlocksHomeland(reward.rewardObject);
	}

	public static bool IsContestUnlock(com.torvinex.panda.proto.ContestRewardTemplate reward) {
		return IsRewardOfType(reward, ContestRewardType.ContestUnlock);
	}

	public static bool IsBuilding(com.torvinex.panda.proto.ContestRewardTemplate reward) {
		return IsRewardOfType(reward, ContestRewardType.Building);
	}

	public static bool IsCurrency(com.torvinex.panda.proto.ContestRewardTemplate reward) {
		return IsRewardOfType(reward, ContestRewardType.Currency);
	}

	/// <summary>
	/// Currency rewards are told apart by rewardObject: "premium" is premium, "gas" is onyx, and
	/// IsNonPremiumCurrency is true for every other currency, "gas" included.
	/// </summary>
	public static bool IsPremiumCurrency(com.torvinex.panda.proto.ContestRewardTemplate reward) {
		return IsRewardOfType(reward, ContestRewardType.Currency) && reward.rewardObject == "premium";
	}

	public static bool IsOnyxCurrency(com.torvinex.panda.proto.ContestRewardTemplate reward) {
		return IsRewardOfType(reward, ContestRewardType.Currency) && reward.rewardObject == "gas";
	}

	public static bool IsNonPremiumCurrency(com.torvinex.panda.proto.ContestRewardTemplate reward) {
		return IsRewardOfType(reward, ContestRewardType.Currency) && reward.rewardObject != "premium";
	}
	
	/// <summary>
	/// Parses text such as "3-10" into min 3 and max 10, or a single "5" into min 5 and max 5; any
	/// other piece count logs a config error and returns a default PositionRange, and int.Parse
	/// throws on a piece that is not a number.
	/// </summary>
	public static PositionRange GetPositionRange(com.torvinex.panda.proto.ContestRewardTemplate reward)
	{
		string range = reward.leaderboardPositionRange;
		string[] split = StringUtils.SplitByHyphen(range);
		if (split.Length == 1) {
			int val = int.Parse(split[0]);
			return new PositionRange { min = val, max = val };
		} else if (split.Length == 2) {
			int min = int.Parse(split[0]);
			int max = int.Parse(split[1]);
			return new PositionRange{ min = min, max = max};
		} else {
			Logger.ErrorCh("config", ErrorCode.CONTEST_TEMPLATE_ERROR, "Failed to get leaderboard position range from range string " + range);
			return new PositionRange();
		}
	}

	/// <summary>
	/// Manual claiming follows visibility, so this reports false only for contest unlocks whose
	/// token unlocks no homeland.
	/// </summary>
	public static bool RewardRequiresManualClaim(com.torvinex.panda.proto.ContestRewardTemplate reward) {
		return IsVisibleReward(reward);
	}

	/// <summary>
	/// The lookup runs in this order: an explicit rewardNameKey wins; otherwise a currency builds
	/// "ContestResourceReward" from a quantity token with commas added (12500 becomes 12,500) and a
	/// localized resource token; a building uses its template's local name; and a contest unlock
	/// tries its first unlocked homeland, then a contest whose contestRewardRequired equals the
	/// token, then the token's shopNameKey. Any branch that finds nothing falls through to the
	/// error log and an empty string, while a null template returns empty without logging.
	/// </summary>
	public static string GetRewardName(com.torvinex.panda.proto.ContestRewardTemplate template) {
		if (template != null) {
			if(!string.IsNullOrEmpty(template.rewardNameKey)) {
				return Lang.GetString(template.rewardNameKey);
			} else if(IsCurrency(template)) {
				ResourceTypes currencyType = ResourceTypesUtil.ResourceFromString(template.rewardObject);
				string localizationKey = "ContestResourceReward";
				Dictionary<string, string> tokens = new Dictionary<string, string>();
				tokens.Add("quantity", StringUtils.AddCommasToNumber(template.rewardQuantity));
				tokens.Add("resource", "" + ResourceTypesUtil.GetLocalizedResourceName(currencyType));
				return Lang.GetString(localizationKey, tokens);
			} else if (IsBuilding(template)) {
				BuildingTemplate building = ContestHelper.GetBuildingForReward(template);
				if (building != null) {
					return building.GetLocalName();
				}
			} else if (IsContestUnlock(template)) {
				List<com.torvinex.panda.proto.HomelandTemplate> homelands = HomelandConfigHelper.HomelandsUnlockedByToken(template.rewardObject);
				if (homelands.Count > 0) {
					// We have homelands that are unlocked by this token, use that name instead
					return Lang.GetString(homelands[0].name);
				} else {
					// Check if this is a contest that has been unlocked
					foreach (com.torvinex.panda.proto.ContestTemplate contestTemplate in GameManager.instance.gameConfig.contests) {
						if (contestTemplate.contestRewardRequired == template.rewardObject) {
							// Great found a contest unlocked by this token, lets use that name, then
							ContestHelper contestUnlocked = GameManager.instance.gameConfig.GetContestHelper(contestTemplate.id);
							if (contestUnlocked != null) {
								return contestUnlocked.GetContestName();
							}
						}
					}
					// Otherwise take the name from the token itself.
					string tokenId = template.rewardObject;
					com.torvinex.panda.proto.RewardTokenTemplate rewardToken = GameManager.instance.gameConfig.rewardTokens.Find(t => t.id == tokenId);
					if (rewardToken != null) {
						return Lang.GetString(rewardToken.shopNameKey);
					}
				}
			}

			Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Could not find reward name for reward " + template.rewardObject);
		}
		return string.Empty;
	}

	/// <summary>
	/// Unlike GetRewardName there is no fallback here: the description key goes to Lang as it is.
	/// </summary>
	public static string GetRewardDesc(com.torvinex.panda.proto.ContestRewardTemplate template) {
		if (template != null) {
			return Lang.GetString(template.rewardDescKey);
		}
		return string.Empty;
	}

}
