/*
 * Builds the message for a gas cost the player cannot pay. It keeps the cost and the profile, and
 * reads the current balance each time replacements are built.
 */
using System.Collections.Generic;

internal class CantAffordGasCostReason : RequirementFailedReason
{
	private Cost cost;

	private UserProfile profile;

	public CantAffordGasCostReason(Cost cost, UserProfile profile)
	{
		this.profile = profile;
		this.cost = cost;
	}

	public override string GetLangPrefix()
	{
		return "CantAffordGas";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		int held = profile.GetResource(cost.resource);
		// The shortfall is cost minus held. For example, a cost of 500 with 120 held gives needed
		// 380. If held is more than the cost, the value is negative.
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
}
