/*
 * Records a REFRESH_NODE_REWARD audit change naming the node. Unlike the other audit commands
 * here, it changes no local state before recording.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class RefreshNodeRewardCommand : AuditChangeCommand {
  private string nodeId;

  public RefreshNodeRewardCommand(string nodeId) {
    this.nodeId = nodeId;
  }

  public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange) {
	var refreshNodeReward = new RefreshNodeRewardAuditChange();
	refreshNodeReward.nodeId = this.nodeId;
	baseAuditChange.type = AuditChangeType.REFRESH_NODE_REWARD;
	baseAuditChange.refreshNodeReward = refreshNodeReward;
  }
}
