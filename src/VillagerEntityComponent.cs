/*
 * Drives ambient villagers. They wander between buildings, pause there, help build, celebrate,
 * catch fire and run, and can be knocked over or squished. Once a battle starts, they flee to the
 * nearest building and self-destruct on reaching it. The VillagerState value decides how
 * CalcTargetPos picks a target point and which animation state is set on arrival. timeAtBuilding
 * counts time spent stopped, or walking without a target, before a new target is chosen. DoUpdate
 * first ticks the squish, fire-cooldown and burn timers. It then either decides when to leave a
 * non-walking state or checks for arrival. A burning villager spreads fire to nearby villagers
 * each time it reaches a tile.
 */
using System;
using System.Collections.Generic;
using Holoville.HOTween;
using UnityEngine;

public class VillagerEntityComponent : CanvasUnitEntityComponent {

	/// <summary>
	/// Raised with true when the villager catches fire and with false when the fire goes out.
	/// </summary>
	public event Action<bool> OnFireChange;

	float timeAtBuilding;
	VillagerState state;
	/// <summary>
	/// Set to 90 on ignition and counted down in DoUpdate, so the same villager cannot reignite for
	/// 90 seconds after catching fire.
	/// </summary>
	float repeatedFireCooldown = 0f;
	bool stopped = false;
	/// <summary>
	/// Remaining burn time in seconds, only meaningful while the state is OnFire.
	/// </summary>
	float onFireTime = -1f;


	public VillagerEntityComponent () {
	}

	public override void Init() {
		base.Init();
		// The state is set before GetNewTarget because CalcTargetPos branches on it.
		StartWandering();
		timeAtBuilding = NonBattleRandomGenerator.GetInstance().Range(0f, 2.5f);

		GetNewTarget();
		parent.SetState(TileEntityStateType.TileEntityState_Walking);
		if (parent.parentTileMap.ownerWorld.mode == TileWorldMode.Battle ||
			parent.parentTileMap.ownerWorld.mode == TileWorldMode.Replay) {
			// Villagers created after the battle began switch to fleeing right away.
			if (parent.parentTileMap.ownerWorld.battleStarted) {
				StartBattle ();
			}
		}
	}

	void StartWandering() {
		if (!IsOnFire()) {
			this.state = VillagerState.Wandering;
		}
	}

	public override void StartBattle () {
		base.StartBattle();
		// Fleeing villagers get a random speed boost between congaSpeed and 3 times.
		this.speed *= NonBattleRandomGenerator.GetInstance().Range(congaSpeed, 3f);
		this.state = VillagerState.FleeingFromBattle;
		GetNewTarget ();
		parent.SetState (TileEntityStateType.TileEntityState_Walking);
	}

	bool IsInBattleMode() {
		return state == VillagerState.FleeingFromBattle;
	}

	public override void PreBattleUpdate (float timeDelta) {
		DoUpdate (timeDelta);
	}
    
	Sequence sequence;

