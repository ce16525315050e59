/*
 * Drives a troop entity on the non-battle village canvas. Each frame DoUpdate either hands control
 * to the hero routine or runs a timer-driven state machine: it finds a camp, wanders the map edges
 * when homeless, spars against a building, walks to a smith to upgrade, or walks to a portal to be
 * donated. CalcTargetPos decides which of these applies on each recalculation, sets targetPos,
 * then calls SetVelocity, while DoUpdate only checks arrival distances and switches animation
 * states. A static list shared by all instances records the buildings already being sparred
 * against, so a second troop aimed at the same building goes to its jittered camp position
 * instead. Heroes use DoHeroUpdate, which may chase and squish a nearby villager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CanvasTroopTroopComponent : CanvasUnitEntityComponent, ICanvasTroop
{
	/// <summary>
	/// Shared by every instance and created lazily in ConsiderSparring. StartSparring adds a
	/// building to it, and CalcTargetPos removes that building when the sparring troop goes back to
	/// its camp position.
	/// </summary>
	static List<TileEntity> sparringTargets = null;
	
	/// <summary>
	/// Seconds since the last target recalculation, checked against 2 s, 3 s or 5 s thresholds. It
	/// is reset to random values so that troops do not all recalculate on the same frame.
	/// </summary>
	float timeSinceRecalc = 0.0f;
	bool sparring = false;
    /// <summary>
    /// Counts time spent at the destination with zero velocity. It gates firing (secondsPerAttack),
    /// the upgrade swap (0.5 s) and donation removal (0.1 s).
    /// </summary>
    float timeSinceReachedDestination = 0.0f;

    /// <summary>
    /// Limits each sparring round to one projectile; StartSparring clears it.
    /// </summary>
    bool hasFired = false;

    /// <summary>
    /// Set by TravelToUpgrade when a smith exists. It keeps the troop out of the building and
    /// triggers SwapToNewLevel on arrival.
    /// </summary>
    bool travellingToUprade = false;

	/// <summary>
	/// Set by HeadToPortalForDonation; CalcTargetPos then aims straight at the portal.
	/// </summary>
	bool beingDonated = false;

	/// <summary>
	/// Bonus troops never spar, upgrade or get donated, and they self-destruct once their target is
	/// gone.
	/// </summary>
	bool isBonusTroop = false;
	bool isDonatedTroop = false;
	/// <summary>
	/// While positive, DoUpdate holds the troop still in the celebrate state and skips all other
	/// logic.
	/// </summary>
	float celebrateCounter = 0f;

	/// <summary>
	/// Set when GetNewTarget finds no camp; nothing in this class clears it.
	/// </summary>
	bool homeless = false;

	/// <summary>
	/// Countdown to the next time a fire demon ignites nearby villagers.
	/// </summary>
	float fireCounter = 0.0f;

	/// <summary>
	/// When non-null, DoUpdate runs DoHeroUpdate instead of the troop logic.
	/// </summary>
	OwnedHero hero = null;
	
	/// <summary>
	/// Counts down the swing against a caught villager, starting from secondsPerAttack.
	/// </summary>
	float attackVillagerTimer = 0f;
	/// <summary>
	/// The villager a hero is currently chasing; only DoHeroUpdate uses it.
	/// </summary>
	TileEntity villagerTarget = null;
	/// <summary>
	/// Time.time of the last villager pick, used to allow at most one pick every 10 seconds.
	/// </summary>
	float lastFoundVillagerTime = 0f;

	public bool Sparring { get { return sparring; } }

	public override void Init()
	{
		base.Init();
		// A random 1–2 s start staggers the first recalculation across troops.
		timeSinceRecalc = NonBattleRandomGenerator.GetInstance ().Range (1.0f, 2.0f);
	}

	bool IsFireDemon()
	{
		// A fire demon is recognized only by the explosiveDeath tag on its template.
		return parent.template.HasTag (EntityTemplateTags.explosiveDeath);
	}

	void SelectTargetForFireDemon()
	{
		// Replaces the current target with a random villager from the tile map.
		currentTarget = parent.parentTileMap.FindRandomVillager ();
	}

	protected override void DoUpdate( float timeDelta )
	{
		// Heroes bypass all of the regular troop logic below.
		if (hero != null)
		{
			DoHeroUpdate(timeDelta);
			return;
		}

		// Ignition runs every 0.5–2 s regardless of what the troop is doing with movement.
		if (IsFireDemon()) {
			fireCounter -= timeDelta;
			if(fireCounter <= 0.0f)
			{
				fireCounter = NonBattleRandomGenerator.GetInstance ().Range (0.5f, 2.0f);
				parent.parentTileMap.SetFireToVillagersNearEntity (parent);
			}
		}

		// Celebrating overrides movement entirely. The value of 50 set below exceeds every
		// threshold (2, 3 and 5 s), so targets are recalculated on the first frame after the
		// celebration ends.
		if( celebrateCounter > 0f )
		{
			celebrateCounter -= timeDelta;
			parent.velocity = Vector2.zero;
			parent.SetState (TileEntityStateType.TileEntityState_Celebrate);
			// set timeSinceRecalc here so we can detect a time-out if troop doesn't have any more targets.
			timeSinceRecalc = 50f;
			return;
		}

		timeSinceRecalc += timeDelta;

		if( currentTarget == null || !currentTarget.IsAlive () )
           {
			// Bonus troops are removed rather than rehomed.
			if( isBonusTroop)
			{
				parent.SelfDestruct (false);
			}
			else
			{
				// throttling this check as its a little expensive and if no target is found
				if (timeSinceRecalc > 2f)
				{
					// Throttled retry. If the timer is reset to 0.5, the next attempt comes 1.5 s
					// later; a reset above 2 retries on the next frame.
					GetNewTarget ();
					if (currentTarget == null)
					{
						parent.velocity = Vector2.zero;
					}
					else
					{
						parent.SetState (TileEntityStateType.TileEntityState_Walking);
					}
					timeSinceRecalc = NonBattleRandomGenerator.GetInstance ().Range (0.0f, 2.5f);
				}
			}
           }
           else
           {
				// Troops recalculate every 5 s and idle on arrival. When sparring they recalculate
				// every 3 s and either attack or, at a Christmas tree, celebrate.
				float recalcTargetTime = 5f;
				TileEntityStateType stateToUseAtTarget = TileEntityStateType.TileEntityState_Idle;
				if( sparring )
				{
					recalcTargetTime = 3f;
					if( IsTargetingChristmasTree() )
					{
						stateToUseAtTarget = TileEntityStateType.TileEntityState_Celebrate;
					}
					else
					{
						stateToUseAtTarget = TileEntityStateType.TileEntityState_Attacking;
					}
				}

               if (timeSinceRecalc > recalcTargetTime )
               {
                    timeSinceRecalc = NonBattleRandomGenerator.GetInstance().Range(0.0f, 2.5f);
                    CalcTargetPos();
					// Each recalculation by a ghost scatters the villagers near it.
					if( parent.IsGhost() )
					{
						parent.parentTileMap.MakeNearbyVillagersRunAway(parent);
					}
               }
               
               // Squared tile distances: 3 means about 1.73 tiles and 0.5 about 0.71 tiles.
               Vector2 step = targetPos - parent.GetFullTilePosition();
               float sqrDist = step.sqrMagnitude;
				if( beingDonated && sqrDist <= 3f )
				{
					// if it was a donated troop; immediately switch on the guild tower icon
					TileEntity entity = CurrentTarget.GetEntity();
					// The portal may be a command center or another entity without a guild hall
					// component, so both lookups are null-checked.
					if( entity != null )
					{
						GuildHallTileEntityComponent guildHallComp = entity.FindComponentType<GuildHallTileEntityComponent>();
						if( guildHallComp != null )
						{
							guildHallComp.SetActiveOnCanvas();
						}
					}
				}
               // On the first frame of arrival the troop is stopped and its arrival state is set.
               // On later frames, with velocity already zero, the dwell time accumulates.
               if( sqrDist <= 0.5f )
               {
                    if( parent.velocity != Vector2.zero )
                    {
                         parent.velocity = Vector2.zero;
                         parent.SetState( stateToUseAtTarget );
                         timeSinceReachedDestination = 0f;
                    }
                    else
                    {
                        timeSinceReachedDestination += timeDelta;

                        // Fires at most once per sparring round, only after secondsPerAttack of
                        // dwell, and never at a Christmas tree.
                        if( IsTargetingChristmasTree () == false && timeSinceReachedDestination > parent.Parameters.secondsPerAttack && !hasFired && sparring )
                        {
                             // Fire a projectile.
                             hasFired = true;
                             
                             TroopEntityParameters parameters = parent.TroopParameters;
                             // A projectile is spawned only when the troop parameters name one.
                             if( parameters != null && !String.IsNullOrEmpty( parameters.projectileUsed ) && currentTarget != null )
                             {
                                  SpawnProjectile( parameters.projectileUsed );
                             }
                        }

                        if( travellingToUprade && timeSinceReachedDestination >= 0.5f )
                        {
                             // Arrived at the target for an upgrade - swap out now for the new verion.
                             SwapToNewLevel();
                        }

						if( beingDonated && timeSinceReachedDestination >= 0.1f )
						{
							// reached the alliance portal - kill this entity and release its army settlement
							parent.SelfDestruct( false );
						}
                    }
               }
               else
               {
                    // This only sets the animation state; the velocity itself comes from
                    // SetVelocity in CalcTargetPos.
                    parent.SetState( TileEntityStateType.TileEntityState_Walking );
               }
          }
     }

     /// <summary>
     /// Ghosts and templates that are not troops never take a camp. Bonus troops pick the bonus
     /// camp with the most space for their id, and others pick any camp with visual space for their
     /// spaceUsed. The chosen camp records the troop through AddVisualChildTroop. If no camp is
     /// found, the troop becomes homeless. CalcTargetPos always runs at the end.
     /// </summary>
     public void GetNewTarget()
     {
          TroopTemplate troop = parent.template as TroopTemplate;
          
          TileEntity target = null;
		if( troop != null && parent.IsGhost() == false )
          {
			if( isBonusTroop )
			{
				target = parent.parentTileMap.FindBonusTroopCampWithMostSpaceForTroop( troop.id );
				if( target != null )
				{
					target.AddVisualChildTroop( parent );
				}
			}
			else
			{
				target = parent.parentTileMap.FindTroopCampWithVisualSpace( troop.spaceUsed );
				if( target != null )
				{
					target.AddVisualChildTroop( parent );
				}
			}
		}
          
		if( target == null )
          {
			homeless = true;
			SelectTargetForHomelessTroop();
          }
          else
          {
               currentTarget = target;
          }

          CalcTargetPos();
     }

    /// <summary>
    /// Ghosts keep their target 70% of the time and otherwise, or when they have no target, pick a
    /// random tile. Other homeless troops without a target pick a random point on the map border:
    /// one coordinate is random and the other is 0 or mapSize-1. For example, with mapSize 40,
    /// random 17 and both coin flips true, the target is (39, 17) on the right edge.
    /// </summary>
    void SelectTargetForHomelessTroop()
    {
		int mapSize = parent.parentTileMap.size.x;
		if( parent.IsGhost() )
		{
			// pick any random location, or go harass the same place we just left, as long was we don't start off at it.
			if( currentTarget == null || NonBattleRandomGenerator.GetInstance().RandomBool( 0.3f ) )
			{
				int x = NonBattleRandomGenerator.GetInstance().Range( 0, mapSize );
				int y = NonBattleRandomGenerator.GetInstance().Range( 0, mapSize );
				currentTarget = new PositionTarget( new Vector2( x, y ), 0f );
			}
		}
		else
		{
			if( currentTarget == null )
			{
				int random = NonBattleRandomGenerator.GetInstance().Range( 0, mapSize );
				int clampMax = 0;

				if( NonBattleRandomGenerator.GetInstance().RandomBool( 0.5f ) )
				{
					clampMax = mapSize-1;
				}
					
				int x = random;
				int y = clampMax;
					
				if( NonBattleRandomGenerator.GetInstance().RandomBool( 0.5f ) )
				{
					x = clampMax;
					y = random;
				}
					
				currentTarget = new PositionTarget( new Vector2( x, y ), 0f );
			}
			else
			{
				// Work out where we are and head along the nearest wall.
				Vector2 oldPos = currentTarget.GetPositionForTargetting();
				
				// Keeps the axis whose wall is nearest and randomizes the other coordinate, so the
				// troop walks along that wall. For example, with oldPos (2, 20) and mapSize 40,
				// distToLeft is 2 and distToTop is 19, so y is randomized and x stays 2.
				float distToLeft = Math.Min( oldPos.x, mapSize-1-oldPos.x );
				float distToTop = Math.Min( oldPos.y, mapSize-1-oldPos.y );
				
				if( distToTop < distToLeft )
				{
					// Hit the top or bottom wall.
					oldPos.x = NonBattleRandomGenerator.GetInstance().Range( 0, mapSize );
				}
				else if( distToLeft < distToTop )
				{
					// Hit the left or right wall.
					oldPos.y = NonBattleRandomGenerator.GetInstance().Range( 0, mapSize );
				}
				else
				{
					if( NonBattleRandomGenerator.GetInstance().RandomBool( 0.5f ) )
					{
						oldPos.x = NonBattleRandomGenerator.GetInstance().Range( 0, mapSize );
					}
					else
					{
						oldPos.y = NonBattleRandomGenerator.GetInstance().Range( 0, mapSize );
					}
				}
				
				currentTarget = new PositionTarget( oldPos, 0f );
			}

		}

    }

     /// <summary>
     /// First releases the troop's space in its current camp. It then looks up the template for the
     /// profile's current upgrade level and either heads for the matching smith or, when there is
     /// no smith, swaps immediately. If no template is found, only the camp release takes effect.
     /// </summary>
     public void TravelToUpgrade()
     {
          // Go to smith to upgrade
          TroopTemplate ourTroop = parent.template as TroopTemplate;
          if( currentTarget != null && currentTarget.GetEntity() != null && ourTroop != null )
          {
               // Remove ourself from the current army settlement before we leave.
               currentTarget.GetEntity().RemoveVisualChildTroop( ourTroop.spaceUsed );
          }

		int currentUpgradeLevel = parent.parentTileMap.ownerWorld.ownersProfile.GetTroopTypeUpgradeLevel( parent.template.type );
		TroopTemplate newTroop = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(ourTroop.type, currentUpgradeLevel );
		if (newTroop != null)
		{
			TileEntity smithForUpgrade = parent.parentTileMap.FindSmith (newTroop.smithType);
			if (smithForUpgrade != null) 
			{
				currentTarget = smithForUpgrade;
				travellingToUprade = true;
			} 
			else
			{
				// We can't upgrade right now, just jump into the change.
				SwapToNewLevel ();
			}
		}

     }


	/// <summary>
	/// The replacement takes the same tile and offset and is queued for adding before this entity
	/// self-destructs. If the lookup fails, the troop stays as it is.
	/// </summary>
	void SwapToNewLevel()
	{
		int currentUpgradeLevel = parent.parentTileMap.ownerWorld.ownersProfile.GetTroopTypeUpgradeLevel(parent.template.type);
		TroopTemplate newTroop = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(parent.template.type, currentUpgradeLevel );
		if( newTroop != null )
		{
			// Make a new troop entity and drop it in.
			TileEntity newTroopEntity = newTroop.createEntity( parent.owner, parent.parentTileMap.ownerWorld.mode, false, null );
			newTroopEntity.SetInitialTilePosition( parent.parentTileMap, parent.GetTilePos() );
			newTroopEntity.SetTileOffset( parent.GetTileOffset() );
			parent.parentTileMap.QueueForAdd( newTroopEntity );

			// Remove us.
			parent.SelfDestruct( false );

		}
	}

	/// <summary>
	/// Only an entity target, not a bare position, counts as a reachable smith.
	/// </summary>
	bool CanGetToUpgradeTarget() {
		return currentTarget != null && currentTarget.GetEntity() != null;
	}

	/// <summary>
	/// An upgrade is due whenever the profile's level for this troop type differs from this
	/// template's level. Donating, bonus, donated and ghost troops are excluded.
	/// </summary>
	bool ShouldGotoUpgrade() {
		return !beingDonated
			&& !isBonusTroop
			&& !isDonatedTroop
			&& !parent.IsGhost()
			&& (parent.parentTileMap.ownerWorld.ownersProfile.GetTroopTypeUpgradeLevel(parent.template.type) != parent.template.level);
	}

	void EnsureWeHaveCurrentTarget() {
		if( currentTarget == null )
		{
			Logger.Warn ("Canvas troop didn't have a valid target, so we had to make one up.");
			// Falls back to the troop's own tile so the branches below always have a target to
			// read.
			currentTarget = new PositionTarget( parent.GetTilePos().ToVector2(), 0f );
		}
	}

	/// <summary>
	/// Branches are tried in priority order: upgrade, donation, homeless wandering, sparring, then
	/// a jittered camp position. SetVelocity runs after any of them.
	/// </summary>
	public void CalcTargetPos()
	{
		bool isUpgrading = false;
		EnsureWeHaveCurrentTarget ();

		if (ShouldGotoUpgrade ()) {
			TravelToUpgrade ();
			isUpgrading = true;
		}

        // Stands 2 tiles past the smith's tile position in y. If no smith existed, SwapToNewLevel
        // has already run, and the later branches apply.
        if (isUpgrading && CanGetToUpgradeTarget ()) {
			targetPos = currentTarget.GetEntity ().GetTilePos ().ToVector2 ();
			targetPos.y += 2;
		} else if (beingDonated) {
			targetPos = currentTarget.GetPositionForTargetting ();
		} else if (homeless) {
			SelectTargetForHomelessTroop ();
			targetPos = currentTarget.GetPositionForTargetting ();
		} else if (!ConsiderSparring ()) {
			Vector2 congaPos = currentTarget.GetPositionForTargetting ();
			Vector2 currentPos = parent.GetFullTilePositionForCentre ();
			Vector2 step = currentPos - congaPos;

			float offsetX = 0f;
			float offsetY = 0f;

			// Bonus troops scatter 2.5 tiles either side in y and mostly to the +x side.
			if (isBonusTroop) {
				offsetY = NonBattleRandomGenerator.GetInstance ().Range (-2.5f, 2.5f);
				offsetX = NonBattleRandomGenerator.GetInstance ().Range (-0.5f, 2.5f);
			}
			else {
				// Other troops use offsets of 1.6–3 tiles per axis, or 2–2.5 tiles around a
				// Christmas tree, and each sign flips when Range(1, 10) exceeds 5.
				if (IsTargetingChristmasTree()) {
					offsetX = NonBattleRandomGenerator.GetInstance ().Range (2f, 2.5f);
					offsetY = NonBattleRandomGenerator.GetInstance ().Range (2f, 2.5f);
				} else {
					offsetX = NonBattleRandomGenerator.GetInstance ().Range (1.6f, 3f);
					offsetY = NonBattleRandomGenerator.GetInstance ().Range (1.6f, 3f);
				}
				if (NonBattleRandomGenerator.GetInstance ().Range (1, 10) > 5) {
					offsetX *= -1f;
				}
				if (NonBattleRandomGenerator.GetInstance ().Range (1, 10) > 5) {
					offsetY *= -1f;
				}
				// if standing too close to the tower...
				if (Mathf.Abs (step.x) <= 3.2f && Math.Abs (step.y) <= 3.2f) {
					// if walked too diagonally..
					if (Mathf.Abs (step.x) >= congaSpeed || Math.Abs (step.y) >= congaSpeed) {
						// if x distance is much bigger, reduce new offset X
						if (Mathf.Abs (step.x) > Mathf.Abs (step.y)) {
							// The shorter axis keeps a tenth of its offset and snaps to the
							// troop's current coordinate. For example, with step (3, 1) the troop
							// slides mostly along x.
							offsetY *= 0.1f;
							congaPos.y = currentPos.y;
						} else {
							offsetX *= 0.1f;
							congaPos.x = currentPos.x;
						}
					} else {
						// pick an outside tile!
						if (step.x == 0) {
							// Moving a zero component off zero keeps the direction from being
							// purely axial. With step (0, 0), step becomes (1, 0) and the target
							// is pushed 2.6–3 tiles in +x.
							step.x = 1f;
						} else if (step.y == 0) {
							step.y = 1f;
						}
                        offsetY = 0f;
						offsetX = 0f;
						// Moves the target 2.6–3 tiles out from the camp along the camp-to-troop
						// direction, with the random offsets dropped.
						congaPos += step.normalized * NonBattleRandomGenerator.GetInstance().Range (2.6f, 3f);
					}
				}
                
			}

			congaPos.x += offsetX;
			congaPos.y += offsetY;

			// Clamps the target to [0, size.x] on both axes.
			if (congaPos.x < 0) {
				congaPos.x = 0;
			}
			if (congaPos.y < 0) {
				congaPos.y = 0;
			}

			if (congaPos.x > parent.parentTileMap.size.x) {
				congaPos.x = parent.parentTileMap.size.x;
			}

			if (congaPos.y > parent.parentTileMap.size.x) {
				congaPos.y = parent.parentTileMap.size.x;
			}

			targetPos = congaPos;

			// Returning to the camp ends sparring, idles the troop and frees the building in the
			// shared list for other troops.
			if( sparring )
			{
				parent.SetState( TileEntityStateType.TileEntityState_Idle );
				sparring = false;
				if( currentTarget != null && sparringTargets != null && sparringTargets.Contains( (TileEntity)currentTarget.GetEntity() ) )
				{
					sparringTargets.Remove( (TileEntity)currentTarget.GetEntity() );
				}
			}
		} 

		SetVelocity ();
	}

     /// <summary>
     /// Homeless and bonus troops never spar. Sparring starts only if the target's building is not
     /// already claimed in the shared list.
     /// </summary>
     bool ConsiderSparring()
     {
		if( isBonusTroop || homeless )
		{
			return false;
		}

          if( sparringTargets == null )
          {
               sparringTargets = new List<TileEntity>();
          }

		if( currentTarget == null || sparringTargets.Contains( (TileEntity)currentTarget.GetEntity() ) == false )
		{
			return StartSparring();
		}

          return false;
     }
     
     /// <summary>
     /// Places the troop 90–100% of its attack range, capped at 3.2 tiles, from the target, on the
     /// troop's own side on each axis. For a Christmas tree it uses half the tree's width instead.
     /// For example, with range 5 (capped to 3.2), offsets near 3, the troop at (10, 10) and the
     /// target at (15, 12), both components of vectorToTarget are negative and the attack position
     /// is about (12, 9).
     /// </summary>
     bool StartSparring()
     {
		if( currentTarget == null )
		{
			return false;
		}

          float attackRange = parent.template.attackRangeTiles;
          // A troop with zero attack range never spars.
          if( attackRange == 0 )
          {
               return false;
          }
          
          if( attackRange > 3.2f )
          {
               attackRange = 3.2f;
          }

          Vector2 attackPos = currentTarget.GetPositionForTargetting();
		Vector2 currentPos = parent.GetFullTilePositionForCentre();
		Vector2 vectorToTarget = currentPos - attackPos;
          
          float offsetX = NonBattleRandomGenerator.GetInstance().Range( attackRange*0.9f, attackRange );
          float offsetY = NonBattleRandomGenerator.GetInstance().Range( attackRange*0.9f, attackRange );

		if( IsTargetingChristmasTree() )
		{
			float xmasTreeWidth = currentTarget.GetEntity().GetTileSize().x;
			xmasTreeWidth *= 0.5f;

			offsetX = NonBattleRandomGenerator.GetInstance().Range(xmasTreeWidth*0.9f, xmasTreeWidth ); 
			offsetY = NonBattleRandomGenerator.GetInstance().Range( xmasTreeWidth*0.9f, xmasTreeWidth );
		}

		if( vectorToTarget.x < 0f )
          {
               offsetX *= -1;
          }
		if( vectorToTarget.y < 0f )
          {
               offsetY *= -1;
          }
          
          attackPos.x += offsetX;
          attackPos.y += offsetY;
          
          // An attack position off the map cancels sparring, and CalcTargetPos falls back to the
          // camp position.
          if( attackPos.x < 0f )
          {
               return false;
          }
          if( attackPos.y < 0f )
          {
               return false;
          }
          if( attackPos.x > parent.parentTileMap.size.x )
          {
               return false;
          }
          if( attackPos.y > parent.parentTileMap.size.x )
          {
               return false;
          }

          targetPos = attackPos;
          // Claims the building for this troop and starts a fresh round, with the timers and the
          // fired flag cleared.
          sparringTargets.Add( currentTarget.GetEntity() );
          sparring = true;
          timeSinceRecalc = 0.0f;
          hasFired = false;
          timeSinceReachedDestination = 0.0f;
          return true;
     }

	bool IsTargetingChristmasTree()
	{
		// True only when the target is an entity whose template carries the xmastree tag.
		return currentTarget != null &&
				currentTarget.GetEntity() != null &&
				currentTarget.GetEntity().template.HasTag( EntityTemplateTags.xmastree );
	}

     public override void Destroy()
     {
          
     }
     
     public override void HandleMessage(TileEntityMessageType msg, object payload)
     {
          base.HandleMessage(msg, payload);
          
          if (msg == TileEntityMessageType.DoneAttacking)
          {
               // Returns the troop to idle when its attack finishes.
               parent.SetState(TileEntityStateType.TileEntityState_Idle);
          }
     }

	/// <summary>
	/// Creates a projectile with the same owner and hands it currentTarget through an Attack
	/// message. It positions the projectile relative to the troop and queues it for adding. Nothing
	/// happens if the template lookup returns null.
	/// </summary>
	public void SpawnProjectile( string projectile )
	{		
		ProjectileTemplate template = GameManager.instance.gameConfig.getProjectileTemplate (projectile, true);
		
		if (template != null)
		{
			TileEntity entity = template.createEntity (parent.owner, parent, null);
			// Set this as our target!
			entity.HandleMessage (TileEntityMessageType.Attack, currentTarget);
			
			// Move upwards.
			parent.SetPositionOfSpawnedEntity(entity, 0f );
			
			// Add it into the mix.
			parent.parentTileMap.QueueForAdd(entity);		
			
			parent.DispatchAttackToTargetEvent(null);
		}
	}

	public void HeadToPortalForDonation()
	{
		// Prefers the alliance portal and falls back to the command center. With neither
		// available, the troop removes itself.
		TileEntity portal = parent.parentTileMap.FindAlliancePortal();
		if( portal == null )
		{
			portal = parent.parentTileMap.commandCenter;
		}
		if( portal == null )
		{
			Logger.WarnCh ("world", "No building for canvas troop to be donated from");
			// destroy us to avoid a crash
			parent.SelfDestruct( false );
		}
		else
		{
			// From here DoUpdate activates the guild hall once the troop is within about 1.73
			// tiles, and removes the troop 0.1 s after it stops at the portal.
			beingDonated = true;
			currentTarget = portal;
			targetPos = currentTarget.GetPositionForTargetting();
		}

	}

	public bool CanBeDonated()
	{
		// Troops already leaving, bonus troops and ghosts cannot be donated.
		return !beingDonated && !isBonusTroop && !parent.IsGhost();
	}

	public void SetAsBonusTroop()
	{
		isBonusTroop = true;
	}

     protected override bool ShouldWalkIntoTargetBuilding()
     {
          // A troop heading to a smith stops outside it instead of walking in.
          return !travellingToUprade;
     }

     public override bool JumpsOverCurrentTarget()
     {
          // Bonus troops do not jump over their current target; all others do.
          return !isBonusTroop;
     }

	 public bool IsDonation()
	 {
		return isDonatedTroop;
	 }

	 public void SetDonation()
	 {
		isDonatedTroop = true;
	 }

	public void RemoveNow()
	{
		parent.SelfDestruct( false );
	}

	void Celebrate()
	{
		// Celebration lasts between congaSpeed and 2.5 seconds.
		celebrateCounter = NonBattleRandomGenerator.GetInstance().Range( congaSpeed, 2.5f );
	}

	public void CelebrateIfAtCamp( TileEntity camp )
	{
		// Reference comparison, so only troops posted at this exact camp celebrate.
		if( currentTarget == camp )
		{
			Celebrate();
		}
	}

	public override bool IsPostedAtCamp( TileEntity camp )
	{
		return currentTarget == camp;
	}

	protected override TileEntityStateType GetCongaState()
	{
		return TileEntityStateType.TileEntityState_Celebrate;
	}

	public void SetTarget( TileEntity target )
	{
		currentTarget = target;
		// The target must be non-null, since its position is read immediately.
		targetPos = currentTarget.GetPositionForTargetting();
	}

	// hero stuff
	public void SetHero( OwnedHero her )
	{
		hero = her;
	}

	public OwnedHero GetHero( )
	{
		return hero;
	}

	/// <summary>
	/// Every 5 s the hero looks for a villager if it has none and re-aims at currentTarget, with a
	/// random restart of 0–2.5 s. A fully charged hero that is not upgrading shifts up to
	/// congaSpeed in +x and -y. An upgrading hero sends villagers to celebrate.
	/// </summary>
	void DoHeroUpdate( float timeDelta )
	{
		float recalcTargetTime = 5.0f;
		timeSinceRecalc += timeDelta;
		if (timeSinceRecalc > recalcTargetTime )
		{
			if (villagerTarget == null)
			{
				FindNearbyVillager();
			}
			
			timeSinceRecalc = NonBattleRandomGenerator.GetInstance().Range(0.0f, 2.5f);
			if (currentTarget != null)
			{
				targetPos = currentTarget.GetPositionForTargetting();
				if (hero.IsFullyCharged() && !hero.IsCurrentlyUpgrading())
				{
					// This uses the battle random generator, unlike the rest of the class.
					targetPos.x += BattleRandomGenerator.GetInstance().Range(0.0f, congaSpeed);
					targetPos.y -= BattleRandomGenerator.GetInstance().Range(0.0f, congaSpeed);
				}
				
				if (hero.IsCurrentlyUpgrading()) {
					parent.parentTileMap.SendVillagersToCelebrateNewBuilding (parent, 0.05f);
				}
				
			}
		}
		
		if (villagerTarget != null)
		{
			targetPos = villagerTarget.GetPositionForTargetting();
		}
		
		Vector2 step = targetPos - parent.GetFullTilePosition();
		float sqrDist = step.sqrMagnitude;
		
		
		// On arrival the hero celebrates while upgrading, is stunned while not fully charged, and
		// otherwise idles.
		TileEntityStateType stateToUseAtTarget = TileEntityStateType.TileEntityState_Idle;
		
		if( hero.IsCurrentlyUpgrading() )
		{
			stateToUseAtTarget = TileEntityStateType.TileEntityState_Celebrate;
		}
		else if (!hero.IsFullyCharged())
		{
			stateToUseAtTarget = TileEntityStateType.TileEntityState_Stunned;
		}
		else
		{
			stateToUseAtTarget = TileEntityStateType.TileEntityState_Idle;
		}

		if (villagerTarget != null)
		{
			// Within 2 tiles the hero attacks, and after secondsPerAttack it squishes the villager
			// and releases the chase. Beyond about 3.87 tiles the chase is dropped. In between,
			// the hero runs at the running multiplier.
			if (sqrDist < 4)
			{
				if (parent.GetState() != TileEntityStateType.TileEntityState_Attacking)
				{
					parent.SetState( TileEntityStateType.TileEntityState_Attacking );
					attackVillagerTimer = parent.template.secondsPerAttack;
					
					// Leaves a velocity of 1% of the step rather than zero.
					parent.velocity = step * 0.01f;
				}
				else
				{
					attackVillagerTimer -= timeDelta;
					
					if (attackVillagerTimer <= 0)
					{
						VillagerEntityComponent vee = villagerTarget.FindComponentType<VillagerEntityComponent>();
						if (vee != null)
						{
							vee.GetSquished();
						}
						
						CancelChasingNearbyVillager();
					}
				}
			}
			else if (sqrDist > 15)
			{
				// must've escaped
				CancelChasingNearbyVillager();
			}
			else 
			{
				if (parent.GetState() != TileEntityStateType.TileEntityState_Walking)
				{
					Vector2 velocity = step.normalized * GetRunningMultiplier();
					
					parent.velocity = velocity * speed;
					parent.SetState( TileEntityStateType.TileEntityState_Walking );
				}
			}
		}
		else if( sqrDist <= 0.5f )
		{
			// State and velocity change only on entering the arrival state. Stunned heroes stop
			// completely, while others keep a vanishingly small velocity.
			if( parent.GetState() != stateToUseAtTarget )
			{
				parent.SetState( stateToUseAtTarget );
				if (stateToUseAtTarget == TileEntityStateType.TileEntityState_Stunned)
				{
					parent.velocity = Vector2.zero;
				} 
				else 
				{
					parent.velocity = parent.velocity * 0.0001f;
				}
			}
		}
		else
		{
			if( parent.GetState() != TileEntityStateType.TileEntityState_Walking )
			{
				// Velocity is set only when the walking state begins, not on every frame.
				SetVelocity();
				parent.SetState( TileEntityStateType.TileEntityState_Walking );
			}
		}
	}

	void FindNearbyVillager()
	{
		// Allows at most one pick per 10 seconds, and only while fully charged. The chosen
		// villager is halted until CancelChasingNearbyVillager releases it.
		if (hero.IsFullyCharged() && Time.time - lastFoundVillagerTime > 10)
		{
			if (parent.template.HasTag (EntityTemplateTags.squishesVillagers))
			{
				villagerTarget = parent.parentTileMap.FindRandomVillagerNear(parent);
				
				if (villagerTarget != null)
				{
					lastFoundVillagerTime = Time.time;
					
					VillagerEntityComponent vee = villagerTarget.FindComponentType<VillagerEntityComponent>();
					if (vee != null)
					{
						vee.SetStopped(true);
					}
				}
			}
			else
			{
				// badge hasn't been bought for this hero, stop looking for villagers
				lastFoundVillagerTime = float.MaxValue;
			}
		}
	}

	void CancelChasingNearbyVillager()
	{
		if (villagerTarget != null)
		{
			VillagerEntityComponent vee = villagerTarget.FindComponentType<VillagerEntityComponent>();
			if (vee != null)
			{
				vee.SetStopped(false);
			}
			villagerTarget = null;
		}
	}

	protected override bool Running( )
	{
		// Ghosts always count as running, at 0.3 of the base running multiplier.
		if( parent.IsGhost() )
		{
			return true;
		}
		return base.Running();
	}

	protected override float GetRunningMultiplier()
	{
		if( parent.IsGhost() )
		{
			return 0.3f;
		}
		return base.GetRunningMultiplier();
	}

}
