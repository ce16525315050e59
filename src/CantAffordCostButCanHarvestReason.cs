/*
 * Failure reason for a cost the player cannot afford but could cover by harvesting. Its action
 * highlights a harvest building for the cost's resource, and its text shows the cost, the amount
 * still needed and the amount held.
 */
using System.Collections.Generic;

internal class CantAffordCostButCanHarvestReason : RequirementFailedReason
{
	private Cost cost;
	private UserProfile profile;

	public CantAffordCostButCanHarvestReason(Cost cost, UserProfile profile)
	{
		this.profile = profile;
		this.cost = cost;
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		// A click breaks out without success.
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override void DoAction(int index)
	{
		RequirementsHelper.HighlightHarvestBuilding(cost.resource, profile);
	}

	public override string GetLangPrefix()
	{
		return "MustHarvest";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		int resource = profile.GetResource(cost.resource);
		// The amount needed is the cost minus the current stock, e.g. a cost of 500 with 320 held
		// gives needed 180 and have 320.
		int amount = cost.amount - resource;
		Cost neededCost = new Cost(amount, cost.resource);
		Cost haveCost = new Cost(resource, cost.resource);
		return new Dictionary<string, string>
		{
			{
				"resource",
				ResourceTypesUtil.GetLocalizedResourceName(cost.resource)
			},
			{
				"cost",
				cost.GetLocalString()
			},
			{
				"needed",
				neededCost.GetLocalString()
			},
			{
				"have",
				haveCost.GetLocalString()
			}
		};
	}

	public override bool OverwritesButtonText()
	{
		return false;
	}

	public override bool IsCostRelated()
	{
		return true;
	}
}
