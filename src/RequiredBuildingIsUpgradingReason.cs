/*
 * Reports that a required building is still upgrading and offers to pay to finish the upgrade. The
 * cost is fixed in the constructor.
 */
using System.Collections.Generic;

internal class RequiredBuildingIsUpgradingReason : RequirementFailedReason
{
	private int lvl;
	private TileEntity entity;
	private UserProfile profile;

	private Cost cost;

	public RequiredBuildingIsUpgradingReason(TileEntity entity, int level, UserProfile profile)
	{
		this.lvl = level;
		this.entity = entity;
		this.profile = profile;

		cost = RequirementsHelper.GetCostToUpgradeEntity(entity);
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		bool hasFinished = RequirementsHelper.SkipUpgradeOfEntity(entity, profile);

		shouldBreak = false;
		// The dialog stays open; success depends on the skip actually finishing.
		shouldSucceed = hasFinished;
	}

	public override string GetLangPrefix()
	{
		return "RequiredBuildingIsUpgrading";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		return new Dictionary<string, string>()
		{
			{"requiredLevel", lvl+""},
			{"building", entity.template.GetLocalName()},
			{"upgradeLevel", (entity.template.level+1)+""},
			{"cost", cost.GetLocalString()}
		};
	}
}
