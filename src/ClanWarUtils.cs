using com.torvinex.panda.proto;
using UnityEngine;

/// <summary>
/// Utility functions for dealing with Clan Wars, such as UI
/// </summary>
public class ClanWarUtils
{
	/// <summary>
	/// Shows the UI containing personal contributions to the war. Use this for handling rewards
	/// </summary>
	/// <param name="resourceReward">Resource reward containing the amount that should hold the leader bonus amount</param>
	public static void ShowWarContributions(ResourceTO resourceReward)
	{
		// Without a reward or a clan, nothing is shown and only a warning is logged.
		if (resourceReward != null)
		{
			// Find our clan
			Clan clan = GameManager.instance.profile.GetClan();
				
			// Calculate leaders bonus, show as int
			if (clan != null)
			{
				// The bonus is the rounded leader reward minus the base, e.g. 100 at a 1.5
				// multiplier gives 150 and a bonus of 50.
				int leaderAmount = Mathf.RoundToInt(resourceReward.amount * GameManager.instance.gameConfig.globalSettings.warLeaderMultiplier);
				int bonusAmount = leaderAmount - resourceReward.amount;
			
				// The second arg determines whether or not we display the reward, so send false if reward is 0
				WarContributionLeaderboardPanel.Show(clan, resourceReward.amount > 0, bonusAmount);
			}
			else
			{
				Logger.Warn("No clan so skipping showing contributions.");
			}
		}
		else
		{
			Logger.Warn("No resource rewards were provided so not showing contributions.");
		}
	}
}
