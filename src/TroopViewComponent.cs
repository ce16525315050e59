/*
 * Drives how a troop tile entity looks on screen, on a 2D sprite and an optional 3D model. Each
 * frame it checks the entity's state hash, maps the entity state to a view state such as walk,
 * attack or cast, and turns that into a tk2d clip name with a facing suffix. EnsureInit, run from
 * Start or OnFrost, binds the view to its TileEntity and sets up icons, buff radius overlays and
 * entity event subscriptions; puppet mode skips this and waits for SetEntity. Update calls
 * OnStateChanged, which calls PlayState, which works out the clip name and velocity and passes
 * them to PlayAnimationHandler, by default PlayAnimationForVelocity. Damage, attack and
 * resurrection events spawn effects and sounds, and death or the end of a battle spawns kill
 * effects and copies of the body.
 */
using System;
using System.Collections;
using UnityEngine;

public class TroopViewComponent : BaseWorldComponent
{
	/// <summary>
	/// The enum name becomes the state part of a clip name, e.g. baseSprite + "_" + "walk".
	/// </summary>
	private enum TroopViewState {
		none,
		idle,
		walk,
		attack,
		attack1,
		attack2,
		cast,
		win,
		season,
		active,
		stun,
	};

	/// <summary>
	/// Set from the rotatesWhileMoving tag. When true, Update turns the whole transform toward the
	/// velocity and PlayAnimationForVelocity returns at once.
	/// </summary>
	private bool		rotateMode = false;
	/// <summary>
	/// When true, EnsureInit leaves entity unset, so the caller must supply it through SetEntity,
	/// which then takes the animator from this GameObject.
	/// </summary>
	public bool			puppetMode = false;
	
	public string		baseSprite;
	/// <summary>
	/// Idle clip name for baseSprite; with a direction suffix it is the fallback clip passed to
	/// SetAnimationClipName.
	/// </summary>
	string 				defaultAnimationName;
	
	private tk2dSprite groundSprite;
	private GameObject real3DObject;
	private Animation real3DAnimation;
	
	private tk2dSpriteAnimator spriteAnimation;
	
	/// <summary>
	/// Last view state passed to PlayState. OnStateChanged compares against it so an unchanged
	/// state does not restart the clip, and dying resets it to none.
	/// </summary>
	private TroopViewState playingstate = TroopViewState.none;
	/// <summary>
	/// Full clip name, with direction suffix, that was last applied, so the same clip is not
	/// applied again on every call.
	/// </summary>
	private string			playingAnimation;
	
	/// <summary>
	/// Last nonzero facing velocity, reused when the entity stops, dies or has no target.
	/// </summary>
	private Vector3			lastVelocity = new Vector3();
	/// <summary>
	/// Scratch vector shared by all instances and used inside Update; it carries no meaning between
	/// calls.
	/// </summary>
	static Vector3			tempVelocity = Vector3.zero;
		
	public TileEntity		entity = null;
	private ITargetingEntity attackComponent;
		
	public GameObject		shadowSprite = null;
		
	/// <summary>
	/// Starts at int.MaxValue so the first Update with an entity normally sees a change and plays
	/// the opening state.
	/// </summary>
	int lastStateHash = int.MaxValue;

	/// <summary>
	/// Three-valued caches filled on first use: whether a second attack clip exists, and the
	/// attackCast tag checks behind the attack and cast redirects in PlayState.
	/// </summary>
	Trigit hasSecondAttack = Trigit.Unknown;
	Trigit castAttack = Trigit.Unknown;
	Trigit attackCast = Trigit.Unknown;

	public Vector3 LastVelocity { get { return lastVelocity; } }
	public PlayAnimationHandler PlayAnimationHandler;

	/// <summary>
	/// Uniform template scale from SetUpForTemplate; PlayAnimationForVelocity flips the sign of its
	/// x per facing.
	/// </summary>
	private Vector3 scale;
	private GameObject allyBuffRadiusEffect;
	private GameObject passiveBuffRadiusEffect;

	public TileEntityChangeFacingEvent OnChangeFacing;

	private Color damageColor;
	private bool cooldownWaiting;
	private GameObject stunEffect;
	private bool destroyed;
	/// <summary>
	/// Set once the dying pose has been applied, so it is applied only once; cleared when the
	/// entity leaves the dying states.
	/// </summary>
	private bool dying;
	/// <summary>
	/// Lets the first PlayAnimationForVelocity call set direction and scale even while the entity
	/// is being knocked back.
	/// </summary>
	private bool firstUpdate = true;

	string STRING_ID = typeof(TroopViewComponent).Name;

	TileViewUtils.FacingDirections _facing = TileViewUtils.FacingDirections.None;
	/// <summary>
	/// Facing from the last recorded animation change, reported as Front until one has been
	/// recorded.
	/// </summary>
	public TileViewUtils.FacingDirections Facing
	{
		get
		{
			var facing = TileViewUtils.FacingDirections.Front;
			if(_facing != TileViewUtils.FacingDirections.None) {
				facing = _facing;
			}
			return facing;
		}
	}
	
	void Awake()
	{
		// Set in Awake so PlayState can call the handler before Start; other code may replace it
		// to take over playback.
		PlayAnimationHandler = PlayAnimationForVelocity;
	}
	
	// Use this for initialization
	void Start () {
		EnsureInit();
	}
	
	#region Frost on touch

	/// <summary>
	/// Applies the entity's current state at once and records its hash, even though Update skips
	/// state changes while the freeze status is on.
	/// </summary>
	public void OnFrost() {
		EnsureInit();
		lastStateHash = entity.stateHash;
		OnStateChanged(entity.State);
	}

	#endregion

