/*
 * Drives a building turret that picks an opponent in range and fires at it on a cooldown. Init
 * fixes the attack radius (primary or secondary range), the squared minimum range and the tile
 * containers to watch. Any entity added to those containers sets invalidated, which asks for a new
 * search. When autonomous, Update counts the cooldown down, tries to attack the current target,
 * and searches only when there is no target and a search was asked for. Non-autonomous turrets act
 * only through FindAndAttackTarget. A shot spawns a projectile, or, when the building parameters
 * set radialRange, damages every opponent around the turret directly.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
public class ProjectileTurretTileEntityComponent : TileEntityComponent, ITargetingEntity
{
    	private ITileEntityTarget currentTarget = null;
		private float attackRadius = 0.0f;
		private float timeToAttack = 0.0f;
		/// <summary>
		/// The squared range and squared minimum range are compared with squared tile distances, so
		/// no square roots are needed.
		/// </summary>
		private float sqrRange = 0.0f;
		private float sqrMinRange = 0.0f;
		private bool secondaryRange = false;
		private bool autonomous = false;
		/// <summary>
		/// True means the current target choice is stale and FindTarget should run on the next
		/// autonomous Update.
		/// </summary>
		private bool invalidated = false;
		private List<TileContainer> containers;
        
        public ProjectileTurretTileEntityComponent(bool autonomous, bool useSecondaryRange)
		{
			this.autonomous = autonomous;
			secondaryRange = useSecondaryRange;
		}
		
		public override void Init ()
		{
			float rangeInTiles = parent.Parameters.attackRangeTiles;
			if(secondaryRange == true)
			{
				// With useSecondaryRange, secondarySplashTiles sets the radius instead of
				// attackRangeTiles.
				rangeInTiles = parent.Parameters.secondarySplashTiles;
			}
			
			attackRadius = rangeInTiles;
			sqrRange = attackRadius * attackRadius;
			
			float minRangeInTiles = parent.Parameters.minAttackRangeTiles;
			sqrMinRange = minRangeInTiles * minRangeInTiles;
			
			// Outside friendly mode the first Update searches at once. In friendly mode the search
			// waits until an entity enters a watched container or a target is cancelled.
			invalidated = parent.parentTileMap.ownerWorld.IsFriendlyMode == false;
			
			// A value of 0 satisfies the "<= 0" test in AttackCurrentTarget, so the first shot can
			// fire on the first update that has a target in range.
			timeToAttack = 0.0f; // initially cant attack
			
			// The containers are fetched once here, so the watched area stays fixed for the
			// component's lifetime.
			containers = parent.parentTileMap.GetTileContainersWithinRange(parent, attackRadius);
			foreach(TileContainer container in containers)
			{
				container.onAddEntity += OnMovementWithinRadius;
			}
		}

		public void OnMovementWithinRadius()
		{
			invalidated = true;
		}
		
		public override void Update (float timeDelta)
		{
			if(autonomous == true && parent.State != TileEntityStateType.TileEntityState_Underconstruction)
			{		
				// Frames with an effectively zero time step are skipped completely, including the
				// cooldown, attacks and searches.
				if (timeDelta >= 0.000001f)
				{
					if(timeToAttack > 0.0f)
					{
						timeToAttack -= timeDelta;
					}
				
					// Attacking runs before searching, so a target found in this frame is shot at
					// no earlier than the next Update.
					AttackCurrentTarget();
					
					if(currentTarget == null && invalidated == true)
					{
						FindTarget();
					}
				}
			}	
		}
        
        public void FindAndAttackTarget()
		{
			FindTarget();
			AttackCurrentTarget();
		}
		
        private void AttackCurrentTarget()
		{
			if(currentTarget != null)
			{
				if(currentTarget.IsValidTarget() == false)
				{
					CancelCurrentTarget();
				}
				else if(timeToAttack <= 0.0f)
				{
					// Range is checked only when the cooldown has expired. A target that leaves
					// range between shots is dropped when the next shot would fire.
					if(IsTargetInRange() == false)
					{
						CancelCurrentTarget();
					}
					else
					{
						// The cooldown restarts before the projectile spawns, so each successful
						// shot costs one full secondsPerAttack.
						timeToAttack = parent.Parameters.secondsPerAttack;
						SpawnProjectile();
						// With this tag, every shot is followed by a fresh search, spreading fire
						// across targets.
						if(parent.template.HasTag(EntityTemplateTags.alwaysRetargetAfterAttack))
						{
							CancelCurrentTarget();
						}
					}
				}
			}
		}
		
		private void CancelCurrentTarget()
        {
            parent.SetState(TileEntityStateType.TileEntityState_Idle); 
            currentTarget = null;
            // Setting invalidated makes the next autonomous Update run FindTarget.
            invalidated = true;           
        }
        		
		private bool IsTargetInRange()
		{
			if(currentTarget != null)
			{				
				// -1 means no tile measured yet. A target with zero tiles in either dimension
				// keeps -1, which fails the minimum-range test (squared ranges are never
				// negative), so it counts as out of range.
				float distSqrd = -1.0f;
				TilePosition targetSize = currentTarget.GetTileSize();
				
					// need to find closest point on taret
					Vector2 targetPos = currentTarget.GetPositionForTargetting();
					Vector2 entityPos = parent.GetFullTilePositionForCentre();
					for(int i = 0; i < targetSize.x; ++i)
					{
						for(int j = 0; j < targetSize.y; ++j)
						{
							// Each occupied tile is tried as an offset from the target's position.
							// Example: a 2x2 target at (5, 5) tests (5, 5), (6, 5), (5, 6) and (6,
							// 6), keeping the smallest squared distance.
							Vector2 tilePos = new Vector2(targetPos.x + i, targetPos.y + j);
							float dist = (entityPos - tilePos).SqrMagnitude();
							if(dist < distSqrd || distSqrd == -1)
							{
								distSqrd = dist;
							}
						}
					}
				
				// The target must lie in the ring between the minimum and maximum range. Example:
				// a min range of 2 gives 4, so a closest tile at distance 1.5 (2.25) is rejected.
				if(distSqrd <= sqrRange && distSqrd >= sqrMinRange)
				{
					return true;
				}
			}
			
			return false;
		}
		
		public void SpawnProjectile()
		{
			BuildingEntityParameters buildingParams = parent.Parameters as BuildingEntityParameters;
			string projectileID;

			// If the parameters are not BuildingEntityParameters, the template must be a
			// BuildingTemplate, or the cast throws.
			if(buildingParams != null)
				projectileID = buildingParams.projectileId;
			else
				projectileID = ((BuildingTemplate)parent.template).projectileId;
			

            // A nonzero radialRange replaces the projectile: opponents around the turret are
            // damaged at once and only the Attack message is sent to the parent.
            if(buildingParams != null && buildingParams.radialRange != 0)
            {
                DoRadialDamage(buildingParams.radialRange);
                parent.HandleMessage(TileEntityMessageType.Attack, currentTarget);
            }
            else
            {
    			ProjectileTemplate pt = GameManager.instance.gameConfig.getProjectileTemplate(projectileID, true);
    			if(pt != null)
    			{
    				TileEntity proj = pt.createEntity(parent.owner, parent, null);
    				proj.HandleMessage(TileEntityMessageType.Attack, currentTarget);
    				parent.SetPositionOfSpawnedEntity(proj, 0);
    				parent.parentTileMap.QueueForAdd(proj);
    				parent.DispatchAttackToTargetEvent(null);
    			}
            }
		}

        void DoRadialDamage(float radialRange)
        {
            if(parent != null && parent.Parameters != null)
            {
    			List<TileEntity> opponents = parent.parentTileMap.GetAllOpponentsForEntityWithinExactRange(parent, radialRange, parent.GetTilePos(), parent.GetFullTilePositionForCentre());
    			foreach(TileEntity candidate in opponents)
    			{
    				parent.DoDamageToEntity(candidate);
    			}
            }
        }
		
		public void FindTarget()
		{
			TileEntity bestTarget = null;
			
			Vector2 entityPos = parent.GetFullTilePositionForCentre();
			// Starting from the squared range means only candidates whose nearest tile lies within
			// range can win.
			float bestDistSqrd = sqrRange;
			float minEffectiveRange = sqrMinRange;
			
			List<TileEntity> candidates = parent.parentTileMap.GetPotentialTargetsForEntityWithRange(parent, attackRadius);
			
			List<TileEntity> validTargets = candidates.FindAll(IsValidTarget);
			
			// With this tag, the target is a random valid candidate, drawn from
			// UnityEngine.Random, and the distance and minimum-range tests below are not applied.
			if (validTargets.Count > 0 && parent.template.HasTag(EntityTemplateTags.targetRandomTargetOnRange)) {
				int idx = UnityEngine.Random.Range(0, validTargets.Count);
				bestTarget = validTargets[idx];
			} else {
				foreach(TileEntity candidate in validTargets) 
				{
					float distSqrd = -1.0f;
					TilePosition candidateSize = candidate.GetTileSize();
					
					Vector2 candidatePos = candidate.GetFullTilePositionForCentre();
					// need to find closest point on taret
					for(int i = 0; i < candidateSize.x; ++i)
					{
						for(int j = 0; j < candidateSize.y; ++j)
						{
							// Example: the turret centre at (2, 5) and a 2x2 candidate at (5, 5)
							// give squared distances 9, 16, 10 and 17, so 9 is used.
							Vector2 tilePos = new Vector2(candidatePos.x + i, candidatePos.y + j);
							float dist = (entityPos - tilePos).SqrMagnitude();

							// If opponent has size > 1 tiles, it has multiple points that can be targetted.
							// Use the closest one as our valid point
							if(dist < distSqrd || distSqrd == -1)
							{
								distSqrd = dist;
							}
						}
					}
					
					// Because "<=" is used, a later candidate at the same distance replaces an
					// earlier one. As bestDistSqrd shrinks, the nearest candidate wins.
					if(distSqrd <= bestDistSqrd && distSqrd >= minEffectiveRange)
					{
						bestTarget = candidate;
						bestDistSqrd = distSqrd;
					}
				}
			}
			
			if(bestTarget != null)
			{
				currentTarget = bestTarget;
			}
			else
			{
				currentTarget = null;
			}
			
			// Cleared even when nothing was found, so a turret without a target waits for the next
			// container event before searching again.
			invalidated = false;
		}

        public ITileEntityTarget CurrentTarget
        {
            get
            {
                return currentTarget;
            }
        }

    	public override void Destroy()
		{
		}

		public override void HandleMessage(TileEntityMessageType msg, object payload)
		{
			
		}
        
        private bool IsValidTarget(TileEntity target)
        {
            return target.IsValidTarget();
        }
}
