/*
 * Turns path nodes picked by pathfinding into walking velocity, and halts the entity when it
 * leaves the moving states. Each entity keeps a random offset within a node so that troops heading
 * for the same node spread out.
 */
using System;
using UnityEngine;
public class MoverTileEntityComponent : TileEntityComponent {
	private const float offsetRangeHigh = 0.99f;
	private const float offsetRangeLow = 0.6f;
	private Vector2 offset;
	public MoverTileEntityComponent() : base() {
	}
	public override void  Init() {
		float xOffset = 0f;
		float yOffset = 0f;
		// A coin flip picks which axis gets the wide range of ±0.99 and which gets the narrower
		// ±0.6.
		if(BattleRandomGenerator.GetInstance().Range(0f,1f) > 0.5f)
		{
			xOffset = BattleRandomGenerator.GetInstance().Range(-offsetRangeHigh,offsetRangeHigh);
			yOffset = BattleRandomGenerator.GetInstance().Range(-offsetRangeLow,offsetRangeLow);
		}
		else
		{
			yOffset = BattleRandomGenerator.GetInstance().Range(-offsetRangeHigh,offsetRangeHigh);
			xOffset = BattleRandomGenerator.GetInstance().Range(-offsetRangeLow,offsetRangeLow);
		}
		offset = new Vector2(xOffset,yOffset);
	}
	public override void  Update(float timeDelta) {
		// Velocity is kept only while walking, being knocked back, dying or pursuing.
		if(parent.State != TileEntityStateType.TileEntityState_Walking && parent.State != TileEntityStateType.TileEntityState_BeingKnockedBack && parent.State != TileEntityStateType.TileEntityState_Dying && parent.State != TileEntityStateType.TileEntityState_PursuingUnit)
		{
			Vector2 zeroVel = new Vector2(0,0);
			if(parent.velocity != zeroVel)
			{
				parent.velocity = zeroVel;
			}
		}
	}
	public override void  Destroy() {
	}
	public override void  HandleMessage(TileEntityMessageType msg,object payload) {
		if(msg == TileEntityMessageType.TargetNodeSelected)
		{
			if(parent.State == TileEntityStateType.TileEntityState_Idle || parent.State == TileEntityStateType.TileEntityState_Walking)
			{
				if(!parent.HasStatus(BuffStatusFlags.stun))
				{
					WalkCostNode node = payload as WalkCostNode;
					// Position includes the sub-tile offset, and the resulting velocity has length
					// moveTilePerSec, pointing toward the next point.
					Vector2 pos = new Vector2(parent.GetTilePos().x + parent.GetTileOffset().x,parent.GetTilePos().y + parent.GetTileOffset().y);
					Vector2 offsetNode = CalculateNextPosition(node,pos);
					Vector2 dirVect = offsetNode - pos;
					dirVect.Normalize();
					Vector2 scaled = dirVect*parent.Parameters.moveTilePerSec;
					parent.SetState(TileEntityStateType.TileEntityState_Walking);
					parent.velocity = scaled;
				}
			}
			return;
		}
	}
	private Vector2 CalculateNextPosition(WalkCostNode node, Vector2 currentPosition)
	{
		Vector2 offsetForNode = this.offset * node.radius;
		// Troops that prefer straight lines keep their heading when the node centre lies within
		// the node radius of their current line of travel, because the returned point lies
		// straight ahead along the velocity.
		if ((parent.template as TroopTemplate).prefersStraightLines == 1)
		{
			if (parent.velocity.sqrMagnitude > 0)
			{
				Ray ray = new Ray(currentPosition, parent.velocity);
				float distToLine = DistanceToLine(ray, new Vector3(node.tilePos.x + node.tileOffset.x, node.tilePos.y + node.tileOffset.y));
				if (distToLine <= node.radius)
				{
					return currentPosition + parent.velocity;
				}
			}
			float xOffset = parent.GetTileOffset().x;
			float yOffset = parent.GetTileOffset().y;
			// If the entity's own offset already fits inside the node, it reuses that offset, so
			// it crosses without sidestepping to its random offset.
			if (xOffset < node.radius && xOffset > -node.radius
			    && yOffset < node.radius && yOffset > -node.radius)
			{
				offsetForNode = parent.GetTileOffset();
			}
		}
		Vector2 result = new Vector2(node.tilePos.x + node.tileOffset.x + offsetForNode.x, node.tilePos.y + node.tileOffset.y + offsetForNode.y);
		return result;
	}
	public static float DistanceToLine(Ray ray, Vector3 point)
	{
		// Ray normalises its direction, so this is the perpendicular distance: origin (0,0),
		// direction (1,0) and point (3,2) give 2.
		return Vector3.Cross(ray.direction, point - ray.origin).magnitude;
	}
}
