/*
 * Lets an attacking unit chase defensive units. When a defender hits it, it pursues that defender
 * and tells allies within PURSUE_RANGE to do the same. While pursuing, each Update walks toward
 * the target, or toward a blocking entity if one was found, and sends Attack or
 * AttackDefensiveBlocker once within range. StartPursuingTarget steps along the straight line to
 * the target, summing walk costs and noting the first occupied tile's entity as blocker. With a
 * blocker, it pursues only if the current node's distance to the unit's target is at least that
 * cost. When the target is lost, it tries another nearby defender, or else goes idle and sends
 * DoneAttacking.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnitPursuerEntityComponent : TileEntityComponent {
	/// <summary>
	/// Replaced in the constructor by the siegeTroopMax setting, so 6 is only the field default.
	/// </summary>
	int PURSUE_RANGE = 6;
	ITileEntityTarget currentTarget;
	ITileEntityTarget currentBlocker;

	float sqrRange;
	float range;
	float speed;
    /// <summary>
    /// Reset at the start of every Update, so at most one AttackDefensiveUnit message changes the
    /// target per frame.
    /// </summary>
    bool handledMessageThisFrame = false;

    public UnitPursuerEntityComponent() {
		PURSUE_RANGE = GameManager.instance.gameConfig.globalSettings.siegeTroopMax;
	}

	public override void Init() {
		// For attackRangeTiles 1 this gives range 1.5 and sqrRange 2.25. Init must run before
		// StartPursuingTarget, which reads range.
		range = parent.template.attackRangeTiles + 0.5f; // melee; targetting point is centre if door tile
		sqrRange = range * range;
		speed = parent.Parameters.moveTilePerSec;
	}

	public override void Update(float timeDelta) {
        handledMessageThisFrame = false;
		if (parent.State == TileEntityStateType.TileEntityState_PursuingUnit) {
			if (currentTarget == null || currentTarget.IsValidTarget() == false) {
				//try to start attacking a new defender
				if (!FindAnotherDefenderToAttack()) {
					//otherwise go to idle
					parent.SetState(TileEntityStateType.TileEntityState_Idle);
					parent.HandleMessage(TileEntityMessageType.DoneAttacking, null);  //let the component that asked us to attack a unit know we've finished
				}
			} else {
				// walk towards the target
				ITileEntityTarget targetForWalking = currentTarget;
				// A still-valid blocker takes priority for walking and attacking over the real
				// target.
				if (currentBlocker != null && currentBlocker.IsValidTarget())
				{
						targetForWalking = currentBlocker;
				}

				Vector2 distanceFromTarget = targetForWalking.GetPositionForTargetting() - parent.GetFullTilePosition();

				// Squared distances are compared, avoiding a square root each frame.
				if (distanceFromTarget.sqrMagnitude <= sqrRange)
				{
					// if they're in range, attack
					if (targetForWalking == currentBlocker)
					{
						parent.HandleMessage(TileEntityMessageType.AttackDefensiveBlocker, targetForWalking);
					}
					else
					{
						parent.HandleMessage(TileEntityMessageType.Attack, targetForWalking);
					}
				} else {
					// else wander nearer
					Vector2 normalizedVelocity = distanceFromTarget.normalized;
					// Only velocity is set here; walking continues until the range check passes.
					parent.velocity = normalizedVelocity * speed;
				}
			}
		} else if (parent.State == TileEntityStateType.TileEntityState_AttackDefensiveBlocker) {
			// Only the real target is checked here, not the blocker being attacked.
			if (currentTarget == null || currentTarget.IsValidTarget() == false) {
				parent.HandleMessage(TileEntityMessageType.DoneAttacking, null);
			}
		}
	}

	bool FindAnotherDefenderToAttack() {
		// The first unit the tile map returns is taken, and its pursuit may still be refused.
		List<TileEntity> initialPositionalTroops = parent.parentTileMap.GetPotentialUnitTargetsForEntityWithRange (parent, PURSUE_RANGE);
		if (initialPositionalTroops.Count > 0) {
			return StartPursuingTarget(initialPositionalTroops[0]);
		}
		return false;
	}

	public override void Destroy() {
	}

	public override void HandleMessage(TileEntityMessageType msg, object payload) {
		if (!parent.IsAlive()) {
			return;
		}

		if (msg == TileEntityMessageType.AttackedByDefensiveUnit) {
			TileEntity target = payload as TileEntity;
			// The range argument makes this unit rally nearby allies as well.
			HandleNewTarget (target, PURSUE_RANGE);
		} else if(msg == TileEntityMessageType.AttackDefensiveUnit &&
            (!handledMessageThisFrame || parent.State == TileEntityStateType.TileEntityState_Idle))
        {
            if(!handledMessageThisFrame)
            {
                ITileEntityTarget t = payload as ITileEntityTarget;
                if (t != null) {
				    // No range is passed, so relayed messages do not rally further allies and the
				    // relay does not cascade.
				    HandleNewTarget (t.GetEntity());
                    handledMessageThisFrame = true;
                }
            }
		}
		else if (msg == TileEntityMessageType.ArrivedAtTile && parent.State == TileEntityStateType.TileEntityState_PursuingUnit) {
			if(payload != null && payload is TileEntityMoveResult) {
				// A failed move aborts the pursuit by going idle.
				if (((TileEntityMoveResult)payload).success == false) {
					parent.SetState(TileEntityStateType.TileEntityState_Idle);
				}
			}
		}
	}

	void HandleNewTarget(TileEntity target, float range = 0f) {
		if (target != null)
		{
			// A new target is taken if the unit is not already engaged, or if the new one is
			// nearer.
			if ((parent.State != TileEntityStateType.TileEntityState_AttackDefensiveUnit && parent.State != TileEntityStateType.TileEntityState_PursuingUnit)
				|| (NewTargetIsCloserThanCurrentTarget(target)))
			{
				StartPursuingTarget(target.GetEntity());
			}

			if (range > Mathf.Epsilon)
			{
				// Each ally gets AttackDefensiveUnit, which its own HandleMessage accepts at most
				// once per frame.
				List<TileEntity> initialPositionalTroops = parent.parentTileMap.GetPotentialAlliesForEntityWithRange (parent, range);
				foreach (TileEntity troop in initialPositionalTroops) {
					troop.HandleMessage (TileEntityMessageType.AttackDefensiveUnit, target);
				}
			}
		}
	}
		
	bool NewTargetIsCloserThanCurrentTarget(TileEntity target) {
		if (currentTarget == null) {
			return true;
		}
		// A dead current target is always replaced.
		if (currentTarget.GetEntity() != null && currentTarget.GetEntity().IsAlive() == false) {
			return true;
		}

		//calculate distance to new target from middle of current tile
		float newDistance = (parent.GetFullTilePosition() - target.GetFullTilePosition()).sqrMagnitude;
		float currentDistance = (parent.GetFullTilePosition() - currentTarget.GetPositionForTargetting()).sqrMagnitude;
		return newDistance < currentDistance;
	}

	bool StartPursuingTarget(TileEntity target) {
		//check parent and target not destroyed
		if (target == null || parent == null) {
			return false;
		}

		Vector2 distanceFromTarget = target.GetFullTilePositionForCentre() - parent.GetFullTilePositionForCentre();
		float magnitude = distanceFromTarget.magnitude;
		// The gap left to walk. A distance of 4 with range 1.5 leaves 2.5, so the loop below
		// samples 3 tiles.
		magnitude -= range;

		// Already within range: attack at once without changing state to pursuing.
		if (magnitude <= 0f) {
			currentTarget = target;
			parent.HandleMessage (TileEntityMessageType.Attack, currentTarget);
			return true;
		}

		TileEntity blocker = null;
		int finalWalkCost = 0;

		int onTileCost = GameManager.instance.gameConfig.globalSettings.emptyTileWalkCost;
		Vector2 normalizedDistance = distanceFromTarget.normalized;
		Vector2 checkPos = parent.GetFullTilePositionForCentre();

		for (int i = 0; i < magnitude; i++) {
			checkPos = checkPos + normalizedDistance;
			// Each step moves one tile length and rounds to the nearest tile. Tiles off the map
			// add no cost.
			TilePosition tile = new TilePosition(SAMath.RoundToInt(checkPos.x), SAMath.RoundToInt(checkPos.y));
			WalkCostNode node = parent.parentTileMap.GetNodeAtPosition(tile);
			if (node != null) {
				TileEntity nodeEntity = node.containedEntity;
				if (nodeEntity == null) {
					finalWalkCost += onTileCost;
				} else {
					finalWalkCost += WalkCostMap.CalculateWalkCost(nodeEntity);
					// Only the first occupied tile becomes the blocker, but every occupied tile
					// adds its cost.
					if (blocker == null)
						blocker = nodeEntity;
				}
			}
		}
		if (blocker == null) {
			currentBlocker = null;
			currentTarget = target;
			parent.SetState(TileEntityStateType.TileEntityState_PursuingUnit);
			return true;
		} else {
			WalkCostNode node = parent.parentTileMap.GetNodeAtPosition(parent.GetTilePos());
			if (node != null)
			{
				// Example: a node distance of 20 against a walk cost of 15 pursues through the
				// blocker. A cost of 25 returns false and leaves the state unchanged.
				if ((node.GetDistanceToTarget(parent.targetType)) >= finalWalkCost)
				{
					currentTarget = target;
					currentBlocker = blocker;
					parent.SetState(TileEntityStateType.TileEntityState_PursuingUnit);
					return true;
				}
			}
		}

		return false;
	}
}
