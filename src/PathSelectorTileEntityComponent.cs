/*
 * Steers a troop along a route across the tile map and picks what it attacks. Whenever the route
 * is marked stale, FindNextNode clears it and CalculateRoute builds a new one. Nodes are then
 * taken from the front one by one, and each is sent to the parent as TargetNodeSelected. Update
 * watches whether the chosen target's footprint has come within range and then sends Attack. The
 * first FindNextNode call also checks for a defensive unit nearby. SetNewPreferredTarget pauses
 * route-finding for a thinking period and forces a replan when it ends.
 */
using System;
using System.Collections.Generic;

public class PathSelectorTileEntityComponent : TileEntityComponent
{
	private const float INITIAL_RANGE = 5f;

	/// <summary>
	/// Square of the padded range, compared with squared tile distances in Update so no square root
	/// is needed.
	/// </summary>
	private float sqrRange;

	/// <summary>
	/// Attack range plus half a tile; for a 3-tile range this is 3.5, so sqrRange is 12.25.
	/// </summary>
	private float range;

	/// <summary>
	/// Unpadded attack range, used by GetNextTargetOnPath to judge whether a costly blocker is out
	/// of reach of the real target.
	/// </summary>
	private float realRange;

	/// <summary>
	/// Set whenever the route must be rebuilt; cleared only in FindNextNode, and only while the
	/// walk map is not regenerating.
	/// </summary>
	private bool routeInvalidated;

	/// <summary>
	/// Keeps BeenTargeted to one call per target choice; SetNewPreferredTarget resets it.
	/// </summary>
	private bool hasIndicatedFirstTarget;

	/// <summary>
	/// Remaining route; the front node moves into currentTargetNode as each node is reached.
	/// </summary>
	private List<WalkCostNode> calculatedRoute;

	private TileEntity nextTarget;

	private WalkCostNode currentTargetNode;

	/// <summary>
	/// Direction of the first step of the last straight-line route, fed back into the next
	/// straight-line query.
	/// </summary>
	private TileDirection previousDir = TileDirection.NotDefined;

	private EntityType targetEntityType;

	private float thinkingTime;

	/// <summary>
	/// While set, Update returns early until thinkingTime runs out.
	/// </summary>
	private bool switchingTarget;

	/// <summary>
	/// Makes the defensive-unit check run only on the first FindNextNode call of this component's
	/// life.
	/// </summary>
	private bool hasCalculated;

	public TileEntity NextTarget
	{
		get
		{
			return nextTarget;
		}
	}

	public override void Init()
	{
		targetEntityType = parent.targetType;
		realRange = parent.template.attackRangeTiles;
		range = parent.template.attackRangeTiles + 0.5f;
		sqrRange = range * range;
		currentTargetNode = parent.parentTileMap.GetCurrentNodeForEntity(parent);
		routeInvalidated = true;
	}

