/*
 * Starts removing an obstacle. It starts the removal on the tile entity, then fills a
 * START_REMOVING_OBSTACLE audit change with the entity id and its destroy time.
 */
using com.torvinex.panda.proto;

public class StartRemovingObstacleCommand : AuditChangeCommand
{
    private TileEntity entity;

    public StartRemovingObstacleCommand(TileEntity entity)
    {
        this.entity = entity;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        Logger.LogCh(LogChannels.World, "Executing start removing obstacle audit change for " + entity);

        // Execute change locally
        entity.StartRemovingObstacle();
        // The component is read after StartRemovingObstacle has run, so the destroy time sent is
        // the one the entity holds once removal has started. The entity must have this component.
        StructureTileEntityComponent structureComponent = entity.FindComponentType<StructureTileEntityComponent>();

        // Create audit change for remote
        StartRemovingObstacleAuditChange startRemovingObstacle = new StartRemovingObstacleAuditChange();
        startRemovingObstacle.buildingId = entity.GetId();
        // The DateTime is sent as a Unix timestamp in milliseconds.
        startRemovingObstacle.buildingDestroyTime = DateUtils.DateTimeToUnixMSTimestamp(structureComponent.buildingDestroyTime);
        baseAuditChange.type = AuditChangeType.START_REMOVING_OBSTACLE;
        baseAuditChange.startRemovingObstacle = startRemovingObstacle;
    }
}
