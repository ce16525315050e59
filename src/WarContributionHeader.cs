/*
 * Header for the war contribution list. The leader variant shows the leader text, the configured
 * multiplier and the reward icons for rewardType. The other variant hides the right-hand side and
 * the icons.
 */
using UnityEngine;

public class WarContributionHeader : MonoBehaviour
{
	public UILabel leftLabel;
	public GameObject rightObject;
	public UILabel rightLabel;
	public PrizeIconsSymbol prizeIcons;
	
	public void Populate(bool leader, bool showReward, int rewardAmount, ResourceTypes rewardType)
	{
		if (leader)
		{
			if (leftLabel)
			{
				this.leftLabel.text = Lang.GetString("WarContributionLeader");
			}
			
			if (rightLabel && showReward)
			{
				// Written only when the reward is shown; otherwise rightObject is hidden just
				// below.
				this.rightLabel.text = ""+GameManager.instance.gameConfig.globalSettings.warLeaderMultiplier;
			}
			
			if (rightObject)
			{
				rightObject.SetActive(showReward);
			}
			
			if (prizeIcons)
			{
				prizeIcons.gameObject.SetActive(true);
				prizeIcons.UpdateRewardType(rewardType);
			}
		}
		else
		{
			if (leftLabel)
			{
				this.leftLabel.text = Lang.GetString("WarContributionOther");
			}
			
			if (rightObject)
			{
				this.rightObject.SetActive(false);
			}
			
			if (prizeIcons)
			{
				this.prizeIcons.gameObject.SetActive(false);
			}
		}	
	}
}
