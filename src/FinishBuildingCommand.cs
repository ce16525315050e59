/*
 * Completes a building's construction or upgrade locally and records before and after snapshots in
 * a FINISH_UPGRADE_BUILDING audit change, awarding XP and tracking an achievement event.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class FinishBuildingCommand : AuditChangeCommand
{
	private TileEntity entity;
	
	public FinishBuildingCommand(TileEntity entity)
	{
		this.entity = entity;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		FinishUpgradeBuildingAuditChange upgradeBuildingAuditChange = new FinishUpgradeBuildingAuditChange();
		UserProfile profile = GameManager.instance.profile;
		// The before snapshot must be taken ahead of FinishBuildOrUpgrade, which returns the
		// resulting entity that the after snapshot comes from.
		upgradeBuildingAuditChange.buildingBefore = entity.PopulateToTransferObject(new BuildingTO());

		StructureTileEntityComponent c = entity.FindComponentType<StructureTileEntityComponent>();
		TileEntity after = c.FinishBuildOrUpgrade();

		// XP is computed from both the new and the old building templates.
		int xpGain = XPGainConversions.GetXPGainForBuilding(after.template as BuildingTemplate, entity.template as BuildingTemplate);
		profile.Level.AddXP(xpGain);

		upgradeBuildingAuditChange.buildingAfter = after.PopulateToTransferObject(new BuildingTO());
		baseAuditChange.type = AuditChangeType.FINISH_UPGRADE_BUILDING;
        baseAuditChange.finishUpgradeBuilding = upgradeBuildingAuditChange;

		Achievements.TrackEvent("upgradeBuilding", after.template.type, after.template.level);
	}
}