	/// <summary>
	/// Does the wiring only while entity is null, so it runs once. In puppet mode entity stays null
	/// until SetEntity is called, so until then each call repeats only the sprite and 3D lookups.
	/// </summary>
	private void EnsureInit() {
		if(entity != null) {
			return;
		}
		
		if(TileEntityViewComponent)
		{
			groundSprite = TileEntityViewComponent.GroundSprite;
			real3DObject = TileEntityViewComponent.Real3DObject;
			if(real3DObject)
			{
				real3DAnimation = real3DObject.GetComponentInChildren<Animation>();
			}
		}
		
		if (!puppetMode)
		{
			entity = TileEntity;
			SetUpForTemplate(entity.template as TroopTemplate);

			// In canvas mode the donated icon takes precedence; the defence icon is considered
			// only when it is not shown.
			if (ShouldShowCanvasDonatedIcon())
			{
				GameObject iconGameObjectDonated = new GameObject("DonatedTroop");
				iconGameObjectDonated.transform.parent = transform;
				iconGameObjectDonated.transform.localPosition = GetDefenceIconPosition();
				iconGameObjectDonated.transform.localRotation = Quaternion.identity;
				TileViewUtils.AddTileSpriteComponents(iconGameObjectDonated, SpritesLibrary.spritesCollection, "donatedTroop");
			}	
			else if (ShouldShowDefenseIcon())
			{
				GameObject iconGameObject = new GameObject("DefendingTroop");
				iconGameObject.transform.parent = transform;
				iconGameObject.transform.localPosition = GetDefenceIconPosition();
				iconGameObject.transform.localRotation = Quaternion.identity;
				TileViewUtils.AddTileSpriteComponents(iconGameObject, SpritesLibrary.spritesCollection, "defendingTroop");
			}

			if (!string.IsNullOrEmpty(entity.GetHeroId()))
			{
				// The hero overlay appears only when the profile owns a hero of this template
				// type; it is placed 60 units above the troop.
				OwnedHero ownedHero = GameManager.instance.profile.GetOwnedHero(entity.template.type);
				if (ownedHero != null)
				{
					HeroOverlayUI heroOverlayUI = HeroOverlayUI.CreateHeroUI(this.gameObject.transform, entity.template.tileWidth);
					heroOverlayUI.SetHero(entity, ownedHero);
					heroOverlayUI.SetLevelLabelText(entity.template.level.ToString());
					heroOverlayUI.transform.localPosition = new Vector3(0, 60, 0);
					heroOverlayUI.transform.localRotation = Quaternion.identity;
				}
			}
			
			TroopEntityParameters troopParams = entity.TroopParameters;
			if(troopParams!= null)
			{
				InitAllyBuff(troopParams);
				InitPassiveBuff(troopParams);
			}

			// The subscriptions made here are removed in OnDestroy.
			entity.onDamage += Handle_TileEntityTakeDamageEvent;
			
			RaisesDeadTroopsEntityComponent raisesDeadTroopsComponent;
			raisesDeadTroopsComponent = entity.FindComponentType<RaisesDeadTroopsEntityComponent>();
			if(raisesDeadTroopsComponent != null)
			{
				raisesDeadTroopsComponent.OnResurrectDead += OnResurrectDead;
			}
			
			// PlayState and Update both use this animator, so it must be set before any state is
			// played.
			spriteAnimation = TileEntityViewComponent.BaseAnimation;
 
			SetEntity(entity);	
			
			// Flash colour used by DoTint on damage. The tint tags below replace it, and the first
			// matching tag in this order wins.
			damageColor = new Color(3.0f, 0.3f, 0.3f, 1.0f);
			if(entity.template.HasTag(EntityTemplateTags.redTint)) {
				damageColor = new Color(50.0f, 0.6f, 1.2f, 1.0f);
			} else if(entity.template.HasTag(EntityTemplateTags.blueTint)) {
				damageColor = new Color(0.5f, 0.5f, 1.0f, 1.0f);
			} else if(entity.template.HasTag(EntityTemplateTags.greenTint)) {
				damageColor = new Color(0.5f, 1.0f, 0.5f, 1.0f);
			} else if(entity.template.HasTag(EntityTemplateTags.grayTint)) {
				damageColor = new Color(0.5f, 0.5f, 0.5f, 1.0f);
			}

		}
	}

	private void InitAllyBuff(TroopEntityParameters troopParams)
	{
		// Spawns the ally buff ring, which is played when the troop enters the casting state.
		SpawnBuffPrefab(troopParams, troopParams.allyBuffRange, out allyBuffRadiusEffect);
	}
	
	private void InitPassiveBuff(TroopEntityParameters troopParams)
	{
		PassiveBuffEntityComponent passiveComponent = entity.FindComponentType<PassiveBuffEntityComponent>();
		if (passiveComponent != null )
		{
			// Subscribes to passive buff casts only when the ring actually spawned, so
			// OnPassiveBuffCast has something to animate.
			if(SpawnBuffPrefab(troopParams, troopParams.passiveBuffRange, out passiveBuffRadiusEffect))
			{
				passiveComponent.OnPassiveBuffCast+= OnPassiveBuffCast;
			}
		}
	}
	
	/// <summary>
	/// Returns true and sets radiusEffect only when the range is positive, the world is not in
	/// friendly mode and the prefab loads; otherwise radiusEffect is null. Sprites scale uniformly
	/// with the range, so a range of 4 gives a scale of (4,4,4).
	/// </summary>
	private bool SpawnBuffPrefab(TroopEntityParameters troopParams, float buffRange, out GameObject radiusEffect)
	{
		radiusEffect = null;
		if (buffRange > 0 && entity.parentTileMap.ownerWorld.IsFriendlyMode == false)
		{			
			//using a prefab instead of scaling a sprite allows for artist control over the border of the radius, plus additional FX like animation
			string prefabPath = "entities/overlays/"+troopParams.groundEffectPrefab;
			UnityEngine.Object prefabToLoad = ResourcesCache.Load(prefabPath);
			if(prefabToLoad != null)
			{
				radiusEffect = (GameObject)UnityEngine.Object.Instantiate(prefabToLoad);
				radiusEffect.transform.parent = transform;
				radiusEffect.transform.localPosition = new Vector3(0,0,20);
				radiusEffect.transform.rotation = Quaternion.identity;
		 
				tk2dSprite[] sprites = radiusEffect.GetComponentsInChildren<tk2dSprite>(true);
				for(int i = 0; i < sprites.Length; i++ ) {
					sprites[i].scale = Vector3.one * buffRange;
				}
				return true;	
			}
		}
		return false;
	}
	
	
	private void OnPassiveBuffCast()
	{
		// Plays only if the ring's prefab carries an Animation.
		if(passiveBuffRadiusEffect && passiveBuffRadiusEffect.GetComponent<Animation>())
		{
			passiveBuffRadiusEffect.GetComponent<Animation>().Play();
		}
	}
	
	private Vector3 GetDefenceIconPosition()
	{
		// Height follows the template sprite scale, e.g. a spriteScale of 2 gives y = 2.4; the
		// highDefenceIcon tag fixes y at 3.25 whatever the scale.
		Vector3 defenceIconPosition = new Vector3(0f, 1.2f * this.TileEntity.template.spriteScale, -76f);
		if (entity.template.HasTag(EntityTemplateTags.highDefenceIcon))
		{
			defenceIconPosition.y = 3.25f;
		}
		return defenceIconPosition;
	}
	
	private bool ShouldShowCanvasDonatedIcon()
	{	
		// Only canvas-mode worlds with a canvas troop component flagged as a donation show the
		// donated icon.
		if (entity.parentTileMap.ownerWorld.mode == TileWorldMode.Canvas)
		{
			ICanvasTroop canvasTroop = entity.FindComponentType<ICanvasTroop>();
	
			if (canvasTroop != null && canvasTroop.IsDonation())
			{
				return true;
			}	
		}
		
		return false;
	}

