using System.Collections.Generic;
using com.torvinex.panda.proto;

/// <summary>
/// Helper class for managing the temporary UI representation of perk branches.
/// </summary>
public class PerkBranchDefinition
{
	/// <summary>
	/// Server defined data for this branch.
	/// </summary>
	public PersonalPerkBranchTemplate Template;

	/// <summary>
	/// Tiers defined for this branch, in the order that they should be displayed.
	/// </summary>
	public List<PerkTierDefinition> Tiers;

	/// <summary>
	/// Calculate the amount of perk points spent in this branch so far.
	/// </summary>
	public int GetPointsSpentInBranch()
	{
		var spendingSum = 0;

		foreach (var tier in Tiers)
		{
			foreach (var perkDef in tier.Perks)
			{
				// A perk type the profile doesn't hold reports level 0 and adds nothing; e.g.
				// costPerLevel 3 at level 2 adds 6.
				var perkTypeLevel = PersonalPerkUtils.GetCurrentLevelOfPerkByType(perkDef.Name);
				var perkLevelSpend = tier.Template.costPerLevel * perkTypeLevel;

				spendingSum += perkLevelSpend;
			}
		}

		return spendingSum;
	}
}
