/*
 * Handles a troop request made too recently by offering to skip the cooldown for a premium cost.
 * The cost is computed once in the constructor, while the time text is read fresh on each
 * GetReplacements call. A click runs TryOperation in this order: a payment check, then a diamond
 * confirmation, then the skip, a new troop request and sending the cached audit changes.
 */
using System.Collections.Generic;

internal class RequestedTroopRecentlyReason : RequirementFailedReason
{
	private Cost cost;
	private UserProfile profile;

	public RequestedTroopRecentlyReason(UserProfile profile)
	{
		this.profile = profile;

		cost = new Cost(SkipTroopRequestAlgorithm.GetCostToSkipCurrentTroopRequestTime(profile),
			ResourceTypes.Premium);
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		// The check lambda decides whether the cost can be paid. The last callback asks for
		// confirmation, and only after confirmation does it execute the skip command, then the
		// troop request, then the audit send.
		RequirementNotMetDialog.TryOperation(
			new RequirementCheck(() =>
			{
				return RequirementChecker.CanPayCost(profile, cost, false,
					PurchaseAnalyticContext.SkipRequestTroops);
			}),
			null, null, () =>
			{
				DiamondConfirmDialog.ShowDiamondDialog(cost.amount, () =>
				{
					var skipCommand = new SkipTroopRequestCommand(profile, cost);
					skipCommand.execute();
					var requestCommand = new RequestTroopsCommand();
					requestCommand.execute();
					GameManager.instance.SendCachedAuditChanges();
				});
			});

		// Both outputs are false, so the dialog stays open. The outcome is carried only by the
		// callbacks above.
		shouldBreak = false;
		shouldSucceed = false;
	}

	public override bool ShouldHaveOkButton(int index)
	{
		return true;
	}

	public override string GetLangPrefix()
	{
		return "RequestedTroopsRecently";
	}

	public override string GetPrefabName()
	{
		return "UI/ReqNotMetWithCost";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		string timeString = profile.GetTimeStringUntilCanRequestTroops();
		Dictionary<string, string> replacements = new Dictionary<string, string>()
		{
			{"cost", cost.GetLocalString()},
			{"time", timeString}
		};
		return replacements;
	}

	public override bool OverwritesButtonText()
	{
		return false;
	}
	
	public override Cost GetButtonCost(int index)
	{
		return cost;
	}

	public override bool IsCostRelated()
	{
		return true;
	}
}