	private bool ShouldShowDefenseIcon()
	{
		// The defence icon appears only for defending troops outside friendly mode and outside a
		// battle node, and never for the villager type.
		return
			entity.owner == OwnerType.Owner_Defence &&
			entity.parentTileMap.ownerWorld.IsFriendlyMode == false &&
			entity.parentTileMap.ownerWorld.battleNode == null &&
			entity.template.type != "villager";
	}
	
	
	/// <summary>
	/// Null is ignored. Caches rotate mode and the targeting component, subscribes to attack
	/// events, draws the shadow, builds the idle clip name and, in puppet mode, starts idle at
	/// once.
	/// </summary>
	public void SetEntity(TileEntity entity) {
		if(entity == null) {
			return;
		}
		
		this.entity = entity;
		rotateMode = entity.template.HasTag(EntityTemplateTags.rotatesWhileMoving);
		attackComponent = entity.FindComponentType<ITargetingEntity>();
		
		entity.OnDoAttackToEntity += EntityOnOnDoAttackToEntity;
		DrawShadow(entity.template.shadowSprite);
		
		//if the template.baseSprite isn't set, at least use the prefab name as something         
		if(baseSprite == null) {
			baseSprite = entity.getBaseSpriteName();
		}
		
		defaultAnimationName = StringUtils.CreateString(STRING_ID,
			baseSprite,
			"_",
			TroopViewState.idle.ToString()
			);			
			
		if(puppetMode) {
			spriteAnimation = GetComponent<tk2dSpriteAnimator>();
			PlayState(TroopViewState.idle);
		}

		// Resurrected entities get the summon effect as soon as they are bound.
		if(entity.WasResurrected()) {
			OnResurrected();
		}

		// Rotating troops use one clip named after the base sprite instead of a clip per facing.
		if(rotateMode && TileEntity != null) {
			TileViewUtils.SetAnimationClipName(TileEntityViewComponent.BaseAnimation, TileEntity.getBaseSpriteName(), true);
		}
	}
	
	
	public void SetUpForTemplate(TroopTemplate template)
	{
		// Scale is uniform on all three axes; PrepareForPortrait uses it, and it is the base for
		// the facing flips.
		float scaleFactor = template.GetScaleFactor();
		scale = new Vector3(scaleFactor, scaleFactor, scaleFactor);	
	}
	
	
	public void PrepareForPortrait(EntityTemplate template)
	{
		tk2dSprite sprite = GetComponent<tk2dSprite>();
		if(sprite)
		{
			sprite.scale = scale;
		}
	}
	
	/// <summary>
	/// Each frame, reacts to a state change or, when there is none, refreshes the facing while
	/// moving. Then it updates the render rotation, ends a cooldown wait and turns rotating troops.
	/// </summary>
	void Update() {
		if(entity != null) {
			TileEntityStateType currentState =  entity.State;
			
			// for now cache and check state hash.
			// We don't want to miss state changes (change, change!) for looping animation changes
			if(lastStateHash != entity.stateHash) {
				// While frozen the hash is left stale, so the change is picked up on the first
				// frame after the freeze ends.
				if (!entity.HasStatus(BuffStatusFlags.freeze)) {
					lastStateHash = entity.stateHash;
					OnStateChanged(currentState);
				}
			} else {
				// Moving entity. We are looking at frame 0 of the walk cycle
				// Use a method to update the velocity
				tempVelocity = GetVelocityForEntity();
				// Replays the current state only when the velocity has changed and is nonzero, so
				// stopping keeps the last facing.
				if(tempVelocity != lastVelocity && tempVelocity != Vector3.zero) {
					PlayState(playingstate);
				}
			}
			
			if(ShouldUpdateRotation())
			{
				// Rotation is copied from the entity only in the states listed in
				// ShouldUpdateRotation, or once when the entity asks for a forced update; that
				// request is cleared here.
				spriteAnimation.transform.localEulerAngles = entity.GetRenderRotation();
				entity.forceNextRenderRotUpdate = false;
			}
			
			if (cooldownWaiting) {
				// During cooldown an attack clip is held. The wait ends early if the entity moves
				// to any state other than cooldown or idle, and otherwise ends when the clip
				// reaches its last frame.
				if (ShouldCancelCooldownWait(currentState)) {
					spriteAnimation.Stop();
					cooldownWaiting = false;
					OnStateChanged(currentState);
				}
				// If we are 1 frame from the end then stop and change to idle, as there's no 
				// look in the clip
				else if (spriteAnimation.CurrentFrame == spriteAnimation.CurrentClip.frames.Length -1) {
					spriteAnimation.Stop();
					cooldownWaiting = false;
					OnStateChanged(currentState);
				}
			}
			
			if(rotateMode) {
				// Rotating troops face their render velocity and are then tipped 90 degrees about
				// the local x axis; a zero velocity keeps the previous rotation.
				tempVelocity = entity.GetRenderVelocity(tempVelocity);
				if(tempVelocity != Vector3.zero)
				{
					transform.rotation = Quaternion.LookRotation(tempVelocity, Vector3.up);
					transform.Rotate(Vector3.left, 90, Space.Self);
				}
			}
		}
	}

	/// <summary>
	/// True for any state other than attack cooldown and idle.
	/// </summary>
	private bool ShouldCancelCooldownWait(TileEntityStateType state) {
		return (
			state != TileEntityStateType.TileEntityState_AttackCooldown && 
			state != TileEntityStateType.TileEntityState_Idle
		);
	}
	
	/// <summary>
	/// States in which the entity's own render rotation drives the sprite.
	/// </summary>
	private bool ShouldUpdateRotation() {
		return (
				entity.State == TileEntityStateType.TileEntityState_Dying ||
				entity.State == TileEntityStateType.TileEntityState_FallingOver ||
				entity.State == TileEntityStateType.TileEntityState_GettingUp || 
				entity.HasStatus(BuffStatusFlags.stun) ||
				entity.forceNextRenderRotUpdate == true
			);
	}
	
    /// <summary>
    /// Usually the entity's render velocity. Teleporting troops use the teleport component's facing
    /// instead, looking first for the at-home component and then for the attacking one, so they
    /// turn after a jump.
    /// </summary>
    Vector3 GetVelocityForEntity()
	{ UnityEngine.Profiling.Profiler.BeginSample("RenderVelocity");
		Vector3 velocity = entity.GetRenderVelocity();
		
		TroopTemplate template = entity.template as TroopTemplate;	
		if(template != null && template.teleportsToTarget == 1)
		{
			// We need the troop visuals to change direction when they teleport.  We use the facing direction after they have teleported
			TeleportsAroundBaseEntityComponent tree;
			//get reference to one of the teleporter components to gain access to their FacingDirection method
			tree = entity.FindComponentType<TeleportsAroundWhenAtHomeTroopComponent>();
			
			if (tree == null)
			{
				tree = entity.FindComponentType<TeleportsAroundWhenAttackingEntityComponent>();
			}
			
			if (tree != null)
			{
				velocity = tree.FacingDirection;
			}
		}
		
		UnityEngine.Profiling.Profiler.EndSample();
		return velocity;	
	}
	
