/*
 * Groups the perks of one tier in a branch; the tier stays locked until the branch has enough
 * points spent.
 */
using com.torvinex.panda.proto;
using System.Collections.Generic;

public class PerkTierDefinition
{
	public PerkBranchDefinition Branch;

	public PersonalPerkTierTemplate Template;

	public List<PerkDefinition> Perks;

	public bool IsLocked => Branch.GetPointsSpentInBranch() < Template.pointsRequired;
}
