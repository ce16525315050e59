using System;
using System.Collections.Generic;
using UnityEngine;

// A component used by giant boulder troops that allows them to destory their surroundings.
public class GiantBoulderTroopComponent : TileEntityComponent, IDirectionalEntityComponent {
	public event GiantBoulderCollideEvent onCollide;
	public event GiantBoulderJumpEvent onJump;
	public event GiantBoulderJumpEvent onLand;
	/// <summary>
	/// Events fire in this order: collision, jump, landing, and edge reached.
	/// </summary>
	public event GiantBoulderHitEdgeOfMapEvent onHitEdgeOfOmap;

	private Vector2 _rollDirection;
	public Vector2 RollDirection {
		get {return _rollDirection;}
	}

	private Vector2 _cachedVelocity;
	private const float GIANT_BOULDER_SELF_DESTRUCT_TIME = 2.0f;
	private const float GIANT_BOULDER_QUICK_BOUNCE_THRESHOLD = 0.8f;
	private float _timeUntilSelfDestruct;

	// Jumping
	private bool _isJumping;
	private float _jumpProgress;
	private float _jumpCollisionRange = 1.5f;
	private float _jumpHeight = 3.0f;
	private float _jumpDuration = 1.0f;

	private TilePosition? _initialDirection;
	public void SetDirection(TilePosition direction) {
		_initialDirection = direction;
		if(parent != null) {
			UpdateRollDirection();
			SetVelocityToCached();
		}
	}

	/*----------------------------------------------------------------*/
	public override void OnParentSet() {
		// The boulder cannot be attacked and moves through blockages, so only its own collisions
		// stop it.
		parent.CanBeAttacked = false;
		parent.CanWalkThroughBlockages = true;
	}

	/*----------------------------------------------------------------*/
	public override void Init() {
		_timeUntilSelfDestruct = 0.0f;
		_jumpProgress = 0.0f;

		// When the game is over stop this entity in its tracks
		parent.OnStateChanged += OnStateChanged;

		TroopTemplate template = parent.template as TroopTemplate;
		if(template != null) {
			_jumpCollisionRange = template.GiantBoulderJumpCollisionRange;
			_jumpHeight = template.GiantBoulderJumpHeight;
			_jumpDuration = template.GiantBoulderJumpDuration;
		}

		UpdateRollDirection();
		SetVelocityToCached();
	}

	/*----------------------------------------------------------------*/
	private void OnStateChanged(TileEntity entity, TileEntityStateType oldState, TileEntityStateType newState) {
		// When the battle ends, the edge handling runs first so its listeners fire, then the
		// entity is removed at once.
		if(newState == TileEntityStateType.TileEntityState_BattleWon || newState == TileEntityStateType.TileEntityState_BattleLost) {
			HitEdgeOfMap();
			entity.ImmediateDestroy();
		}
	}

	/*----------------------------------------------------------------*/
	private void UpdateRollDirection() {
		if(_initialDirection.HasValue) {
			_rollDirection.Set(_initialDirection.Value.x, _initialDirection.Value.y);
		}
		else {
			_rollDirection = DirectionalSpawnUtils.ChooseRollDirectionAwayFromClosestMapSide(
				parent.GetFullTilePosition(),
				new Vector2(parent.GetTileSize().x, parent.GetTileSize().y),
				parent.parentTileMap
			);
		}
		// The cached velocity is what every collision, jump and landing resets to.
		_cachedVelocity = _rollDirection.normalized * parent.Parameters.moveTilePerSec;
	}

	/*----------------------------------------------------------------*/
	// Used to retrieve a list of tile entities that we could possibly be colliding with.
	private List<TileEntity> GetCollisions() {
		List<TileEntity> collisions = new List<TileEntity>();
		collisions.AddRange(parent.parentTileMap.GetAllEntitiesWithinExactRange(parent, _jumpCollisionRange, parent.GetTilePos(), parent.GetFullTilePositionForCentre()));
		// The boulder would find itself inside its own range, so it is removed from the list.
		collisions.Remove(parent);

		return collisions;
	} // Note that this list currently includes walls and traps.

	/*----------------------------------------------------------------*/
	private bool IsColliding(ICollection<TileEntity> collisions) {
		return collisions != null && collisions.Count > 0;
	}

	/*----------------------------------------------------------------*/
	private bool ShouldJump(List<TileEntity> collisions) {

		// The giant boulder should start to jump when any entity collides with it.

		foreach(TileEntity entity in collisions) {
			// Dead entities and untriggered traps do not start a jump.
			if(entity.IsAlive() && !ShouldIgnoreBecauseIsUntriggeredTrap(entity)) {
				return true;
			}
		}
		return false;

	}

	/*----------------------------------------------------------------*/
	// If the entity is a trap and has not triggered it should not prevent the giant boulder from jumping.
	private bool ShouldIgnoreBecauseIsUntriggeredTrap(TileEntity entity) {

		bool shouldIgnore = false;
		TrapEntityComponent trap = entity.FindComponentType<TrapEntityComponent>();
		if(trap != null) {
			shouldIgnore = !trap.HasTriggered;			
		}

		return shouldIgnore;

	}