	/// <summary>
	/// Undoes the event subscriptions made in EnsureInit and SetEntity.
	/// </summary>
	void OnDestroy() {
		destroyed = true;
		
		if(entity != null) {
			entity.onDamage -= Handle_TileEntityTakeDamageEvent;
			entity.OnDoAttackToEntity -= EntityOnOnDoAttackToEntity;
			RaisesDeadTroopsEntityComponent raisesDeadTroopsComponent;
			raisesDeadTroopsComponent = entity.FindComponentType<RaisesDeadTroopsEntityComponent>();
			if(raisesDeadTroopsComponent != null)
			{
				raisesDeadTroopsComponent.OnResurrectDead -= OnResurrectDead;
			}
		}
	}
	
	
	/// <summary>
	/// Kill effects play only when the entity reports it was killed, not on other removals.
	/// </summary>
	public void OnEntityDestroy()
	{
		if(entity != null && entity.WasKilled())
		{
			DoKilledEffect();	
		}
	}
	
	/// <summary>
	/// True only when an ExplosiveDyingViewComponent on this object reports that it has exploded.
	/// </summary>
	bool HasDiedExplosively()
	{
		bool hasDiedExplosively = false;
		ExplosiveDyingViewComponent explosiveviewComponent = gameObject.GetComponent<ExplosiveDyingViewComponent>();
		if (explosiveviewComponent!=null && explosiveviewComponent.HasExploded)
		{
			hasDiedExplosively = true;
		}
		return hasDiedExplosively;
	}
	
	
	/// <summary>
	/// Chooses one death effect by template tag; fire demons get the normal death effect only when
	/// they have not exploded. Troops tagged stunOnDeath also leave a stunned copy of their sprite
	/// with a daze effect, and a copy of their ground shadow, under the parent.
	/// </summary>
	void DoKilledEffect()
	{
		if(entity != null && entity.template.HasTag(EntityTemplateTags.fireDemonDeath))
		{
			bool hasDiedExplosively = !HasDiedExplosively();
			
			if (hasDiedExplosively)
			{
				SpawnEffect("entities/overlays/FireDemon_deathnormal");
			}
		}
		else if(entity != null && entity.template.HasTag(EntityTemplateTags.snowExplosionDeath))
		{
			SpawnEffect("entities/overlays/snow_bounce");
		}
		else
		{
			SpawnEffect("entities/overlays/troop_die1");
		}
		
		
		// KOH - 27321: Fix to stop pulled troop dazed icon form remaining behind.
 		if(entity != null && entity.template.HasTag(EntityTemplateTags.stunOnDeath) && spriteAnimation != null && spriteAnimation.gameObject != null) 
		{
			// The copy is parented to this object's parent, so it is not removed with this object.
			GameObject newGo = (GameObject)UnityEngine.Object.Instantiate(spriteAnimation.gameObject);
			
			if(newGo != null)
			{
				newGo.transform.parent = gameObject.transform.parent;
				newGo.transform.position = spriteAnimation.gameObject.transform.position;
				newGo.transform.rotation = spriteAnimation.gameObject.transform.rotation;
				
				tk2dSprite newSprite = newGo.GetComponent<tk2dSprite>();
				if ( newSprite != null )
				{
					// Clears any damage tint still on the sprite.
					newSprite.color = Color.white;
				}
				
				tk2dSpriteAnimator newAnimation = newGo.GetComponent<tk2dSpriteAnimator>();
				if ( newAnimation != null )
				{
					// Set the shader of the trigger based upon the shader the sprite is using.
					newAnimation.EnforceShader(spriteAnimation.gameObject.GetComponent<Renderer>().material.shader);
					// Play stun animation
					string stunAnimConcatString = StringUtils.CreateString(STRING_ID, baseSprite, "_stun_f");
					// Plays the front-facing stun clip only when it exists; otherwise the copy
					// keeps the clip it was cloned with.
					if ( newAnimation.GetClipByName(stunAnimConcatString) != null )
					TileViewUtils.SetAnimationClipName(
						newAnimation, 
						stunAnimConcatString,
						true
						);
					
					if(newAnimation.Sprite != null)
					{
						// Set the new animation to the sprite scale.
					 	if(spriteAnimation.Sprite != null)
							newAnimation.Sprite.scale = spriteAnimation.Sprite.scale;
						
						// The offset follows facing: for a facing scale of 1 the daze sits 1 unit
						// right and 1.3 up, and for -1 it sits 1 unit left and 0.3 up. At most one
						// daze effect is made per view.
						if(stunEffect == null)
						{
							Vector3 lastVelocity = this.lastVelocity;
							float lastScaleX = TileViewUtils.GetFacingScaleX(lastVelocity);
							float effectOffsetY = (lastScaleX > 0 ? lastScaleX : 0) + 0.3f;
							Vector3 pos = new Vector3(
								newAnimation.Sprite.transform.position.x + lastScaleX, 
								newAnimation.Sprite.transform.position.y + effectOffsetY, 
								newAnimation.Sprite.transform.position.z
							);
							stunEffect = (GameObject)(GameObject) UnityEngine.Object.Instantiate(Resources.Load("entities/overlays/VFX_SS_daze"), pos, Quaternion.identity);
							stunEffect.transform.parent = newAnimation.Sprite.transform.parent;
						}
					}
				}
			}

			// The shadow is copied only if it is currently shown, that is, not hidden by
			// DrawShadow.
			if(groundSprite != null && groundSprite.gameObject.activeSelf == true ) 
			{
				GameObject newCorpse = (GameObject)UnityEngine.Object.Instantiate(groundSprite.gameObject);
				if(newCorpse != null)
				{
					newCorpse.transform.parent = this.gameObject.transform.parent;
					newCorpse.transform.position = groundSprite.gameObject.transform.position;
					newCorpse.transform.rotation = groundSprite.gameObject.transform.rotation;
				}
			}	
			
		}
	}
	
	void DoDamageNegatedffect()
	{
		GameObject effectObject = SpawnEffect("entities/overlays/hit_absorb");
		if (effectObject)
		{
			effectObject.transform.parent = this.transform;
		}
	}
	
