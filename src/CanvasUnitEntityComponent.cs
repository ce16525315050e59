/*
 * Drives a tile entity's velocity and animation state each frame, picking one mode in Update:
 * wandering while the parent tile map is in edit mode, the football minigame, a conga line, or the
 * subclass's DoUpdate. Football and conga are steered from outside. SetFootballTarget,
 * SetFootballFacing and SetFootballState say where to stand and how to face, while JoinConga gives
 * a slot index and UpdateConga then recomputes congaPos for DoCongaLogic to walk toward. Normal
 * movement goes one tile at a time: each successful ArrivedAtTile message calls SetVelocity, which
 * heads for the valid neighbouring tile nearest targetPos. Subclasses change running, target
 * recalculation, the conga pose and walking into buildings through the virtual hooks.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//-------------------------------------------

public class CanvasUnitEntityComponent : TileEntityComponent, ITargetingEntity {

	public Vector2 targetPos;
	protected ITileEntityTarget currentTarget;
	private TilePosition prevTile;
	/// <summary>
	/// -1000 means "not in a conga"; Update, CanJoinConga and LeaveConga all compare against it, so
	/// a real slot index must never equal it.
	/// </summary>
	private int congaIndex = -1000;
	/// <summary>
	/// Reused buffer, cleared at the start of every SetVelocity call so no new list is built per
	/// tile step.
	/// </summary>
	private List<TilePosition> validPositions = new List<TilePosition>();
	
	protected float speed;
	protected bool movingTarget; //acquiring a target while it moves
	
	public const float congaSpeed = 1.5f;
	private Vector2 congaPos;
	private bool shouldPauseConga;
	
	public override void Init()
	{
		base.Init();

		// Copied once here; SetVelocity scales every normal-mode velocity by it.
		speed = parent.Parameters.moveTilePerSec;		
	}
	
	//--------------------
	//football minigame
	//--------------------
	
	private bool playingFootball = false;
	private Vector2 footballPos;
	private TileEntityStateType footballState;
	private Vector2 footballFacingTarget;	
	private Vector2? editModeTarget;

	public void SetPlayingFootball(bool playing)
	{
		playingFootball = playing;
	}

	public void SetFootballTarget(Vector2 pos)
	{
		footballPos = pos;
	}

	public void SetFootballFacing(Vector2 pos)
	{
		footballFacingTarget = pos;
	}	
			
	public override void Update(float timeDelta)
	{
		// Branch order is precedence: edit mode beats football, football beats conga, and DoUpdate
		// runs only when none of them apply.
		if(parent != null && parent.parentTileMap != null && parent.parentTileMap.IsEditMode())
			DoEditModeLogic ();
		else if(playingFootball)
			DoFootballLogic (timeDelta);
		else if(congaIndex != -1000)
			DoCongaLogic (timeDelta);
		else
			DoUpdate (timeDelta);
	}

	protected virtual void DoUpdate(float timeDelta) {}
	
	public override void Destroy()
	{
	}

	private void DoEditModeLogic()
	{
		if (parent.IsFallingOver ()) {
			return;
		}

		TilePosition worldSize = parent.parentTileMap.ownerWorld.size;

		// Chosen on the first edit-mode tick and not cleared anywhere in this class; half the time
		// x is -1, just off the map edge.
		if (editModeTarget == null) {
			if (NonBattleRandomGenerator.GetInstance ().RandomBool (0.5f)) {
				editModeTarget = new Vector2 (-1, NonBattleRandomGenerator.GetInstance ().Range (0f, worldSize.x));
			} else {
				editModeTarget = new Vector2 (NonBattleRandomGenerator.GetInstance ().Range (0f, worldSize.x), worldSize.x);
			}
		}

		Vector2 direction = editModeTarget.Value - parent.GetFullTilePosition ();

		// Squared distance 0.2 is about 0.45 tiles; on arrival the unit shows the conga state only
		// when a marker sweeping with Time.time*2 (mod 500) is within 3 tiles of it along the edge
		// it stands on.
		if (direction.SqrMagnitude () <= 0.2f) {
			float val = Time.time * 2;

			if (Math.Abs (val % 500 - parent.GetFullTilePosition ().x) < 3f && parent.GetTilePos ().y >= worldSize.x - 1
			    || Math.Abs ((val + worldSize.x) % 500 - parent.GetFullTilePosition ().y) < 3f && parent.GetTilePos ().x <= 1) {
				parent.SetState (GetCongaState ());
			} else {
				parent.SetState (TileEntityStateType.TileEntityState_Idle);
			}

			parent.velocity = Vector2.zero;
		} else {
			parent.SetState (TileEntityStateType.TileEntityState_Walking);
			// Twice template speed, scaled down when close: squared distance 2.5 gives half speed,
			// 5 or more gives full.
			parent.velocity = direction.normalized * parent.template.moveTilePerSec *2 * Mathf.Clamp (direction.SqrMagnitude () / 5, 0, 1);
		}
	}
			
	private void DoFootballLogic(float timeDelta)
	{
		if (parent.IsFallingOver ()) {
			return;
		}
		
		Vector2 direction = footballPos - parent.GetFullTilePosition();
				
		// Squared distance 0.1 is about 0.32 tiles.
		if(direction.SqrMagnitude() <= 0.1f)
		{
			parent.SetState(GetFootballState());
			parent.velocity = Vector2.zero;	
		}
		else
		{
			parent.SetState(TileEntityStateType.TileEntityState_Walking);
			parent.velocity = direction.normalized * parent.template.moveTilePerSec;
		}

		Vector2 faceDirection = footballFacingTarget - parent.GetFullTilePosition();
		
		if(parent.velocity == Vector2.zero)
		{
			// Leaves a near-zero velocity pointing at footballFacingTarget, so a standing unit's
			// velocity still gives a direction toward that point.
			parent.velocity = faceDirection * 0.0001f;
		}
	}

	public void SetFootballState(TileEntityStateType state)
	{
		footballState = state;
	}
	
	private TileEntityStateType GetFootballState()
	{
		return footballState;
	}
	
	//--------------------
	//conga minigame
	//--------------------
	
	private void DoCongaLogic(float timeDelta)
	{		
		if (parent.IsFallingOver ()) {
			return;
		}

		Vector2 direction = congaPos - parent.GetFullTilePosition ();
				
		// Stops only when both close and paused; unpaused, congaPos keeps advancing, so the unit
		// keeps walking.
		if(direction.SqrMagnitude() <= 0.2f && shouldPauseConga)
		{
			parent.SetState(GetCongaState());
			parent.velocity = Vector2.zero;	
		}
		else
		{
			parent.SetState(TileEntityStateType.TileEntityState_Walking);
				
			// Squared distance 15 is about 3.9 tiles; beyond it speed doubles to 3 tiles/s to
			// catch up. A zero direction keeps the previous velocity.
			if(direction.SqrMagnitude() >= 15){
				parent.velocity = direction.normalized * congaSpeed * 2;
			}
			else if(direction != Vector2.zero){
				parent.velocity = direction.normalized * congaSpeed;
			}

			// 75/20 is 3.75, above the 3 tiles/s catch-up speed, so this logs velocities neither
			// branch above sets.
			if(parent.velocity.magnitude > 75f/20){
				Debug.Log("Big vel: " + parent.velocity + " Diff: " + direction.normalized);
			}
		}
	}
	
	public virtual bool CanJoinConga()
	{
		return congaIndex == -1000;
	}
	
	public bool JoinConga(int index)
	{
		if(CanJoinConga() == false){
			return false;
		}
		
		congaIndex = index;
		return true;
	}	
	
	public void UpdateConga(float congaTime, bool pause, List<TilePosition> route)
	{	
		shouldPauseConga = pause;
		
		// Returning here leaves congaPos unchanged, so a paused unit settles on its last point.
		if(shouldPauseConga)
			return;
		
		// Slots sit half a route step apart: congaTime 10, index 3 gives 11.5.
		float pos = congaTime + congaIndex * 0.5f;
		if(route != null && route.Count > 0){
			UpdateCongaWithRoute(pos, route);
		}
		else{
			UpdateCongaWithoutRoute(pos);
		}
	}	
	
	public void UpdateCongaWithRoute(float pos, List<TilePosition> route)
	{
		// Interpolates between route points floor(pos) and the next one, both wrapped into range:
		// with 4 points and pos 3.25, index1 is 3, index2 wraps to 0 and fraction is 0.25, a
		// quarter of the way from route[3] back to route[0].
		int index2 = (int) pos + 1;
		int index1 = (int) pos;
		
		float fraction = pos - index1;
		
		int listlen = route.Count;
		
		while(index2 >= listlen){
			index2 -= listlen;
		}
		while(index2 < 0){
			index2 += listlen;
		}
		
		while(index1 >= listlen){
			index1 -= listlen;
		}
		while(index1 < 0){
			index1 += listlen;
		}
		
		Vector2 pos2 = route[index2].ToVector2();
		Vector2 pos1 = route[index1].ToVector2();

		Vector2 diff = pos2 - pos1;
		diff *= fraction;

		congaPos = pos1 + diff;
		
	}
	
	public void UpdateCongaWithoutRoute(float pos)
	{		
		// 165 = four 41-tile sides plus one; pos wraps into [0,165).
		int wholePath = 41*4 + 1;
	
		while(pos >= wholePath){
			pos -= wholePath;
		}
		while(pos < 0){
			pos += wholePath;
		}
		
		// Walks a square of tile centres: up x=0.5, across y=41.5, down x=41.5, back along y=0.5.
		// For example pos 100 is 18 into the third leg, giving (41.5, 23.5).
		if(pos <= 41)
		{
			congaPos = new Vector2(0.5f, pos + 0.5f);
		}
		else if(pos <= 82)
		{
			pos -= 41;
			congaPos = new Vector2(pos + 0.5f, 41.5f);
		}
		else if(pos <= 123)
		{
			pos -= 82;
			congaPos = new Vector2(41.5f, 41.5f - pos);
		}
		else
		{
			pos -= 123;
			congaPos = new Vector2(41.5f - pos, 0.5f);
		}
	}

	public void LeaveConga()
	{
		// Back to the sentinel, so the next Update uses DoUpdate and JoinConga accepts a new
		// index.
		congaIndex = -1000;
		PostFinishConga();
	}
	
	protected virtual TileEntityStateType GetCongaState()
	{
		return TileEntityStateType.TileEntityState_Idle;
	}

	protected virtual void PostFinishConga()
	{
	}
	
	//--------------------
	//movement
	//--------------------	
	
	public void SetVelocity()
	{
		TilePosition currentTilePos = parent.GetTilePos();
		TilePosition bestTilePos = currentTilePos;

		validPositions.Clear();
		
		for (int i = -1; i <= 1; i++)
		{
			for (int j = -1; j <= 1; j++)
			{
				// Skips the centre tile, so up to eight neighbours are checked.
				if ((j != 0) || (i != 0))
				{
					TilePosition tilePos = new TilePosition(i, j);
					tilePos += currentTilePos;
					
					bool valid = IsPositionValid(tilePos);
					
					if (valid)
					{
						validPositions.Add(tilePos);
					}
				}
			}
		}

		bool result = false;
		float bestDist = 0;
		
		
		validPositions.Sort(delegate (TilePosition a, TilePosition b) { 
			return (1 - 2*UnityEngine.Random.Range(0, 1));
		});
	
		int len = validPositions.Count;

		for (int u = 0; u < len; u++)
		{
			TilePosition tilePos = validPositions[u];
			Vector2 dir = this.targetPos - tilePos.ToVector2();

			float dist = dir.sqrMagnitude;	
			
			// The first candidate wins, then only strictly closer ones; prevTile is never chosen,
			// so the unit does not step straight back, and if it is the only valid tile result
			// stays false.
			if (result == false || dist < bestDist)
			{
				if (tilePos != prevTile)
				{
					bestDist = dist;
					result = true;
					bestTilePos = tilePos;
				}
			}
		}
		
		// Fallback when no tile is chosen: head straight for targetPos.
		Vector2 posVect = targetPos - parent.GetFullTilePositionForCentre();
		
		if (result)
		{
			
			// Records the tile being left, before the clamping below.
			prevTile = currentTilePos;
			
			// Clamps into the map so GetNodeAtPosition gets an in-bounds tile.
			if(bestTilePos.x < 0){
				bestTilePos.x = 0;
			}
			if(bestTilePos.y < 0){
				bestTilePos.y = 0;
			}
			if(bestTilePos.x >= parent.parentTileMap.size.x){
				bestTilePos.x = parent.parentTileMap.size.x-1;
			}
			if(bestTilePos.y >= parent.parentTileMap.size.y){
				bestTilePos.y = parent.parentTileMap.size.y-1;
			}
			
			WalkCostNode node = parent.parentTileMap.GetNodeAtPosition(bestTilePos);
			
			// Aims at the node's tile plus its tileOffset, measured from the entity's centre.
			posVect = node.tilePos.ToVector2() + node.tileOffset - parent.GetFullTilePositionForCentre();
		}
		
		Vector2 dirVec = posVect.normalized;
		if (Running())
		{
			dirVec *= GetRunningMultiplier();
		}
		
		// Direction is normalised, so the result is speed tiles/s, times the running multiplier
		// (by default random in 1.5–2 and drawn again at each tile).
		parent.velocity = dirVec * speed;
	}
	
	protected virtual float GetRunningMultiplier()
	{
		return NonBattleRandomGenerator.GetInstance().Range(congaSpeed, 2f);
	}
		
	private bool IsPositionValid(TilePosition tilePos)
	{
		bool result = true;
		
		// A tile is rejected only when blocked, in bounds and holding a non-wall entity that is
		// not the current target; a blocked tile with no entity, or a wall, stays valid.
		if (parent.parentTileMap.IsPositionBlocked(tilePos) && parent.parentTileMap.IsTileWithinBounds(tilePos.x, tilePos.y))
		{
			TileEntity tileEntity = parent.parentTileMap.GetNodeAtPosition(tilePos).containedEntity;
			if (tileEntity != null && tileEntity.entityType != EntityType.EntityType_Wall)
			{
				if (!ShouldWalkIntoTargetBuilding() || currentTarget == null || tileEntity != currentTarget.GetEntity())
				{
					result = false;
				}
			}
		}
		
		return result;
	}
	
	protected virtual bool Running()
	{
		return false;
	}
	
	protected virtual bool ShouldWalkIntoTargetBuilding()
	{
		return true;
	}
	
	public override void HandleMessage (TileEntityMessageType msg, object payload)
	{
		// Chains movement: each successful arrival picks the next tile. Failed moves, or arrivals
		// while falling over, leave velocity unchanged.
		if(msg == TileEntityMessageType.ArrivedAtTile && !parent.IsFallingOver()){
			
			if(payload != null && payload is TileEntityMoveResult)
			{
				if(((TileEntityMoveResult)payload).success)
				{
					if(movingTarget)
					{
						RecalculateTargetPos();
					}	
					
					SetVelocity();					
				}
			}
		}
	}
	
	protected virtual void RecalculateTargetPos()
	{
	}
	
	public ITileEntityTarget CurrentTarget{ get{
			return this.currentTarget;
		}
	}
	
	public TileEntity GetTargetEntity()
	{
		if(currentTarget != null){
			return currentTarget.GetEntity();
		}
		return null;
	}

	public virtual bool JumpsOverCurrentTarget()
	{
		return true;
	}

	public virtual bool IsPostedAtCamp(TileEntity camp)
	{
		return false;
	}

	public bool IsStopped()
	{
		// Anything at or under 0.1 tiles/s counts as stopped, which covers the tiny facing
		// velocity in football mode.
		return parent.velocity.magnitude <= 0.1f;
	}
		
}
