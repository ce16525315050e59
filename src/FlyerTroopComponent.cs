/*
 * Steers a flying troop toward a chosen opponent and attacks when close. While the troop is alive,
 * each Update either picks a new target, when the current one is missing or invalid, or steers
 * toward it. If it is not already attacking, it sends an Attack message once within attack range
 * plus one tile. Attacking clears the target, so the next Update searches again. Steering bends
 * the previous heading gradually toward a jittered waypoint.
 */
using System.Collections.Generic;
using UnityEngine;

/*----------------------------------------------------------------*/
public class FlyerTroopComponent : TileEntityComponent {
	Vector2 targetPos = Vector2.zero;
	TileEntity currentTarget = null;

	EntityType targetEntityType;

	float turnSpeed = 0;

	float timeSinceUpdateTarget = 0;

	Vector2 prevVel = Vector2.zero;

	TilePosition prevTile;

	/*----------------------------------------------------------------*/
	#region init
	/*----------------------------------------------------------------*/
	public override void Init() {
		targetEntityType = parent.targetType;
		// Turn strength is HuntTargetDamageMultiplier scaled by 0.1; larger values bend the
		// heading faster in SetVelocity.
		this.turnSpeed = parent.TroopParameters.HuntTargetDamageMultiplier * 0.1f;
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region update
	/*----------------------------------------------------------------*/
	private bool ShouldUpdateAI() {
		return parent.IsAlive();
	}

	/*----------------------------------------------------------------*/
	public override void Update(float timeDelta) {

		if(ShouldUpdateAI()) {
			if(currentTarget == null || !currentTarget.IsValidTarget()) {
				currentTarget = this.GetNewTarget();
			}
			else {
				SetVelocity(timeDelta);

				if(!parent.IsAttackingOrCoolingDown()) {
					Vector2 vecFromToToTarget = (currentTarget.GetFullTilePositionForCentre() - parent.GetFullTilePosition());
					// Squared comparison: attackRangeTiles 2 gives 3 squared = 9, so an offset of
					// (2,2) with squared length 8 is in range.
					float attackRange = this.parent.TroopParameters.attackRangeTiles + 1;
					attackRange *= attackRange;
					bool inRange = vecFromToToTarget.sqrMagnitude <= attackRange;
					if(inRange) {
						DoAttack();
					}
				}
			}
		}
	}

	/*----------------------------------------------------------------*/
	private void DoAttack() {
		if(currentTarget != null) {
			parent.HandleMessage(TileEntityMessageType.Attack, currentTarget);
			currentTarget = null;
		}
	}

	/*----------------------------------------------------------------*/
	private TileEntity GetNewTarget() {
		targetPos = Vector2.zero;
		// Only entities closer than the squared random radius qualify; a radius of 0 or 1 gives a
		// limit below 4, which the close-enough check treats as already met, so nothing is picked
		// and the next Update tries again.
		int randomRadius = BattleRandomGenerator.GetInstance().Range(0, 20);
		int minDistance = randomRadius * randomRadius;

		TileEntity target = null;
		float targetDistance = minDistance;

		List<TileEntity> entities = parent.parentTileMap.GetAllOpponentsToEntity(parent);

		if(entities != null) {
			foreach(TileEntity entity in entities) {
				// Once a target under rough distance 4 is held, later entities are skipped: a
				// limit of 25 picks an entity at 10, then one at 3, and ignores the rest.
				bool shouldIgnore = targetDistance < 4;//if it's really close then stop caring
				if(!shouldIgnore && entity.IsTargetableEntityType() && entity.entityType == targetEntityType) {
					float distance = TileMap.GetRoughDistance(parent, entity);
					if(distance < targetDistance) {
						target = entity;
						targetDistance = distance;
					}
				}
			}

			// If we haven't found a target yet (possibly because the player doesn't have a valid target)
			// Repeat the search for any sort of building other than a wall
			if(target == null) {
				// The second pass keeps the unchanged limit and accepts any targetable type except
				// walls.
				foreach(TileEntity entity in entities) {
					bool shouldIgnore = targetDistance < 4;//if it's really close then stop caring
					if(!shouldIgnore && entity.IsTargetableEntityType() && entity.entityType != EntityType.EntityType_Wall) {
						float distance = TileMap.GetRoughDistance(parent, entity);
						if(distance < targetDistance) {
							target = entity;
							targetDistance = distance;
						}
					}
				}
			}
		}

		return target;
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region destruction
	/*----------------------------------------------------------------*/
	public override void Destroy() {
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region messages
	/*----------------------------------------------------------------*/
	public override void HandleMessage(TileEntityMessageType msg, object payload) {
		if(ShouldUpdateAI() && msg == TileEntityMessageType.DoneAttacking) {
			parent.SetState(TileEntityStateType.TileEntityState_Idle);
		}
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region move
	public void SetVelocity(float timeDelta) {
		if(targetPos == Vector2.zero || timeSinceUpdateTarget > 4) {
			timeSinceUpdateTarget = 0;
			targetPos = currentTarget != null ? currentTarget.GetFullTilePositionForCentre() : parent.GetFullTilePositionForCentre();
			targetPos.x += BattleRandomGenerator.GetInstance().Range(-1f, 1f);
			targetPos.y += BattleRandomGenerator.GetInstance().Range(-1f, 1f);
		}

		// Seeds the heading toward the waypoint on the first call, so the turn below has a
		// previous direction.
		if(prevVel == Vector2.zero) {
			prevVel = (targetPos - parent.GetFullTilePositionForCentre()).normalized;
		}

		Vector2 cDir = (targetPos - parent.GetFullTilePositionForCentre()).normalized;

		Vector3 cross = Vector3.Cross(prevVel, cDir);
		int sign = 1;

		// The z sign of the cross product shows which side the waypoint is on, and the
		// perpendicular is taken on that side; with the waypoint straight ahead or behind it turns
		// clockwise.
		if(cross.z > 0) {
			sign = -1;
		}

		Vector2 outTangentHandle = (parent.GetFullTilePositionForCentre() + prevVel);
		Vector2 center = parent.GetFullTilePositionForCentre();

		Vector3 outTangentOffset = Vector3.Cross(outTangentHandle - center, new Vector3(0f, 0f, sign)).normalized;

		// Aims 1.25 steps along the old heading plus turnSpeed sideways: heading (1,0), waypoint
		// straight up and turnSpeed 0.5 give (1.25, 0.5), normalised to about (0.93, 0.37).
		Vector2 noise = outTangentHandle + (outTangentHandle - center) * 0.25f + new Vector2(outTangentOffset.x, outTangentOffset.y) * turnSpeed;
		Vector2 newDir = (noise - parent.GetFullTilePositionForCentre()).normalized;

		prevVel = newDir;

		// The turn is applied once per call, whatever the timeDelta.
		parent.velocity = (newDir * parent.TroopParameters.moveTilePerSec);
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region target preferences
	/*----------------------------------------------------------------*/
	public void SetNewPreferredTarget(EntityType targetType) {
		targetEntityType = targetType;
		// Dropping the current target makes the next Update search with the new type.
		currentTarget = null;
	}

	#endregion
}