	/// <summary>
	/// Loads and instantiates a prefab at this position, scaled in x and y by the template scale
	/// factor. Returns null when the prefab is missing or this component has already been
	/// destroyed.
	/// </summary>
	GameObject SpawnEffect(string effectPath)
	{
		GameObject prefab = null;
		
		UnityEngine.Object spawnablePrefab = ResourcesCache.Load(effectPath);
		if(spawnablePrefab != null && this && this.transform)
		{
			GameObject go = UnityEngine.Object.Instantiate(spawnablePrefab) as GameObject;
			if (go != null) {
				float scaleFactor = entity.template.GetScaleFactor();
				go.transform.localScale = new Vector3(scaleFactor, scaleFactor, 1);
				go.transform.position = transform.position;
				go.transform.rotation = Quaternion.identity;

				prefab = go;
			}
		} 
		
		return prefab;
	}
	
	
	/// <summary>
	/// Spells and fake spells show nothing here. Other troops play the attack state and the primary
	/// attack effect; they add the variation effect on secondary attacks or when tagged
	/// fxOnPrimaryAttack. The attack sound, with id soundPrefix + "_attack", posts only outside
	/// friendly mode.
	/// </summary>
	void EntityOnOnDoAttackToEntity(TileEntity entity, TileEntity target, AttackType attackType)
	{
		TroopTemplate troopTemplate = entity.template as TroopTemplate;
		
		if(troopTemplate == null || !TroopTemplate.IsSpellOrFakeSpell(troopTemplate))
		{
			PlayState(TroopViewState.attack);
			
			if(attackType == AttackType.PrimaryAttack)
			{
				DoAttackEffect(target);
			}
			// Display secondary attack effects if this is a secondary attack
			// OR this unit always has fx when it strikes.
			if(attackType == AttackType.SecondaryAttack
				|| entity.template.HasTag(EntityTemplateTags.fxOnPrimaryAttack))
			{
				DoSecondaryVariationEffect();
			}
			
			bool isBase = !entity.parentTileMap.ownerWorld.IsFriendlyMode;
			if(isBase)
			{
				string prefabs = entity.template.GetSoundPrefix();	// e.g "musketeer","level2_knight"
				string soundId = StringUtils.CreateString(STRING_ID, prefabs, "_attack");
				
				SoundEngine.PostEvent(soundId);
			}
		}
	}
		
	/// <summary>
	/// A non-negative amount is damage: the sprite is tinted unless frozen, a shield effect plays
	/// when the damage is negated, and a "_hit" sound posts. A negative amount is a heal and spawns
	/// the healed effect at this position.
	/// </summary>
	void Handle_TileEntityTakeDamageEvent(TileEntity entity, float amount, DamageFlags damageFlags, TileEntity attacker) {
		if(amount >= 0)
		{
			if (!entity.HasStatus(BuffStatusFlags.freeze))
			{
				TileEntityViewComponent.DoTint(damageColor, 0.0f, 0.3f, 0.3f, 1);
			}
			if(IsDamageNegated(damageFlags))
			{
				DoDamageNegatedffect();
			}
			string prefabs = entity.template.GetSoundPrefix();	// e.g "musketeer","level2_knight"
			string soundId = StringUtils.CreateString(STRING_ID, prefabs, "_hit");
			SoundEngine.PostEvent(soundId);
		}
		else
		{
			// Healed
			GameObject effect = (GameObject)UnityEngine.Object.Instantiate(ResourcesCache.Load("entities/overlays/troop_healed"));
			effect.transform.position = this.transform.position;
			effect.transform.rotation = Quaternion.identity;
			effect.transform.localScale = Vector3.one;
		}
	}
	
	static bool IsDamageNegated(DamageFlags damageFlags)
	{
		// Tests the ShieldFlash bit, so it is true whatever other flags are also set.
		return ((int)damageFlags & (int)DamageFlags.ShieldFlash) > 0;
	}

	/// <summary>
	/// Walk, or idle for templates tagged movementUsesIdleAnim.
	/// </summary>
	TroopViewState GetMovementStateForEntity()
	{
		TroopViewState movementState = TroopViewState.walk;
		if (entity.template.HasTag(EntityTemplateTags.movementUsesIdleAnim))
			movementState = TroopViewState.idle;
		return movementState;
	}
	
	/// <summary>
	/// Maps an entity state to a view state in this order. Any state not listed falls through to
	/// idle, as does attack cooldown when no clip is mid-play. PlayState runs only when the result
	/// differs from playingstate.
	/// </summary>
	void OnStateChanged(TileEntityStateType currentState) {
		// Null animation means use lastState, any non-null changes the run status since these typically run one shot
		cooldownWaiting = false;
		
		TroopViewState changeState = TroopViewState.idle;
		
		// Using chained if's to match the order in which the onChangeStates() are called in the entity class.
		if(currentState == TileEntityStateType.TileEntityState_Walking 
			|| currentState == TileEntityStateType.TileEntityState_PursuingUnit) 
		{
			changeState = GetMovementStateForEntity();
		}
		else if(currentState == TileEntityStateType.TileEntityState_Attacking
			|| currentState == TileEntityStateType.TileEntityState_AttackDefensiveUnit
			|| currentState == TileEntityStateType.TileEntityState_AttackDefensiveBlocker)
		{
			changeState = TroopViewState.attack;
			// Villagers attacking a defensive unit use their second attack clip.
			if( entity != null && entity.template != null
				&& entity.template.type == "villager"
				&& currentState == TileEntityStateType.TileEntityState_AttackDefensiveUnit)
			{
				changeState = TroopViewState.attack2 ;
			}
		}
		else if(currentState == TileEntityStateType.TileEntityState_Casting)
		{
			changeState = TroopViewState.cast;
			if(allyBuffRadiusEffect && allyBuffRadiusEffect.GetComponent<Animation>())
			{
				allyBuffRadiusEffect.GetComponent<Animation>().Play();
			}
		}
		else if(currentState == TileEntityStateType.TileEntityState_Celebrate)
		{
			changeState = TroopViewState.win;
		}	
		else if(currentState == TileEntityStateType.TileEntityState_SeasonalAnimation)
		{
			changeState = TroopViewState.season;
		}	
		else if(currentState == TileEntityStateType.TileEntityState_BattleWon)
		{
			changeState = TroopViewState.idle;
			// Both end-of-battle states show idle and start the delayed removal; only a win plays
			// the celebration.
			StartCoroutine(EndOfBattleDestroyWithDelay(true));
		}
		else if(currentState == TileEntityStateType.TileEntityState_BattleLost)
		{
			changeState = TroopViewState.idle;
			StartCoroutine(EndOfBattleDestroyWithDelay(false));
		}	
		else if(currentState == TileEntityStateType.TileEntityState_AttackCooldown)
		{
			// Returns without changing state so the current attack clip plays out; Update ends the
			// wait.
			if(CheckCooldownWait()) {
				cooldownWaiting = true;
				return;
			}
		}
		else if(currentState == TileEntityStateType.TileEntityState_Stunned) 
		{
			changeState = TroopViewState.stun;
		}

		if(changeState != playingstate) {
			PlayState(changeState);
		}
	}
	
