/*
 * Drives a tile entity that moves by short teleport hops and then acts at a target. Subclasses
 * choose the target, the landing spot and the action through virtual hooks. Update runs only while
 * the parent is not attacking, cooling down or killed; on other frames it hands control to
 * DoingAttack. When no hop is running, it drops an invalid target and then either starts a hop
 * toward a new or out-of-range target or works on the in-range one. A hop goes through Preparing,
 * Teleporting and Resting back to Idle, timed by _teleportStageTimeRemaining, and its landing spot
 * passes through a side offset, map clamping, random jitter and a cap at the maximum teleport
 * range.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class TeleportsAroundBaseEntityComponent : TileEntityComponent, ITargetingEntity 
{
	public enum TeleportStage
	{
		Idle,
		Preparing,
		Teleporting,
		Resting
	}
	
	protected enum TeleportToSide
	{
		Left,
		Above,
		Right,
		Bellow
	}
	
	protected ITileEntityTarget _currentTarget;
	public ITileEntityTarget CurrentTarget
	{
		get{return _currentTarget;}
	}

	protected float _maxTeleportRange;
	/// <summary>
	/// Kept squared so the range cap can compare against sqrMagnitude without a square root; for a
	/// teleportRange of 5 this holds 25.
	/// </summary>
	protected float _maxTeleportRangeSquared;
	
	protected float _preTeleportTimeInSeconds = 1.0f;
	protected float _postTeleportTimeInSeconds = 1.0f;
	
	/// <summary>
	/// Counts down only while positive, so it can end below zero by up to one frame's delta.
	/// </summary>
	protected float _teleportStageTimeRemaining;
	protected TeleportStage _teleportStage;
	protected Vector2 _teleportTargetPosition;
	
	protected int _teleportToLeftOffsetX = 0;
	protected int _teleportToAboveOffsetY = 0;
	
	
	/// <summary>
	/// Picks one of the four sides uniformly with the battle random generator and ignores the
	/// target.
	/// </summary>
	protected virtual TeleportToSide GetSideOfTargetToTeleportTo( TileEntity target )
	{
		System.Array values = System.Enum.GetValues(typeof(TeleportToSide));
		int index = BattleRandomGenerator.GetInstance().Range( 0, values.Length );
		return (TeleportToSide)values.GetValue(index);
	}
	
	protected TeleportToSide _nextTeleportToSide;
	
	private Vector3 _facingDirection;
	private bool _isDoingSomethingAtTarget;

	public Vector3 FacingDirection
    {
        get { return _facingDirection; }
    }
    
	/// <summary>
	/// Timings, range and offsets come from a TroopTemplate; any other template keeps the 1-second
	/// defaults and a range of 0. Init ends in Resting, so the first target search waits one
	/// post-teleport interval.
	/// </summary>
	public override void Init()
	{
		base.Init();
		
		TroopTemplate troopTemplate = parent.template as TroopTemplate;
		if( troopTemplate != null )
		{
			_preTeleportTimeInSeconds = troopTemplate.preTeleportTime;
			_postTeleportTimeInSeconds = troopTemplate.postTeleportTime;
			_maxTeleportRange = _maxTeleportRangeSquared = troopTemplate.teleportRange;
			_maxTeleportRangeSquared *= _maxTeleportRangeSquared;
			_teleportToLeftOffsetX = troopTemplate.teleportToLeftOffsetX;
			_teleportToAboveOffsetY = troopTemplate.teleportToAboveOffsetY;
		}
		
		StartResting();
	}
	
	public override void Update(float timeDelta)
	{
		if( IsReadyToAttack() )
		{
			// Velocity is zeroed on every ready frame before the teleport step, so the entity
			// moves only on frames where the Teleporting stage sets it again.
			parent.velocity = new Vector2(0, 0);
			
			if( IsTeleporting() )
			{
				UpdateTeleport( timeDelta );
			}
			else
			{
            	if( NeedsNewTarget() )
            	{
            		_currentTarget = null;
            	}
				
				if( _currentTarget != null )
				{
					// An out-of-range target keeps the side chosen when it was picked; only the
					// landing spot is recomputed.
					if( !IsTargetInRange() )
					{
						UpdateTeleportTargetPosition();
						StartTeleportPrepare();
					}
					else
					{
						// The flag makes OnStartDoingSomethingAtTarget run once per target; it is
						// cleared when no target remains.
						if( !_isDoingSomethingAtTarget )
						{
							_isDoingSomethingAtTarget = true;
							OnStartDoingSomethingAtTarget();
						}
						DoSomethingAtTarget( timeDelta );
					}
				}
				else
				{
		            _isDoingSomethingAtTarget = false;
					chooseNewTargetAndTeleportLocation();
					StartTeleportPrepare();
				}
			}
		}
		else
		{
			DoingAttack( timeDelta );
		}
	}
	
	protected virtual void DoingAttack( float deltaTime )
	{}
	
	protected virtual void OnStartDoingSomethingAtTarget()
	{
		
	}
	
	/// <summary>
	/// By default the target is dropped at once, so the next Update picks another target and hops
	/// again.
	/// </summary>
	protected virtual void DoSomethingAtTarget( float deltaTime )
	{
		RequestChooseNewTarget();
	}
	
	protected bool IsTargetInRange()
	{
		return DistanceUtils.IsAnyPartInRange(parent, parent.Parameters.attackRangeTiles, GetTargetEntity() );
	}
	
	/// <summary>
	/// Checks the origin corner of each tile in the target's footprint against the squared range
	/// with a strict less-than, so for range 2 a tile must be under 4 squared units away. A null
	/// target gives false.
	/// </summary>
	protected bool DoesTargetHaveTileWithinRange( Vector2 myPos, float range, TileEntity target )
	{
		if( target != null )
		{
			TilePosition myTargetSize = target.GetTileSize();  
			TilePosition targetPos = target.GetTilePos();
			
			float sqrtRange = range*range;
			
			for( int x=0; x<myTargetSize.x; ++x )
			{
				for( int y=0; y<myTargetSize.y; ++y )
				{
					Vector2 tilePos = new Vector2( targetPos.x+x, targetPos.y+y );
					float sqrDist = (myPos-tilePos).SqrMagnitude();
					if( sqrDist < sqrtRange )
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	public override void HandleMessage (TileEntityMessageType msg, object payload)
	{
		if( msg == TileEntityMessageType.DoneAttacking )
		{
			parent.SetState(TileEntityStateType.TileEntityState_Idle); 
		}
	}
	
	public TileEntity GetTargetEntity()
	{
		if( _currentTarget != null )
		{
			return _currentTarget.GetEntity();
		}
		else
		{
			return null;
		}
	}

	
	//-----------------------------------------------------------
	// State Getters
	//-----------------------------------------------------------
	
	private bool IsTeleporting()
	{
		return !(_teleportStage == TeleportStage.Idle);
	}
	
	private bool IsReadyToAttack()
	{
		return !parent.IsAttackingOrCoolingDown() && !parent.WasKilled();
	}
	
	
	//-----------------------------------------------------------
	// Target Finding
	//-----------------------------------------------------------
	
	protected bool NeedsNewTarget()
	{
		return _currentTarget == null || !_currentTarget.IsValidTarget();
	}
	
	protected void RequestChooseNewTarget()
	{
		_currentTarget = null;
	}
	
	/// <summary>
	/// Returns null for null input; otherwise returns a new list of the valid entries in their
	/// original order.
	/// </summary>
	protected List<TileEntity> FilterToValidTargets( List<TileEntity> targets )
	{
		List<TileEntity> validTargets = null;
		if( targets != null )
		{
			validTargets = new List<TileEntity>();
			for( int i = 0; i < targets.Count; ++i )
			{
				TileEntity target = targets[ i ];
				if( IsTargetValid( target ) )
				{
					validTargets.Add( target );
				}	
			}
		}
		return validTargets;
	}
	
	protected bool IsTargetValid( TileEntity target )
	{
		// Walls are never chosen, and the entity must also be a targetable type and alive.
		return target.GetEntityType() != EntityType.EntityType_Wall && target.IsTargetableEntityType() && target.IsAlive();
	}
	
	protected virtual void AttackTarget()
	{
		if( _currentTarget != null )
		{
			parent.HandleMessage(TileEntityMessageType.Attack, _currentTarget );
		}
	}
	
	//-----------------------------------------------------------
	// Teleportation
	//-----------------------------------------------------------
	
	private void UpdateTeleport( float deltaTime )
	{
		if( _teleportStageTimeRemaining > 0.0f )
		{
			_teleportStageTimeRemaining -= deltaTime;
		}
		
		switch ( _teleportStage ) 
		{
			case TeleportStage.Idle:
			{
				break;
			}
			case TeleportStage.Preparing:
			{
				UpdateTeleportPreparing();
				break;
			}
			case TeleportStage.Teleporting:
			{
				UpdateTeleportTeleporting( deltaTime );
				break;
			}
			case TeleportStage.Resting:
			{
				UpdateTeleportResting();
				break;
			}
		}
	}
	
	/// <summary>
	/// Starts the pre-teleport wait and sends TeleportOut to the parent; the destination must
	/// already be stored in _teleportTargetPosition.
	/// </summary>
	private void StartTeleportPrepare()
	{
		_teleportStageTimeRemaining = _preTeleportTimeInSeconds;
		_teleportStage = TeleportStage.Preparing;
		
		parent.HandleMessage(TileEntityMessageType.TeleportOut, null);
	}
	
	private void chooseNewTargetAndTeleportLocation()
	{
		_teleportTargetPosition = parent.GetFullTilePositionForCentre();
		
		_currentTarget = FindTarget();
		
		// The side must be set before the position is computed, because GetTeleportPosition reads
		// _nextTeleportToSide.
		_nextTeleportToSide = GetSideOfTargetToTeleportTo( GetTargetEntity() );
		
		UpdateTeleportTargetPosition();
	}
	
	protected virtual TileEntity FindTarget()
	{
		return null;
	}
	
	private Vector2 GetTeleportPosition()
	{
		Vector2 possibleTeleportLocation = parent.GetFullTilePositionForCentre(); 
		
		if( _currentTarget == null )
		{
			possibleTeleportLocation = GetRandomTeleportPositionInMap();
		}
		else
		{
			possibleTeleportLocation = GetTargetTeleportPosition( GetTargetEntity(), _nextTeleportToSide );
		}
		possibleTeleportLocation = GetTeleportPositionAdjustedByAccuracy( possibleTeleportLocation );
		possibleTeleportLocation = ClampToTileMapBounds( possibleTeleportLocation );
		
		return possibleTeleportLocation;
	}
	
	protected virtual Vector2 GetRandomTeleportPositionInMap()
	{
		return new Vector2( BattleRandomGenerator.GetInstance().Range(0f, parent.parentTileMap.size.x-1f), BattleRandomGenerator.GetInstance().Range(0f, parent.parentTileMap.size.y-1f) );
	}
	
	protected virtual Vector2 GetTargetTeleportPosition( TileEntity target, TeleportToSide sideToTeleport )
	{
		Vector2 possibleLocation = parent.GetFullTilePositionForCentre();
		
		if( target != null )
		{
			possibleLocation = target.GetFullTilePosition();
		}
		
		return possibleLocation;
	}
	
	private void UpdateTeleportTargetPosition()
	{
		_teleportTargetPosition = GetTeleportPosition();
		// Shifts the landing by up to half a tile on each axis before the range cap is applied.
		_teleportTargetPosition += new Vector2(BattleRandomGenerator.GetInstance().Range(-0.5f, 0.5f), BattleRandomGenerator.GetInstance().Range(-0.5f, 0.5f));
		_teleportTargetPosition = GetClosestValidTeleportToPosition(_teleportTargetPosition);
	}
	
	protected virtual Vector2 GetTeleportPositionAdjustedByAccuracy( Vector2 position )
	{
		Vector2 offsetPosition = position;
		switch( _nextTeleportToSide )
		{
			case TeleportToSide.Left:
			{
				offsetPosition.x += _teleportToLeftOffsetX;
				break;	
			}
			
			case TeleportToSide.Right:
			{
				offsetPosition.x -= _teleportToLeftOffsetX;
				break;
			}
			
			case TeleportToSide.Above:
			{
				offsetPosition.y += _teleportToAboveOffsetY;
				break;	
			}
			
			case TeleportToSide.Bellow:
			{
				offsetPosition.y -= _teleportToAboveOffsetY;
				break;	
			}
		}
		return offsetPosition;
	}
	
	protected virtual Vector2 ClampToTileMapBounds( Vector2 position )
	{
		// Limits each axis to the range 0 to the map size; with a size.x of 40, an x of 43 becomes
		// 40 and an x of -2 becomes 0.
		return new Vector2(	Mathf.Max( Mathf.Min( position.x, parent.parentTileMap.size.x ), 0 ), 
							Mathf.Max( Mathf.Min( position.y, parent.parentTileMap.size.y ), 0 ) );
	}
	
	/// <summary>
	/// Points within range are left as they are; farther points are pulled back along the line from
	/// the current centre. From (0,0) with range 5, a point at (6,8), 10 away, becomes (3,4). With
	/// range 0, every destination collapses onto the current centre.
	/// </summary>
	private Vector2 GetClosestValidTeleportToPosition( Vector2 position )
	{
		Vector2 validTeleport = position;
		
		Vector2 myPosition = parent.GetFullTilePositionForCentre();
		Vector2 toPos = position - myPosition;
		if( toPos.sqrMagnitude > _maxTeleportRangeSquared )
		{
			//find the point exactly in line that max teleport range away
			Vector2 dirPos = toPos.normalized*_maxTeleportRange;
			Vector2 chosenPosition = myPosition+dirPos;
			
			validTeleport = chosenPosition;
		}
		return validTeleport;
	}
	
	private void UpdateTeleportPreparing()
	{
		if( _teleportStageTimeRemaining <= 0.0f )
		{
			StartTeleporting();
		}
	}
	
	private void StartTeleporting()
	{
		_teleportStage = TeleportStage.Teleporting;
		// Zeroing the timer stops UpdateTeleport counting down, so this stage ends only on
		// arrival.
		_teleportStageTimeRemaining = 0.0f;
		
		_teleportStartPosition = parent.GetFullTilePosition();
		// The entity can't be attacked only while in flight; StartResting makes it attackable
		// again.
		parent.CanBeAttacked = false;

		if (_currentTarget == null)
        {
            Vector2 direction = (new Vector2(_teleportTargetPosition.x, _teleportTargetPosition.y) - parent.GetFullTilePositionForCentre()).normalized;
            _facingDirection = new Vector3(direction.x, 0, direction.y);
        }
        else
		{
            // With a target, the entity faces from the landing spot toward the target's targeting
            // position, on the X-Z plane.
            Vector2 direction = (new Vector2(-_teleportTargetPosition.x, -_teleportTargetPosition.y) + _currentTarget.GetPositionForTargetting()).normalized;
            _facingDirection = new Vector3(direction.x, 0, direction.y);
		}
	}
	
	private Vector2 _teleportStartPosition;
	
	private void UpdateTeleportTeleporting( float deltaTime )
	{
		Vector3 currentRenderPos3 = parent.GetRenderPosition();
		Vector2 currentRenderPos2 = new Vector2(currentRenderPos3.x, currentRenderPos3.z);
		
		Vector2 fullPos = new Vector2(_teleportTargetPosition.x, _teleportTargetPosition.y);
		Vector2 dir = fullPos - currentRenderPos2;
		
		float displacement = dir.magnitude;
		// Forward speed is 10 times the remaining distance capped at 1 tile, so it stays at 10
		// until the last tile and then slows; at 0.5 tiles it is 5.
		float remainingDisplacement = System.Math.Min(displacement, 1);
		
		// Arriving within 0.01 tiles stops the entity, sends TeleportIn and starts resting.
		if(remainingDisplacement < 0.01f)
		{
			parent.velocity = Vector2.zero;
			parent.HandleMessage(TileEntityMessageType.TeleportIn, null);
			StartResting();
		}
		else
		{
			Vector2 perp = new Vector2(dir.y, -dir.x);
			float totalDistanceSquared = (fullPos - _teleportStartPosition).sqrMagnitude;
			// The ratio falls from about 1 at the start toward 0 on arrival, so cos(ratio*2) moves
			// from about -0.42 to 1. The sideways push, whose perpendicular is unnormalised and
			// scales with the remaining distance, changes sign partway and bends the path.
			float ratio = dir.sqrMagnitude / totalDistanceSquared;
			parent.velocity = dir.normalized * remainingDisplacement * 10 + perp * (float)System.Math.Cos(ratio * 2) * 2;
		}
	}
	
	/// <summary>
	/// Resting makes the entity attackable and holds it for the post-teleport time before
	/// FinishTeleport returns it to Idle.
	/// </summary>
	private void StartResting()
	{
		parent.CanBeAttacked = true;
		
		_teleportStage = TeleportStage.Resting;
		_teleportStageTimeRemaining = _postTeleportTimeInSeconds;
	}
	
	
	private void UpdateTeleportResting()
	{
		if( _teleportStageTimeRemaining <= 0.0f )
		{
			FinishTeleport();
		}
	}
	
	private void FinishTeleport()
	{
		_teleportStage = TeleportStage.Idle;
		_teleportStageTimeRemaining = 0.0f;
	}
	

	private void DebugDrawCircle( Vector2 position, float radius)
	{
	}
	
	private void DebugDrawLine( Vector3 a, Vector3 b )
	{
	}
	
}