	float squishTimer = 0;
	protected override void DoUpdate (float timeDelta) {
		if (stopped) {
			// Stopped villagers are frozen every frame, but the timers below still run.
			parent.velocity = Vector2.zero;
			parent.SetState (TileEntityStateType.TileEntityState_Idle);
		}

		// GetSquished sets this to 4 seconds, after which UnSquish restores scale and releases the
		// stop.
		if (squishTimer > 0) {
			squishTimer -= timeDelta;
			if (squishTimer <= 0f) {
				UnSquish();
			}
		}
			
		if (repeatedFireCooldown > 0f) {
			repeatedFireCooldown -= timeDelta;
		}

		if (IsOnFire()) {
			onFireTime -= timeDelta;
			if (onFireTime <= 0f) {
				PutOutFire();
			}
		}

		// While falling over, no movement decision is made, though the timers above have advanced.
		if (parent.IsFallingOver()) {
			return;
		}
		if (parent.State != TileEntityStateType.TileEntityState_Walking) {
			timeAtBuilding += timeDelta;
			bool setNewWalkTarget = false;
			if (IsOnFire()) {
				setNewWalkTarget = true;
			}
			if (state == VillagerState.Building) {
				if (currentTarget == null || !(currentTarget.IsAlive () == true)) {
					setNewWalkTarget = true;
				} else {
					StructureTileEntityComponent structComp = (currentTarget as TileEntity).StructureComponent;
					// Building ends when the structure is no longer upgrading, under construction
					// or removing an obstacle.
					if ((structComp != null && structComp.IsUpgrading == false && structComp.isBeingConstructed == false && structComp.IsRemovingObstacle == false)) {
						setNewWalkTarget = true;
					}
				}
				if (!setNewWalkTarget) {
					// Past the stop time, the villager moves to another random spot around the
					// same building (moveAround true) and keeps its Building state.
					if (timeAtBuilding > GameManager.instance.gameConfig.globalSettings.villagerStopAtBuildingTime)
					{
						timeAtBuilding = NonBattleRandomGenerator.GetInstance().Range(0f, 2.5f);
						parent.SetState(TileEntityStateType.TileEntityState_Walking);
						CalcTargetPos(currentTarget, true);
					}
				}
			} else {
				if (timeAtBuilding > GameManager.instance.gameConfig.globalSettings.villagerStopAtBuildingTime) {
					setNewWalkTarget = true;
				}
			}
			if (setNewWalkTarget) {
				StartWandering();
				//choose new target
				timeAtBuilding = NonBattleRandomGenerator.GetInstance().Range(0f, 2.5f);
				GetNewTarget();
				parent.SetState(TileEntityStateType.TileEntityState_Walking);
			}
		} else {
			if (currentTarget == null) {
				timeAtBuilding += timeDelta;
				// Because the reset value is drawn from 0 to 2.5, a draw of 2.3 makes the next
				// walking frame retry at once.
				if (timeAtBuilding > 2f) {
					StartWandering();
					GetNewTarget();
					if (currentTarget == null) {
						parent.velocity = Vector2.zero;
					}
					timeAtBuilding = NonBattleRandomGenerator.GetInstance().Range(0f, 2.5f);
					parent.SetState (TileEntityStateType.TileEntityState_Walking);
				}
			} else {
				// The arrival pose depends on the state. Wandering villagers have a 70% chance of
				// the attacking pose, rerolled each frame until they arrive.
				TileEntityStateType attackState = TileEntityStateType.TileEntityState_Idle;
				if (state == VillagerState.Celebrating) {
					attackState = TileEntityStateType.TileEntityState_Casting;
				} else if (state == VillagerState.Building) {
					attackState = TileEntityStateType.TileEntityState_AttackDefensiveUnit;
				} else if (state == VillagerState.Seasonal) {
					attackState = TileEntityStateType.TileEntityState_SeasonalAnimation;
				} else {
					if (NonBattleRandomGenerator.GetInstance().RandomBool(0.7f)) {
						attackState = TileEntityStateType.TileEntityState_Attacking;
					}
				}

				Vector2 distanceFromTarget = this.targetPos - parent.GetFullTilePosition();

				if (IsInBattleMode()) {
					// Fleeing villagers vanish within 1 tile of the target. The others stop within
					// about 0.77 tiles, the square root of 0.6.
					if (distanceFromTarget.SqrMagnitude() <= 1f) {
						parent.SelfDestruct(false);
					}
				} else if (distanceFromTarget.SqrMagnitude() <= 0.6f) {
					parent.velocity = Vector2.zero;
					parent.SetState(attackState);
				}
			}
		}
	}

	public void GetNewTarget() {
		TileEntity entityForTarget = null;
		if (IsInBattleMode()) {
			//choose new structure
			entityForTarget = parent.parentTileMap.GetClosestBuildingToEntity(parent);
		} else {
			//choose new structure
			List<TileEntity> buildings = parent.parentTileMap.GetAllProperBuildings();

			if (buildings.Count > 1) {
				int random = NonBattleRandomGenerator.GetInstance().Range(0, buildings.Count - 1);
				entityForTarget = buildings[random];
			} else if (buildings.Count == 1) {
				entityForTarget = buildings[0];
			}
		}
		if (entityForTarget != null) {
			CalcTargetPos(entityForTarget, false);
		}
		if (entityForTarget != null) {
			currentTarget = entityForTarget;
		} else {
			// With no buildings, currentTarget becomes null and DoUpdate retries after the timer.
			currentTarget = null;
		}
		movingTarget = false;
	}