	/// <summary>
	/// True when a clip is playing and is past its first frame.
	/// </summary>
	private bool CheckCooldownWait() {
		if(spriteAnimation.CurrentClip != null && spriteAnimation.Playing && spriteAnimation.CurrentFrame > 0) {
			return true;
		}
		return false;
	}
	
	//Victory / RemoveWithFadeOut (after attacking the first level training camp)
	public IEnumerator EndOfBattleDestroyWithDelay(bool shouldCelebrate)
	{
		// Waits a random 0 to 1.5 seconds and, on a win, plays the win state for 1.5 seconds. Then
		// it shows the kill effect and destroys the object, unless the battle node is tagged nopop
		// or the template is tagged stunOnDeath.
		bool shouldPop = true;
		BattleNode node = GetBattleManager().GetBattleNode();
		if (node != null && NodeTemplateHelper.HasTag(node.nodeTemplate, "nopop"))
			shouldPop = false;

		yield return new WaitForSeconds(UnityEngine.Random.Range(0f, 1.5f));

		// support playing a victory pose only if they don't immediately start
		// doing their end-of-battle animation of falling over in this state.
		if (shouldCelebrate)
		{
			PlayState(TroopViewState.win);
			yield return new WaitForSeconds(1.5f);
		}

		// this effectively freezes the body as of creation/update so we don't
		// have to worry about the destroyed entity dying in the middle of the
		// fall over anim and so on...
		if(shouldPop && entity != null && entity.template != null && !entity.template.HasTag(EntityTemplateTags.stunOnDeath) ) 
		{
			DoKilledEffect();
			Destroy(this.gameObject);
		}
	}


	
	/// <summary>
	/// Turns a view state into a clip name and a facing velocity, then passes both to
	/// PlayAnimationHandler.
	/// </summary>
	void PlayState(TroopViewState state)
	{
		// intercept this state here and cast instead if needed. very conditional.
		// the god and giant hero need to cast before attacking instead of attacking, casting, attacking.
		if (state == TroopViewState.attack)
		{
			// one time init
			if (castAttack == Trigit.Unknown)
			{
				if (entity != null && entity.template != null && entity.template.HasTag(EntityTemplateTags.attackCast))
				{
					castAttack = Trigit.True;	// sic
				}
				else
				{
					castAttack = Trigit.False;
				}
			}

			// redirect to casting state instead
			if (castAttack == Trigit.True)
			{
				state = TroopViewState.cast;	// sic
			}
		}
			// redirect to attack state instead
		else if (state == TroopViewState.cast)
		{
			// one time init
			if (attackCast == Trigit.Unknown)
			{
				attackCast = (entity != null && entity.template != null && entity.template.HasTag(EntityTemplateTags.attackCast)) ? Trigit.True : Trigit.False;
			}
			if( attackCast == Trigit.True)
			{
				state = TroopViewState.attack;
			}
		}

		spriteAnimation.ClipFps = 0;
		playingstate = state;
		
		string animClipName = string.Empty;
		
		// Without baseSprite the name stays empty and a warning is logged.
		if(baseSprite != null) {
			animClipName = StringUtils.CreateString( STRING_ID, 
				baseSprite,
				"_",
				state.ToString());
		} else if (baseSprite == null) {
			Logger.WarnCh("world", "Base Sprite was null, rendering state " + state);
		}
		
		
		if(state == TroopViewState.attack)
		{
			spriteAnimation.ClipFps *= entity.GetActionFpsMultiplier();
			
			// A second attack exists when the clip "<name>2_f" is present; the answer is cached
			// for the life of the view.
			if(hasSecondAttack == Trigit.Unknown)
			{
				if(spriteAnimation != null) 
				{
					string animationConcatString = StringUtils.CreateString(STRING_ID, animClipName, "2_f");
					hasSecondAttack = spriteAnimation.GetClipByName(animationConcatString) == null ? Trigit.False : Trigit.True;
				} else
				{
					Logger.WarnCh("world", "Animation was null, rendering " + animClipName);
				}
			}

			// With two attacks, "1" or "2" is picked at random for each attack, since the upper
			// bound of the int Range is exclusive. Otherwise "1" is appended, e.g. base "knight"
			// gives "knight_attack1".
			if(hasSecondAttack == Trigit.True) {
				// store this into the state
				animClipName = StringUtils.CreateString(STRING_ID, animClipName, UnityEngine.Random.Range(1, 3).ToString() );
			} else {
				animClipName = StringUtils.CreateString(STRING_ID, animClipName, "1" );
			}
		}
		else if(state == TroopViewState.cast)
		{
			spriteAnimation.ClipFps *= entity.GetActionFpsMultiplier();
			
			// The cast sound id is the template sound prefix plus "_cast".
			string prefabs = entity.template.GetSoundPrefix();	// e.g "musketeer","level2_knight"
			string soundId = StringUtils.CreateString(STRING_ID, prefabs, "_cast");
			SoundEngine.PostEvent(soundId);
		}
		
		Vector3 vel = new Vector3();
		
		if(entity != null) {			
			vel = GetVelocityForEntity();
	        // Dead entities keep their last facing. A stationary entity faces its current target:
	        // the tile-space difference goes into x and z, with 2D y mapped to z, so (3,3) to
	        // (5,1) gives (2,0,-2), which is remembered. With no target the last velocity is
	        // reused.
	        if(!entity.IsAlive()) 
			{
				vel = lastVelocity;
			} else if(vel == Vector3.zero) {
				ITileEntityTarget attackTarget = null;
				if(attackComponent != null) {
					attackTarget = attackComponent.CurrentTarget;
				}
				if(attackTarget != null) {
					Vector2 position = entity.GetFullTilePositionForCentre();
					Vector2 targetPosition = attackTarget.GetPositionForTargetting();
					vel.x = targetPosition.x - position.x;
					vel.z = targetPosition.y - position.y;
					lastVelocity = vel;
				} else {
					vel = lastVelocity;
				}
			} else {
				lastVelocity = vel;
			}
		} else {
			Logger.LogCh("world", "Entity was null");
		}

		if (state == TroopViewState.win)
		{
			// A win faces one of two fixed directions by the sign of x + z: (2,0,-3) sums to -1
			// and becomes (0,0,-1), while any sum of zero or more becomes (1,0,0).
			if (vel.x + vel.z >= 0) 
			{
				vel = new Vector3(1, 0, 0);
			} else {
				vel = new Vector3(0, 0, -1);
			}

			// use the cast animation, or else idle, should no win animation exist
			string testClipName = StringUtils.CreateString(STRING_ID, animClipName, "_f");
			if ( spriteAnimation.GetClipIdByName(testClipName) < 0 ) 
			{
				animClipName = StringUtils.CreateString(STRING_ID, 
					baseSprite,
					"_",
					TroopViewState.cast.ToString());
				string castTestClipName = StringUtils.CreateString(STRING_ID, animClipName, "_f");
				if ( spriteAnimation.GetClipIdByName(castTestClipName) < 0 ) 
				{
					animClipName = StringUtils.CreateString(STRING_ID, 
					baseSprite,
					"_",
					TroopViewState.idle.ToString());
				}
			}
		}
		else if (state == TroopViewState.season)
		{
			// I wish appended optional arguments were possible!
			vel = Vector2.zero;
		}

		PlayAnimationHandler(animClipName, vel);
	}
	
	
	/// <summary>
	/// Tagged troops spawn a melee effect turned toward the velocity (the last velocity when
	/// stationary) with a random tilt of up to 45 degrees either way. Templates naming
	/// attackFxOnEnemy also spawn that effect at the target, or log a warning when it cannot be
	/// loaded.
	/// </summary>
	void DoAttackEffect(TileEntity target)
	{
		if(entity != null && entity.template.HasTag(EntityTemplateTags.attackFx))
		{

			Vector3 vel = GetVelocityForEntity();
			
			if (vel == Vector3.zero)	vel = lastVelocity;
			
	 		GameObject effect = Instantiate(Resources.Load("entities/melee_attack1")) as GameObject;
			effect.transform.position = transform.position;
			if(vel != Vector3.zero)
			{
				effect.transform.rotation = Quaternion.LookRotation(vel, Vector3.up);
				effect.transform.Rotate(Vector3.down, 90, Space.Self); 
				effect.transform.Rotate(Vector3.left, UnityEngine.Random.Range(-45f, 45f), Space.Self);
			}
		}
		
		if(entity != null && target != null) {
			TroopTemplate template = this.TileEntity.template as TroopTemplate;
			if(template != null && !string.IsNullOrEmpty(template.attackFxOnEnemy)) {
				UnityEngine.Object fxOnEnemy = ResourcesCache.Load("entities/" + template.attackFxOnEnemy); 
				if(fxOnEnemy != null) {
					GameObject effect = Instantiate(ResourcesCache.Load("entities/" + template.attackFxOnEnemy)) as GameObject;
					effect.transform.position = target.GetRenderPosition();
				} else {
					Logger.WarnCh("world", "Cannot find attack VFX to play on enemy - " + template.attackFxOnEnemy);
				}
			}
		}
	}
	
