using com.torvinex.panda.proto;

/// <summary>
/// Destroy the given building entity and issue an audit change to remove it from the base
/// </summary>
public class DestroyBuildingCommand : AuditChangeCommand
{
    private TileEntity entity;

    public DestroyBuildingCommand(TileEntity entity)
    {
        this.entity = entity;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        // The transfer object is filled before Destroy runs, so the audit carries the building's
        // state as it stood before removal.
        BuildingTO buildingTO = entity.PopulateToTransferObject(new BuildingTO());

        entity.Destroy();

        DestroyBuildingAuditChange destroyBuildingAuditChange = new DestroyBuildingAuditChange();
        destroyBuildingAuditChange.buildingToDestroy = buildingTO;

        baseAuditChange.type = AuditChangeType.DestroyBuilding;
        baseAuditChange.destroyBuilding = destroyBuildingAuditChange;
    }
}