	/// <summary>
	/// This hides the base CalcTargetPos. The last argument lets RecalculateTargetPos update the
	/// point without touching velocity.
	/// </summary>
	new public void CalcTargetPos(ITileEntityTarget target, bool moveAround = false, bool andSetVelocity = true) {
		Vector2 targetCenter = target.GetPositionForTargetting();
		Vector2 ourCenter = parent.GetFullTilePositionForCentre();
		// v points from the target to the villager, so by default the chosen spot lies on the
		// villager's side of the building.
		Vector2 v = ourCenter - targetCenter;

		if (IsOnFire()) {
			//target centre 0, world size
			GameWorld world = parent.World;
			// The world width is used for both axes, on the assumption that the map is square.
			TilePosition worldSize = world != null ? world.size : Constants.LegacyTileWorldSize;
			targetPos = new Vector2(NonBattleRandomGenerator.GetInstance().Range(0, worldSize.x), 
				NonBattleRandomGenerator.GetInstance().Range(0, worldSize.x));
		} else if (IsInBattleMode()) {
			//target centre, just run towards it
			targetPos = targetCenter;
		} else if (state == VillagerState.Seasonal) {
			int tries = 0;
			int mapSize = parent.parentTileMap.size.x;
			int theLuckyX = NonBattleRandomGenerator.GetInstance().Range(0, mapSize);
			int theLuckyY = NonBattleRandomGenerator.GetInstance().Range(0, mapSize);

			// After 20 blocked rolls, the last position is used even if blocked.
			while (parent.parentTileMap.IsPositionBlocked(new TilePosition(theLuckyX, theLuckyY)) && tries < 20) {
				theLuckyX = NonBattleRandomGenerator.GetInstance().Range(0, mapSize);
				theLuckyY = NonBattleRandomGenerator.GetInstance().Range(0, mapSize);
				tries++;
			}

			targetPos = new Vector2(theLuckyX, theLuckyY);
		} else {
			float spread = target.GetTileSize().x / 2f;
			if (spread < congaSpeed) {
				spread = congaSpeed;
			}
			// A 3-wide building gives spread 1.5, so the spot lies 1.2 to 1.5 tiles from its
			// centre.
			float dist = NonBattleRandomGenerator.GetInstance().Range(spread - 0.3f, spread);

			if (target.GetEntity() != null && target.GetEntity().template is TroopTemplate) {
				// Troop targets get a random direction within ±2 and a distance from congaSpeed to
				// 4.
				dist = NonBattleRandomGenerator.GetInstance().Range(congaSpeed, 4f);
				v.x = NonBattleRandomGenerator.GetInstance().Range(-2f, 2f);
				v.y = NonBattleRandomGenerator.GetInstance().Range(-2f, 2f);
			}

			if (moveAround) {
				v.x = NonBattleRandomGenerator.GetInstance().Range(-50, 50f);
				v.y = NonBattleRandomGenerator.GetInstance().Range(-50f, 50f);
				// A zero vector would normalize to zero and land exactly on the centre, so it is
				// nudged to point along x.
				if (v.x == 0 && v.y == 0) {
					v.x = 1;
				}
			}
			if (state == VillagerState.Building) {
				// Builders always end up in the +x, -y quadrant around the building.
				v.x = Math.Abs(v.x);
				v.y = -Math.Abs(v.y);
			}
			targetPos = targetCenter + v.normalized * dist;
		}
        
		if (andSetVelocity) {
			SetVelocity ();
		}
	}

	protected override bool ShouldWalkIntoTargetBuilding () {
		return true;
	}
    
	public override void Destroy() {

		if (sequence != null) {
			// Killing the tween stops it from scaling a transform after the entity is gone.
			sequence.Kill();
			sequence = null;
		}

	}

	public bool WorkOnUnderConstructionBuilding(TileEntity entity) {
		// Returns false, leaving the villager unchanged, while it is building, burning or falling
		// over.
		if (IsFreeToDoStuff()) {
			currentTarget = entity;
			state = VillagerState.Building;
			CalcTargetPos(currentTarget, false);
			parent.SetState(TileEntityStateType.TileEntityState_Walking);
			movingTarget = false;
			return true;
		}
		return false;
	}

	public void CelebrateEntity(TileEntity entity) {
		if (IsFreeToDoStuff()) {
			currentTarget = entity;
			CalcTargetPos(entity, false);
			state = VillagerState.Celebrating;
			if (entity.template is TroopTemplate) {
				// Troops move, so the target point is marked for recalculation.
				movingTarget = true;
			} else {
				movingTarget = false;
			}
			parent.SetState(TileEntityStateType.TileEntityState_Walking);
		}
	}

	public void GetKnockedOver(TileEntity entity, bool force = false) {
		if (!parent.IsFallingOver()) {
			if (entity != null) {
				Vector2 targetCenter = entity.GetFullTilePositionForCentre();
				Vector2 ourCenter = parent.GetFullTilePositionForCentre();
				Vector2 v = ourCenter - targetCenter;
				// A 3-wide entity gives 2.5, so villagers within 2.5 tiles of its centre fall
				// over. force skips the distance check.
				float spread = entity.GetTileSize().x - 0.5f;
				float spreadSqr = spread * spread;
				if (v.sqrMagnitude < spreadSqr || force) {
					parent.HandleMessage(TileEntityMessageType.FallOver, entity);
				}
				movingTarget = false;
			}
		}
	}