	public override void Update(float timeDelta)
	{
		if (switchingTarget)
		{
			thinkingTime -= timeDelta;
			if (thinkingTime <= 0f)
			{
				switchingTarget = false;
			}
			else
			{
				return;
			}
		}
		// While the map regenerates or the troop is chasing or fighting a defensive unit, the
		// route is only marked stale; it is rebuilt on the first tick after that ends.
		if (parent.parentTileMap.IsRegeneratingWalkMap() || parent.State == TileEntityStateType.TileEntityState_PursuingUnit || parent.State == TileEntityStateType.TileEntityState_AttackDefensiveUnit)
		{
			routeInvalidated = true;
		}
		else if (routeInvalidated)
		{
			// The old target is kept so a change can be detected. FindNextNode is told not to
			// dispatch, because the message is sent below. If the target changed mid-attack,
			// DoneAttacking is sent first so the attack stops before the new node is sent.
			TileEntity tileEntity = nextTarget;
			nextTarget = null;
			FindNextNode(false);
			if (nextTarget != tileEntity && parent.State == TileEntityStateType.TileEntityState_Attacking)
			{
				parent.HandleMessage(TileEntityMessageType.DoneAttacking);
				parent.HandleMessage(TileEntityMessageType.TargetNodeSelected, currentTargetNode);
			}
			else
			{
				parent.HandleMessage(TileEntityMessageType.TargetNodeSelected, currentTargetNode);
			}
		}
		if (parent.State == TileEntityStateType.TileEntityState_Idle || parent.State == TileEntityStateType.TileEntityState_Walking)
		{
			if (nextTarget != null && nextTarget.IsAlive() && currentTargetNode != null)
			{
				// Cheap pre-check against the rounded-up range (3.5 becomes 4) before testing each
				// footprint tile.
				float directDistanceToTarget = currentTargetNode.GetDirectDistanceToTarget(nextTarget.entityType);
				if (directDistanceToTarget <= Math.Ceiling(range))
				{
					TileEntity targetInRange = null;
					UnityEngine.Vector2 fullTilePosition = parent.GetFullTilePosition();
					TilePosition tileSize = nextTarget.GetTileSize();
					TilePosition tilePos = nextTarget.GetTilePos();
					// Any single footprint tile inside range is enough. The break leaves only the
					// inner loop, but the result is already set.
					for (int i = 0; i < tileSize.x; i++)
					{
						for (int j = 0; j < tileSize.y; j++)
						{
							UnityEngine.Vector2 tilePosition = new UnityEngine.Vector2(tilePos.x + i, tilePos.y + j);
							float distanceSq = (fullTilePosition - tilePosition).SqrMagnitude();
							BuildingTemplate buildingTemplate = nextTarget.template as BuildingTemplate;
							if (buildingTemplate != null)
							{
								// The edge size is added to the squared distance, so such
								// buildings need a closer approach. With sqrRange 12.25, a tile 3
								// away gives 9, but with edge size 4 it gives 13 and is out of
								// range.
								distanceSq += buildingTemplate.walkableEdgeSize;
							}
							if (distanceSq < sqrRange)
							{
								targetInRange = nextTarget;
								break;
							}
						}
					}
					if (targetInRange != null)
					{
						parent.HandleMessage(TileEntityMessageType.Attack, targetInRange);
					}
				}
			}
			else
			{
				// With no live target or no node, the troop forces a replan; FindNextNode then
				// dispatches the new node itself.
				routeInvalidated = true;
				FindNextNode();
			}
		}
	}

	public override void Destroy()
	{
	}

	public override void HandleMessage(TileEntityMessageType msg, object payload)
	{
		if (msg == TileEntityMessageType.DoneAttacking)
		{
			// A troop chasing a unit keeps its state; otherwise it goes idle and moves on to the
			// next node.
			if (parent.State != TileEntityStateType.TileEntityState_PursuingUnit)
			{
				parent.SetState(TileEntityStateType.TileEntityState_Idle);
				FindNextNode();
			}
		}
		else if (msg == TileEntityMessageType.ArrivedAtTile)
		{
			bool moveFailed = false;
			if (payload is TileEntityMoveResult && !((TileEntityMoveResult)payload).success)
			{
				TileEntityMoveResult tileEntityMoveResult = (TileEntityMoveResult)payload;
				moveFailed = true;
				// A failed move makes ranged troops (range over 2) or stuck troops drop the route
				// and replan. A failed move by any other troop is ignored for this message.
				if (range > 2f || tileEntityMoveResult.stuck)
				{
					calculatedRoute = null;
					currentTargetNode = null;
					FindNextNode();
				}
			}
			if (!moveFailed)
			{
				// On reaching the node the troop advances; otherwise the same node is sent again
				// so movement resumes.
				if (currentTargetNode != null && parent.IsAtNode(currentTargetNode))
				{
					FindNextNode();
				}
				else
				{
					parent.HandleMessage(TileEntityMessageType.TargetNodeSelected, currentTargetNode);
				}
			}
		}
	}

