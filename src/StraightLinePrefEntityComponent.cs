/*
 * Drives an attacking entity toward a single chosen target, one neighbouring tile at a time, and
 * hits the target whenever it is within attack range. FindTarget picks the target, preferring an
 * enemy on a straight line in the current heading, and records that heading in currentDir.
 * SetVelocity then steers toward the valid neighbour tile closest to the target, never stepping
 * back onto the tile it just left. Arrival messages drive the next step, and a failed move either
 * attacks whatever blocks it or, on a second failure, self-destructs the entity. Update re-targets
 * as soon as the current target dies.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class StraightLinePrefEntityComponent : TileEntityComponent, ITargetingEntity
{
    protected ITileEntityTarget currentTarget;
    /// <summary>
    /// Tile occupied before the last step; SetVelocity never picks it, so the entity cannot bounce
    /// between two tiles.
    /// </summary>
    private TilePosition prevTile;
    protected float speed;
    /// <summary>
    /// Squared attack range plus a small margin, so Update can compare squared distances without a
    /// square root.
    /// </summary>
    private float sqrRange;
    /// <summary>
    /// Set after one failed move; a second failure while it is set leads to an attack on the
    /// blocker or to self-destruction.
    /// </summary>
    private bool stuck = false;
    /// <summary>
    /// True while the chosen step points away from currentDir, the heading FindTarget set; cleared
    /// when a step lines up with it again.
    /// </summary>
    private bool deviated = false;
	
	private TileDirection currentDir = TileDirection.NotDefined;
	
	public StraightLinePrefEntityComponent()
	{
	}
	
	public override void Init()
	{
		base.Init();
		speed = parent.Parameters.moveTilePerSec;
		// Example: attackRangeTiles 2 gives 2*2 + 0.5 = 4.5, so attacks begin within about 2.12
		// tiles of the target centre.
		sqrRange = parent.template.attackRangeTiles;
        sqrRange = sqrRange * sqrRange;
        sqrRange += 0.5f;
		
        // Targeting must come first, because SetVelocity returns without moving when there is no
        // target.
        FindTarget();
        SetVelocity();
	}
	
	public override void Update(float timeDelta)
	{
        // After clearing the target, FindTarget searches from scratch; if it finds nothing it
        // self-destructs and SetVelocity returns early.
        if (currentTarget == null || currentTarget.IsAlive() == false)
        {
            currentTarget = null;
            FindTarget();
            SetVelocity();
        }
        else
        {
            Vector2 cur = parent.GetFullTilePositionForCentre();
            Vector2 targetPos = currentTarget.GetPositionForTargetting();
            Vector2 sqrtDiff = cur - targetPos;
            // This runs on every Update, so an entity in range calls DoAttack once per frame.
            if (sqrtDiff.sqrMagnitude <= sqrRange)
            {
                DoAttack(currentTarget.GetEntity());
            }
        }
	}
	
	public override void Destroy()
	{
	}
	
	/// <summary>
	/// Scans the eight neighbours of the current tile and keeps the valid one with the smallest
	/// squared distance to the target, skipping prevTile. Ties keep the first tile scanned (x from
	/// -1 to 1, then y). If no tile qualifies, the entity heads straight at the target. The step is
	/// also checked against currentDir to track deviation. Velocity is the unit direction times
	/// speed.
	/// </summary>
	public void SetVelocity()
	{
        if (currentTarget == null)
			return;
		
		TilePosition currentTile = parent.GetTilePos();
		Vector2 targetPosition = currentTarget.GetPositionForTargetting();
		
        TilePosition closestTileFound = currentTile;
		bool foundTile = false;
        float closestTileFoundDist = 0f;

        for (int x = -1; x <= 1; ++x)
        {
            for (int y = -1; y <= 1; ++y)
            {
                if ((x == 0) && (y == 0))
                    continue;
                
                TilePosition testTile = new TilePosition(x, y);
                testTile += currentTile;
				
				bool tileValid = IsTileValid(testTile);
				if (tileValid)
				{
	                Vector2 differenceInDistance = (targetPosition - testTile.ToVector2());
	                float tileToTargetSquaredDistance = differenceInDistance.sqrMagnitude;
	
	                // When the first valid tile is prevTile it is skipped and foundTile stays
	                // false, so a later tile can still be chosen even if it is farther away.
	                if (foundTile == false || tileToTargetSquaredDistance < closestTileFoundDist)
	                {
	                    if (testTile != prevTile)
	                    {
	                        closestTileFoundDist = tileToTargetSquaredDistance;
	                        foundTile = true;
	                        closestTileFound = testTile;
	                    }
	                }
				}
            }
        }
		
        // Default heading, used only when no neighbour qualified.
        Vector2 moveTarget = targetPosition - parent.GetFullTilePositionForCentre();
        
        if (foundTile)
        {
			prevTile = currentTile;

			// Clamps the chosen tile into the map before looking up its node.
			if (closestTileFound.x < 0)
				closestTileFound.x = 0;
			
			if (closestTileFound.y < 0)
				closestTileFound.y = 0;
			
			if (closestTileFound.x >= parent.parentTileMap.size.x)
				closestTileFound.x = parent.parentTileMap.size.x - 1;
			
			if (closestTileFound.y >= parent.parentTileMap.size.y)
				closestTileFound.y = parent.parentTileMap.size.y - 1;
			
			WalkCostNode wcn = parent.parentTileMap.GetNodeAtPosition(closestTileFound);
			// Aims at the node's tile position plus its tileOffset, not at the target itself.
			moveTarget = wcn.tilePos.ToVector2() + wcn.tileOffset - parent.GetFullTilePositionForCentre();
			
			TilePosition diffTile = closestTileFound - parent.GetTilePos();
			TileDirection newDir = IsoUtils.DirectionFromPositionChange(diffTile);
			// Only acts when both headings are known; a change sets deviated, and matching
			// currentDir again clears it and re-runs FindTarget.
			if (currentDir != TileDirection.NotDefined && newDir != TileDirection.NotDefined)
			{
				if (!deviated)
				{
					if (currentDir != newDir)
					{
						deviated = true;
					}
				}
				else
				{
					if (currentDir == newDir)
					{
						deviated = false;
						
						// back in line, find target and re-set up travel direction
						FindTarget();
					}
				}	
			}
        }
        
        Vector2 dist = moveTarget.normalized;
        parent.velocity = dist * speed;
    }

    /// <summary>
    /// A tile is usable unless it is blocked. A blocked tile inside the map is rejected only when
    /// it holds an entity other than the current target. A blocked tile with no entity, or one
    /// holding the target, is still accepted. Blocked tiles outside the map are always rejected.
    /// </summary>
    private bool IsTileValid(TilePosition tilePos)
    {
        bool tileValid = true;
		if (parent.parentTileMap.IsPositionBlocked(tilePos))  
		{
			if (parent.parentTileMap.IsTileWithinBounds(tilePos.x, tilePos.y))
			{
				TileEntity containedEntity = parent.parentTileMap.GetNodeAtPosition(tilePos).containedEntity;
				if (containedEntity != null)
				{
					if (containedEntity != currentTarget)
						tileValid = false;
				}
			} else
			{
				tileValid = false;
			}
		}
        return tileValid;
    }

    /// <summary>
    /// Handles only ArrivedAtTile messages whose payload is not null. A successful move steers
    /// onward. Arriving at the target's tile attacks it. Any other failure attacks a blocker of the
    /// target type, or any blocker once already stuck. If the entity is still stuck after that, it
    /// self-destructs. stuck is then left true.
    /// </summary>
    public override void HandleMessage(TileEntityMessageType msg, object payload)
	{
        if (msg == TileEntityMessageType.ArrivedAtTile)
        {
            // if we can't move, most of the time we can just attempt go get around us, but that is a bit silly for a straight line, if we can't move forward then just blow our selves into shrapnel
            if (payload != null)
            {
                if (payload is TileEntityMoveResult && ((TileEntityMoveResult)payload).success == true)
                {
                    stuck = false;
                    SetVelocity();
                }
                else
                {
                    if (payload is TileEntityMoveResult && ((TileEntityMoveResult)payload).newTile == this.GetTargetEntity().GetTilePos())
                    {
                        stuck = false;
                        DoAttack(currentTarget.GetEntity());
                    }
                    else
                    {
                        // Casts without a type check, so on this path the payload is expected to
                        // be a TileEntityMoveResult.
                        TilePosition newTile = ((TileEntityMoveResult)payload).newTile;
                        WalkCostNode nextNode = parent.parentTileMap.GetNodeAtPosition(newTile);
                        if (nextNode.containedEntity != null)
                        {
                            if (nextNode.containedEntity.entityType == parent.targetType || stuck)
                            {
                                DoAttack(nextNode.containedEntity);
                                stuck = false;
                            }
                        }
                        
                        if (stuck)
                        {
                            parent.SelfDestruct(false);
                        }

                        stuck = true;
                    }
                }
            }
        }
    }

    #region ITargetingEntity
	
	public ITileEntityTarget CurrentTarget
    {
        get { return currentTarget; }
    }
	
    public TileEntity GetTargetEntity()
    {
        if (currentTarget != null)
        {
            return currentTarget.GetEntity();
        }
        else
            return null;
    }

    #endregion

    #region Attack

    void DoAttack(TileEntity victim)
    {
        parent.DoDamageToEntity(victim);
    }

    #endregion

    /// <summary>
    /// Sets currentTarget and currentDir. It first tries a straight line along the current heading,
    /// then along any heading, ignoring blockers. If that fails, it picks the nearest target-type
    /// entity from candidates within a range of 20. When currentTarget is already set,
    /// closestSqrDistance stays 0 and no candidate can beat it, so the existing target is kept.
    /// With no target at all, the entity self-destructs; otherwise the target is marked as targeted
    /// and the state becomes Walking.
    /// </summary>
    void FindTarget()
    {
		
		// first, test the direction we are currently heading in
		TileEntity target = parent.parentTileMap.GetStraightLineToTargetIgnoringBlockers(parent.GetTilePos(), parent.targetType, currentDir);
		
		// second, test every direction if the previous didn't find anything
		if (target == null && currentDir != TileDirection.NotDefined)
		{
			target = parent.parentTileMap.GetStraightLineToTargetIgnoringBlockers(parent.GetTilePos(), parent.targetType, TileDirection.NotDefined);
		}
		
        if(target != null)
        {
            currentTarget = target;
        }
        else
        {
            List<TileEntity> targets = parent.parentTileMap.GetPotentialTargetsForEntityWithRange(parent, 20.0f);
            
            float closestSqrDistance = 0.0f;
            foreach (TileEntity potentialTarget in targets)
            {
                if (potentialTarget.GetEntityType() == parent.targetType)
                {
                    if (currentTarget == null)
                    {
                        currentTarget = potentialTarget;
                        closestSqrDistance = (potentialTarget.GetFullTilePositionForCentre() - parent.GetFullTilePositionForCentre()).sqrMagnitude;
                    }
                    else
                    {
                        Vector2 deltaVec = potentialTarget.GetFullTilePositionForCentre() - parent.GetFullTilePositionForCentre();
                        float thisTargetsSqrDist = deltaVec.sqrMagnitude;
                        
                        if (thisTargetsSqrDist < closestSqrDistance)
                        {
                            currentTarget = potentialTarget;
                            closestSqrDistance = thisTargetsSqrDist;
                        }
                    }
                }
            }
        }
        
        if (currentTarget == null)
        {
            parent.SelfDestruct(false);
        }
        else
		{
			currentTarget.GetEntity().BeenTargeted();
			
			TilePosition diffTile = currentTarget.GetEntity().GetTilePos() - parent.GetTilePos();
			// This direction becomes the heading that later SetVelocity steps are compared
			// against.
			currentDir = IsoUtils.DirectionFromPositionChange(diffTile);
			
            parent.SetState(TileEntityStateType.TileEntityState_Walking);
		}
		
    }
}
