/*
 * Builds the message for a gold cost the player cannot pay, filling the resource, cost, needed and
 * have keys from the live balance. It uses the prefab with a cost display, and the OK button is
 * off for every index.
 */
using System.Collections.Generic;

internal class CantAffordGoldCostReason : RequirementFailedReason
{
	private Cost cost;

	private UserProfile profile;

	public CantAffordGoldCostReason(Cost cost, UserProfile profile)
	{
		this.profile = profile;
		this.cost = cost;
	}

	public override string GetLangPrefix()
	{
		return "CantAffordGold";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		int held = profile.GetResource(cost.resource);
		// Needed is cost minus held at call time, so a cost of 300 with 100 held reads 200.
		int value = cost.amount - held;
		Cost neededCost = new Cost(value, this.cost.resource);
		Cost heldCost = new Cost(held, this.cost.resource);
		return new Dictionary<string, string>
		{
			{
				"resource",
				ResourceTypesUtil.GetLocalizedResourceName(this.cost.resource)
			},
			{
				"cost",
				this.cost.GetLocalString()
			},
			{
				"needed",
				neededCost.GetLocalString()
			},
			{
				"have",
				heldCost.GetLocalString()
			}
		};
	}

	public override bool IsCostRelated()
	{
		return true;
	}

	public override bool ShouldHaveOkButton(int index)
	{
		return false;
	}

	public override string GetPrefabName()
	{
		return "UI/ReqNotMetWithCost";
	}
}
