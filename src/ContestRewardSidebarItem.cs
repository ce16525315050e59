/*
 * Draws one rung of a contest reward ladder: the reward's name, points threshold, image and info
 * button, plus progress pieces comparing the clan's points to this rung. Populate fills the reward
 * first, then the bar below the threshold (only for real rewards), then the middle marker, then
 * the bar up to the next rung. A null template is the bottom rung with no reward. InfoClicked
 * later uses the stored template to open building info or a diamonds dialog.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class ContestRewardSidebarItem : MonoBehaviour
{
	public GameObject bg1;
	public GameObject bg2;
	public UILabel rewardNameLabel;
	public UILabel rewardRequirementLabel;
	public UIImageWithPathSymbol rewardImage;
	public ScaleToFitUISprite pointsSprite;

	public GameObject PreProgress;
	public GameObject PreComplete;
	public GameObject MiddleEmpty;
	public GameObject MiddleComplete;
	public GameObject PostProgress;
	public GameObject PostComplete;

	public UISlider PreThresholdProgressBar;
	public UISlider PostThresholdProgressBar;
	public GameObject InfoButton;

	private ContestRewardTemplate reward;

	private void PopulateReward(ContestRewardTemplate template)
	{
		this.reward = template;
		if(template!=null)
		{
			if(rewardNameLabel) 
			{
				rewardNameLabel.text = ContestRewardHelper.GetRewardName(template);
			}

			if(rewardRequirementLabel)
			{
				rewardRequirementLabel.text = StringUtils.AddCommasToNumber(template.pointsThreshold);
			}

			if(rewardImage)
			{
				ContestHelper.PopulateImageForReward(rewardImage, template);
			}

			// The info button appears only when the reward maps to a building or to a positive
			// diamond count.
			bool show = ContestHelper.GetBuildingForReward(this.reward) != null;
			if(!show)
			{
				show = ContestHelper.GetDiamondsForReward(this.reward) > 0;
			}

			if(InfoButton)
			{
				InfoButton.SetActive(show);
			}
		}
		else
		{
			// Null template: the bottom rung shows a fixed label and hides its requirement, image
			// and info button.
			if(rewardNameLabel)
			{
				rewardNameLabel.text = Lang.GetString("ContestBottomRung");
			}
			if(rewardRequirementLabel)
			{
				rewardRequirementLabel.gameObject.SetActive(false);
			}
			if(rewardImage)
			{
				rewardImage.gameObject.SetActive(false);
			}
			if(InfoButton)
			{
				InfoButton.SetActive(false);
			}
		}

		if(pointsSprite)
		{
			pointsSprite.SetSprite(ContestHelper.GetWarIconSprite());
		}
	}

	public void Populate(ContestRewardTemplate template, 
	                     int minPoints, 
	                     int points, 
	                     int maxPoints,
	                     int clanPoints,
	                     bool toggle)
	{
		if(bg1 != null) 
		{ 
			bg1.SetActive(toggle);
		}

		if(bg2 != null) 
		{ 
			bg2.SetActive(!toggle);
		}

		PopulateReward(template);
		if(template == null)
		{
			if(PreProgress) 
			{
				PreProgress.SetActive(false);
			}
			if(PreComplete) 
			{
				PreComplete.SetActive(false);
			}
		}
		else 
		{
			// The pre bar runs from minPoints to this rung's points.
			PopulatePreThresholdBar(minPoints, 
			                        points, 
			                        clanPoints);
		}

		PopulateMiddle(points, clanPoints);

		// The post bar gets this rung's points as its start and maxPoints as its end. Inside it,
		// minPoints is therefore this rung and points is the next rung.
		PopulatePostThresholdBar(points,
		                         maxPoints,
		                         clanPoints);
	}

	private void PopulateMiddle(int points, int clanPoints)
	{
		if(MiddleComplete != null)
		{
			MiddleComplete.SetActive(clanPoints >= points);
		}

		if(MiddleEmpty != null)
		{
			MiddleEmpty.SetActive(clanPoints < points);
		}
	}

	private void PopulatePostThresholdBar(int minPoints, int points, int clanPoints)
	{
		// int.MaxValue marks that there is no next rung. PostProgress and PostComplete must be
		// assigned here, as they are used without checks.
		if(points == int.MaxValue)
		{
			PostProgress.SetActive(false);
			PostComplete.SetActive(false);
		}
		else if(clanPoints >= points)
		{			
			if(PostProgress)
			{
				PostProgress.SetActive(false);
			}	
			
			if(PostComplete)
			{
				PostComplete.SetActive(true);
			}
		}
		else
		{			
			if(PostProgress)
			{
				PostProgress.SetActive(true);
				if(PostThresholdProgressBar)
				{
					// Example: from 1000 to 3000 with the clan at 2000 gives 1000 / 2000 = 0.5.
					// When start equals end and the clan is below, clanDelta is negative and the
					// slider is 0, so the division is not reached.
					float delta = points - minPoints;
					float clanDelta = clanPoints - minPoints;

					if(clanDelta < 0)
					{
						PostThresholdProgressBar.sliderValue = 0;
					}
					else
					{
						PostThresholdProgressBar.sliderValue = clanDelta / delta;
					}
				}
			}

			if(PostComplete)
			{
				PostComplete.SetActive(false);
			}			
		}
	}

	private void PopulatePreThresholdBar(int minPoints, int points, int clanPoints)
	{
		if(clanPoints >= points)
		{
			if(PreProgress)
			{
				PreProgress.SetActive(false);
			}	
			
			if(PreComplete)
			{
				PreComplete.SetActive(true);
			}
		}
		else
		{			
			if(PreProgress)
			{
				PreProgress.SetActive(true);
				if(PreThresholdProgressBar)
				{
					// Example: minPoints 0, points 1000 and clan 250 give 0.25. A clan below
					// minPoints clamps to 0, which also covers minPoints equal to points.
					float delta = points - minPoints;
					float clanDelta = clanPoints - minPoints;

					if(clanDelta < 0)
					{
						PreThresholdProgressBar.sliderValue = 0;
					}
					else
					{
						PreThresholdProgressBar.sliderValue = clanDelta / delta;
					}
				}
			}

			if(PreComplete)
			{
				PreComplete.SetActive(false);
			}			
		}
	}

	public void InfoClicked()
	{
		if(this.reward != null)
		{
			// A building reward opens its info panel. Otherwise only premium-currency rewards with
			// a nonzero diamond count show a dialog.
			BuildingTemplate building = ContestHelper.GetBuildingForReward(this.reward);
			if(building != null)
			{
				BuildingInfoPanel.Create(building, null);
			}
			else if(ContestRewardHelper.IsPremiumCurrency(this.reward))
			{
				int diamonds = ContestHelper.GetDiamondsForReward(this.reward);
				if(diamonds != 0)
				{
					const string loc = "UnlockDiamondsExplanation";
					Dictionary<string, string> substitutions = new Dictionary<string, string>();
					substitutions.Add("diamonds", diamonds.ToString());
					string msg = Lang.GetString(loc, substitutions);
					BasicDialog.Show(msg);
				}
			}
		}
	}
}