	/// <summary>
	/// Spawns the variation or template effect one unit ahead along the facing, turned the same way
	/// as the attack effect; with no facing it spawns at this position without rotation.
	/// </summary>
	void DoSecondaryVariationEffect()
	{
		string effects = GetEffects();
		if(!string.IsNullOrEmpty(effects))
		{
			Vector3 vel = GetVelocityForEntity();
			
			if (vel == Vector3.zero)	vel = lastVelocity;

			UnityEngine.Object prefab = Resources.Load("entities/" + effects);
			if(prefab != null) 
			{
				float offsetDistance = 1;
				Vector3 offset = vel.normalized * offsetDistance;
		 		GameObject effect = Instantiate(prefab) as GameObject;
				effect.transform.position = transform.position + offset;
				if(vel != Vector3.zero)
				{
					effect.transform.rotation = Quaternion.LookRotation(vel, Vector3.up);
					effect.transform.Rotate(Vector3.down, 90, Space.Self); 
					effect.transform.Rotate(Vector3.left, UnityEngine.Random.Range(-45f, 45f), Space.Self);
				}
			}
		}
	}

	/// <summary>
	/// The default PlayAnimationHandler. It handles dying once, picks a facing suffix with
	/// fallbacks, and applies the clip only when its name has changed. It also raises
	/// OnChangeFacing, drives the 3D model and flips the sprite scale to face left or right.
	/// </summary>
	void PlayAnimationForVelocity(string play, Vector3 vel)
	{
		if(rotateMode) return;

		bool force = false;
		
		bool dontUpdateDirectionalSprite = false;	// for example dying gets an exclusive trump card
		
		if(TileEntity != null &&
			(TileEntity.State == TileEntityStateType.TileEntityState_Dying ||
			TileEntity.State == TileEntityStateType.TileEntityState_FallingOver))
		{
			// The first call while dying shows the death frame from the explosive component or
			// else from the template; without one it picks a random idle or walk clip. Either way
			// the animator is paused. Later calls while dying return at once.
			playingstate = TroopViewState.none;
			if(dying) return;
			dying = true;
			
			TroopTemplate troopTemplate = TileEntity.template as TroopTemplate;	
			if (troopTemplate != null) 
			{
				string deathFrame = null;
				ExplosiveDyingEntityComponent explosiveComponent = TileEntity.FindComponentType<ExplosiveDyingEntityComponent>();
				if (explosiveComponent != null 
					&& !string.IsNullOrEmpty(explosiveComponent.DeathFrame))
				{
					deathFrame = explosiveComponent.DeathFrame;
				}
				
				if (string.IsNullOrEmpty(deathFrame) && !string.IsNullOrEmpty(troopTemplate.deathFrame))
				{
					deathFrame = troopTemplate.deathFrame;
				}
				
				if(!string.IsNullOrEmpty(deathFrame)) 
				{
					spriteAnimation.Sprite.SetSprite(deathFrame);
					dontUpdateDirectionalSprite = true;
					force = true;
				}
			}
			
			if(!dontUpdateDirectionalSprite) {
				play = ChooseRandomAnimToPlay();
				force = true;
			}
		}
		else if(dying) 
		{			// Were dying, but nolonger. Resume
			// Leaving the dying states clears the cached clip name so the next clip is applied,
			// and resumes the paused animator.
			playingAnimation = string.Empty;
			dying = false;
			spriteAnimation.Resume();
		}

		//hack: reset state each time in case we die while knocked back (KOH case 26526)
		if(firstUpdate || entity.State != TileEntityStateType.TileEntityState_BeingKnockedBack)
		{
			firstUpdate = false;
			
			// update the direction of the animation
			if(!dontUpdateDirectionalSprite) 
			{
				string directionSuffix = "_f";
				
				TroopTemplate troopTemplate = entity.template as TroopTemplate;	
				if( troopTemplate != null  && troopTemplate.supportedFacingDirections != string.Empty )
				{
					// Templates that list supported facings choose from that list; others use the
					// full set.
					directionSuffix = TileViewUtils.GetFacingSuffixFromSupportedDirections(vel,troopTemplate.supportedFacingDirections);
				}
				else
				{
					directionSuffix = TileViewUtils.GetFacingSuffix(vel);
				}

				string animationConcatString = StringUtils.CreateString(STRING_ID, play, directionSuffix);
				
				// A missing up clip falls back to back and a missing down clip to front. A missing
				// directional attack2 clip uses back, and a missing stun clip uses front.
				if(directionSuffix == "_u" && spriteAnimation.GetClipByName(animationConcatString) == null)
				{
					directionSuffix = "_b";
					animationConcatString = StringUtils.CreateString(STRING_ID, play, directionSuffix);
				}
				else if(directionSuffix == "_d" && spriteAnimation.GetClipByName(animationConcatString) == null)
				{
					directionSuffix = "_f";
					animationConcatString = StringUtils.CreateString(STRING_ID, play, directionSuffix);
				}
				// if attack 2 does not have the directional suffix, use the default suffix
				if(play.Contains(TroopViewState.attack2.ToString()) && directionSuffix != "_b" && spriteAnimation.GetClipByName(animationConcatString) == null)
				{
					directionSuffix = "_b";
					animationConcatString = StringUtils.CreateString(STRING_ID, play, directionSuffix);
				}
				//KOH - 23839 while on walk, stun animation will always use the front-facing animation, so doesn't mess with the aim of the troop.
				if (play.Contains(TroopViewState.stun.ToString()) && spriteAnimation.GetClipByName(animationConcatString) == null  )
				{
					directionSuffix = "_f";
					animationConcatString = StringUtils.CreateString(STRING_ID, play, directionSuffix);
				}


                // optimization, do not apply animation frames that are already applied.
                if (animationConcatString != playingAnimation)
                {
                    playingAnimation = animationConcatString;
                    // The idle clip with the same suffix is passed as the fallback.
                    string animClipIdleSpecific = StringUtils.CreateString(STRING_ID, defaultAnimationName, directionSuffix);
                    TileViewUtils.SetAnimationClipName(spriteAnimation, animationConcatString, false, animClipIdleSpecific);
                }

				// Calculate _facing 								
				float scaleFactor = TileViewUtils.GetFacingScaleX(vel);
				var facing = TileViewUtils.GetFacingDirectionFromSuffixAndScale(directionSuffix,scaleFactor);
				// The handler receives the new and old facing; _facing is recorded only when a
				// handler is attached.
				if(facing != _facing && OnChangeFacing != null)
				{
					OnChangeFacing(this, facing, _facing);
					_facing = facing;
				}
			
				// light up real model (canyons only)
				if(real3DObject)
				{
					// 3D models face the velocity and play one of three clips chosen by the part
					// of the view clip name after its last underscore, e.g. "knight_attack1" gives
					// attack1 and so Attack01. The clip frame rate is the velocity magnitude times
					// 10, so a magnitude of 0.5 gives 5.
					real3DObject.transform.rotation = Quaternion.LookRotation(vel, Vector3.up);
					if(real3DAnimation) {
						string resourceRefKey = play;		// for example: idle, idle1, active, active1, walk, walk1, attack, attack1, attack2, cast, cast1
						int indexOf = resourceRefKey.LastIndexOf("_");
						if(indexOf > 0)
						{
							resourceRefKey = resourceRefKey.Substring(indexOf + 1);
						}
						string animation;
						switch(resourceRefKey) {
							case "walk":
								animation = "Walk01";
								break;
							case "attack2":
							case "attack1":
							case "attack":
							case "cast":
							case "active":
								animation = "Attack01";
								break;
							default:
								animation = "Idle01";
								break;
						}
						real3DAnimation.Play(animation);
						AnimationClip clip = real3DAnimation.GetClip(animation);
						clip.frameRate = vel.magnitude * 10;
					}
				}

				spriteAnimation.ClipFps *= entity.GetWalkFpsMultiplier();
			}

			// The x scale keeps its magnitude and takes its sign from the facing, which mirrors
			// the sprite.
			scale.x = Mathf.Abs(scale.x) * TileViewUtils.GetFacingScaleX(vel);
			spriteAnimation.Sprite.scale = scale;
		}


		// A forced death frame or death clip is paused so the pose holds.
		if(force) 
		{
			spriteAnimation.Pause();
		}
	}
	