	private void FindNextNode(bool dispatch = true)
	{
		if (!hasCalculated)
		{
			hasCalculated = true;
			if (TryPursuingDefender())
			{
				return;
			}
		}
		// A stale route is not discarded while the map regenerates, so the old nodes are used
		// meanwhile.
		if (!parent.parentTileMap.IsRegeneratingWalkMap() && routeInvalidated)
		{
			calculatedRoute = null;
			currentTargetNode = null;
			routeInvalidated = false;
		}
		if (calculatedRoute == null || calculatedRoute.Count == 0)
		{
			CalculateRoute();
		}
		// The route is advanced only when there is no current node or it has been reached.
		if ((currentTargetNode == null || parent.IsAtNode(currentTargetNode)) && calculatedRoute != null && calculatedRoute.Count > 0)
		{
			currentTargetNode = calculatedRoute[0];
			calculatedRoute.RemoveAt(0);
		}
		if (currentTargetNode == null)
		{
			Logger.LogCh("gamelogic", "Couldn't find target for " + parent);
		}
		if (dispatch)
		{
			parent.HandleMessage(TileEntityMessageType.TargetNodeSelected, currentTargetNode);
		}
		if (nextTarget != null && !hasIndicatedFirstTarget)
		{
			hasIndicatedFirstTarget = true;
			nextTarget.BeenTargeted();
		}
	}

	private bool TryPursuingDefender()
	{
		TileEntity tileEntity = FindDefensiveTroopToAttack();
		if (tileEntity != null)
		{
			nextTarget = tileEntity;
			// The troop's own node becomes the target node, so it does not walk while the
			// defensive-unit attack runs.
			currentTargetNode = parent.parentTileMap.GetCurrentNodeForEntity(parent);
			hasIndicatedFirstTarget = true;
			nextTarget.BeenTargeted();
			return true;
		}
		return false;
	}

	private void CalculateRoute()
	{
		if ((parent.template as TroopTemplate).prefersStraightLines == 1)
		{
			if (CalculateStraightLineRoute())
			{
				nextTarget = GetNextTargetOnPath();
				return;
			}
		}
		WalkCostNode nodeAtPosition = parent.parentTileMap.GetNodeAtPosition(parent.GetTilePos());
		// If no entity of the preferred type exists on the map, the type falls back to any
		// non-wall building for the rest of the troop's life.
		if (targetEntityType != EntityType.EntityType_AnyNonWallBuilding && targetEntityType != EntityType.EntityType_AnyBuilding && !parent.parentTileMap.TargetExists(targetEntityType))
		{
			targetEntityType = EntityType.EntityType_AnyNonWallBuilding;
		}
		// Troops with range over 2 use ranged routes, and those at or above the long-range
		// threshold use the long-range map. Melee troops pass two fallback types to the route
		// query.
		if (range > 2f)
		{
			if (range >= GameManager.instance.gameConfig.globalSettings.longRangeMapThreshold)
			{
				calculatedRoute = nodeAtPosition.GetRangedNodeRoute(targetEntityType, true);
			}
			else
			{
				calculatedRoute = nodeAtPosition.GetRangedNodeRoute(targetEntityType, false);
			}
		}
		else
		{
			calculatedRoute = nodeAtPosition.GetNodeRoute(targetEntityType, EntityType.EntityType_AnyNonWallBuilding, EntityType.EntityType_AnyBuilding);
		}
		nextTarget = GetNextTargetOnPath();
		// An empty route gets the troop's own node, so FindNextNode always has at least one node
		// to take.
		if (calculatedRoute.Count == 0)
		{
			calculatedRoute.Add(nodeAtPosition);
		}
	}

	private TileEntity FindDefensiveTroopToAttack()
	{
		// Uses a fixed 5-tile radius. The first unit in the list wins, and finding one changes the
		// parent's state and sends AttackDefensiveUnit as side effects.
		List<TileEntity> potentialTargetsForEntityWithRange = parent.parentTileMap.GetPotentialTargetsForEntityWithRange(parent, 5f);
		if (potentialTargetsForEntityWithRange != null)
		{
			foreach (TileEntity item in potentialTargetsForEntityWithRange)
			{
				if (item.entityType == EntityType.EntityType_Unit)
				{
					parent.SetState(TileEntityStateType.TileEntityState_Idle);
					parent.HandleMessage(TileEntityMessageType.AttackDefensiveUnit, item);
					return item;
				}
			}
			return null;
		}
		return null;
	}

