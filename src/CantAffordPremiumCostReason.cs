/*
 * Handles a premium cost the player cannot pay. The message shows the cost, the amount held and
 * the shortfall. Every button ends the flow without success, and the action opens the purchase
 * screen.
 */
using System.Collections.Generic;

internal class CantAffordPremiumCostReason : RequirementFailedReason
{
	private Cost cost;

	private UserProfile profile;

	public CantAffordPremiumCostReason(Cost cost, UserProfile profile)
	{
		this.profile = profile;
		this.cost = cost;
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		// These outputs are the same for every index: break out, and do not report success.
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override void DoAction(int index)
	{
		PurchaseUtil.GetInstance().ShowPurchaseUI(null);
	}

	public override string GetLangPrefix()
	{
		return "CantAffordPremium";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		int held = profile.GetResource(cost.resource);
		// Shortfall example: a cost of 50 with 20 held gives needed 30, read from the profile when
		// the replacements are built.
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