	/// <summary>
	/// Picks walk (or idle for movementUsesIdleAnim) when the generator returns 0 and idle for any
	/// other value, and returns baseSprite + "_" + state.
	/// </summary>
	string ChooseRandomAnimToPlay()
	{
		const int RandomIdleCount	= 0;		// combine into a single otherwise 2:1 ratio for some reason
		const int RandomWalkCount	= 2;
		const int RandomCount		= RandomIdleCount + RandomWalkCount;
		
		TroopViewState playAnim	= TroopViewState.idle;
		int result				= NonBattleRandomGenerator.GetInstance().Range(0, RandomCount);
		switch(result) {
			case 0:
				playAnim = GetMovementStateForEntity();
				break;
			case 1:
			default:
				playAnim = TroopViewState.idle;
				break;
		}
		
		string animClipName = StringUtils.CreateString(STRING_ID, baseSprite, "_", playAnim.ToString());
		return animClipName;
	}
	
	void PauseAnimation(bool pause) {
		if(pause) 
		{
			spriteAnimation.Pause();
		} else {
			spriteAnimation.Resume();
		}
	}
	
	/// <summary>
	/// Hides the ground sprite when there is no shadow name or the entity is a ghost; otherwise
	/// sets the sprite and scales it by the template scale factor.
	/// </summary>
	void DrawShadow(string shadowSprite) {
		if(groundSprite) {
			if(string.IsNullOrEmpty(shadowSprite) || (entity != null && entity.IsGhost())) {
				groundSprite.gameObject.SetActive(false);
			} else {
				TileEntityViewComponent.GroundSprite.SetSprite(SpritesLibrary.spritesCollection, shadowSprite);
				groundSprite.scale = Vector3.one * entity.template.GetScaleFactor();
			}
		}
	}
	
	/// <summary>
	/// The necromancer call effect is parented to this troop so it follows it.
	/// </summary>
	void OnResurrectDead()
	{
		GameObject effect = SpawnEffect("entities/overlays/Necromancer_Call");
		if (effect)
		{
			effect.transform.parent = this.transform;
		}
	}
	
	void OnResurrected()
	{
		SpawnEffect("entities/overlays/Necromancer_Summon");
	}
	
	
	/// <summary>
	/// Variation effects take precedence over the template's effects name.
	/// </summary>
	string GetEffects()
	{
		if(entity.Parameters.variation != null && entity.Parameters.variation.effects != null) 
		{
			return entity.Parameters.variation.effects;
		} 
		else 
		{
			TroopTemplate troopTemplate = entity.template as TroopTemplate;	
			return troopTemplate.effects;
		}
	}
	
}