	/*----------------------------------------------------------------*/
	public override void Update(float timeDelta) {
		// Don't do anything if it's game over.
		if(IsAlive()) {
			// Stop all the logic if we are jumping but not close enough to do a quick bounce
			if(!_isJumping || CanDoQuickBounce()) {
				// Collision detection.
				List<TileEntity> collisions = GetCollisions();
				if(IsColliding(collisions)) {
					Collide();
				}

				// Jump detection.
				if(ShouldJump(collisions)) {
					Jump();
				}
			}
			// Jumping logic.
			if(_isJumping) {
				UpdateJump(timeDelta);			
			}
		}
		CheckForSelfDestruct(timeDelta);
	}

	private void ChanceFromFallingToJumping() {
		// Mirrors the progress across the peak, which turns a late fall back into a rise without
		// landing. For example, 0.9π becomes 0.1π.
		if(_jumpProgress > (float)Math.PI*0.5f) {
			_jumpProgress = (float)Math.PI - _jumpProgress;
		}
	}

	private bool CanDoQuickBounce() {
		// If the boulder is near the bottom of the jump, bounce it back up instead of jumping again
		return _jumpProgress > (float)Math.PI * GIANT_BOULDER_QUICK_BOUNCE_THRESHOLD;
	}

	private bool IsAlive() {
		// Zero means no self-destruct countdown has started.
		return _timeUntilSelfDestruct == 0;
	}

	/*----------------------------------------------------------------*/
	// Called when the giant boulder collides with something. This will damage surrounding troops and buildings.
	private void Collide() {
		if(onCollide != null) {
			onCollide(this);
		}

		DoDamageToSurroundingArea();
		SetVelocityToCached();
	}

	/*----------------------------------------------------------------*/
	// Called when the giant boulder is in the middle of doing a jump.
	private void UpdateJump(float timeDelta) {	
		// Progress covers 0 to π in _jumpDuration seconds, and the height follows sin(progress)
		// times the jump height.
		_jumpProgress += ((float)Math.PI / _jumpDuration)*timeDelta;

		float prevHeight = parent.verticalHeight;

		parent.verticalHeight = (float)Math.Sin(_jumpProgress) * _jumpHeight;
		// Dividing by timeDelta assumes it is never zero.
		parent.verticalVelocity = (parent.verticalHeight - prevHeight) / timeDelta;

		if(_jumpProgress > Math.PI) {
			Land();
		}
	}

	/*----------------------------------------------------------------*/
	public override void HandleMessage(TileEntityMessageType msg, object payload) {
		if(msg == TileEntityMessageType.RanOutOfBounds) {
			HitEdgeOfMap();
		}
	}

	/*----------------------------------------------------------------*/
	private void CheckForSelfDestruct(float timeDelta) {
		if(_timeUntilSelfDestruct > 0) {
			_timeUntilSelfDestruct -= timeDelta;
			if(_timeUntilSelfDestruct <= 0) {
				_timeUntilSelfDestruct = 0;
				parent.SelfDestruct(false);
			}
		}
	}

	/*----------------------------------------------------------------*/
	// Cause the giant boulder to start jumping.
	// NB: This doesn't immediately cause a jump.
	// It must also be updated afterwards, and must not already be jumping.
	private void Jump() {
		if(!_isJumping) {
			_isJumping = true;
			parent.HandleMessage(TileEntityMessageType.JumpStart, null);

			if(onJump != null) {
				onJump(this);
			}

			SetVelocityToCached();
		}
		else if(CanDoQuickBounce()) {
			
			ChanceFromFallingToJumping();
		}
	}

	/*----------------------------------------------------------------*/
	private void SetVelocityToCached() {
		parent.velocity = _cachedVelocity;
	}

	/*----------------------------------------------------------------*/
	private void Land() {
		if(_isJumping) {
			_isJumping = false;
			_jumpProgress = 0;

			parent.verticalHeight = 0;
			parent.verticalVelocity = 0;
			parent.HandleMessage(TileEntityMessageType.JumpEnd, null);

			if(onLand != null) {
				onLand(this);
			}

			SetVelocityToCached();
		}
	}

	/*----------------------------------------------------------------*/
	// Called when the giant boulder reaches the edge of the map.
	private void HitEdgeOfMap() {
		// Only the first hit starts the countdown. Later hits during the countdown are ignored.
		if(_timeUntilSelfDestruct == 0) {
			if(onHitEdgeOfOmap != null) {
				onHitEdgeOfOmap(this);
			}
			_cachedVelocity = new Vector2(0, 0);
			parent.velocity = _cachedVelocity;
			_timeUntilSelfDestruct = GIANT_BOULDER_SELF_DESTRUCT_TIME;
		}
	}

	/*----------------------------------------------------------------*/
	// Apply damage to entities near to the giant boulder when it collides with something.
	private void DoDamageToSurroundingArea() {
		parent.DoDamageToArea();
	}
}
