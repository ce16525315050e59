/*
 * Decides which homeland templates the shop shows and which ones a player may switch to, based on
 * shop flags, tags and RequirementChecker results. GetVisibleHomelands applies the shop visibility
 * rules to every configured homeland. The other methods count homelands the player can switch to,
 * or find homelands that need a given reward token.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class HomelandConfigHelper
{
	public HomelandConfigHelper()
	{
	}

	private static bool IsVisibleInShop(HomelandTemplate h)
	{
		// A hideInShop value of zero or less means the homeland may be shown.
		return h.hideInShop <= 0;
	}

	private static bool IsVisibleBecauseHasPurchasableUnlockToken(RequirementResult requirementResult)
	{
		bool visible = false;
		if (requirementResult != null)
		{
			// A passing requirement also counts as visible here, not only a purchasable token.
			if (requirementResult.success) 
			{
				visible = true;
			}
			else
			{
				// Only a failure whose reason is a missing token that can be bought keeps the
				// homeland visible.
				NoUnlockTokenReason noUnlockTokenResult = requirementResult.reason as NoUnlockTokenReason;
				visible = noUnlockTokenResult != null && noUnlockTokenResult.IsTokenPurchasable ();
			}
		}
		return visible;
	}

	private static bool CanSwitchToHomeland(RequirementResult requirementResult)
	{
		return requirementResult != null && requirementResult.success;
	}

	public static List<HomelandTemplate>GetVisibleHomelands(UserProfile profile)
	{
		return GameManager.instance.gameConfig.homelands.FindAll(h => 
		{
				RequirementResult requirementResult = RequirementChecker.CanSwitchToHomeland(profile, h);
				bool visible = true;
				// The requirement check above still runs in debug mode, but its result is ignored.
				if(RequirementChecker.debugSkipCheck)
				{
					// At debugging mode, always show all homelands.
					visible = true;
				}
				else if (IsVisibleInShop (h))
				{
					if (CanSwitchToHomeland (requirementResult)) 
					{
						visible = true;
					}
					else if (IsVisibleBecauseHasPurchasableUnlockToken (requirementResult)) 
					{
						visible = true;
					} 
					else
					{
						// A homeland the player cannot reach stays visible unless it carries the
						// "hideIfNotEligible" tag.
						visible = !h.tags.Contains ("hideIfNotEligible");
					}
				}
				else
				{
					visible = false;
				}
				return visible;
			});
	}

	public static int FindNumberOfEligibleHomelands(UserProfile profile)
	{
		int numberOfEligibleHomelands = 0;
		foreach(var h in GameManager.instance.gameConfig.homelands)
		{
			// Counts only homelands whose hideInShop is exactly zero and whose switch requirement
			// passes.
			if(h.hideInShop == 0 && RequirementChecker.CanSwitchToHomeland(profile, h).success)
			{
				numberOfEligibleHomelands++;
			}
		}
		return numberOfEligibleHomelands;
	}

	public static bool RewardTokenUnlocksHomeland(string rewardToken)
	{
		// True when at least one homeland lists the token among its required tokens.
		return GameManager.instance.gameConfig.homelands.Exists(h => h.tokensRequired.Contains(rewardToken));
	}

	public static List<HomelandTemplate> HomelandsUnlockedByToken(string rewardToken)
	{
		// Returns every homeland that requires the token, or an empty list if none do.
		return GameManager.instance.gameConfig.homelands.FindAll(h => h.tokensRequired.Contains(rewardToken));
	}

	public static bool IsEligible(HomelandTemplate homeland, UserProfile profile)
	{
		return RequirementChecker.CanSwitchToHomeland(profile, homeland).success;
	}
}
