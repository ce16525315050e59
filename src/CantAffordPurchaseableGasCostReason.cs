/*
 * Handles a gas cost the player cannot pay where gas can be bought. Any button ends the flow
 * without success, and the action opens the shop at its gas location. The text uses the
 * CantAffordOnyx prefix with the resource, cost, needed and have keys taken from the current
 * balance.
 */
using System.Collections.Generic;

internal class CantAffordPurchaseableGasCostReason : RequirementFailedReason
{
	private Cost cost;

	private UserProfile profile;

	public CantAffordPurchaseableGasCostReason(Cost cost, UserProfile profile)
	{
		this.profile = profile;
		this.cost = cost;
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override void DoAction(int index)
	{
		// The shop location is gas whatever resource the stored cost names.
		ShopPanel.CreateAndAddToUI(ShopLocation.CreateForResource(ResourceTypes.Gas));
	}

	public override string GetLangPrefix()
	{
		return "CantAffordOnyx";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		int held = profile.GetResource(cost.resource);
		// Needed equals cost minus held, for example 1000 minus 400 gives 600.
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

	public override bool OverwritesButtonText()
	{
		return false;
	}

	public override bool IsCostRelated()
	{
		return true;
	}
}
