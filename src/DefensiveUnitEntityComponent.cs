/*
 * Drives a defensive unit's battle AI. While the unit is alive, upright and not stunned, it picks
 * targets at staggered intervals and steers one tile at a time toward the current target. When
 * that target is within attack range plus one tile, the Attack message is sent on the following
 * frame. Target search prefers the nearest opponent the parent hunts by tag, and otherwise takes
 * the nearest opponent inside a randomly drawn radius. Steering looks at the eight neighbouring
 * tiles and lets a wall tile through only if the tile beyond it is free. Arrival, out-of-bounds
 * and stun-end messages run the steering again, and DoneAttacking forces an immediate retarget.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class DefensiveUnitEntityComponent : TileEntityComponent
{
	/// <summary>
	/// Set to null as soon as the Attack message hands it to the parent, which makes the next
	/// retarget pass search again.
	/// </summary>
	TileEntity currentTarget;
	/// <summary>
	/// Retargeting happens once this passes 0.5 seconds, and a random start between 0 and 0.5
	/// spreads out when different units retarget.
	/// </summary>
	float timeSinceRecalc;
	/// <summary>
	/// The tile the unit stood on before its last chosen step; SetVelocity leaves it out of the
	/// candidates.
	/// </summary>
	TilePosition prevTile;

    /// <summary>
    /// Set by DoAttack and used up at the start of the next Update.
    /// </summary>
    bool goToAttackStateNextFrame;

    public override void Init()
    {
    	timeSinceRecalc = BattleRandomGenerator.GetInstance().Range(0f, 0.5f);
	}

    bool ShouldUpdateDefensiveAI()
    {
        // Shared gate for Update and most message handling: the parent must be alive, not falling
        // over and not stunned.
        return parent.IsAlive() && parent.IsFallingOver() == false && !parent.HasStatus(BuffStatusFlags.stun);
    }

	public override void Update (float timeDelta)
	{
        if (ShouldUpdateDefensiveAI())
        {
            // a shortcut for going into attack mode next frame
            if (goToAttackStateNextFrame)
            {
                // Cleared before the target check, so it fires once even when the target has gone,
                // and the frame ends without any movement or search.
                goToAttackStateNextFrame = false;

                if (currentTarget != null)
                {
                    parent.HandleMessage(TileEntityMessageType.Attack, currentTarget);
                    currentTarget = null;
                }

                return;
            }

    		timeSinceRecalc += timeDelta;

    		// While the parent is attacking or cooling down the unit stands still, and no search
    		// or range check is done.
    		if (parent.IsAttackingOrCoolingDown() == false)
    		{
    			if (currentTarget == null || !currentTarget.IsValidTarget())
    			{
    				// For example, a seed of 0.3 with frames of about 0.033 seconds passes 0.5 on
    				// the seventh frame.
    				if (timeSinceRecalc > 0.5f)
    				{
    					currentTarget = GetNewTarget();
    					//Tell the enemy they're (possibly) being attacked (if we actually found a new target)
    					if (currentTarget != null) {
    						// The new target is told about the attack as soon as it is picked, and
    						// again by DoAttack.
    						currentTarget.HandleMessage(TileEntityMessageType.AttackedByDefensiveUnit, parent);
    					}
    					// Runs even when no target was found, which then stops the unit and sets
    					// it idle.
    					SetVelocity();
    					timeSinceRecalc = BattleRandomGenerator.GetInstance().Range(0f, 0.5f);
    				}
    			}
    			else
			    {
                    // No range check is done mid-jump, so a jumping unit keeps its current motion.
                    if (!parent.IsMidJump())
                    {
                        //if we have already found a target, just make sure it's in range:
                        Vector2 diff = currentTarget.GetFullTilePosition() - parent.GetFullTilePosition();
                        // The extra tile is added before squaring: an attackRangeTiles of 2 gives
                        // 9, so a target offset by (2, 2), with sqrMagnitude 8, is attacked.
                        float range = parent.TroopParameters.attackRangeTiles + 1;
                        range *= range;

                        if (diff.sqrMagnitude <= range)
                        {
                            DoAttack();
                        }
                    }
			    }
    		}
    		else
    		{
    			parent.velocity = Vector2.zero;
    		}
        }
	}

    void DoAttack()
    {
        // The Attack message itself is sent on the next Update, through the flag.
        goToAttackStateNextFrame = true;

        currentTarget.HandleMessage(TileEntityMessageType.AttackedByDefensiveUnit, parent);
    }
	
	TileEntity GetNewTarget()
	{
        // Hunting applies only when the parent's parameters list at least one hunt tag.
        bool huntForTag = parent.Parameters.HuntTargetsWithHuntTags.Length > 0;

        // This random radius, drawn anew on every search, limits which opponents qualify when no
        // hunted one is found.
        int range = BattleRandomGenerator.GetInstance().Range(0, 20);

        int rangeSq = range * range;

        TileEntity closestOpponentInAttackRange = null;
        // Starts at the radius squared and shrinks to the best distance found, so each accepted
        // opponent must beat the previous one.
        float minAttackRangeSq = rangeSq;

        TileEntity closestOpponentWithTag = null;
        float minOpponentWithTagRangeSq = float.MaxValue;

        List<TileEntity> opponents = parent.parentTileMap.GetAllOpponentsToEntity(parent);
        if (opponents != null)
        {
            for (int i = 0; i < opponents.Count; i++)
            {
                TileEntity entity = opponents[i];
                if (entity.IsTargetableEntityType() && entity.IsTargetableByDefensiveTroops())
                {
                    float distance = TileMap.GetRoughDistance(parent, entity);

                    if (huntForTag && distance < minOpponentWithTagRangeSq && parent.IsHuntedTarget(entity))
                    {
                        minOpponentWithTagRangeSq = distance;
                        closestOpponentWithTag = entity;
                    }

                    // Once the best distance falls below 4, no later opponent can replace it. With
                    // a radius of 0 or 1 the bound starts below 4, so only a hunted target can be
                    // returned.
                    bool outOfAttackRange = minAttackRangeSq < 4;

                    if (outOfAttackRange == false && distance < minAttackRangeSq)
                    {
                        minAttackRangeSq = distance;
                        closestOpponentInAttackRange = entity;
                    }
                }
            }
        }


        // A hunted target always wins over the radius-based one, and both may be null.
        return closestOpponentWithTag ?? closestOpponentInAttackRange;
	}

    public override void Destroy()
    {
    }

	public override void HandleMessage(TileEntityMessageType msg, object payload)
	{
        if (ShouldUpdateDefensiveAI())
        {
            if (msg == TileEntityMessageType.DoneAttacking)
            {
                // 1 is above the 0.5 threshold, so the next Update without a target searches at
                // once.
                timeSinceRecalc = 1f;
                parent.SetState(TileEntityStateType.TileEntityState_Idle);
            }
            else if (msg == TileEntityMessageType.ArrivedAtTile)
            {
                // Only a successful arrival triggers re-steering from the new tile.
                if (payload != null && payload is TileEntityMoveResult && ((TileEntityMoveResult)payload).success)
                {
                    SetVelocity();
                }
            }
            else if (msg == TileEntityMessageType.RanOutOfBounds)
            {
                SetVelocity();
            }
        }

        // Handled outside the gate, so movement restarts after a stun once the stun status is
        // gone.
        if (msg == TileEntityMessageType.StunEnd && !parent.HasStatus(BuffStatusFlags.stun))
        {
            SetVelocity();
        }
    }

    //We are aiming first and foremost to enter sequential tiles that are in attack range, else they'll retarget a ton
	public void SetVelocity()
	{
        // With no target the unit stops and goes idle.
        if (currentTarget != null)
        {
			Vector2 targetPos = currentTarget.GetPositionForTargetting();
            TilePosition tilePos = parent.GetTilePos();
            TilePosition optimalTile = tilePos;

            bool foundOptimal = false;
            // Only used once foundOptimal is true, so its starting value never decides a tile.
            float minDistance = 0f;

            // Scans the eight neighbours, skipping the centre, using (j, i) as the offset from the
            // current tile.
            for (int j = -1; j <= 1; j++)
            {
                for (int i = -1; i <= 1; i++)
                {
                    if (i != 0 || j != 0)
                    {
                        TilePosition curPos = new TilePosition(j, i);
                        curPos += tilePos;
                        bool valid = true;
                        BlockType typeBlocked = IsTileValid(curPos);
                        if (typeBlocked == BlockType.blocked)
                        {
                            valid = false;
                        }
                        else if (typeBlocked == BlockType.wall)
                        {
                            // Adds the step offset once more, so the tile past the wall is the one
                            // directly beyond it in that
                            // direction.
                            TilePosition direction = new TilePosition(j, i);
                            TilePosition walkPast = curPos + direction;
                            BlockType typeBlockedPast = IsTileValid(walkPast);
                            // For example, standing at (5,5) and stepping (1,0) onto a wall at
                            // (6,5), the step is allowed only if (7,5) is not blocked.
                            if (typeBlockedPast != BlockType.not_blocked)
                            {
                                valid = false;
                            }
                        }
                        if (valid)
                        {
                            Vector2 diff = targetPos - curPos.ToVector2();
                            float testDistance = diff.sqrMagnitude;
                            // The strict less-than keeps the first tile in scan order when
                            // distances tie.
                            if (!foundOptimal || testDistance < minDistance)
                            {
                                // Leaving out the previous tile stops the unit stepping back and
                                // forth between two tiles.
                                if (curPos != prevTile)
                                {
                                    minDistance = testDistance;
                                    foundOptimal = true;
                                    optimalTile = curPos;
                                }
                            }
                        }
                    }
                }
            }

            // If no neighbour qualifies, the unit heads straight at the target.
            Vector2 moveDir = targetPos - parent.GetFullTilePositionForCentre();
            if (foundOptimal)
            {
                // prevTile is updated only when a step is actually chosen.
                prevTile = tilePos;
                // Clamping keeps the chosen tile inside the map, so GetNodeAtPosition receives a
                // valid position.
                if (optimalTile.x < 0)
                {
                    optimalTile.x = 0;
                }
                if (optimalTile.y < 0)
                {
                    optimalTile.y = 0;
                }
                if (optimalTile.x >= parent.parentTileMap.size.x)
                {
                    optimalTile.x = parent.parentTileMap.size.x - 1;
                }
                if (optimalTile.y >= parent.parentTileMap.size.y)
                {
                    optimalTile.y = parent.parentTileMap.size.y - 1;
                }
                WalkCostNode newNode = parent.parentTileMap.GetNodeAtPosition(optimalTile);
                // Aims at the node's tile position plus its offset, measured from the parent's
                // centre.
                moveDir = newNode.tilePos.ToVector2() + newNode.tileOffset - parent.GetFullTilePositionForCentre();
            }
            Vector2 fullMove = moveDir.normalized;
            // The direction is normalised, so speed is always moveTilePerSec whatever the
            // distance.
            parent.velocity = fullMove * parent.TroopParameters.moveTilePerSec;
            parent.SetState(TileEntityStateType.TileEntityState_Walking);
        }
        else
        {
            parent.velocity = Vector2.zero;
            parent.SetState(TileEntityStateType.TileEntityState_Idle);
        }
	}

    /// <summary>
    /// A blocked in-bounds tile holding a wall entity returns wall. Any other blocked tile,
    /// including one out of bounds, returns blocked.
    /// </summary>
    BlockType IsTileValid(TilePosition tilePos)
    {
        if (parent.parentTileMap.IsPositionBlocked(tilePos))
        {
            if (parent.parentTileMap.IsTileWithinBounds(tilePos.x, tilePos.y))
            {
                // safety for when tile gets moved around
	            TileEntity entityThere = parent.parentTileMap.GetNodeAtPosition(tilePos).containedEntity;
	            if (entityThere != null && entityThere.entityType == EntityType.EntityType_Wall)
	            {
	                return BlockType.wall;
	            }
            }
            return BlockType.blocked;
        }

        return BlockType.not_blocked;
    }
}
