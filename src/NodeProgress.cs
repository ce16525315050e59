/*
 * Records one node's completion, star count and stolen solid and liquid amounts, copies them to
 * and from a NodeProgressTO, and folds in an earlier record.
 */
using UnityEngine;

public class NodeProgress  {
	public string nodeId;
	public bool completed;
	public int stars;
	public int liquidStolen;
	public int solidStolen;

	public NodeProgress() {

	}

	public void PopulateFromTransferObject(com.torvinex.panda.proto.NodeProgressTO to) {
		nodeId = to.nodeId;
		completed = to.completed;
		stars = to.stars;
		liquidStolen = to.liquidResourceStolen;
		solidStolen = to.solidResourceStolen;
	}

	public com.torvinex.panda.proto.NodeProgressTO PopulateToTransferObject(com.torvinex.panda.proto.NodeProgressTO to) {
		to.nodeId = nodeId;
		to.completed = completed;
		to.stars = stars;
		to.liquidResourceStolen = liquidStolen;
		to.solidResourceStolen = solidStolen;
		return to;
	}

	/// <summary>
	/// Completion stays set once true and stars keep the higher value, but stolen amounts add up.
	/// For example, a previous record of 2 stars and 30 liquid merged into 1 star and 10 liquid
	/// gives 2 stars and 40 liquid. A null previous record leaves this one unchanged.
	/// </summary>
	public void MergeWithPreviousProgress(NodeProgress prevProgress) {
		if (prevProgress != null) {
			if (prevProgress.completed) {
				this.completed = true;
			}

			if (prevProgress.stars > this.stars) {
				this.stars = prevProgress.stars;
			}

			this.liquidStolen += prevProgress.liquidStolen;
			this.solidStolen += prevProgress.solidStolen;
		}
	}

	public override string ToString ()
	{
		return "NodeProgress completed:" + completed + ", nodeId: " + nodeId + ", stars: " + stars + ", resources:" + solidStolen + ", " + liquidStolen;
	}
}