	private bool CalculateStraightLineRoute()
	{
		calculatedRoute = parent.parentTileMap.GetStraightLineToTarget(parent.GetTilePos(), targetEntityType, previousDir);
		if (calculatedRoute != null)
		{
			// The sign of the first step sets previousDir, with x checked first: a step of (1, -1)
			// records Right, and a negative y means Up.
			TilePosition tilePosition = calculatedRoute[0].tilePos - parent.GetTilePos();
			if (tilePosition.x > 0)
			{
				previousDir = TileDirection.Right;
			}
			else if (tilePosition.x < 0)
			{
				previousDir = TileDirection.Left;
			}
			else if (tilePosition.y < 0)
			{
				previousDir = TileDirection.Up;
			}
			else if (tilePosition.y > 0)
			{
				previousDir = TileDirection.Down;
			}
		}
		return calculatedRoute != null;
	}

	private TileEntity GetNextTargetOnPath()
	{
		TileEntity tileEntity = null;
		for (int i = 0; i < calculatedRoute.Count; i++)
		{
			// Returns the first entity on the route that matches the target type. A costly
			// blocker, such as an entity on a node dearer than an empty tile, is returned if its
			// node lies farther than realRange from the target. Otherwise the last entity seen is
			// returned, or null if there is none.
			if (calculatedRoute[i].containedEntity != null)
			{
				tileEntity = calculatedRoute[i].containedEntity;
				if (IsoUtils.EntityTypeMatchesCriteria(tileEntity.entityType, targetEntityType))
				{
					return tileEntity;
				}
				if (calculatedRoute[i].traversalCost > GameManager.instance.gameConfig.globalSettings.emptyTileWalkCost)
				{
					float directDistanceToTarget = calculatedRoute[i].GetDirectDistanceToTarget(targetEntityType);
					if (directDistanceToTarget > realRange)
					{
						return tileEntity;
					}
				}
			}
		}
		return tileEntity;
	}

	public void RenderDebugLineToTarget()
	{
		if (calculatedRoute == null)
		{
			return;
		}
		UnityEngine.Vector3 previousPoint = default(UnityEngine.Vector3);
		if (calculatedRoute.Count > 0)
		{
			WalkCostNode walkCostNode = calculatedRoute[0];
			// Points sit on the ground plane at tile position plus offset; segments through costly
			// nodes are coloured white, others cyan.
			previousPoint = new UnityEngine.Vector3((float)walkCostNode.tilePos.x + walkCostNode.tileOffset.x, 0f, (float)walkCostNode.tilePos.y + walkCostNode.tileOffset.y);
		}
		for (int i = 1; i < calculatedRoute.Count; i++)
		{
			bool costly = false;
			WalkCostNode node = calculatedRoute[i];
			UnityEngine.Vector3 point = new UnityEngine.Vector3((float)node.tilePos.x + node.tileOffset.x, 0f, (float)node.tilePos.y + node.tileOffset.y);
			if (node.traversalCost > GameManager.instance.gameConfig.globalSettings.emptyTileWalkCost)
			{
				costly = true;
			}
			UnityEngine.Color color = new UnityEngine.Color(0f, 1f, 1f);
			if (costly)
			{
				color = UnityEngine.Color.white;
			}
			previousPoint = point;
		}
	}

	public void SetNewPreferredTarget(EntityType targetType, float time)
	{
		switchingTarget = true;
		thinkingTime = time;
		targetEntityType = targetType;
		hasIndicatedFirstTarget = false;
		routeInvalidated = true;
		// A zero time changes only the preferred type and forces a replan, without making the
		// troop idle.
		if (time != 0f)
		{
			parent.SetState(TileEntityStateType.TileEntityState_Idle);
		}
	}
}
