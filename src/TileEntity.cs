/*
 * Models one entity on a tile map, such as a building, troop, projectile or trap, holding its grid
 * cell plus a fractional tile offset, health, buffs, attached components and resource slots. Each
 * Update ticks buffs first, scales the time step by every active buff's multipliers, moves the
 * entity a tile at a time through the TileMap, then updates components, which also receive every
 * message sent through HandleMessage. Damage starts in DoDamageToEntity or its projectile variant
 * and passes through PerformDamageToEntity, which spreads it over splash targets and applies
 * multipliers, perks and resistance before ending in the target's TakeDamage. A killing blow
 * either destroys the entity or, when instantDeath is false, sends a Death message and leaves it
 * in place. Most visible changes bump stateHash so observers can spot them cheaply, and
 * AddedToTileMap must run before the update and damage paths, which read parentTileMap.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using System.Linq;
using System.Globalization;
using com.torvinex.panda.proto;

public delegate void TileEntityEvent(TileEntity entity);

/// <summary>
/// Raised by SetState only when the state actually changes, with the states before and after.
/// </summary>
public delegate void TileEntityStateChangeEvent(TileEntity entity, TileEntityStateType oldState, TileEntityStateType newState);
/// <summary>
/// amount is the damage after perks and negation, less any overkill, as computed in TakeDamage.
/// </summary>
public delegate void TileEntityTakeDamageEvent(TileEntity entity, float amount, DamageFlags damageFlags, TileEntity attacker);
/// <summary>
/// Raised for gathers, additions and clears as well as steals; the Cost carries the signed change.
/// </summary>
public delegate void TileEntityResourceStolenEvent(TileEntity entity, Cost amount);
public delegate void TileEntityDoAttackEvent(TileEntity attackerEntity, TileEntity targetEntity, AttackType attackType);
public delegate void TileEntityMessageEvent(TileEntity entity, TileEntityMessageType messageType, object payload);
public delegate void TileEntityOnBuffRemoved(TileEntity entity, string buffId);
/// <summary>
/// PerformDamageInCone passes null as targettedEntity.
/// </summary>
public delegate void TileEntityOnConeDamage(TileEntity entity, TileEntity targettedEntity, AttackType attackType, ConeDamageSettings settings);

public class TileEntity : ITileEntityTarget {
	/// <summary>
	/// When true, PerformDamageInCone logs the outcome of every distance and angle test.
	/// </summary>
	static bool CONE_DAMAGE_LOGGING = false;

	/// <summary>
	/// Update rewrites verticalBobEnabled from the template's verticalBob tag each frame; range and
	/// speed are not read by this class.
	/// </summary>
	public class VerticalBobSettings {
		public bool verticalBobEnabled = false;
		public float verticalBobRange = 0.25f;
		public float verticalBobSpeed = 0.5f;
	}

	public VerticalBobSettings VerticalBob = new TileEntity.VerticalBobSettings();

	/// <summary>
	/// Countdown that hides the health bar while time remains; calls on one instance add up, so 2s
	/// then 3s hides it for 5s.
	/// </summary>
	private class InhibitHealthBarBehavior {
		float inhibitHealthBarTimeRemaining = 0f;

		public bool ShouldHealthBarBeVisible {
			get {
				return inhibitHealthBarTimeRemaining <= 0f;
			}
		}

		public void InhibitHealthBarForSeconds(float seconds) {
			inhibitHealthBarTimeRemaining += seconds;
		}

		/// <summary>
		/// Counting stops at or below zero, so the remainder can end slightly negative, e.g. 0.1
		/// left minus a 0.25 step gives -0.15, which still reads as visible.
		/// </summary>
		public void Update(float timeDelta) {
			if (inhibitHealthBarTimeRemaining > 0f && timeDelta > 0) {
				inhibitHealthBarTimeRemaining -= timeDelta;
			}
		}
	}

	public EntityStats stats;
	
	/// <summary>
	/// Offset limits in tiles: a blocked walker is clamped to ±0.6 within its cell, a blocked
	/// jumper to ±0.5, and CalculateTileChange only lets walkers change tile once the offset passes
	/// 0.6.
	/// </summary>
	private const float changeOffsetHigh = 0.6f;
	private const float changeOffsetLow = 0.5f;
	/// <summary>
	/// Change counter bumped by StateChanged; it starts at int.MinValue and wraps back there after
	/// int.MaxValue, so observers must compare for inequality, not order.
	/// </summary>
	public int stateHash = int.MinValue;
	private string debugLog = string.Empty;

	public TileMap parentTileMap;
	public event TileEntityEvent onDestroy;
	public event TileEntityEvent onQueueForDestroy;
	public event TileEntityTakeDamageEvent onDamage;
	public event TileEntityResourceStolenEvent OnResourceAmountChanged;
	public event TileEntityDoAttackEvent OnDoAttackToEntity;
	public event TileEntityEvent onBeenTargetted;
	public event TileEntityMessageEvent onMessage;
	public event System.Action OnWallFireSequence;
	public event TileEntityStateChangeEvent OnStateChanged;
	public event TileEntityEvent OnMovedToOrFromHoldingArea;

	private int id;
	/// <summary>
	/// tilePos is the integer cell and tileOffset the fractional displacement from its centre;
	/// movement accumulates in the offset, and a tile change subtracts the whole step so the offset
	/// stays relative to the new cell.
	/// </summary>
	private TilePosition tilePos;
	private TilePosition tileSize;
	/// <summary>
	/// Shifts render positions to the middle of a multi-tile footprint: (w-1)/2 and (h-1)/2, so a
	/// 3x3 building is offset by 1,1 and a 1x1 by 0,0.
	/// </summary>
	public Vector2 renderTileSizeOffset;
	private Vector2 tileOffset;
	private Vector2 _velocity;
	/// <summary>
	/// Added on top of verticalHeight for rendering only; the constructor sets it from
	/// projectileHeight for templates tagged projectileHeightIsRenderHeight.
	/// </summary>
	public float additionalVerticalHeight = 0f;
	public float verticalHeight = 0;
	public float verticalVelocity = 0;

	float _maxJumpHeight = 1f;
	/// <summary>
	/// Height UpdateJump eases verticalHeight toward; CalculateJumpForNewTile sets it for each new
	/// tile while canJump is true.
	/// </summary>
	float targetJumpHeight = 0;
	public bool canJump = false;

	/// <summary>
	/// -1 means not yet set; InitComponents copies Parameters.HP only while health is negative, so
	/// a value set earlier through SetHealth survives joining a map.
	/// </summary>
	private float health = -1;

	public EntityParameters Parameters { get; private set; }
	/// <summary>
	/// Null when Parameters is not the troop subclass; BuildingParameters behaves the same way for
	/// buildings.
	/// </summary>
	public TroopEntityParameters TroopParameters { get {return Parameters as TroopEntityParameters; } }
	public BuildingEntityParameters BuildingParameters { get { return Parameters as BuildingEntityParameters; } }

	/// <summary>
	/// AddComponent sets this to the most recently added structure component.
	/// </summary>
	public StructureTileEntityComponent StructureComponent { get; private set; }

	private List<TileEntityComponent> components;

	public TileEntity replacementEntityOnDestroy = null;

	private TileEntityStateType state;

	public OwnerType owner = OwnerType.Owner_Defence;
	/// <summary>
	/// Order matters: GetActiveBuff and HasStatus look only at the last entry, the most recently
	/// applied buff.
	/// </summary>
	public List<Buff> activeBuffs { get; private set;}
	/// <summary>
	/// When true a killing blow calls Destroy; otherwise GetKilledByEntity clears buffs and sends a
	/// Death message without destroying the entity.
	/// </summary>
	public bool instantDeath = true;
	/// <summary>
	/// Guards SpawnTransportedUnits so transported troops come out once; StartBattle resets it for
	/// each battle.
	/// </summary>
	private bool hasSpawnedTransportedUnits = false;

	/// <summary>
	/// Checks such as IsBuildingType and ShouldDoDamageToTarget compare this with &lt;=, so they
	/// depend on the declaration order of EntityType members.
	/// </summary>
	public EntityType entityType = EntityType.EntityType_Wall;
	/// <summary>
	/// Preferred target category written by SetNewPreferredTarget; ShouldDoPreferedTargetDamage
	/// needs an exact match against it.
	/// </summary>
	public EntityType targetType;

	public float lastFixedUpdateTime;
	public bool InHoldingArea = false;

	/// <summary>
	/// Dirty flag set by damage and healing, then read and cleared by ShouldUpdateHealthBar.
	/// </summary>
	private bool hasTakenDamage = false;

	int visualTroopSpaceUsed = 0;

	private EntityTemplate _config;

	/// <summary>
	/// Indexed by (int)ResourceTypes and sized to COUNT in the constructor; slots stay null for
	/// resource types the entity lacks, so every accessor checks for null first.
	/// </summary>
	public ResourceComponent[] resourceComponents;
	ProductionComponent productionComponent;
	public int trapChargesAvailable = 0;
	public Vector3 renderRot = new Vector3(0,0,0);
	/// <summary>
	/// Grid tiles per second on x and y; every assignment bumps stateHash, including the
	/// constructor's initial zero.
	/// </summary>
	public Vector2 velocity {
		get {
			return _velocity; 
		}
		set {
			_velocity = value;
			StateChanged();
		}
	}
	/// <summary>
	/// Set by Destroy and ImmediateDestroy; together with health it decides IsAlive and WasKilled.
	/// </summary>
	bool destroyed = false;
	public bool forceNextRenderRotUpdate = false;

	private bool _canWalkThroughBlockages = false;
	/// <summary>
	/// When true, UpdatePosition changes tilePos without calling TileMap.MoveEntity, so the map's
	/// occupancy is not updated for that step.
	/// </summary>
	public bool CanWalkThroughBlockages {
		get {
			return _canWalkThroughBlockages;
		}
		set {
			_canWalkThroughBlockages = value;
		}
	}

	string instanceName = null;
	/// <summary>
	/// flagOnDestroy, instanceName and macros travel through the BuildingTO; the patrol macro also
	/// reuses flagOnDestroy as the patrol script name.
	/// </summary>
	string flagOnDestroy = null;

	bool isEntityPlaceholder = false;
	string macros = null;

	TilePosition editModeStartTilePosition;

	private ConeDamageDebugResults coneDamageResults;

	/// <summary>
	/// Written by the patrol macro and used by SpawnTransportedUnits as defaults when no script or
	/// radius is passed in.
	/// </summary>
	private string spawnedPatrolScript;
	private float spawnedPatrolAttackRadius;

	public bool overrideTint;
	public Color tintOverrideColor;

	/// <summary>
	/// Null until the entity has a parent map.
	/// </summary>
	public GameWorld World {
		get {
			return parentTileMap != null ? parentTileMap.ownerWorld : null;
		}
	}

	public float MaxJumpHeight {
		get {
			return _maxJumpHeight;
		}
		set {
			_maxJumpHeight = value;
		}
	}

	/// <summary>
	/// Plain delegate fields rather than events, so any holder may assign or invoke them directly.
	/// </summary>
	public TileEntityOnBuffRemoved OnBuffRemoved;
	public TileEntityOnConeDamage OnConeDamage;

	bool resurrected = false;

	// Adding this behaviour to deal with things like roll call should inhibit health bar on walls.
	// If this was done through the buff status system we would need to create a unique buff
	// each time the effect would happen.
	InhibitHealthBarBehavior inhibitHealthBar = null;

	/// <summary>
	/// Applies only to walls hit by an attacker whose template has the inhibitHealthBarOnWalls tag;
	/// each such hit replaces the behaviour with a new one, restarting the full configured duration
	/// instead of adding to what remains.
	/// </summary>
	void CheckForInhibitHealthBarOnAttack(TileEntity attacker)
	{
		if (attacker != null && attacker.template.HasTag(EntityTemplateTags.inhibitHealthBarOnWalls) &&
			entityType == EntityType.EntityType_Wall) {
			inhibitHealthBar = new InhibitHealthBarBehavior();
			inhibitHealthBar.InhibitHealthBarForSeconds(GameManager.instance.gameConfig.globalSettings.inhibitHealthBarDurationSeconds);
		}
	}

	/// <summary>
	/// True until the first qualifying hit creates the behaviour, then false until its countdown
	/// runs out.
	/// </summary>
	public bool CanShowHealthBar() {
		return inhibitHealthBar == null || inhibitHealthBar.ShouldHealthBarBeVisible;
	}

	private bool _canBeAttacked = true;
	/// <summary>
	/// Even when false, TakeDamage still applies damage, scaled by TAKE_NO_DAMAGE_MODIFIER.
	/// Re-enabling calls updateTileContainer so the container at this tile runs its onAddEntity
	/// hook again; disabling notifies nothing.
	/// </summary>
	public bool CanBeAttacked {
		get {
			return _canBeAttacked; 
		}
		set {
			_canBeAttacked = value;
			if (value) 
			{
				updateTileContainer();
			}
		}
	}

	/// <summary>
	/// Looks up the container for this owner at the current cell and runs its onAddEntity callback
	/// if one is set; does nothing before the entity has a map.
	/// </summary>
	private void updateTileContainer() {
		if (parentTileMap != null) {
			TileContainer tileContainer = parentTileMap.GetTileContainerAtPosition(owner, GetTilePos());
			if (tileContainer != null && tileContainer.onAddEntity != null) {
				tileContainer.onAddEntity ();
			}
		}
	}

	/// <summary>
	/// Any later parameter change resets health to full HP, discarding damage taken so far.
	/// </summary>
	void OnEntityParametersChanged() {
		health = Parameters.HP;
	}

	/// <summary>
	/// Runs from the constructor before tilePos or activeBuffs exist; owner must already be set
	/// because it is passed to EntityParameters.Create.
	/// </summary>
	public void CreateParameters(EntityTemplate config, EntityVariationTemplateWrapper variation, PerkApplicator perkApplicator=null) {
		Parameters = EntityParameters.Create (config, owner, variation);
		Parameters.onChanged += OnEntityParametersChanged;
	}

	//constructor
	public TileEntity (EntityTemplate config, OwnerType pOwner, EntityVariationTemplateWrapper variation = null )
	{
		// Footprint and render centring come from the template before anything else; e.g. a 2x3
		// template gives tileSize 2,3 and renderTileSizeOffset 0.5,1.
		_config = config;
		tileSize = new TilePosition (_config.tileWidth, _config.tileHeight );
		renderTileSizeOffset = new Vector2( tileSize.x * 0.5f-0.5f, tileSize.y * 0.5f-0.5f );
		components = new List<TileEntityComponent> ();
		// Owner is assigned before CreateParameters, which needs it.
		owner = pOwner;

		// Perks come from the profile matched to this owner type; with no profile the applicator
		// stays null.
		PerkApplicator perkApplicator = null;
		UserProfile profile = PersonalPerkUtils.GetUserProfileForOwnerType(pOwner);
		if (profile != null) {
			perkApplicator = profile.PerkApplicator;
		}
		CreateParameters (config, variation, perkApplicator);

		tilePos = new TilePosition();
		tileOffset = new Vector2(0,0);
		// Assigning through the property bumps stateHash once during construction.
		velocity = new Vector2(0,0);
		verticalHeight = 0;
		verticalVelocity = 0;
		targetJumpHeight = 0;
		canJump = false;

		resourceComponents = new ResourceComponent[(int)ResourceTypes.COUNT]; 

		activeBuffs = new List<Buff>();

		// For these templates the projectile height becomes a permanent part of the render height.
		if ( template.HasTag(EntityTemplateTags.projectileHeightIsRenderHeight) )
		{
			additionalVerticalHeight = template.projectileHeight;
		}
	} 

	public EntityTemplate template
	{
		get { return _config; }
	}

	public int GetId()
	{
		return id;
	}
	public void SetId( int id)
	{
		this.id = id;
	}

	public TilePosition GetTilePos()
	{
		return tilePos;
	}

	/// <summary>
	/// The integer centre rounds down: a 3x3 at 10,10 gives 11,11, and a 2x2 at 10,10 also gives
	/// 11,11, one of its four middle cells.
	/// </summary>
	public TilePosition GetCentrePos()
	{
		return new TilePosition( tilePos.x + (int)(tileSize.x * 0.5f), tilePos.y + (int)(tileSize.y * 0.5f));
	}

	public Vector2 GetTileOffset()
	{
		return tileOffset;
	}

	public Vector3 GetRenderPosition()
	{
		return GetRenderPosition(tilePos, verticalHeight + additionalVerticalHeight);
	}

	public Vector3 GetRenderPosition(TilePosition pos)
	{
		return GetRenderPosition(pos, verticalHeight + additionalVerticalHeight);
	}

	/// <summary>
	/// Maps grid x,y onto world x,z with height on y. The small pos.x * 0.00005 term gives entities
	/// on the same row slightly different z values by column, e.g. x=20 adds 0.001.
	/// </summary>
	public Vector3 GetRenderPosition(TilePosition pos, float height)
	{
		// Not going to fix this for impulse.  An offset here will cause a misalignment between the buff projection and the troop.
		return new Vector3(pos.x+tileOffset.x+renderTileSizeOffset.x, height, pos.y+tileOffset.y+renderTileSizeOffset.y + pos.x * 0.00005f);
	}

	/// <summary>
	/// Inverse of GetRenderPosition that drops the height and the small x-dependent z term and
	/// rounds to the nearest cell.
	/// </summary>
	public TilePosition GePositionFromRender(Vector3 vect)
	{
		return new TilePosition(SAMath.RoundToInt(vect.x-(tileOffset.x+renderTileSizeOffset.x)), SAMath.RoundToInt(vect.z-(tileOffset.y+renderTileSizeOffset.y)));
	}

	public Vector2 GetFullTilePosition()
	{
		// Not going to fix this for impulse.  An offset here will cause a misalignment between the buff projection and the troop.
		return new Vector2(tilePos.x+tileOffset.x, tilePos.y+tileOffset.y);
	}

	/// <summary>
	/// Continuous centre of the footprint including the fractional offset; a 3x3 at 10,10 with
	/// offset 0.2,0 gives 11.2,11. Targeting, falloff, splash and cone origins all use it.
	/// </summary>
	public Vector2 GetFullTilePositionForCentre()
	{
		return new Vector2(tilePos.x + tileOffset.x + (tileSize.x - 1) * 0.5f, tilePos.y + tileOffset.y + (tileSize.y - 1) * 0.5f);
	}

	/// <summary>
	/// Components get Init, updates and messages in the order they were added. Only AddedToTileMap
	/// calls Init, so a component added after that point is never initialised here.
	/// </summary>
	public void AddComponent( TileEntityComponent component )
	{
		components.Add(component);
		component.SetParent(this);
		if (component is StructureTileEntityComponent) {
			StructureComponent = component as StructureTileEntityComponent;
		}
	}

	/// <summary>
	/// Must run before updates or damage, which dereference parentTileMap; it also runs Init on
	/// every component added so far.
	/// </summary>
	public void AddedToTileMap( TileMap parent )
	{
		parentTileMap = parent;
		InitComponents();
	}

	// if true - this tile will occupy the ground tile/obstacle/decoration blocking layer
	// might need another flag to specify certain new obstacles like rocks, trees etc, but current functionality
	// works for all types apart from resource spawn points (which is okay, they will never be real entities in abattle)
	public bool IsBuildingType
	{
		get {
			// Relies on every building-like EntityType being declared at or before
			// EntityType_FakeDecoration.
			return entityType <= EntityType.EntityType_FakeDecoration;
		}
	}

	public bool IsInvisibleInBattle {
		get {
			var buildingTemplate = template as BuildingTemplate;
			return buildingTemplate != null && buildingTemplate.invisibleInBattle != 0;
		}
	}

	/// <summary>
	/// health &lt; 0 catches only the -1 initial value. The production component's world mode reads
	/// parentTileMap, which AddedToTileMap sets just before calling this.
	/// </summary>
	private void InitComponents()
	{
		if (health < 0) {
			health = Parameters.HP;
		}
		if (productionComponent != null) 
		{
			productionComponent.worldMode = parentTileMap.ownerWorld.mode;
		}
		if( components != null )
		{
			for (int i = 0; i < components.Count; ++i )
			{
				TileEntityComponent c = components[i];
				c.Init();
			}
		}
	}

	/// <summary>
	/// Scans from the end, so when several components match the most recently added one wins;
	/// returns null when none match.
	/// </summary>
	public T FindComponentType<T>() where T : class 
	{
		for (int i = components.Count - 1; i >= 0; --i)
		{
			if (components[i] is T)
			{
				return components[i] as T;
			}
		}
		return default(T);
	}

	/// <summary>
	/// Results come out newest first.
	/// </summary>
	public List<T> FindAllComponentsOfType<T>() where T : class
	{
		List<T> matches = new List<T>();
		for (int i = components.Count - 1; i >= 0; --i)
		{
			if (components[i] is T)
			{
				matches.Add(components[i] as T);
			}
		}		
		return matches;
	}

	/// <summary>
	/// Wraps from int.MaxValue to int.MinValue instead of overflowing.
	/// </summary>
	public void StateChanged() {
		if ( stateHash < int.MaxValue)	
		{
			stateHash ++;
		} else
		{
			stateHash = int.MinValue;
		}
	}

	/// <summary>
	/// Unlike Update, this ignores buffs, uses the raw time step, calls the components'
	/// PreBattleUpdate instead of Update and skips the production component.
	/// </summary>
	public void PreBattleUpdate( float timeDelta )
	{
		lastFixedUpdateTime = Time.fixedTime;

		UpdatePosition(timeDelta);
		PreBattleUpdateComponents(timeDelta);

		UpdateState(timeDelta);
	}

	/// <summary>
	/// Order is buffs, position, components, state, then the health-bar timer. Movement and
	/// component time are scaled by the product of all buff multipliers; e.g. walk speed buffs of
	/// 0.5 and 1.5 make a 0.1s step move as if 0.075s passed. The health-bar countdown uses the
	/// unscaled step.
	/// </summary>
	public void Update( float timeDelta )
	{
		lastFixedUpdateTime = Time.fixedTime;

		// Re-read every frame so the flag always mirrors the template's tag.
		VerticalBob.verticalBobEnabled = template.HasTag(EntityTemplateTags.verticalBob);

		// Buffs tick before their multipliers are read, so a buff that expires this frame no
		// longer scales it.
		UpdateBuffs(timeDelta);

		float movementDelta = timeDelta;
		float actionFpsDelts = timeDelta;

		for( int i = 0, numBuffs = activeBuffs.Count; i < numBuffs; ++i )
		{
			movementDelta *= activeBuffs[i].template.walkSpeedMultiplier;
			actionFpsDelts *= activeBuffs[i].template.actionSpeedMultiplier;
		}

		UpdatePosition(movementDelta);
		UpdateComponents(actionFpsDelts);

		UpdateState(actionFpsDelts);

		if (inhibitHealthBar != null) {
			inhibitHealthBar.Update(timeDelta);
		}
	}

	/// <summary>
	/// Expired buffs are collected and removed after the loop so indices stay valid while ticking.
	/// numBuffs is captured up front, so buffs added during a tick wait until the next frame. If
	/// any tick leaves activeBuffs empty, the loop stops and nothing collected is removed or
	/// reported.
	/// </summary>
	void UpdateBuffs( float timeDelta )
	{
		List<Buff> finishedBuffs = null;
		int numBuffs = activeBuffs.Count;
		for( int i = 0; i < numBuffs; ++i)
		{
			Buff buff = activeBuffs[i];
			if( buff != null )
			{
				bool buffExpired = buff.Tick( timeDelta );
				if (activeBuffs.Count == 0)
				{
					buff = null;
					if (finishedBuffs != null)
					{
						finishedBuffs.Clear();
						finishedBuffs = null;
					}
					break;
				}
				if( buffExpired )
				{
					// OnFinish runs as soon as expiry is seen, before removal and before
					// OnBuffRemoved.
					buff.OnFinish();

					if( finishedBuffs == null )
					{
						finishedBuffs = new List<Buff>();
					}
					
					finishedBuffs.Add(buff);
				}
			}
		}

		if( finishedBuffs != null )
		{
			for (int i = 0; i < finishedBuffs.Count; i++)
			{
				Buff oldBuff = finishedBuffs[i];
				activeBuffs.Remove(oldBuff);
				if (OnBuffRemoved != null) {
					OnBuffRemoved (this, oldBuff.template.id);
				}
			}
			// One stateHash bump covers every buff that ended this frame.
			StateChanged();
		}
	}

	public void UpdateState(float timeDelta)
	{}

	public void PreBattleUpdateComponents( float timeDelta )
	{
		for (int i = 0; i < components.Count; ++i )
		{
			TileEntityComponent c = components[i];
			c.PreBattleUpdate(timeDelta);
		}
	}

	/// <summary>
	/// After a kill that also destroyed the entity, only DyingEntityComponent instances keep
	/// updating; the production component updates regardless. numComponents is captured, so
	/// components added during the loop first update next frame.
	/// </summary>
	public void UpdateComponents( float timeDelta )
	{
		if (productionComponent != null)
		{
			productionComponent.Update( timeDelta );
		}

		if( components != null )
		{
			int numComponents = components.Count;
			for (int i = 0; i < numComponents; ++i )
			{
				if (!WasKilled() || components[i] is DyingEntityComponent)
				{
					components[i].Update(timeDelta);
				}
			}
		}
	}

	/// <summary>
	/// Previews which neighbouring cell the offset plus movement would enter, using the plain ±0.5
	/// thresholds without the jump or 0.6 rules; e.g. offset 0.4,0 plus movement 0.2,0 gives 1,0.
	/// It changes no state.
	/// </summary>
	public TilePosition PredictTileChange(Vector2 movement)
	{
			Vector2 tOff = tileOffset + movement;
			TilePosition tileChange = new TilePosition(0,0);

			if( tOff.x > 0.5f )
			{
				tileChange.x = 1;
			} else if( tOff.x < -0.5f )
			{
				tileChange.x = -1;
			}

			if( tOff.y > 0.5f )
			{
				tileChange.y = 1;
			} else if( tOff.y < -0.5f )
			{
				tileChange.y = -1;
			}
		return tileChange;		
	}

	/// <summary>
	/// Skipped after the battle and for every building type. If the crossing would leave the map,
	/// RanOutOfBounds is sent and tilePos stays put, although CalculateTileChange has already
	/// advanced the offset.
	/// </summary>
	public void UpdatePosition(float timeDelta)
	{
		if( state == TileEntityStateType.TileEntityState_PostBattle || IsBuildingType ) return;

		TilePosition tileChange = CalculateTileChange( timeDelta );
		TilePosition testPos = tilePos + tileChange;

		if (!parentTileMap.IsTileWithinBounds(testPos.x, testPos.y)) {
			HandleMessage(TileEntityMessageType.RanOutOfBounds, null);		
			return;
		}

		if (tileChange.x != 0 || tileChange.y != 0)
		{
			// Runs before the move so it can redirect velocity; the new velocity applies from the
			// next frame.
			CheckJumperLogic(tileChange);

			bool success = true;
			bool stuck = false;
			TilePosition targetPos = tilePos + tileChange;
			// On success the offset moves by one tile, e.g. 0.55 becomes -0.45 in the new cell.
			if (CanWalkThroughBlockages || parentTileMap.MoveEntity(this, tilePos, targetPos)) 
			{
				tilePos = targetPos;
				tileOffset = tileOffset - new Vector2(tileChange.x, tileChange.y );
			} 
			else 
			{
				// When blocked, jumpers are clamped to ±0.5 and walkers to ±0.6. A walker already
				// at 0.6 or more on both axes, pushing diagonally into a blocked cell, is reported
				// as stuck.
				if (canJump) 
				{
					tileOffset.x = Math.Max(-changeOffsetLow, Math.Min(changeOffsetLow, tileOffset.x));
					tileOffset.y = Math.Max(-changeOffsetLow, Math.Min(changeOffsetLow, tileOffset.y));
				} 
				else 
				{
					if (Mathf.Abs(tileOffset.x) >= changeOffsetHigh && Mathf.Abs(tileOffset.y) >= changeOffsetHigh)
					{
						stuck = true;
					}
					tileOffset.x = Math.Max(-changeOffsetHigh, Math.Min(changeOffsetHigh, tileOffset.x));
					tileOffset.y = Math.Max(-changeOffsetHigh, Math.Min(changeOffsetHigh, tileOffset.y));
				}

				success = false;
			}
			// The jump target is recomputed for tilePos after the attempt, whether or not the move
			// succeeded.
			if (canJump)
			{
				CalculateJumpForNewTile();
				if (targetJumpHeight > 0)
				{
					HandleMessage( TileEntityMessageType.JumpStart, null );
				}
			}

			// newTile is the attempted cell even on failure; components read success and stuck to
			// decide how to react.
			TileEntityMoveResult moveResult = new TileEntityMoveResult() {
				success = success, 
				newTile = targetPos,
				stuck = stuck
			};
			HandleMessage( TileEntityMessageType.ArrivedAtTile, moveResult );
		}

		if (canJump)
		{
			UpdateJump(timeDelta);
		}
	}

	/// <summary>
	/// Walkers only change tile after the offset passes 0.6 on some axis, and then both axes use
	/// 0.5, so an offset of 0.7,0.55 steps diagonally. Jumpers always use 0.5.
	/// </summary>
	private TilePosition CalculateTileChange(float timeDelta)
	{
		// how far are we along our sideways trajectory
		tileOffset = tileOffset + velocity * timeDelta;

		TilePosition tileChange = new TilePosition(0,0);
		// we can't jump if we never go out of bounds
		if (canJump || Math.Abs(tileOffset.x) > changeOffsetHigh || Math.Abs(tileOffset.y) > changeOffsetHigh)
		{
			if( tileOffset.x > 0.5f )
			{
				// returns 1 or -1 to move a whole tile position
				tileChange.x = 1;
			} else if( tileOffset.x < -0.5f )
			{
				tileChange.x = -1;
			}

			if( tileOffset.y > 0.5f )
			{
				tileChange.y = 1;
			} else if( tileOffset.y < -0.5f )
			{
				tileChange.y = -1;
			}	
		}
		return tileChange;
	}

	/// <summary>
	/// Acts only while grounded. If the next cell is blocked and velocity is within 45 degrees of
	/// the step direction, velocity snaps to that step direction times moveTilePerSec, provided one
	/// of the two cells beyond is clear.
	/// </summary>
	private void CheckJumperLogic(TilePosition tileChange)
	{
		// if we are trying to move diagonally and an entity sits between us and the target, we'll want to move round it
		if (canJump && !IsJumping())
		{
			// if the new tile is blocked
			if (parentTileMap.IsPositionBlocked(tilePos + tileChange))
			{
				Vector2 currentTilePos = velocity;
				Vector2 target = new Vector2(tileChange.x, tileChange.y);
				// measure the angle between our current pos and target
				float angle = Vector2.Angle(currentTilePos, target);
				// if the angle is small enough (assume 45 degrees)
				if (angle < 45f)
				{
					// if there is still an obstacle (as we dont want to take a diagonal path if we already know it is blocked)
					if (!parentTileMap.IsPositionBlocked(tilePos + tileChange + tileChange) 
						|| !parentTileMap.IsPositionBlocked(tilePos + tileChange + tileChange + tileChange))
					{
						// then move diagonally around the blocking entity
						velocity = target * Parameters.moveTilePerSec;
					}
				}
			}
		}
	}

	/// <summary>
	/// Moves 5 units per second toward the target, so a height of 1 is reached in 0.2s; an
	/// overshoot snaps to the target. JumpEnd is sent when a descent lands on exactly 0.
	/// </summary>
	public void UpdateJump(float timeDelta)
	{
		if( targetJumpHeight > verticalHeight )
		{
			verticalHeight += timeDelta * 5f;
			if( targetJumpHeight < verticalHeight )
			{
				verticalHeight = targetJumpHeight;
				if (verticalHeight == 0){
					HandleMessage( TileEntityMessageType.JumpMiddle, null );
				}
			}
		} else if( targetJumpHeight < verticalHeight ) 
		{
			verticalHeight -= timeDelta * 5f;
			if( targetJumpHeight > verticalHeight )
			{
				verticalHeight = targetJumpHeight;
				if (verticalHeight == 0){
					HandleMessage( TileEntityMessageType.JumpEnd, null );
				}
			}
		}
	}

	/// <summary>
	/// The target is 0 on an open cell or for a ghost, otherwise the full max jump height. In
	/// friendly mode a canvas unit over a blocked cell that holds no wall gets only 5% of it.
	/// suppressJumps zeroes any target above 0.001, which includes that 5% hop when the max height
	/// is the default 1.
	/// </summary>
	private void CalculateJumpForNewTile()
	{
		if( !parentTileMap.IsPositionBlocked(tilePos)
		    || IsGhost()) 
		{
			targetJumpHeight = 0;
		} else 
		{
			targetJumpHeight = 1f * _maxJumpHeight;
			if (parentTileMap.ownerWorld.IsFriendlyMode)
			{
				CanvasUnitEntityComponent isCanvasUnit = FindComponentType<CanvasUnitEntityComponent>();
				if (isCanvasUnit != null)
				{
					WalkCostNode node = parentTileMap.GetNodeAtPosition(tilePos);
					if(node != null)
					{
						TileEntity entity = node.containedEntity;
						// if it is a wall, we obviously want a big jump
						if(entity == null || entity.entityType != EntityType.EntityType_Wall)
						{
							targetJumpHeight = 0.05f * _maxJumpHeight;
						}
					}
				}
			}

			if (targetJumpHeight > 0.001f && template.HasTag(EntityTemplateTags.suppressJumps))
			{
				targetJumpHeight = 0;
			}
		}
	}

	/// <summary>
	/// Without takeAllHealth the entity is destroyed with health left, so WasKilled stays false and
	/// all components, not only dying ones, keep receiving updates and messages.
	/// </summary>
	public void SelfDestruct(bool takeAllHealth = false)
	{
		if (takeAllHealth) {
			health = 0;
		}
		Destroy();
	}

	/// <summary>
	/// Tears down components and production, then queues removal on the map instead of removing at
	/// once; onDestroy fires later from OnDestroyedInRemovalQueue. Transported units are spawned
	/// here, so destroying a transport releases its troops.
	/// </summary>
	public void Destroy()
	{
		for (int i = 0; i < components.Count; ++i )
		{
			TileEntityComponent c = components[i];
			c.Destroy();
		}

		if (productionComponent != null)
		{
			productionComponent.Destroy();	
		}

		parentTileMap.QueueForRemoval( this );

		SpawnTransportedUnits();

		// A negative numeric flag is added to the profile as an onboarding flag, a positive one
		// only logs a warning, and a non-numeric string parses as 0 and is ignored.
		if ( !string.IsNullOrEmpty(flagOnDestroy) ){
			int flagValue = 0;
			Int32.TryParse( flagOnDestroy, out flagValue );
			if ( flagValue < 0 ) {
				GameManager.instance.profile.AddOnboardingFlag(flagOnDestroy);
			} else if (flagValue > 0){
				Logger.WarnCh("trigger", "Why are you trying to set a permanent flag from a level? "+ flagValue);
			}
		}
	
		// Projectiles do not count toward death stats.
		if (stats != null && entityType != EntityType.EntityType_Projectile)
		{
			++stats.stats[EntityStat.dead];
		}

		// Set before onQueueForDestroy fires, so listeners already see IsAlive as false.
		destroyed = true;

		if ( this.onQueueForDestroy != null )
		{
			onQueueForDestroy( this );
		}

	}

	public void OnDestroyedInRemovalQueue()
	{
		if( onDestroy != null )
		{
			onDestroy( this );
		}
	}

	/// <summary>
	/// Unlike Destroy, returns early if already destroyed, fires onDestroy at once and forces
	/// removal from the map; it spawns no transported units, leaves production alone and records no
	/// stats.
	/// </summary>
	public void ImmediateDestroy()
	{
		if (destroyed){
			return;
		}
		destroyed = true;
		for (int i = 0; i < components.Count; ++i )
		{
			TileEntityComponent c = components[i];
			c.Destroy();
		}

		if( onDestroy != null )
		{
			onDestroy( this );
		}

		parentTileMap.ForceRemoveEntity( this );
	}

	/// <summary>
	/// Components hear the message before onMessage listeners. After a destroying kill only
	/// DyingEntityComponent instances still receive it.
	/// </summary>
	public void HandleMessage( TileEntityMessageType msg, object payload = null )
	{
		if( components != null )
		{
			int numComponents = components.Count;
			for( int i = 0; i < numComponents; ++i )
			{
				if (!WasKilled() || components[i] is DyingEntityComponent)
				{
					components[i].HandleMessage(msg,payload);
				}
			}
		}
		if( onMessage != null )
		{
			onMessage( this, msg, payload );
		}
	}


	/// <summary>
	/// Once Dying, the state never changes again through this method. The leave and enter hooks
	/// bracket the assignment, OnStateChanged gets both states, and stateHash is bumped even when
	/// nothing changed.
	/// </summary>
	public void SetState( TileEntityStateType newState )
	{
		if ( state != newState && state != TileEntityStateType.TileEntityState_Dying )
		{
			var oldState = state;
			ProcessLeavingState( state );
			state = newState;
			ProcessEnteringState( newState );
			if( OnStateChanged != null )
			{
				OnStateChanged( this, oldState, newState );
			}
		}
		StateChanged();
	}

	public void ProcessLeavingState  (TileEntityStateType leavingState)
	{}

	public void ProcessEnteringState (TileEntityStateType nextState)
	{}

	public TileEntityStateType State
	{
		get{ return state; }
	}

	public TileEntityStateType GetState()
	{
		return state;
	}

	public bool IsAtNode(WalkCostNode node)
	{
		return (tilePos.x == node.tilePos.x && tilePos.y == node.tilePos.y);
	}

	/// <summary>
	/// The two flags give four cases: alive (not destroyed, health above 0), killed (destroyed,
	/// health 0 or less), destroyed with health left (self-destruct), and dead but still present
	/// (health 0 or less, not destroyed) when instantDeath is false.
	/// </summary>
	public bool IsAlive() {
		return !destroyed && health > 0;
	}

	public bool IsValidTarget() {
		return IsAlive() && CanBeAttacked;
    }

	public bool WasKilled() {
		return destroyed && health <= 0;
	}

	public EntityType GetEntityType ()
	{
		return entityType;
	}

	public float GetProjectileHeight ()
	{
		return template.projectileHeight;
	}

	public TileEntity GetEntity ()
	{
		return this;
	}

	public EntityVariationTemplateWrapper Variation {
		get {
			return Parameters.variation;
		}
		set {
			Parameters.variation = value;
		}
	}

	/// <summary>
	/// An empty onlyDamageTargetTypes allows any target, even null. Otherwise each comma-separated
	/// name maps to an EntityType ceiling, and the target qualifies if its type is at or below any
	/// of them in enum order; unknown names use AnyNonWallBuilding. With a filter set, a null
	/// target is never damaged.
	/// </summary>
	bool ShouldDoDamageToTarget(TileEntity target)
	{
		bool shouldDoDamage = false;
		if (string.IsNullOrEmpty(template.onlyDamageTargetTypes)) {
			shouldDoDamage = true;
		} else if (target != null) {
			var damageTypes = StringUtils.SplitByComma(template.onlyDamageTargetTypes);
			foreach (var damageType in damageTypes){
				var targetType = EntityType.EntityType_AnyNonWallBuilding;
				if (damageType == "Wall")
				{
					targetType = EntityType.EntityType_Wall;
				}
				else if (damageType == "Defense")
				{
					targetType = EntityType.EntityType_DefensiveBuilding;
				}
				else if (damageType == "Resource")
				{
					targetType = EntityType.EntityType_ResourceBuilding;
				} 
				else if (damageType == "AnyBuilding")
				{
					targetType = EntityType.EntityType_AnyBuilding;
				}
				else if (damageType == "Unit")
				{
					targetType = EntityType.EntityType_Unit;
				}
				else
				{
					targetType = EntityType.EntityType_AnyNonWallBuilding;
				}

				shouldDoDamage = target.entityType <= targetType;
				if (shouldDoDamage) {
					break;
				}
			}
		}
		return shouldDoDamage;
	}

	/// <summary>
	/// Falls off linearly in squared distance: 1 - d²/range², clamped to 0..1. With range 4 a
	/// target 2 tiles away gets 1 - 4/16 = 0.75. A null target takes full damage, and a range of 0
	/// or less is replaced by 1.
	/// </summary>
	public float CalculateDamageFalloffScalar(TileEntity target, float attackRangeInTiles)
	{
		float falloffScalar = 1f;
		if( target != null )
		{
			var distance = ( target.GetPositionForTargetting() - GetPositionForTargetting() ).sqrMagnitude;
			var maxDistance = attackRangeInTiles * attackRangeInTiles;
			if (maxDistance <= 0) {
				Logger.Warn ("Attack Range was invalid for an entity with the tag 'damageFalloff'. Using 1 instead.");
				maxDistance = 1f;
			}

			var falloff = 1-Math.Min(Math.Max(distance / maxDistance,0), 1);
			falloffScalar = falloff;
		}
		return falloffScalar;
	}

	/// <summary>
	/// A variation overrides the template: when one is set, only the variation's tags decide.
	/// </summary>
	private bool DealsIceDamage() {
		return (template.HasTag(EntityTemplateTags.dealsIceDamage) && Parameters.variation == null) ||
			(Parameters.variation != null && Parameters.variation.tags.Contains(EntityTemplateTags.dealsIceDamage.ToString()));
	}

	bool ShouldApplyIceSuperEffectiveMultiplier(TileEntity target)
	{
		return target.weakToIce() && DealsIceDamage();
	}

	/// <summary>
	/// Needs an exact type match with targetType and is inactive unless prefTargetDmgMult is
	/// positive.
	/// </summary>
	bool ShouldDoPreferedTargetDamage(TileEntity target)
	{
		bool doPreferedTargetDamage = false;
		if (template.prefTargetDmgMult > 0) {
			doPreferedTargetDamage = target.entityType == targetType;
		}
		return doPreferedTargetDamage;
	}

	public bool IsHuntedTarget(TileEntity target)
	{
		return HaveCommonValue(Parameters.HuntTargetsWithHuntTags, target.Parameters.HuntTags);
	}

	/// <summary>
	/// Case-insensitive match of any value in one array against any in the other; if either array
	/// is null it logs an error and returns false.
	/// </summary>
	bool HaveCommonValue(string[] leftValues, string[] rightValues)
	{
		if (leftValues != null && rightValues != null) {
			for (int leftIndex = 0; leftIndex < leftValues.Length; ++leftIndex) {
				var leftValue = leftValues [leftIndex];
				for (int rightIndex = 0; rightIndex < rightValues.Length; ++rightIndex) {
					var rightValue = rightValues [rightIndex];
					if (leftValue.Equals (rightValue, StringComparison.InvariantCultureIgnoreCase)) {
						return true;
					}
				}
			}
		} else {
			Logger.Error (ErrorCode.HUNT_TAGS, "Avoided null pointer when checking have common value from entity " + this);
		}

		return false;
	}

	/// <summary>
	/// Scales damage against entities that cannot be attacked; 100 damage becomes 0.01 before perks
	/// and negation.
	/// </summary>
	private const float TAKE_NO_DAMAGE_MODIFIER = 0.0001f;

	/// <summary>
	/// With splashRange above 0 this calls itself once per opponent in range, with splash 0 and
	/// ignoreSelf true, centred on the target or on this entity when target is null; the primary
	/// target is hit only if it is among those opponents. Self-damage and self-buffs then apply
	/// once, in this outer call, when ignoreSelf is false.
	/// </summary>
	void PerformDamageToEntity(TileEntity target, float baseDamage, float splashRange, string buffId, float buffTime, bool ignoreSelf, AttackType attackType, string damageType)
	{
		// AoE
		if (splashRange > 0) {
			TilePosition occurancePosition = GetTilePos ();
			Vector2 fullOccurancePosition = GetFullTilePositionForCentre ();
			if (target != null) {
				fullOccurancePosition = target.GetFullTilePositionForCentre ();
				occurancePosition = target.GetTilePos ();
			}

			List<TileEntity> targets = parentTileMap.GetAllOpponentsForEntityWithinExactRange(this, splashRange, 
				occurancePosition, fullOccurancePosition);

			for (int i = 0; i < targets.Count; ++i) {
				TileEntity t = targets [i];
				PerformDamageToEntity (t, baseDamage, 0, buffId, buffTime, true, attackType, damageType);
			}
		} 
		// single target attack
		else {
			bool doDamage = true;
			if (!ShouldDoDamageToTarget (target)) {
				doDamage = false;
			}

			// Scaling order: falloff, owner perks, at most one bonus multiplier, then the target's
			// resistance to damageType.
			float totalDamage = baseDamage;

			if (template.HasTag(EntityTemplateTags.damageFalloff)) {
				totalDamage *= CalculateDamageFalloffScalar (target, Parameters.attackRangeTiles);			
			}

			totalDamage = CalculateDamageAfterPerks (totalDamage);

			if (target != null && doDamage) {
				// The bonuses exclude each other and are tried in this order: preferred target, x4
				// lightning against weak targets, ice super-effective, hunted target.
				if (ShouldDoPreferedTargetDamage (target)) {
					totalDamage *= template.prefTargetDmgMult;
				} else if (!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.PAN6168DisableChainLighteningBonusVsMagic) && target.weakToLightning() && template.type == "chainLight") {
					totalDamage *= 4;
				} else if (ShouldApplyIceSuperEffectiveMultiplier(target)) {
					float multiplier = GameManager.instance.gameConfig.globalSettings.iceSuperEffectiveMultiplier;
					totalDamage *= multiplier;
					float iceSEFloor = GameManager.instance.gameConfig.globalSettings.extraIceSuperEffectiveDamage;
					if (totalDamage < iceSEFloor) {
						totalDamage = iceSEFloor;
					}
				} else if (IsHuntedTarget(target)) {
					totalDamage *= Parameters.HuntTargetDamageMultiplier;
				}

				float resistance = target.Parameters.GetDamageResistanceAgainst(damageType);
				totalDamage *= resistance;

				DispatchAttackToTargetEvent (target, attackType);
				DoFinalDamageToTarget (target, totalDamage);

				// With the buffSelf tag the buff skips the target and goes to the attacker in the
				// self block below.
				if (buffId != null) { 
					if (!template.HasTag(EntityTemplateTags.buffSelf)) {
						target.ApplyBuff (buffId, buffTime, false, this);
					}
				}
			}
		}

		// self-damage
		if (!ignoreSelf) {
			// Self-damage uses baseDamage before falloff, perks or bonuses; a negative multiplier
			// gives a negative amount, which is skipped.
			if (template.attackDamageSelfMultiplier != 0) {
				float damageToSelf = baseDamage*template.attackDamageSelfMultiplier;
				if(damageToSelf > 0) {
					TakeDamage (damageToSelf, this, false);
				}
			}

			if (!string.IsNullOrEmpty(buffId)) {
				if (template.HasTag(EntityTemplateTags.buffSelf)) {
					ApplyBuff (buffId, buffTime, false, this);
				}
			}
		}
	}

	/// <summary>
	/// Stats record the damage passed in, not the amount TakeDamage actually removed after negation
	/// or overkill.
	/// </summary>
	void DoFinalDamageToTarget(TileEntity target, float damage)
	{
		bool isKillingBlow = target.TakeDamage (damage, this, false);
		if (stats != null) {
			if (isKillingBlow) {
				if (target.entityType <= EntityType.EntityType_AnyNonWallBuilding){
					++stats.stats[EntityStat.buildingsDestroyed];
				}
				else if (target.entityType == EntityType.EntityType_Unit){
					++stats.stats[EntityStat.troopsKilled];
				}
			}

			stats.stats[EntityStat.damageDone] += damage;
		}
	}

	/// <summary>
	/// Appends, so the new buff becomes the one GetActiveBuff reports.
	/// </summary>
	private void ApplyBuff(Buff buff)
	{
		activeBuffs.Add( buff );
		buff.OnStart(this);
		StateChanged();
	}

	/// <summary>
	/// Dead entities refuse every buff. A non-stacking buff is refused if any active buff carries
	/// any of its comma-separated status flags; stacking buffs always pass.
	/// </summary>
	bool CanStackBuff(Buff buff)
	{
		if (IsAlive() == false)
			return false;

		if (buff.template.doesNotStack == 1)
		{
			// no matter how unlimited or limited the buff integer count is (int) we only care about
			// non-stacking among the same ids and unique status types
			string[] buffTypes = StringUtils.SplitByComma(buff.template.statusFlags);

			for (int buffIndex = 0; buffIndex < activeBuffs.Count; ++ buffIndex)
			{
				Buff activeBuff = activeBuffs[buffIndex];

				// if we have any matching elements in the case of 
				// buffType.Any requesting only 1 command of the same type
				// buffType.Any requesting no poison/ice statues
				for (int queryIndex = 0; queryIndex < buffTypes.Length; ++ queryIndex)
				{
					string buffTypeText = buffTypes[queryIndex];

					if (activeBuff.HasStatusFlag(buffTypeText))
					{
						return false;
					}
				}
			}

            return true;
        }
        else 
        {
            return true;
        }
	}

	/// <summary>
	/// forceCast skips CanApplyBuff, including immunity and state checks, but CanStackBuff still
	/// runs, so a dead entity or a status flag clash still refuses. Returns true only when the buff
	/// was added.
	/// </summary>
	public bool ApplyBuff(string buffId, float buffTime, bool forceCast = false, TileEntity sourceEntity = null)
	{
		if (!string.IsNullOrEmpty(buffId) ) {
			BuffTemplate buffTemplate = GameManager.instance.gameConfig.GetBuffTemplate(buffId);
			if (buffTemplate != null) {
				if (forceCast || CanApplyBuff(buffTemplate)) {
					Buff buff = new Buff(buffTime, buffTemplate);
					buff.SourceEntity = sourceEntity;

					if (CanStackBuff(buff)){
						ApplyBuff(buff);
						return true;
					}
				}
			} else {
				Debug.Log("Couldn't find buff with id '"+buffId+"'.");
			}
		}

		return false;
	}

	public bool CanApplyBuff(string buffId)
	{
		BuffTemplate buffTemplate = GameManager.instance.gameConfig.GetBuffTemplate(buffId);
		return CanApplyBuff(buffTemplate);
	}

	/// <summary>
	/// Refuses a null template, a dead or dying entity, an unlimited active buff with the same id,
	/// immunity, or a projectile. Then each comma-separated doesntApplyToUnitState name is checked;
	/// e.g. "healthy,troop" refuses entities at full HP and any troop. Unknown names are ignored.
	/// </summary>
	public bool CanApplyBuff(BuffTemplate buffTemplate)
	{
		if( buffTemplate == null ){
			Logger.WarnCh ("asset", "Buff was null.");
			return false;
		}

		if (!IsAlive()) {
			return false;
        }
        if (state == TileEntityStateType.TileEntityState_Dying)
        {
            return false;
        }

		// check if we are already buffed with this ID and its unlimited
		for( int b = 0; b < activeBuffs.Count; b++) {
			Buff buff = activeBuffs[b];
			if (buff.template.id == buffTemplate.id && buff.unlimited) {
				return false;
			}
		}

		if (IsImmuneToBuff(buffTemplate.id)) {
			return false;
		}

		if( entityType == EntityType.EntityType_Projectile ) return false;

		// are we in the wrong state?
		string [] stateNames = StringUtils.SplitByComma(buffTemplate.doesntApplyToUnitState);    
		for (int i = 0; i < stateNames.Length;i++)
		{
			var stateName = stateNames[i];
			if (stateName == "attacking" && IsAttacking()) 
			{
				return false;
			} else if (stateName == "healthy" && health >= Parameters.HP)
			{
				return false;
			} else if (stateName == "building" && template is BuildingTemplate)
			{
				return false;
			} else if (stateName == "troop" && template is TroopTemplate)
			{
				return false;
			} else if (stateName == "wall" && template is BuildingTemplate)
			{
				BuildingTemplate bTemplate = template as BuildingTemplate;
				if (bTemplate.category == "Wall")
				{
					return false;
				}
			} else if (stateName == "rushing")
			{
				// rushing and slowing look for any active buff with a walk speed multiplier above
				// or below 1.
				if (activeBuffs.Find(Buff => { return Buff.template.walkSpeedMultiplier > (1); }) != null) 
				{
					return false;
				}
			}
			else if (stateName == "slowing")
			{
				if (activeBuffs.Find(Buff => { return Buff.template.walkSpeedMultiplier < (1); }) != null) 
				{
					return false;
				}
			}
		} 
		return true;
	}

	/// <summary>
	/// Only troop parameters can grant immunity; other entities are never immune.
	/// </summary>
	public bool IsImmuneToBuff(string buffId)
	{
		TroopEntityParameters tParameters = Parameters as TroopEntityParameters;
		if (tParameters != null) {
			if (tParameters.IsImmuneToBuff (buffId)) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// The most recently added buff, or null when there are none.
	/// </summary>
	public Buff GetActiveBuff ()
	{
		if (activeBuffs != null && activeBuffs.Count > 0)
		{
			return activeBuffs[activeBuffs.Count-1];
		} else {
			return null;
		}
	}

	public bool IsBuffActive(string buffID){
		return activeBuffs.Find(buff => {return buff.template.id == buffID; } ) != null;
	}

	/// <summary>
	/// Checks only that newest buff, not every active buff.
	/// </summary>
	public bool HasStatus(BuffStatusFlags statusFlag)
	{
		Buff buff = GetActiveBuff();
		if (buff == null) {
			return false;
		} else {
			return buff.HasStatusFlag(statusFlag);
		}
	}

	public void DispatchAttackToTargetEvent(TileEntity target)
	{
		DispatchAttackToTargetEvent (target, AttackType.PrimaryAttack);
	}

	public void DispatchAttackToTargetEvent(TileEntity target, AttackType attackType)
	{
		if (OnDoAttackToEntity != null) {
			OnDoAttackToEntity (this, target, attackType);
		}
	}

	/// <summary>
	/// Troops and buildings use different clan perk multipliers from the owner's profile; other
	/// templates, or an owner with no profile or perks, keep the damage unchanged.
	/// </summary>
	float CalculateDamageAfterPerks(float damage) {
		float damageToReturn = damage;
		UserProfile profile = GetOwnerProfile();
		if (profile != null && profile.Perks != null) {
			if (template is TroopTemplate) {
				float troopDamageMult = profile.Perks.GetPerkValue ( ClanPerkType.ClanPerkTroopDamageIncrease );

				damageToReturn *= troopDamageMult;
			} else if (template is BuildingTemplate) {
				float defenceDamageMult = profile.Perks.GetPerkValue ( ClanPerkType.ClanPerkDefenceDamageIncrease );

				damageToReturn *= defenceDamageMult;
			}
		}
		return damageToReturn;
	}

	public void DoDamageToArea()
	{
		DoDamageToEntity( null );
	}
	
	public void DoDamageToAreaWithProjectile(ProjectileEntityComponent projectile)
	{
		DoDamageToEntityWithProjectile(null, projectile);
	}
	
	/// <summary>
	/// Direct damage with no buff and no self-effects; damageType defaults to the entity's own.
	/// </summary>
	public void DoDamageToEntity(TileEntity target, float damage, float splashRangeInTiles = 0f, string damageType = null)
	{
		PerformDamageToEntity(target,
		                      damage,
		                      splashRangeInTiles,
		                      null,
		                      0,
		                      true, 
		                      AttackType.PrimaryAttack,
		                      damageType != null ? damageType : Parameters.damageType
		);
	}


	/// <summary>
	/// Secondary damage is skipped when it is effectively zero. Its roll over 0..100 is divided by
	/// 100 and compared with secondaryChance as a fraction, so a chance of 0.25 succeeds on rolls
	/// below 25.
	/// </summary>
	public void DoDamageToEntityWithProjectile(TileEntity target, ProjectileEntityComponent projectile) 
	{
		PerformDamageToEntity(
			target,
			projectile.attackDamage, 
			projectile.splashDamage,
			projectile.buffId, 
			projectile.buffTime,
			false, 
			AttackType.PrimaryAttack,
			Parameters.damageType
		);

		if (Math.Abs(projectile.secondaryDamage) > float.Epsilon && BattleRandomGenerator.GetInstance().Range(0.0f, 100.0f) / 100.0f < projectile.secondaryChance)
		{
			PerformDamageToEntity(
				target,
				projectile.secondaryDamage,
				projectile.secondarySplashTiles,
				null,
				0,
				false,
				AttackType.SecondaryAttack,
				Parameters.damageType
				);
		}
	}

	/// <summary>
	/// The gate reads Parameters.buffApplyChance while the roll compares against the argument; both
	/// callers here pass the same value. A chance of 1 or more always applies.
	/// </summary>
	bool ShouldApplyBuff(float buffApplyChance) {
		bool shouldApply = true;
		if (Parameters.buffApplyChance < 1) {
			shouldApply = BattleRandomGenerator.GetInstance ().Range (0, 100) / 100.0f < buffApplyChance;
		}

		return shouldApply;
	}

	/// <summary>
	/// A full attack: the primary hit with an optional buff, a possible secondary hit, a cone hit
	/// for troops whose parameters define one, then extra elemental hits. Each goes through
	/// PerformDamageToEntity with ignoreSelf false, so one attack can cause self-damage more than
	/// once.
	/// </summary>
	public void DoDamageToEntity(TileEntity target)
	{
		bool shouldApplyBuff = ShouldApplyBuff (Parameters.buffApplyChance);

		PerformDamageToEntity( 
			target, 
			Parameters.damagePerHit,
			Parameters.splashDamageTiles,
			shouldApplyBuff ? Parameters.buffAppliedOnAttack : null, 
			shouldApplyBuff ? Parameters.buffApplyTime : 0.0f,
			false, 
			AttackType.PrimaryAttack,
			Parameters.damageType
         );


		// This roll draws from 0..1 and compares it with secondaryChance directly.
		if (Math.Abs(Parameters.secondaryDamage) > float.Epsilon && BattleRandomGenerator.GetInstance().Range(0f, 1f) < Parameters.secondaryChance)
		{
			PerformDamageToEntity( 
				target, 
				Parameters.secondaryDamage, 
				Parameters.secondarySplashTiles,
				null,
				0,
				false, 
				AttackType.SecondaryAttack,
				Parameters.damageType
         	);
		}

		TroopTemplate troopTemplate = template as TroopTemplate;
		if (troopTemplate != null) {
			TroopEntityParameters troopParameters = Parameters as TroopEntityParameters;
			// Assumes a troop template always comes with troop parameters.
			ConeDamageSettings settings = troopParameters.CreateConeDamageSettings();
			if (settings != null) {
				settings.StartPosition = GetFullTilePositionForCentre();
				// The cone starts at the footprint centre and faces the current target, or along
				// velocity when there is no target.
				settings.FacingDirection = CalculateFacing().normalized;
				PerformDamageInCone(settings);
			}
		}

        PerformExtraElementalDamage(target);
    }

    /// <summary>
    /// Each extra damage entry hits only if the target has a resistance entry for that key, and it
    /// uses the entry's own damage, splash and damage type.
    /// </summary>
    private void PerformExtraElementalDamage(TileEntity target)
    {
        if (Parameters.ExtraElementalDamage.Count > 0)
        {
            foreach (var pair in Parameters.ExtraElementalDamage)
            {
                if (target != null && target.Parameters.HasDamageResistanceAgainst(pair.Key))
                {
                    PerformDamageToEntity(target, pair.Value.extraDamage, pair.Value.extraDamageSplash, null, 0, false, AttackType.PrimaryAttack, pair.Value.damageType);
                }
            }
        }
    }

	/// <summary>
	/// Candidates are opponents within the far distance; each must lie strictly between the near
	/// and far distances, measured between render positions, and within half the arc of the facing
	/// direction. Damage blends from DamageNearInPercent to DamageFarInPercent by distance, then
	/// the power scaling factor is applied.
	/// </summary>
	void PerformDamageInCone(ConeDamageSettings settings)
	{
		if (OnConeDamage != null) {
			OnConeDamage (this, null, AttackType.PrimaryAttack, settings);
		}

		// Replaced on every cone attack, so it holds only the latest results.
		coneDamageResults = new ConeDamageDebugResults(settings);
		TilePosition occurancePosition = GetTilePos ();
		Vector2 fullOccurancePosition = GetFullTilePositionForCentre ();
		Vector3 renderPosition = GetRenderPosition ();

		// We will start by checking all neighbouring tiles, which is sufficient as
		// a primary filter for the far-distance operation.
		List<TileEntity> targets = parentTileMap.GetAllOpponentsForEntityWithinExactRange(this, 
			settings.FarDistanceInTiles,
			occurancePosition, 
			fullOccurancePosition);

		// The 2D facing maps x,y onto render x,z to match GetRenderPosition.
		Vector3 renderFacingDirection = new Vector3(settings.FacingDirection.x, 0, settings.FacingDirection.y);
		float damageScalar = GetConeDamagePowerScalingFactor(settings);
		for (int targetIndex = 0; targetIndex < targets.Count; ++targetIndex) {
			TileEntity target = targets [targetIndex];
			if (CONE_DAMAGE_LOGGING) {
				Logger.Debug ("Checking cone against: " + target);
			}
			// cast from line between entities
			var toTarget = target.GetRenderPosition() - renderPosition;

			// test distance
			if (toTarget.sqrMagnitude > settings.NearDistanceInTiles * settings.NearDistanceInTiles && 
			    toTarget.sqrMagnitude < settings.FarDistanceInTiles * settings.FarDistanceInTiles) {
				if (CONE_DAMAGE_LOGGING) {
					Logger.Debug ("Success against cone distance: '" + target + "', with mag '" + toTarget.magnitude + "'.");
				}
				coneDamageResults.RecordTestedEntity(target);

				var branch = toTarget.normalized;
				float dot = Vector3.Dot(branch, renderFacingDirection);

				if (CONE_DAMAGE_LOGGING) {
					Logger.Debug ("Checking against cone angle: facing '" + renderFacingDirection + "', toTarget '" + branch + "', for " + target + ", with mag '" + toTarget.magnitude + "'.");
				}
				// Acos of the dot of two unit vectors gives the angle between them; a 90 degree
				// arc accepts angles up to about 0.785 radians. If rounding pushes the dot past 1,
				// Acos returns NaN and the angle test fails.
				float radians = (float)System.Math.Acos (dot);
				// test angle
				if (radians <= settings.ArcInRadians / 2.0f) {
					if (CONE_DAMAGE_LOGGING) {
						Logger.Debug ("Success against cone angle: '" + target + "', with '" + radians + "'.");
					}
					coneDamageResults.RecordDamagedEntity(target);

					// Distance into the arc is the distance beyond splashDamageTiles, over a span
					// of at least 1. E.g. magnitude 3, splash 1, near 1, far 5 gives distance01 =
					// 2/4 = 0.5, so near 100% and far 50% blend to 75%.
					float distanceIntoArc = Math.Max(0f, toTarget.magnitude - Parameters.splashDamageTiles);
					float distance01 = distanceIntoArc / Math.Max(1, settings.FarDistanceInTiles - settings.NearDistanceInTiles);

					// cue lerp trick - these must not sum over 1f?
					float fullDamageScalar = (1f - distance01) * settings.DamageNearInPercent + (distance01) * settings.DamageFarInPercent;

					PerformDamageToEntity(
						target, 
						settings.Damage * fullDamageScalar * damageScalar,
						0,
						settings.BuffId,
						settings.BuffApplyTimeInSeconds,
						true, 
						AttackType.PrimaryAttack,
						Parameters.damageType
					);
				} else {
					if (CONE_DAMAGE_LOGGING) {
						Logger.Debug ("Failed against cone angle: '" + target + "', with mag '" + radians + "'.");
					}
				}
			} else {
				if (CONE_DAMAGE_LOGGING) {
					Logger.Debug ("Failed against cone distance: '" + target + "' with mag '" + toTarget.magnitude + "'.");
				}
			}
		}
	}

	/// <summary>
	/// Returns the below-threshold factor when the troop's power percentage is under a positive
	/// threshold, otherwise 1.
	/// </summary>
	float GetConeDamagePowerScalingFactor(ConeDamageSettings settings) {
		float scalar = 1;
		var troopParameters = TroopParameters as TroopPowerScalingParameters;
		if (troopParameters != null && settings.DamageScaleBellowPowerThreshold > 0f && troopParameters.PowerPercent < settings.DamageScaleBellowPowerThreshold) {
			scalar = settings.DamageScaleBellowPowerFactor;
		}
		return scalar;
	}

	/// <summary>
	/// Returns true only when this call kills the entity; an entity that is not alive takes
	/// nothing. Negative damage heals, capped at max HP, and never knocks back. onDamage reports
	/// the damage minus any overkill: 30 damage against 20 health reports 20.
	/// </summary>
	public bool TakeDamage(float baseDamage, TileEntity attacker, bool ignoresNegation)
	{
		if (!CanBeAttacked) {
			baseDamage *= TAKE_NO_DAMAGE_MODIFIER;
		}

		DamageFlags damageFlags;
		float damage = GetDamageTakenAfterPerks (baseDamage, out damageFlags, ignoresNegation);

		bool killed = false;
		if (IsAlive()) {
			CheckForInhibitHealthBarOnAttack(attacker);

			health -= damage;
			hasTakenDamage = true;

			if( onDamage != null )
			{
				float positiveDamageOnly = damage;
				if (health < 0) {
					positiveDamageOnly += health;
				}
				onDamage( this, positiveDamageOnly, damageFlags, attacker );
			}

			if (health <= 0) {
				GetKilledByEntity (attacker);
				killed = true;
			} else {
				// Only a heal can push health above max, so it is capped here.
				if (health > Parameters.HP) {
					health = Parameters.HP;
				}
				if (damage > 0) {
					// Self-inflicted damage never knocks back.
					if (attacker != this) {
						GetKnockedbackByEntity (attacker);
					}
				}
			}
		}

		return killed;
	}

	/// <summary>
	/// Perk multiplier first, then flat negation: 30 damage with negatedDamage 10 becomes 20, and
	/// never below 0. The DamageNegated flag is set whenever the template negates anything, even
	/// for zero damage or a heal; ignoresNegation skips both.
	/// </summary>
	public float GetDamageTakenAfterPerks(float baseDamage, out DamageFlags damageFlags, bool ignoresNegation) {
		float damageToReturn = baseDamage;
		UserProfile profile = GetOwnerProfile();
		if (profile != null && profile.Perks != null) {
			if (template is TroopTemplate) {
				float troopIncreasedReliableMult = profile.Perks.GetPerkValue ( ClanPerkType.ClanPerkTroopHealthIncrease );

				damageToReturn *= troopIncreasedReliableMult;
			} else if (template is BuildingTemplate) {
				float defenceDamagedReceivedMult = profile.Perks.GetPerkValue ( ClanPerkType.ClanPerkDefenceHealthIncrease );

				damageToReturn *= defenceDamagedReceivedMult;
			}
		}

		damageFlags = DamageFlags.None;
		if (!ignoresNegation) {
			if (damageToReturn > 0) {
				damageToReturn = Mathf.Max (0, damageToReturn - _config.negatedDamage);
			}
			if (_config.negatedDamage > 0) {
				damageFlags = damageFlags | DamageFlags.DamageNegated;
			}
		}

		return damageToReturn;
	}

	/// <summary>
	/// Placeholders count as level 0. A building under construction counts half a level lower and
	/// one upgrading half a level higher, e.g. level 3 upgrading gives 3.5.
	/// </summary>
	public float GetEffectiveLevel() {
		if (IsPlaceholder()) {
			return 0;
		} else {
			float effectiveLevel = template.level;
			TileEntityComponent structureComponent = FindComponentType<StructureTileEntityComponent> ();
			if (structureComponent != null) {
				if (((StructureTileEntityComponent)structureComponent).isBeingConstructed) {
					effectiveLevel -= 0.5f;
				} else if (((StructureTileEntityComponent)structureComponent).IsUpgrading) {
					effectiveLevel += 0.5f;
				}
			}
			return effectiveLevel;
		}
	}

	public string GetDescriptionText ()
	{
		string descriptionText;
		StructureTileEntityComponent structureComponent = StructureComponent;
		// building.level == 1 is a hack because I couldn't find a wall/obstacle separation easily

		if ((template.level == 1 && structureComponent != null && !structureComponent.IsUpgradable) || entityType == EntityType.EntityType_Obstacle) {
			descriptionText = Parameters.GetLocalName();
		} else {
			descriptionText = Parameters.GetLocalNameWithLevel();
		}

		return descriptionText;
	}


	
	public string getBaseSpriteName()
	{
		return Parameters.baseSprite;
	}

	/// <summary>
	/// Invisible buildings have no prefab outside friendly view. Structures use the shared
	/// under-construction or destroyed prefab before falling back to the parameters' own.
	/// </summary>
	public GameObject GetGameObjectPrefab( bool friendly)
	{

		StructureTileEntityComponent structureComponent = FindComponentType<StructureTileEntityComponent>();
		if (!friendly && IsInvisibleInBattle) {
			return null;
		} else if( structureComponent != null )
		{
			if (structureComponent.isBeingConstructed)
			{
				return ResourcesCache.Load("entities/underconstruction") as GameObject;
			} else if (ShouldLookDestroyed())
			{
				return ResourcesCache.Load("entities/destroyed") as GameObject;
			} 
		}
		return Parameters.GetGameObjectPrefab();
	}
	
	/// <summary>
	/// The view component is bound only when the entity is visible in this mode, so invisible
	/// buildings are bound only in Canvas or Visiting. All components, resource slots and
	/// production are populated regardless.
	/// </summary>
	public void PopulateGameObject( GameObject go, TileWorldMode mode )
	{
		var buildingTemplate = template as BuildingTemplate;
		if (buildingTemplate == null || buildingTemplate.invisibleInBattle <= 0 || mode == TileWorldMode.Canvas || mode == TileWorldMode.Visiting) {

			TileEntityViewComponent viewComponent = go.GetComponent<TileEntityViewComponent>();
			if( viewComponent != null)
			{
				viewComponent.setEntity( this );
			} else {
				Logger.Warn ("Couldn't find TileEntityViewComponent on entity of template id '" + template.id + "'. Was your prefab '" + template.prefab + "' missing the component?");
			}
		}

		for (int i = 0; i < components.Count; ++i )
		{
			TileEntityComponent c = components[i];
			c.PopulateComponentsForGameObject(go, mode);
		}

		for ( int i = 0; i < resourceComponents.Length; ++i )
		{
			var r = resourceComponents[i];
			if (r != null)
			{
				r.PopulateComponentsForGameObject( go, mode );
			}
		}
		
		if (productionComponent != null)
		{
			productionComponent.PopulateComponentsForGameObject(go, mode);	
		}
	}

	/// <summary>
	/// Through the map the position changes only if MoveEntity accepts it. With dontUpdateTileMap
	/// or no map yet, the position is set directly and always succeeds. Either way a successful set
	/// resets the offset to the cell centre.
	/// </summary>
	public bool SetTilePosition(TilePosition pPos, bool dontUpdateTileMap = false)
	{
		bool success = false;
		if( parentTileMap != null && !dontUpdateTileMap )
		{
			if (parentTileMap.MoveEntity (this, tilePos, pPos)) 
			{
				tileOffset = new Vector2(0f,0f);
				tilePos = pPos;
				success = true;
			}
		} else 
		{
			tileOffset = new Vector2(0f,0f);
			tilePos = pPos;
			success = true;
		}
		return success;
	}

    /// <summary>
    /// Rounds the render position, then subtracts the floored centring and ignores tileOffset; for
    /// a 2x2 footprint the 0.5 centring floors to 0.
    /// </summary>
    public TilePosition GetModelPositionFromRenderPosition(Vector3 vect)
    {
        TilePosition pos = new TilePosition((int)Mathf.Round(vect.x), (int)Mathf.Round(vect.z));
        pos.x -= (int)Mathf.FloorToInt(renderTileSizeOffset.x);
        pos.y -= (int)Mathf.FloorToInt(renderTileSizeOffset.y);
        
        return pos;
    }

	public Vector2 GetPositionForTargetting()
	{
		return GetFullTilePositionForCentre();
	}

	public TilePosition GetTileSize()
	{
		return tileSize;
	}

	/// <summary>
	/// Any owner other than offence maps to offence.
	/// </summary>
	public OwnerType GetOppositeOwner()
	{
		if (owner == OwnerType.Owner_Offence) {
			return OwnerType.Owner_Defence;
		} else {
			return OwnerType.Owner_Offence;
		}
	}

	/// <summary>
	/// Only food and wood map to resource slots 0 and 1; any other type, or a missing slot, logs an
	/// error. The production queue loads only when the resources list is present. SetMacros runs
	/// last and may act at once; the patrol macro, for instance, can destroy the entity.
	/// </summary>
	public void PopulateFromTransferObject(BuildingTO to, bool snapshot = false)
	{
		id = to.id;
		tilePos.x = to.x;
		tilePos.y = to.y;

		for (int i = 0; i < components.Count; ++i )
		{
			TileEntityComponent c = components[i];
			c.PopulateFromTransferObject(to);
		}

		if (to.resources != null) {
			for (int i = 0; i < to.resources.Count; ++i) {
				BuildingResourceTO bto = to.resources[i];
				if (resourceComponents[0] != null && bto.resource.resourceType == ResourceTypeTO.ResourceTypeFood) {
					resourceComponents [0].PopulateFromTransferObject (bto, snapshot);
				} else if (resourceComponents[1] != null && bto.resource.resourceType == ResourceTypeTO.ResourceTypeWood) {
					resourceComponents [1].PopulateFromTransferObject (bto, snapshot);
				} else {
					Logger.Error (ErrorCode.GAMELOGIC_ERROR, "Couldn't map type: " + bto.resource.resourceType);
				}
			}

			if (productionComponent != null && to.productionQueue != null)
			{
				productionComponent.LoadFromTransferObject(to.productionQueue);
			}
		}

		trapChargesAvailable = to.trapChargesRemaining;

		flagOnDestroy = to.flagsOnDestroy;
		instanceName = to.instanceName;
		SetMacros (to.macros);
	}

	/// <summary>
	/// Appends one resource entry per non-null slot, so to.resources must already exist and should
	/// start empty to avoid duplicates.
	/// </summary>
	public BuildingTO PopulateToTransferObject(BuildingTO to)
	{
		TilePosition pos = GetTilePos ();
		to.id = id;
		to.x = pos.x;
		to.y = pos.y;
		to.refID = template.id;

		for (int i = 0; i < components.Count; ++i )
		{
			TileEntityComponent c = components[i];
			c.PopulateToTransferObject(to);
		}

		for ( int i = 0; i < resourceComponents.Length; ++i )
		{
			if( resourceComponents[i] != null)
			{
				BuildingResourceTO bto = new BuildingResourceTO();
				resourceComponents[i].PopulateToTransferObject(bto);
				to.resources.Add(bto);
			}
		}

		if (productionComponent != null)
		{
			to.productionQueue = productionComponent.SaveAsTransferObject();
		}

		to.trapChargesRemaining = trapChargesAvailable;

		to.macros = macros;

		to.flagsOnDestroy = flagOnDestroy;
		to.instanceName = instanceName;

		return to;
	}

	public float GetHealth()
	{
		return health;
	}	

	/// <summary>
	/// Only buildings with a positive reconstruction time drop to 1 HP; others keep their health.
	/// The template must be a building template.
	/// </summary>
	public void SetToCanvasDestroyed()
	{
		BuildingTemplate buildingTemplate = template as BuildingTemplate;
		if (buildingTemplate.reconstructionTime > 0 ) {
			health = 1;
			hasTakenDamage = true;
		}
	}

	public void SetHealth(float value) {
		health = value;
	}

	/// <summary>
	/// Regains full HP over reconstructionTime seconds: with 1000 HP and 50s, a 0.5s step heals 10.
	/// Returns false once health is at max.
	/// </summary>
	public bool HealUp(float timeDelta) {
		float maxHealth = Parameters.HP;
		if (health < maxHealth) {
			health = Mathf.Min (health + (maxHealth / (template as BuildingTemplate).reconstructionTime) * timeDelta, maxHealth);
			hasTakenDamage = true;
			return true;
		}
		return false;
	}

	public float GetScoreValue() {
		return template.scoreValue;
	}

	public void LogDebug(string nextLog)
	{
	}

	public void PrintDebugLog()
	{
		Debug.Log (debugLog);
	}

	public string GetDebugLog()
	{
		return debugLog;
	}

	public void ClearDebugLog()
	{
		debugLog = string.Empty;
	}

	/// <summary>
	/// Read-once: returns true at most once for each change that set the flag.
	/// </summary>
	public bool ShouldUpdateHealthBar() {
		if (hasTakenDamage) {
			hasTakenDamage = false;
			return true;
		}
		return false;
	}

	/// <summary>
	/// 0 for zero or negative health, otherwise health over max HP; it can exceed 1 when health was
	/// set above max through SetHealth.
	/// </summary>
	public float HealthRatio() {
		if (health <= 0f) {
			return 0f;
		}
		return health / Parameters.HP;
	}

	public void SetHealthRatio(float ratio) {
		health = Parameters.HP * ratio;
	}

	public bool ShouldLookDestroyed() {
		return HealthRatio () < GameManager.instance.gameConfig.globalSettings.buildingLooksDestroyedHealth;
	}

	public bool CanGatherResource(ResourceTypes type)
	{
		bool canGather = false;
		if( resourceComponents[ (int)type ] != null )
		{
			canGather = resourceComponents[(int)type].CanGather();
		}
		return canGather;
	}

	/// <summary>
	/// Announces the gathered amount as a positive change.
	/// </summary>
	public int GatherResource(ResourceTypes type)
	{
		int canHave = 0;
		if( resourceComponents[ (int)type ] != null )
		{
			canHave = resourceComponents[(int)type].Gather();
			AnnounceResourceAmounceChanged(type, canHave);
		}

		return canHave;
	}

	public bool CanAddResource(ResourceTypes type)
	{
		bool canAdd = false;
		if( resourceComponents[ (int)type ] != null )
		{
			canAdd = resourceComponents[(int)type].IsStorage();
		}
		return canAdd;
	}

	/// <summary>
	/// Announces the requested amount rather than whatever the component actually stored.
	/// </summary>
	public void AddResource(ResourceTypes type, int amount)
	{
		if( resourceComponents[ (int)type ] != null )
		{
			resourceComponents[(int)type].AddResource(amount);
			AnnounceResourceAmounceChanged(type, amount);
		}
	}

	public int GetResourceCapForDisplay (ResourceTypes type)
	{
		int amount = 0;
		if( resourceComponents[ (int)type ] != null )
		{
			amount = resourceComponents[(int)type].GetResourceCapForDisplay ();
		}
		return amount;
	}

	public int GetResourceAmountForDisplay(ResourceTypes type)
	{
		int amount = 0;
		if( resourceComponents[ (int)type ] != null )
		{
			amount = resourceComponents[(int)type].GetResourceAmountForDisplay();
		}
		return amount;
	}

	public int GetResourceAmount(ResourceTypes type)
	{
		int amount = 0;
		if( resourceComponents[ (int)type ] != null )
		{
			amount = resourceComponents[(int)type].GetResourceAmount();
		}
		return amount;
	}

	public int GetResourceAmountAvailableToSpend(ResourceTypes type)
	{
		int amount = 0;
		if( resourceComponents[ (int)type ] != null )
		{
			amount = resourceComponents[(int)type].GetResourceAvailableToSpend();
		}
		return amount;
	}

	public int GetResourceCap(ResourceTypes type)
	{
		int cap = 0;
		if( resourceComponents[ (int)type ] != null )
		{
			cap = resourceComponents[(int)type].GetResourceCap();
		}
		return cap;
	}

	public void AddResourceComponent(ResourceTypes type, ResourceComponent component)
	{
		component.type = type;
		component.parentEntity = this;
		resourceComponents[(int)type] = component;
	} 

	/// <summary>
	/// Announces 0 rather than the amount removed.
	/// </summary>
	public void ClearResourceStorage(ResourceTypes type)
	{
		if (resourceComponents[(int)type] != null)
		{
			resourceComponents[(int)type].ClearResource();
			AnnounceResourceAmounceChanged(type, 0);
		}
	}
	
	/// <summary>
	/// True if any slot is storage, whatever its type.
	/// </summary>
	public bool IsResourceStorage()
	{
		for (int i = 0; i < (int)ResourceTypes.COUNT; ++i )
		{
			if (resourceComponents[i] != null && resourceComponents[i].IsStorage() )
			{
				return true;
			}
		}
		return false;
	}

	public bool IsResourceCarrier()
	{
		ResourceCarrierEntityComponent carrierComponent = FindComponentType<ResourceCarrierEntityComponent>();
		return carrierComponent != null;
	}

	public bool IsResourceMine()
	{
		for (int i = 0; i < (int)ResourceTypes.COUNT; ++i )
		{
			if (resourceComponents[i] != null && resourceComponents[i].IsMine() )
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Asks every slot whether it stores the given type instead of indexing by it.
	/// </summary>
	public bool IsResourceStorage(ResourceTypes type)
	{
		for (int i = 0; i < (int)ResourceTypes.COUNT; ++i )
		{
			if (resourceComponents[i] != null && resourceComponents[i].IsStorage(type) )
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Damage becomes a fraction of max HP, e.g. 50 damage on 500 HP steals for a ratio of 0.1; the
	/// stolen amount is announced as negative.
	/// </summary>
	public int StealResourceForDamage(ResourceTypes resource, float damage)
	{
		int stolen = 0;
		if (resourceComponents[(int)resource] != null)
		{
			float damageRatio = damage / Parameters.HP;
			int stealTotal = resourceComponents[(int)resource].StealForDamage(damageRatio);
			stolen += stealTotal;
			AnnounceResourceAmounceChanged(resource, -stolen);
		}
		return stolen;
	}

	public void AnnounceResourceAmounceChanged(ResourceTypes resource, int retVal) {
		if( OnResourceAmountChanged != null ){
			OnResourceAmountChanged( this, new Cost(retVal, resource) );
		}
	}

	public int StealRemainingResource(ResourceTypes resource)
	{
		int stolen = 0;
		if (resourceComponents[(int)resource] != null)
		{
			stolen += resourceComponents[(int)resource].StealRemainder();
			AnnounceResourceAmounceChanged(resource, -stolen);
		}
		return stolen;
	}

	public void AddProductionComponent(ProductionComponent component)
	{
		productionComponent = component;
		productionComponent.SetParent(this);
	}

	public ProductionComponent GetProductionComponent()
	{
		return productionComponent;
	}

	public void StartPreBattle()
	{
		for( int i = 0; i < (int)ResourceTypes.COUNT; ++i)
		{
			if( resourceComponents[i] != null) {
				resourceComponents[i].StartPreBattle();
			}
		}

		for (int i = 0; i < components.Count; ++i )
		{
			TileEntityComponent c = components[i];
			c.StartPreBattle();
		}
	}

	/// <summary>
	/// PvE battles, or client resource scaling turned off in config, use a scale of 1 for both
	/// mines and storage.
	/// </summary>
	public void CalculateStealableResources(bool pve) {

		float storageScale = GameManager.instance.gameConfig.globalSettings.battleResourceRatioStorage;
		float mineScale = GameManager.instance.gameConfig.globalSettings.battleResourceRatioMine;

		if (pve || GameManager.instance.gameConfig.globalSettings.useClientResourceScaling == 0) {
			storageScale = mineScale = 1f;
		}

		for (int i = 0; i < (int)ResourceTypes.COUNT; ++i ) {
			if (resourceComponents[i] != null) {
				resourceComponents[i].CalculateStealableAmount(mineScale, storageScale);
			}
		}
	}

	/// <summary>
	/// Resets the transport spawn guard so each battle can release its troops once.
	/// </summary>
	public void StartBattle()
	{
		for (int i = 0; i < components.Count; ++i )
		{
			TileEntityComponent c = components[i];
			c.StartBattle();
		}
		hasSpawnedTransportedUnits = false;
		ClearDebugLog();
	}

	public List<TileEntityComponent> GetAllComponents()
	{
		return components;
	}

	public bool IsJumping()
	{
		return canJump && verticalHeight > 0;
	}

	/// <summary>
	/// In the air with a non-zero target, so rising or holding height rather than descending to 0.
	/// </summary>
	public bool IsMidJump()
	{
		return IsJumping() && targetJumpHeight > 0;
	}	

	/// <summary>
	/// Each piece is built inside its own try block, so a part that throws is logged and skipped
	/// and a partly built entity still prints.
	/// </summary>
	public override string ToString ()
	{
		string varString = string.Empty;
		try
		{
			if( Variation != null )
			{
				varString = " with variation " + Variation;
			}
		} catch( Exception ex )
		{
			Logger.Error(ErrorCode.ENTITY_ERROR, "Error converting variation to string in tileEntity.ToString(): " + ex);
		}

		try
		{
			if( Parameters != null )
			{
				varString += " with Entity Parameters: " + Parameters;
			}
		} catch( Exception ex )
		{
			Logger.Error(ErrorCode.ENTITY_ERROR, "Error converting parameters to string in tileEntity.ToString(): " + ex);
		}

		string retString = "<< ";
		try
		{
			retString += template.id ;
		} catch( Exception ex ) 
		{
			Logger.Error(ErrorCode.ENTITY_ERROR, "Error adding template ID to tileEntity.ToString(): " + ex);
		}
		try
		{
			retString += " at " + (tilePos.x + tileOffset.x) + " , " + (tilePos.y+tileOffset.y)+ " (" + id + ")";
		} catch( Exception ex ) 
		{
			Logger.Error(ErrorCode.ENTITY_ERROR, "Error adding position info to tileEntity.ToString(): " + ex);
		}
		
		try
		{
			retString += varString + " >>";
		} catch( Exception ex ) 
		{
			Logger.Error(ErrorCode.ENTITY_ERROR, "Error adding var string to tileEntity.ToString(): " + ex);
		}

		return retString;	
	}

	/// <summary>
	/// Offence uses the world's attacker profile and every other owner the owner's profile; null
	/// without a map or world.
	/// </summary>
	public UserProfile GetOwnerProfile() {
		UserProfile profile = null;
		if (parentTileMap != null && parentTileMap.ownerWorld != null) {
			if (this.owner == OwnerType.Owner_Offence) {
				profile = parentTileMap.ownerWorld.attackerProfile;
			} else {
				profile = parentTileMap.ownerWorld.ownersProfile;
			}
		}
		return profile;
	}

	public UserPerks GetOwnerPerks() {
		var profile = GetOwnerProfile ();
		if (profile == null) {
			return null;
		}
		return profile.Perks;
	}
	
	/// <summary>
	/// Runs once, and only in a battle or replay unless forceCanvas is set. TransportedTroopId may
	/// end in ",o" to spawn for the opposite owner. Several troops are placed around the centre
	/// with rotation values 45, 90 and so on passed to CalculateOffsetOfSpawnedEntity. A single
	/// troop with a patrol script is assembled by hand as a patroller; otherwise createEntity
	/// builds it.
	/// </summary>
	public void SpawnTransportedUnits(bool forceCanvas = false, string patrolScript = null, float patrolRadius = 0f)
	{
		if (!hasSpawnedTransportedUnits && (parentTileMap.IsBattleOrReplay() || forceCanvas)) {
			if (patrolScript == null) {
				patrolScript = spawnedPatrolScript;
			}
			if (patrolRadius == 0) {
				patrolRadius = spawnedPatrolAttackRadius;
			}

			// Set before spawning, so any second call returns early.
			hasSpawnedTransportedUnits = true;
			string transportedTroopId = Parameters.TransportedTroopId;
			string transportedTroopVariationId = Parameters.TransportedTroopVariationId;
			int transportedTroopQuantity = Parameters.TransportedTroopQuantity;

			if( !string.IsNullOrEmpty( transportedTroopId ) )
			{
				// Allow for swapping owner type
				string[] parts = StringUtils.SplitByComma(transportedTroopId);
				string id = parts[0];
				OwnerType spawnOwner = owner;
				if (parts.Length > 1 && parts[1] == "o") {
					spawnOwner = GetOppositeOwner();
				}

				TroopTemplate transportedTroop = GameManager.instance.gameConfig.getTroopTemplate(id, true);
				if( transportedTroop != null )
				{
					EntityVariationTemplateWrapper variation = GameManager.instance.gameConfig.GetTroopVariationById(transportedTroopVariationId);
					if (variation != null) {
						// A variation not listed for the troop's type is dropped with a warning.
						if (!variation.ownerTypes.Contains(transportedTroop.type)) {
							Logger.WarnCh("config", "Transported variation '"+ transportedTroopVariationId + "' was not valid for transported troop '"+ transportedTroopId +"' so it will be ignored.");
							variation = null;
						}
					}

					// A quantity of 0 or 1 spawns a single troop through the branch below.
					if( transportedTroopQuantity > 1 ) {
						for( int i = 0; i < transportedTroopQuantity; ++i ) {
							TileEntity spawnedEntity = transportedTroop.createEntity(spawnOwner, parentTileMap.ownerWorld.mode, false, variation);
							SetPositionOfSpawnedEntity(spawnedEntity, ((i+1) * 45));
							parentTileMap.ownerWorld.QueueForAdd(spawnedEntity);
						}
					} else {
						TileEntity spawnedEntity = null;
                        if (!string.IsNullOrEmpty(patrolScript)) {
							// The patroller is always defence-owned and ignores the ",o" owner
							// swap.
							spawnedEntity = new TileEntity(transportedTroop, OwnerType.Owner_Defence, null);
							spawnedEntity.Variation = variation;

							PatrollerEntityComponent patrollerEntityComponent = new PatrollerEntityComponent(patrolScript, patrolRadius);
							
							spawnedEntity.AddComponent(patrollerEntityComponent);
							
							// This is all a bit gross, and is duplicated from transportedTroop.createEntity.
							spawnedEntity.AddComponent(new TroopTileEntityComponent());
							spawnedEntity.AddComponent(new DyingEntityComponent());
							spawnedEntity.entityType = EntityType.EntityType_Unit;
							
							SetPositionOfCentreSpawnedEntity(spawnedEntity);
							parentTileMap.ownerWorld.QueueForAdd(spawnedEntity);
						} else {
							spawnedEntity = transportedTroop.createEntity(spawnOwner, parentTileMap.ownerWorld.mode, false, variation);
							SetPositionOfCentreSpawnedEntity(spawnedEntity);
							parentTileMap.ownerWorld.QueueForAdd(spawnedEntity);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// An out-of-bounds position clamps to the nearest edge cell and keeps the excess in
	/// tileOffset; on a 20-wide map x=23 gives cell 19 with offset 4, and x=-2 gives cell 0 with
	/// offset -2. SetTilePosition resets the offset, so the offset is written after it.
	/// </summary>
	public void SetInitialTilePosition(TileMap map, TilePosition position) 
	{
		if (map.IsTileWithinBounds(position.x, position.y)) {
			// if its inside bounds, we can just use the normal SetTilePosition
			SetTilePosition(position);
		} else {
			// if its outside bounds, we should set it to the nearest inside bounds, and then put it
			// appropriately outside using tileOffset

			TilePosition newPos = position;
			Vector2 newOffset = new Vector2(0,0);

			if(newPos.x < 0) {
				newOffset.x = newPos.x; // remainder gets placed in the offset, making it negative
				newPos.x = 0;
			} else if (newPos.x >= map.size.x) {
				newOffset.x = newPos.x - map.size.x + 1; // remainder gets placed in the offset
				newPos.x = map.size.x - 1; // newx is the highest it can go
			}

			if(newPos.y < 0) {
				newOffset.y = newPos.y;
				newPos.y = 0;
			} else if (newPos.y >= map.size.y) {
				newOffset.y = newPos.y - map.size.y + 1;
				newPos.y = map.size.y - 1;
			}

			SetTilePosition(newPos);
			tileOffset = newOffset;

		}
	}

	public BuildingTemplate FindModeSwitchTemplate()
	{
		return GameManager.instance.gameConfig.FindModeSwitchTemplate (template as BuildingTemplate);
	}

	/// <summary>
	/// A next level hidden from the shop is treated as none, unless it is level 1.
	/// </summary>
	public BuildingTemplate FindNextLevelTemplate()
	{
		BuildingTemplate next = GameManager.instance.gameConfig.FindNextLevelTemplate (template as BuildingTemplate);
		if (next != null && next.level != 1 && next.hideInShop == 1) {
			next = null;
		}
		return next;
	}

	/// <summary>
	/// Climbs while the next level is shown in the shop and stops before the first hidden one;
	/// returns the current template when there is no next level.
	/// </summary>
	public BuildingTemplate FindTopLevelTemplate()
	{
		BuildingTemplate current = template as BuildingTemplate;
		BuildingTemplate next = GameManager.instance.gameConfig.FindNextLevelTemplate (current);

		while (next != null && next.hideInShop == 0) {
			current = next;
			next = GameManager.instance.gameConfig.FindNextLevelTemplate (current);
		}

		return current;
	}

	/// <summary>
	/// Spends the purchase cost from the local profile and starts removal with buildSec as lead
	/// time, then invalidates map caches and sends a villager. Needs a structure component.
	/// </summary>
	public void StartRemovingObstacle()
	{
		BuildingTemplate template = this.template as BuildingTemplate;
		if (template == null) {
			// not good
			return;
		}

		Cost cost = template.purchaseCost;
		int leadTime = template.buildSec;

		GameManager.instance.profile.SpendResource (cost);
		StructureTileEntityComponent structComponent = FindComponentType<StructureTileEntityComponent> ();
		structComponent.StartRemoveObstacle (leadTime);

		parentTileMap.InvalidateCachedValues ();
		parentTileMap.SendVillagerToEntityUnderConstruction (this);
	}

	/// <summary>
	/// Does nothing without a mode-switch template; otherwise it spends the switch cost, sets the
	/// structure's upgrade fields and sends a villager, like obstacle removal.
	/// </summary>
	public void StartModeSwitch()
	{
		BuildingTemplate next = FindModeSwitchTemplate();
		if (next == null) {
			return;
		}

		GameManager.instance.profile.SpendResource (next.modeSwitchCost);
		StructureTileEntityComponent structComponent = FindComponentType<StructureTileEntityComponent> ();
		structComponent.SetUpgradeFields (UpgradeType.UpgradeType_SwitchBuildingMode, next.id, next.timeToModeSwitchTo, UpgradeType.UpgradeType_SwitchBuildingMode);

		parentTileMap.InvalidateCachedValues ();
		parentTileMap.SendVillagerToEntityUnderConstruction (this);
	}

	/// <summary>
	/// The same level means a behaviour upgrade and any other level a downgrade; it applies with
	/// zero time.
	/// </summary>
	public void DebugReplace(BuildingTemplate nextTemplate)
	{
		StructureTileEntityComponent structComponent = FindComponentType<StructureTileEntityComponent> ();
		UpgradeType upgradeType = nextTemplate.level == template.level ? UpgradeType.UpgradeBehaviour : UpgradeType.Downgrade;
		structComponent.SetUpgradeFields ( upgradeType, nextTemplate.id, 0, UpgradeType.UpgradeBehaviour );
	}

	public void DebugRemove()
	{
		Destroy();
	}

	public void DebugPushLevelToAllEntitiesOfThisType() {
		BuildingTemplate buildingTemplate = template as BuildingTemplate;
		if (buildingTemplate != null)
		{
			parentTileMap.DebugSetAllEntitiesOfTypeToTemplate(template.type, buildingTemplate);
		}
	}

	public int GetStealableResourceAmount (ResourceTypes resource)
	{
		int stealableAmount = 0;
		if (resourceComponents [(int)resource] != null) {
			stealableAmount = resourceComponents [(int)resource].GetStealableQuantity();
		}
		return stealableAmount;
	}

	public void BeenTargeted() {
		if (onBeenTargetted != null) {
			onBeenTargetted (this);
		}
	}

	/// <summary>
	/// Height is interpolated by distance travelled along the start-to-end line: halfway between
	/// heights 0 and 2 gives 1. verticalVelocity divides the height change by deltaTime, so
	/// deltaTime must be non-zero. A zero-length flight sits at height 0.
	/// </summary>
	public void UpdateLinearFlight(Vector2 currentPos, Vector2 startPos, Vector2 endPos, float deltaTime, float startHeight, float endHeight)
	{
		// Compute a relative height by linear interpolation based on current position relative to total distance.
		float totalDistance = (endPos-startPos).magnitude;
		float endDistance = (endPos-currentPos).magnitude;
		float beginDistance = totalDistance - endDistance;
		float logicalHeight = 0f;
		if (totalDistance > 0) {
			logicalHeight = (endDistance * startHeight + beginDistance * endHeight) / totalDistance;
		}		
		float deltaHeight = (logicalHeight - verticalHeight);
		verticalVelocity = deltaHeight / deltaTime;
		verticalHeight = logicalHeight;
	}

	/// <summary>
	/// With a focus higher than both ends, fits a parabola through the start, the midpoint at
	/// focusHeight and the end; e.g. total 10, both ends at 0 and focus 5 gives 5 at 5 tiles
	/// travelled and 3.2 at 2.
	/// </summary>
	public void UpdateParabola(Vector2 currentPos, Vector2 startPos, Vector2 endPos, float focusHeight, float deltaTime, float startHeight, float endHeight)
	{
		// Compute a relative height on a parabola based on current position relative to total distance.
		float totalDistance = (endPos-startPos).magnitude;
		float endDistance = (endPos-currentPos).magnitude;
		float beginDistance = totalDistance - endDistance;
		float logicalHeight = 0f;

		if (focusHeight == 0 || startHeight >= focusHeight || endHeight >= focusHeight) {
			// Fall back to linear interpolation (and ignore the focus parameter).
			if (totalDistance > 0) {
				logicalHeight = (endDistance * startHeight + beginDistance * endHeight) / totalDistance;
			}
		} else {			
			// Note: Be careful here.  It is tempting to factor this out as a cached value and
			// post load it on setters to the relevant properties (or in an initialisation step), but
			// creating and publishing the parabola in terms of the height instead of the proper coefficients
			// will yield floating point errors that will then make this function non-deterministic between
			// network plays (presumably because of different levels of FP optimisation).
			float halfwayDistance = totalDistance * 0.5f;
			float A, B, C;
			CalcParabolaEquasion (0, startHeight, halfwayDistance, focusHeight, totalDistance, endHeight, out A, out B, out C);
			float delta = beginDistance;
			logicalHeight = (A * (delta * delta)) + B * delta + C;
		}

		float deltaHeight = (logicalHeight - verticalHeight);
		verticalVelocity = deltaHeight / deltaTime;
		verticalHeight = logicalHeight;
	}

	/// <summary>
	/// Standard closed form for y = A x² + B x + C through three points; the x values must be
	/// distinct or the denominator is zero.
	/// </summary>
	public static void CalcParabolaEquasion (float x1, float y1, float x2, float y2, float x3, float y3, out float A, out float B, out float C)
	{
		float denominator = (x1 - x2) * (x1 - x3) * (x2 - x3);

		A = (x3 * (y2 - y1) + x2 * (y1 - y3) + x1 * (y3 - y2)) / denominator;
		B = (x3 * x3 * (y1 - y2) + x2 * x2 * (y3 - y1) + x1 * x1 * (y2 - y3)) / denominator;
		C = (x2 * x3 * (x2 - x3) * y1 + x3 * x1 * (x3 - x1) * y2 + x1 * x2 * (x1 - x2) * y3) / denominator;
	}

	public void SetTileOffset(Vector2 offset)
	{
		tileOffset = offset;
	}

	public Vector3 GetRenderVelocity()
	{
		return GetRenderVelocity(new Vector3());
	}

	/// <summary>
	/// Zero while the world is paused. Grid velocity maps to render x and z and vertical velocity
	/// to y, and the whole vector, vertical part included, is scaled by the product of buff walk
	/// speed multipliers.
	/// </summary>
	public Vector3 GetRenderVelocity(Vector3 target)
	{
		if (parentTileMap.ownerWorld.IsPaused()) {
			target.Set(0f, 0f, 0f);
			return target;
		}
		float buffScale = 1f;
		for (int i = activeBuffs.Count-1; i >= 0; --i) {
			buffScale *= activeBuffs [i].template.walkSpeedMultiplier;
		}
		target.Set(velocity.x, verticalVelocity, _velocity.y);
		target *= buffScale;
		return target;
	}

	/// <summary>
	/// Product over all active buffs; with none the result is 1. The two methods below work the
	/// same way.
	/// </summary>
	public float GetAttackSpeedMultiplier()
	{
		float multiplier = 1f;

		for (int i = 0; i < activeBuffs.Count; ++i )
		{
			multiplier *= activeBuffs[i].template.attackSpeedMultiplier;
		}
		return multiplier;
	}

	public float GetActionFpsMultiplier()
	{
		float multiplier = 1f;

		for (int i = 0; i < activeBuffs.Count; ++i )
		{
			multiplier *= activeBuffs[i].template.actionFpsMultiplier;	
		}
		return multiplier;
	}

	public float GetWalkFpsMultiplier()
	{
		float multiplier = 1f;

		for (int i = 0; i < activeBuffs.Count; ++i )
		{
			multiplier *= activeBuffs[i].template.walkFpsMultiplier;
		}

		// Ghosts animate walking at 30% of the buffed rate.
		if (IsGhost())
		{
			multiplier *= 0.3f;
		}
		return multiplier;
	}

	/// <summary>
	/// Building templates only.
	/// </summary>
	public bool NeedsTrapRefill()
	{
		return trapChargesAvailable < ( template as BuildingTemplate ).trapRecharges;
	}

	public void RefillTrap()
	{
		trapChargesAvailable = ( template as BuildingTemplate ).trapRecharges;
		StateChanged();
	}

	public Cost GetCostToRefillTrap()
	{
		BuildingTemplate bt = template as BuildingTemplate;
		if (bt != null) {
			// A copy: the template's cached cost must keep its full price.
			Cost refillCost = new Cost(bt.refillTrapCost.amount, bt.refillTrapCost.resource);
			int totalCharges = (template as BuildingTemplate).trapRecharges;
			int missingCharges = totalCharges - trapChargesAvailable;
			float costPercentage = (float)missingCharges / (float)totalCharges;
			refillCost.amount = Mathf.FloorToInt(refillCost.amount * costPercentage); 
			return refillCost;
		}
		return null;
	}

	public void OnTrapPrimed()
	{
		SetState(TileEntityStateType.TileEntityState_Active);
	}

	public void OnTrapFired()
	{
		trapChargesAvailable--;
		SetState(TileEntityStateType.TileEntityState_Attacking);
	}

	public void RandomiseTileOffset(){
		// Spawned generators don't have entity moved to centre - we should spawn it in a random spot, and generator logic should handle trying to move it back if it can't fit
		float randX = BattleRandomGenerator.GetInstance().Range(-0.4f, 0.4f);
		float randY = BattleRandomGenerator.GetInstance().Range(-0.4f, 0.4f);
		tileOffset = new Vector2(randX, randY);
	}

	/// <summary>
	/// Unknown preference names fall back to AnyNonWallBuilding. Only the path selector receives
	/// time.
	/// </summary>
	public void SetNewPreferredTarget(string targetPref, float time, bool commanded) {
		if (targetPref == "Wall") {
			targetType = EntityType.EntityType_Wall;
		} else if (targetPref == "Defense") {
			targetType = EntityType.EntityType_DefensiveBuilding;
		} else if (targetPref == "Resource") {
			targetType = EntityType.EntityType_ResourceBuilding;
		} else {
			targetType = EntityType.EntityType_AnyNonWallBuilding;
		}

		PathSelectorTileEntityComponent pathSelectorComponent = FindComponentType<PathSelectorTileEntityComponent> ();
		if (pathSelectorComponent != null) {
			// Sets base time by calculation from given path distance and chosen target
			pathSelectorComponent.SetNewPreferredTarget (targetType, time);
		}
		// Wall Jumpers require the information about change to preferred target.
		WallJumperTroopComponent wallJumperTroopComponent = FindComponentType<WallJumperTroopComponent> ();
		if (wallJumperTroopComponent != null) {
			wallJumperTroopComponent.SetNewPreferredTarget (targetType);
		}
	}

	public bool IsTargetableEntityType() {
		return entityType != EntityType.EntityType_Spell && 
				entityType != EntityType.EntityType_Trap && 
				entityType != EntityType.EntityType_Projectile &&
				entityType != EntityType.EntityType_Villager && 
				entityType != EntityType.EntityType_Obstacle &&
				entityType != EntityType.EntityType_Decoration &&
				entityType != EntityType.EntityType_FakeDecoration &&
				entityType != EntityType.EntityType_BuildingIgnoredByAttackers;
	}
	/// <summary>
	/// Entities without a template count as targetable.
	/// </summary>
	public bool IsTargetableByDefensiveTroops() {
		return template == null || !template.HasTag(EntityTemplateTags.ignoredByGroundTroops);
    }

	public int GetVisualTroopSpaceUsed()
	{
		return visualTroopSpaceUsed;
	}

	/// <summary>
	/// Only troops add their space; RemoveVisualChildTroop takes the amount from the caller, so the
	/// two must agree.
	/// </summary>
	public void AddVisualChildTroop(TileEntity troop)
	{
		TroopTemplate troopTemplate = troop.template as TroopTemplate;
		if (troopTemplate != null) {
			visualTroopSpaceUsed += troopTemplate.spaceUsed;
		}
	}

	public void SpawnVisualTroop(string trooptype)
	{
		parentTileMap.SpawnVisualTroop(trooptype, GetTilePos());
	}

	/// <summary>
	/// Spawns one cell to the right of the centre cell.
	/// </summary>
	public void SpawnLowestLevelVisualTroop(string trooptype)
	{
		TilePosition loc = GetCentrePos();
		loc.x += 1;
		parentTileMap.SpawnLowestLevelVisualTroop(trooptype, loc);
	}

	public void RemoveVisualChildTroop(int spaceUsed)
	{
		visualTroopSpaceUsed -= spaceUsed;
	}

	/// <summary>
	/// Prefers a turret's target, then an attacking component's target, then the direction of
	/// movement; a stationary entity with no target yields a zero vector.
	/// </summary>
	public Vector2 CalculateFacing()
	{
		var turretComponent = FindComponentType<ProjectileTurretTileEntityComponent>();
		if (turretComponent != null && turretComponent.CurrentTarget != null)
		{
			return (turretComponent.CurrentTarget.GetPositionForTargetting() - GetFullTilePositionForCentre()).normalized;
		}

		var attackingComponent = FindComponentType<AttackTileEntityComponent>();
		if( attackingComponent != null )
		{
			if (attackingComponent != null && attackingComponent.CurrentTarget != null)
			{
				return (attackingComponent.CurrentTarget.GetPositionForTargetting() - GetFullTilePositionForCentre()).normalized;
			}
		}

		return velocity.normalized;
	}

	/// <summary>
	/// Puts the entity in the cell nearest this footprint's centre and keeps the fractional rest in
	/// its offset, added to any edge clamping offset; a 3x3 at 10,10 with offset 0.3,0 gives cell
	/// 11,11 and offset 0.3,0.
	/// </summary>
	public void SetPositionOfCentreSpawnedEntity(TileEntity entity) {
		Vector2 centrePos = GetFullTilePositionForCentre();
		Vector2 baseTile = new Vector2(SAMath.RoundToInt(centrePos.x), SAMath.RoundToInt(centrePos.y));			
		Vector2 offset = centrePos - baseTile;
		entity.SetInitialTilePosition(parentTileMap, new TilePosition((int)baseTile.x, (int)baseTile.y));			
		offset += entity.GetTileOffset();
		entity.SetTileOffset(offset);
	}

	/// <summary>
	/// Starts at the integer centre cell and adds a rotated offset plus any edge clamping offset.
	/// </summary>
	public void SetPositionOfSpawnedEntity(TileEntity entity, float rotation) {
		entity.SetInitialTilePosition(parentTileMap, GetCentrePos());
		Vector2 offset = CalculateOffsetOfSpawnedEntity(rotation) + entity.GetTileOffset();
		entity.SetTileOffset(offset);				
	}

	/// <summary>
	/// Rotates the facing scaled to spawnedObjectRadius by rotation radians, then adds this
	/// entity's own offset; with radius 1, facing 1,0 and rotation 0 the result is 1,0 plus
	/// tileOffset.
	/// </summary>
	public Vector2 CalculateOffsetOfSpawnedEntity(float rotation = 0f)
	{
		float spawnedOffset = template.spawnedObjectRadius;
		Vector2 facing = CalculateFacing();
		facing *= spawnedOffset;
		float cosRot = Mathf.Cos(rotation);
		float sinRot = Mathf.Sin(rotation);
		float rotatedX = (cosRot * facing.x) - (sinRot * facing.y);
		float rotatedY = (sinRot * facing.x) + (cosRot * facing.y);
		Vector2 offsetFromEntity = new Vector2(rotatedX, rotatedY);
		offsetFromEntity += tileOffset;
		return offsetFromEntity;
	}

	public List<TroopTemplate> GetDefensiveUnitsToBeSpawned()
	{
		return parentTileMap.GetDefensiveUnits();
	}

	public void FinishRemovingObstacle()
	{
		Destroy ();
	}

	/// <summary>
	/// With the feature flag on, weakness comes from a chainLightening resistance entry; otherwise
	/// from the template type being healer, commander or oni.
	/// </summary>
	public bool weakToLightning() {
		if (GameManager.instance.gameConfig.FeatureEnabled (FeatureFlags.PAN6168DisableChainLighteningBonusVsMagic)) {
			return template.HasDamageResistanceAgainst ("chainLightening");
		} else {
			return template.type == "healer" || template.type == "commander" || template.type == "oni";
		}
	}

	public bool weakToIce() {
		return template.HasTag(EntityTemplateTags.weakToIce);
	}

	/// <summary>
	/// Invisible buildings, troop generators and units take no space.
	/// </summary>
	public bool TakesUpSpace() {
		if (IsInvisibleInBattle) {
			return false;
		}
		return entityType != EntityType.EntityType_TroopGenerator &&
			entityType != EntityType.EntityType_Unit;
	}

	public void OnMovedByPlayer() {
		parentTileMap.MakeNearbyVillagersRunAway (this);
	}

	public void OnNotMovedByPlayer()
	{
		parentTileMap.MakeNearbyVillagersRunAway (this);
	}

	public bool IsPaused() {
		return parentTileMap.ownerWorld.IsPaused();
	}

	private void GetKnockedbackByEntity(TileEntity tileEntity)
	{
		if (tileEntity.Parameters.knockbackForce > Mathf.Epsilon && tileEntity.Parameters.knockbackTime > Mathf.Epsilon)
		{
			HandleMessage(TileEntityMessageType.KnockedBack, tileEntity);
		}
	}

	/// <summary>
	/// A non-instant death drops all buffs without OnFinish or OnBuffRemoved, then sends Death so
	/// components can play it out.
	/// </summary>
	private void GetKilledByEntity(TileEntity tileEntity)
	{
		if (instantDeath) {
			Destroy();
		} else {
			if (activeBuffs != null) {
				activeBuffs.Clear ();
			}
			HandleMessage(TileEntityMessageType.Death, tileEntity);
			StateChanged();
		}
	}

	public Vector3 GetRenderRotation()
	{
		return renderRot;
	}

	/// <summary>
	/// SetMacros on the other entity runs the macros again there.
	/// </summary>
	public void CopyDataTo(TileEntity entity) {
		entity.SetInstanceName(GetInstanceName());
		entity.SetDestroyFlag (GetDestroyFlag ());
		entity.SetMacros (GetMacros());
	}

	public void SetInstanceName(string name)
	{
		instanceName = name;
	}

	public string GetInstanceName() {
		return instanceName;
	}

	public void SetDestroyFlag(string flag)
	{
		flagOnDestroy = flag;
	}

	public string GetDestroyFlag() {
		return flagOnDestroy;
	}

	public void SetMacros(string macros) {
		this.macros = macros;

		if (!string.IsNullOrEmpty (macros)) {
			RunMacros (macros);
		}
	}

	public string GetMacros(){
		return macros;
	}

	/// <summary>
	/// Macros are split on semicolons with surrounding spaces dropped, e.g. "patrol: 8; troopgen:
	/// a,o" gives two macros; empty pieces are skipped.
	/// </summary>
	void RunMacros(string macros) {
		var singleMacroStrings = Regex.Split (macros.Trim (), @"\s*;\s*");
		foreach (var singleMacroString in singleMacroStrings) {
			if (!string.IsNullOrEmpty (singleMacroString)) {
				RunMacroPart (singleMacroString);
			}
		}
	}

	/// <summary>
	/// Split on colons, using only the first two pieces, name and comma-separated arguments.
	/// Unknown names do nothing, and offense is accepted but does nothing.
	/// </summary>
	void RunMacroPart(string macro) {

		var trimmedMacroParts = Regex.Split (macro.Trim (), @"\s*:\s*");

		var macroName = trimmedMacroParts[0];
		var headerValues = trimmedMacroParts.Length > 1 ? StringUtils.SplitByComma(trimmedMacroParts [1]) : new string[] { };


		switch (macroName) {
			case "offense":
				break;
			// Only for troop generators in a battle or replay: the destroy flag becomes the patrol
			// script, the radius is 6 or the first argument, and the generator self-destructs,
			// which spawns its transported unit, if it has one, as a patroller.
			case "patrol":
				if (entityType == EntityType.EntityType_TroopGenerator && parentTileMap != null && parentTileMap.IsBattleOrReplay()) {
					spawnedPatrolScript = GetDestroyFlag();
					spawnedPatrolAttackRadius = 6f;
					if (headerValues.Length > 0) {
						// A failed parse makes TryParse write 0, replacing the default 6.
						float.TryParse(headerValues[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out spawnedPatrolAttackRadius);
					}
					SelfDestruct(true);
				}
				break;						
			// Reuses an existing spawner component or adds a new one. The arguments are unit id,
			// owner ("o" for offence, anything else defence), spawn delay and cap, each with a
			// default when missing. AddComponent does not call Init, so a new spawner added after
			// the entity joined a map is not initialised here.
			case "troopgen":
				TroopSpawningEntityComponent troopSpawningEntityComponent = FindComponentType<TroopSpawningEntityComponent>();
				TroopSpawningEntityComponent component;
				if (troopSpawningEntityComponent != null) {
					component = troopSpawningEntityComponent;
				} else {
					component = new TroopSpawningEntityComponent();
				}
				string unitId = headerValues.Length > 0 ? headerValues[0] : "TRP_swordsman_1";
				string ownerString = headerValues.Length > 1 ? headerValues[1] : "o";
				string spawnDelayString = headerValues.Length > 2 ? headerValues[2] : "3";
				string spawnCapString = headerValues.Length > 3 ? headerValues[3] : "10";

				component.SpawnedUnitId = unitId;
				component.SpawnedUnitOwner = "o".Equals(ownerString) ? OwnerType.Owner_Offence : OwnerType.Owner_Defence;
				float.TryParse(spawnDelayString, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out component.SpawnDelay);
				int.TryParse(spawnCapString, out component.SpawnCap);

				if (troopSpawningEntityComponent == null)
				{
					AddComponent(component);
				}

				break;
		}
	}

	public void TriggerFakeAddResource(ResourceTypes resource, int amount) {
		if (OnResourceAmountChanged != null) {
			OnResourceAmountChanged (this, new Cost (amount, resource));
		}
	}

	/// <summary>
	/// Cooldown is excluded here but included in IsAttackingOrCoolingDown.
	/// </summary>
	public bool IsAttacking()
	{
		return State == TileEntityStateType.TileEntityState_Attacking || 
			State == TileEntityStateType.TileEntityState_AttackDefensiveUnit ||
			State == TileEntityStateType.TileEntityState_AttackDefensiveBlocker;
	}

	public bool IsAttackingOrCoolingDown()
	{
		return State == TileEntityStateType.TileEntityState_Attacking || 
			State == TileEntityStateType.TileEntityState_AttackDefensiveUnit ||
				State == TileEntityStateType.TileEntityState_AttackCooldown ||
			State == TileEntityStateType.TileEntityState_AttackDefensiveBlocker;
	}

	public void SetPlaceholder(bool isPlaceholder) {
		isEntityPlaceholder = isPlaceholder;
	}

	public bool IsPlaceholder() {
		return isEntityPlaceholder;
	}

	/// <summary>
	/// The structure lookup is cached on first use, so a structure component added later is not
	/// seen by GetTroopSpaceGiven.
	/// </summary>
	bool triedStructureTileEntity = false;
	StructureTileEntityComponent structureTileEntityComponent = null;
	
	/// <summary>
	/// Only built, non-placeholder buildings give their camp space; under construction they give 0.
	/// </summary>
	public int GetTroopSpaceGiven ()
	{
		int spaceGiven = 0;
		if (BuildingParameters != null && !IsPlaceholder()) {	// don't give space if its just a placeholder.
			if (!triedStructureTileEntity) {
				triedStructureTileEntity = true;
				structureTileEntityComponent = FindComponentType<StructureTileEntityComponent> ();
			}
			if (structureTileEntityComponent != null && !structureTileEntityComponent.isBeingConstructed && BuildingParameters != null)
			{
				spaceGiven = BuildingParameters.campSpaceGiven;
			}
		}
		return spaceGiven;
	}

	public void BroadcastWallFireSequence() {
		if (OnWallFireSequence != null) {
			OnWallFireSequence();
		}
	}

	public bool IsFallingOver() {
		return State == TileEntityStateType.TileEntityState_FallingOver || State == TileEntityStateType.TileEntityState_GettingUp;
	}

	public string GetFlagOnDestroy() {
		return flagOnDestroy;
	}

	public Cost GetCostToBoostBuilding() {
		BuildingTemplate bt = template as BuildingTemplate;
		if (bt != null) {
			return bt.BoostCost;
		}
		return null;
	}

	/// <summary>
	/// Bumps stateHash even without a structure component.
	/// </summary>
	public void BoostBuilding() {
		StructureTileEntityComponent c = this.FindComponentType<StructureTileEntityComponent>();
		if (c != null) {
			c.DoBoostBuilding ();
		}
		StateChanged ();
	}
	
	public bool HasActiveCanvasBoost() {
		StructureTileEntityComponent c = this.FindComponentType<StructureTileEntityComponent>();
		if (c != null) {
			return c.HasActiveCanvasBoost ();
		}
		return false;
	}

    /// <summary>
    /// DateTime.MinValue when there is no structure component.
    /// </summary>
    public DateTime GetBoostEndTime() {
        StructureTileEntityComponent c = this.FindComponentType<StructureTileEntityComponent>();
		if (c != null){
			return c.GetBoostEndTime();
		}
        return DateTime.MinValue;
    }

	public bool HasActiveBattleBoost() {
		StructureTileEntityComponent c = this.FindComponentType<StructureTileEntityComponent>();
		if (c != null) {
			return c.HasActiveBattleBoost ();
		}
		return false;
	}

	public void RecordStartPositionForEditMode()
	{
		editModeStartTilePosition = tilePos;
	}

	/// <summary>
	/// Compares with the position stored by RecordStartPositionForEditMode or SetEditModeStartPos.
	/// </summary>
	public bool HasMovedDuringEditMode()
	{
		return editModeStartTilePosition != tilePos;
	}

	public TilePosition GetEditModeStartPos()
	{
		return editModeStartTilePosition;
	}

	public void SetEditModeStartPos(TilePosition newPos)
	{
		editModeStartTilePosition = newPos;
	}

	public void AddedToHoldingArea() {
		SetHoldingArea (true);
	}
	/// <summary>
	/// Fires the event on every call, even when the value does not change.
	/// </summary>
	private void SetHoldingArea(bool hold) {
		InHoldingArea = hold;
		if( OnMovedToOrFromHoldingArea != null )
		{
			OnMovedToOrFromHoldingArea( this );
		}
	}

	public void RemovedFromHoldingArea() {
		SetHoldingArea (false);
	}

	private string heroId;
	public void SetHeroId(string hId) {
		heroId = hId;
	}

	public string GetHeroId() {
		return heroId;
	}


	private bool _isGhost;

	/// <summary>
	/// Ghosts never get a jump height and walk-animate at a reduced rate.
	/// </summary>
	public bool IsGhost()
	{
		return _isGhost;
	}

	public void SetGhost(bool ghost)
	{
		_isGhost = ghost;
	}

	public bool ShouldRecordStats() {
		return stats != null;
	}

	public void SetStats(EntityStats eStats) {
		stats = eStats;
	}

	public void TriggerResurrected() {
		resurrected = true;
	}

	public bool WasResurrected() {
		return resurrected;
	}
}