	public void GetSquished() {
		TileEntityViewComponent view = WorldView.current.FindViewForEntity(parent);
		if (view != null) {
			Transform transform = view.gameObject.transform;

			// The view is squashed to 0.2, 0.7 and then 0.5 height over 0.6 seconds. Without a
			// view, neither the squash nor the squish timer starts.
			sequence = new Sequence();
			sequence.Append(HOTween.To(transform,0.2f,new TweenParms().Prop("localScale",new Vector3(1f,0.2f,1f)).Ease(EaseType.Linear)));
			sequence.Append(HOTween.To(transform,0.2f,new TweenParms().Prop("localScale",new Vector3(1f,0.7f,1f)).Ease(EaseType.Linear)));
			sequence.Append(HOTween.To(transform,0.2f,new TweenParms().Prop("localScale",new Vector3(1f,0.5f,1f)).Ease(EaseType.Linear)));
			sequence.Play();
			squishTimer = 4f;
		}
	}

	void UnSquish() {
		TileEntityViewComponent view = WorldView.current.FindViewForEntity(parent);
		if (view != null) {
			Transform transform = view.gameObject.transform;

			sequence = new Sequence();
			// The view overshoots to 1.4 height, then settles back to 1 over 0.6 seconds.
			sequence.Append(HOTween.To(transform,0.2f,new TweenParms().Prop("localScale",new Vector3(1f,1.4f,1f)).Ease(EaseType.Linear)));
			sequence.Append(HOTween.To(transform,0.2f,new TweenParms().Prop("localScale",new Vector3(1f,0.8f,1f)).Ease(EaseType.Linear)));
			sequence.Append(HOTween.To(transform,0.2f,new TweenParms().Prop("localScale",new Vector3(1f,1f,1f)).Ease(EaseType.Linear)));
			sequence.Play();

		}
		// This restarts walking only if something had set stopped beforehand.
		SetStopped(false);
	}

	bool IsFreeToDoStuff () {
		return
			state != VillagerState.Building &&
			IsOnFire() == false &&
			parent.IsFallingOver() == false;
	}

	bool IsOnFire() {
		return state == VillagerState.OnFire;
	}

	public override bool CanJoinConga () {
		return
			IsFreeToDoStuff() &&
			base.CanJoinConga();
	}

	protected override TileEntityStateType GetCongaState () {
		return TileEntityStateType.TileEntityState_Casting;
	}

	protected override void PostFinishConga () {
		GetNewTarget();
		parent.SetState(TileEntityStateType.TileEntityState_Walking);
	}

	override protected bool Running () {
		// Running speed applies only while burning.
		return IsOnFire();
	}

	override protected void RecalculateTargetPos () {
		base.RecalculateTargetPos ();
		CalcTargetPos(currentTarget, false, false);
	}

	public void GoOnFire() {
		if (state != VillagerState.OnFire && repeatedFireCooldown <= 0f) {
			state = VillagerState.OnFire;
			onFireTime = NonBattleRandomGenerator.GetInstance().Range(3f, 10f);
			movingTarget = true;
			if (OnFireChange != null) {
				OnFireChange(true);
			}

			// The cooldown starts at ignition, so it also covers the 3 to 10 seconds of burning.
			repeatedFireCooldown = 90f;

			// While on fire, CalcTargetPos sends the villager to a random point in the world.
			GetNewTarget();
		}
	}

	void PutOutFire() {
		state = VillagerState.Wandering;
		movingTarget = false;
		if (OnFireChange != null) {
			OnFireChange(false);
		}
		// Putting out the fire always ends with the villager falling over.
		parent.HandleMessage(TileEntityMessageType.FallOver, parent);
	}

	override protected float GetRunningMultiplier() {
		if (IsOnFire()) {
			// A new multiplier between 2 and 3 is drawn on every call.
			return NonBattleRandomGenerator.GetInstance().Range(2f, 3f);
		}
		return base.GetRunningMultiplier ();
	}

	public override void PopulateComponentsForGameObject(GameObject gameObject, TileWorldMode mode) {
		VillagerViewComponent component = gameObject.AddComponent<VillagerViewComponent>();
		component.SetVillagerEntityComponent(this);
	}

	public override void HandleMessage (TileEntityMessageType msg, object payload) {
		base.HandleMessage (msg, payload);
		// Fire spreads only when a burning villager reaches a new tile, not every frame.
		if (IsOnFire() && msg == TileEntityMessageType.ArrivedAtTile) {
			parent.parentTileMap.SetFireToVillagersNearEntity(parent);
		}
	}

	public void GoalkeeperDive(float x, float y) {
        // The velocity is set before falling over so the fall starts with this motion.
        parent.velocity = new Vector2(x, y);
        parent.HandleMessage(TileEntityMessageType.FallOver, parent);
    }

	public void SetStopped(bool stop) {
		// A new target is chosen only on the change from stopped to moving.
		if (this.stopped && !stop) {
			GetNewTarget();
			parent.SetState(TileEntityStateType.TileEntityState_Walking);
		}
		this.stopped = stop;
	}
}
