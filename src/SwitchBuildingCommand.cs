/*
 * Starts a building's mode switch locally and reports it to the server as an upgradeBuilding audit
 * change with isNextLevel false.
 */
using com.torvinex.panda.proto;
using com.torvinex.logging;

public class SwitchBuildingCommand : AuditChangeCommand
{

    private TileEntity entity;

    public SwitchBuildingCommand(TileEntity entity)
    {
        this.entity = entity;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        entity.StartModeSwitch();

        // The finish time and target are read after StartModeSwitch, so the audit carries whatever
        // state that call leaves on the structure component.
        UpgradeBuildingAuditChange auditChange = new UpgradeBuildingAuditChange();
        auditChange.buildingId = entity.GetId();
        StructureTileEntityComponent component = entity.FindComponentType<StructureTileEntityComponent>();
        auditChange.finishTime = DateUtils.DateTimeToUnixMSTimestamp(component.buildFinishTime);
        auditChange.targetRefId = component.UpgradeTargetTemplate.id;
        auditChange.isNextLevel = false;

        baseAuditChange.type = AuditChangeType.upgradeBuilding;
        baseAuditChange.upgradeBuilding = auditChange;
    }
}
