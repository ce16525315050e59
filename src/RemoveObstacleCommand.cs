/*
 * Finishes removing an obstacle tile and grants its reward to the game manager's profile. It then
 * records a REMOVE_OBSTACLE audit change carrying the entity id.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class RemoveObstacleCommand : AuditChangeCommand {
  private TileEntity entity;

  public RemoveObstacleCommand(TileEntity entity) {
    this.entity = entity;
  }

  public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange) {
	entity.FinishRemovingObstacle();

	StructureTileEntityComponent structureTileEntityComponent = entity.FindComponentType<StructureTileEntityComponent>();

	// The reward is granted only when the entity has a structure component with a non-null
	// obstacleReward; the audit is recorded either way.
	if (structureTileEntityComponent != null) {
	  Cost obstacleReward = structureTileEntityComponent.obstacleReward;

	  if (obstacleReward != null) {
		UserProfile profile = GameManager.instance.profile;
		profile.AddResource(obstacleReward);
	  }
	}

	var removeObstacle = new RemoveObstacleAuditChange();
	removeObstacle.buildingId = entity.GetId();

	baseAuditChange.type = AuditChangeType.REMOVE_OBSTACLE;
	baseAuditChange.removeObstacle = removeObstacle;
  }
}
