/*
 * Drives a troop that walks toward one chosen opponent tile by tile, hopping over single walls
 * when the tile beyond is free, and attacks once within range. Update runs each frame while the
 * parent can act: it picks a target when it has none, recomputes velocity, and triggers an attack
 * when close enough. SetVelocity picks the next neighbour tile and is also re-run from
 * HandleMessage after arrival, out-of-bounds, stun end or knockback end. After each attack
 * currentTarget is cleared, so the next Update selects a target afresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WallJumperTroopComponent : TileEntityComponent
{
	private TileEntity currentTarget;

	private TilePosition prevTile;

	private EntityType targetEntityType;

	public override void Init()
	{
		this.targetEntityType = this.parent.targetType;
	}

	/// <summary>
	/// AI work is suspended while dead, falling over, stunned or being knocked back.
	/// </summary>
	private bool ShouldUpdateAI()
	{
		return this.parent.IsAlive() && !this.parent.IsFallingOver() && !this.parent.HasStatus(BuffStatusFlags.stun) && this.parent.State != TileEntityStateType.TileEntityState_BeingKnockedBack;
	}

	public override void Update(float timeDelta)
	{
		if (this.ShouldUpdateAI())
		{
			if (!this.parent.IsAttackingOrCoolingDown())
			{
				if (this.currentTarget == null || !this.currentTarget.IsValidTarget())
				{
					this.currentTarget = this.GetNewTarget();
					this.SetVelocity();
				}
				else if (!this.parent.IsMidJump())
				{
					Vector2 a = this.currentTarget.GetFullTilePositionForCentre() - this.parent.GetFullTilePosition();
					// Attack radius is range plus one tile, compared squared: range 2 means a
					// squared distance up to 9.
					float rangeSq = this.parent.TroopParameters.attackRangeTiles + 1f;
					rangeSq *= rangeSq;
					if (a.sqrMagnitude <= rangeSq)
					{
						this.DoAttack();
					}
				}
			}
			else
			{
				// Keeps the troop still while it attacks or cools down.
				this.parent.velocity = Vector2.zero;
			}
		}
	}

	private void DoAttack()
	{
		if (this.currentTarget != null)
		{
			this.parent.HandleMessage(TileEntityMessageType.Attack, this.currentTarget);
			this.currentTarget = null;
		}
	}

	/// <summary>
	/// The random roll sets the search radius: only opponents whose rough distance from
	/// GetRoughDistance is below roll squared can be chosen. A roll of 0 or 1 makes the limit below
	/// 4, so the method returns null and the troop idles until a later Update rolls again.
	/// </summary>
	private TileEntity GetNewTarget()
	{
		int roll = BattleRandomGenerator.GetInstance().Range(0, 20);
		int radiusSq = roll * roll;
		TileEntity result = null;
		float bestDistance = (float)radiusSq;
		List<TileEntity> allOpponentsToEntity = this.parent.parentTileMap.GetAllOpponentsToEntity(this.parent);
		if (allOpponentsToEntity != null)
		{
			foreach (TileEntity tileEntity in allOpponentsToEntity)
			{
				// Once a candidate closer than 4 has been found, the remaining opponents are
				// ignored.
				bool closeEnough = bestDistance < 4f;
				if (!closeEnough && tileEntity.IsTargetableEntityType() && tileEntity.entityType == this.targetEntityType)
				{
					float roughDistance = TileMap.GetRoughDistance(this.parent, tileEntity);
					if (roughDistance < bestDistance)
					{
						result = tileEntity;
						bestDistance = roughDistance;
					}
				}
			}
			// With no opponent of the preferred type in the radius, any targetable non-wall
			// opponent is tried, starting from the same unchanged radius.
			if (result == null)
			{
				foreach (TileEntity opponent in allOpponentsToEntity)
				{
					bool closeEnough = bestDistance < 4f;
					if (!closeEnough && opponent.IsTargetableEntityType() && opponent.entityType != EntityType.EntityType_Wall)
					{
						float roughDistance = TileMap.GetRoughDistance(this.parent, opponent);
						if (roughDistance < bestDistance)
						{
							result = opponent;
							bestDistance = roughDistance;
						}
					}
				}
			}
		}
		return result;
	}

	public override void Destroy()
	{
	}

	public override void HandleMessage(TileEntityMessageType msg, object payload)
	{
		if (this.ShouldUpdateAI())
		{
			if (msg == TileEntityMessageType.DoneAttacking)
			{
				this.parent.SetState(TileEntityStateType.TileEntityState_Idle);
			}
			else if (msg == TileEntityMessageType.ArrivedAtTile)
			{
				if (payload != null && payload is TileEntityMoveResult && ((TileEntityMoveResult)payload).success)
				{
					this.SetVelocity();
				}
			}
			else if (msg == TileEntityMessageType.RanOutOfBounds)
			{
				this.SetVelocity();
			}
		}
		// Checked outside the AI guard, since the troop may still count as unable to act when
		// these messages arrive.
		if ((msg == TileEntityMessageType.StunEnd || msg == TileEntityMessageType.DoneKnockedBack) && !this.parent.HasStatus(BuffStatusFlags.stun))
		{
			this.SetVelocity();
		}
	}

	/// <summary>
	/// Scans the eight neighbouring tiles and picks the passable one closest, by squared distance,
	/// to the target's targeting position.
	/// </summary>
	public void SetVelocity()
	{
		if (this.currentTarget != null)
		{
			Vector2 positionForTargetting = this.currentTarget.GetPositionForTargetting();
			TilePosition tilePos = this.parent.GetTilePos();
			TilePosition tilePosition = tilePos;
			bool found = false;
			float bestDistanceSq = 0f;
			for (int i = -1; i <= 1; i++)
			{
				for (int j = -1; j <= 1; j++)
				{
					if (j != 0 || i != 0)
					{
						TilePosition neighbour = new TilePosition(i, j);
						neighbour += tilePos;
						bool passable = true;
						BlockType blockType = this.IsTileValid(neighbour);
						// A wall neighbour is passable only when the tile one further step along
						// the same offset is fully unblocked; a second wall there also stops the
						// jump.
						if (blockType == BlockType.blocked)
						{
							passable = false;
						}
						else if (blockType == BlockType.wall)
						{
							// The landing tile is the tile beyond the wall, one more step
							// along the same offset.
							TilePosition step = new TilePosition(i, j);
							TilePosition landing = neighbour + step;
							BlockType landingBlock = this.IsTileValid(landing);
							if (landingBlock != BlockType.not_blocked)
							{
								passable = false;
							}
						}
						if (passable)
						{
							Vector2 toTarget = positionForTargetting - neighbour.ToVector2();
							float sqrMagnitude = toTarget.sqrMagnitude;
							if (!found || sqrMagnitude < bestDistanceSq)
							{
								// Skips the tile the troop last stepped from, which stops it
								// moving back and forth between two tiles.
								if (neighbour != this.prevTile)
								{
									bestDistanceSq = sqrMagnitude;
									found = true;
									tilePosition = neighbour;
								}
							}
						}
					}
				}
			}
			// If no neighbour qualifies, the troop heads straight for the target.
			Vector2 direction = positionForTargetting - this.parent.GetFullTilePositionForCentre();
			if (found)
			{
				this.prevTile = tilePos;
				// The chosen tile is clamped into the map so the node lookup below stays in
				// bounds.
				if (tilePosition.x < 0)
				{
					tilePosition.x = 0;
				}
				if (tilePosition.y < 0)
				{
					tilePosition.y = 0;
				}
				if (tilePosition.x >= this.parent.parentTileMap.size.x)
				{
					tilePosition.x = this.parent.parentTileMap.size.x - 1;
				}
				if (tilePosition.y >= this.parent.parentTileMap.size.y)
				{
					tilePosition.y = this.parent.parentTileMap.size.y - 1;
				}
				WalkCostNode nodeAtPosition = this.parent.parentTileMap.GetNodeAtPosition(tilePosition);
				// Aims at the node's tile position plus its tile offset rather than the bare tile
				// corner.
				direction = nodeAtPosition.tilePos.ToVector2() + nodeAtPosition.tileOffset - this.parent.GetFullTilePositionForCentre();
			}
			Vector2 moveDirection = direction.normalized;
			this.parent.velocity = moveDirection * this.parent.TroopParameters.moveTilePerSec;
			this.parent.SetState(TileEntityStateType.TileEntityState_Walking);
		}
		else
		{
			this.parent.velocity = Vector2.zero;
			this.parent.SetState(TileEntityStateType.TileEntityState_Idle);
		}
	}

	/// <summary>
	/// Blocked tiles are reported as walls only when inside the map and holding a wall entity;
	/// everything else blocked, including out-of-bounds tiles, counts as plain blocked.
	/// </summary>
	private BlockType IsTileValid(TilePosition tilePos)
	{
		if (this.parent.parentTileMap.IsPositionBlocked(tilePos))
		{
			if (this.parent.parentTileMap.IsTileWithinBounds(tilePos.x, tilePos.y))
			{
				TileEntity containedEntity = this.parent.parentTileMap.GetNodeAtPosition(tilePos).containedEntity;
				if (containedEntity != null && containedEntity.entityType == EntityType.EntityType_Wall)
				{
					return BlockType.wall;
				}
			}
			return BlockType.blocked;
		}
		return BlockType.not_blocked;
	}

	/// <summary>
	/// Dropping the current target makes the next Update choose a new one of this type and
	/// re-steer.
	/// </summary>
	public void SetNewPreferredTarget(EntityType targetType)
	{
		this.targetEntityType = targetType;
		this.currentTarget = null;
	}
}
