/// <summary>
/// Class that represents a move building command that will need to
/// be sent across the network to the server.
/// </summary>
public class MoveBuildingCommand : AuditChangeCommand
{
    TileEntity entity;
    TilePosition targetPosition;

    /// <summary>
    /// True when the move comes from committing edit mode. The entity is then not repositioned here
    /// and ShouldLog returns false, but the audit still records the target.
    /// </summary>
    bool skipSetPos;

    public MoveBuildingCommand(TileEntity entity, TilePosition targetPosition, bool committingEditMode = false)
    {
        this.entity = entity;
        this.targetPosition = targetPosition;
        this.skipSetPos = committingEditMode;
    }

    /// <summary>
    /// Applies the move locally first unless skipped, then fills a MOVE_BUILDING audit with the
    /// building id and target tile. For example, a target of (12, 7) yields targetX 12 and targetY
    /// 7.
    /// </summary>
    public override void executeAndPopulateAuditForRemote(global::com.torvinex.panda.proto.BaseAuditChange baseAuditChange)
    {        
        if (!skipSetPos)
        {
            entity.SetTilePosition(targetPosition, false);
        }
        global::com.torvinex.panda.proto.MoveBuildingsAuditChange moveBuilding = new global::com.torvinex.panda.proto.MoveBuildingsAuditChange();        
        moveBuilding.buildingId = entity.GetId();
        moveBuilding.targetX = targetPosition.x;
        moveBuilding.targetY = targetPosition.y;
        baseAuditChange.type = global::com.torvinex.panda.proto.AuditChangeType.MOVE_BUILDING;
        baseAuditChange.moveBuilding = moveBuilding;
    }

    /// <summary>
    /// Returns the inverse of the edit-mode flag passed to the constructor.
    /// </summary>
    protected override bool ShouldLog()
    {
        return !skipSetPos;
    }
}
