/*
 * Keeps a GameObject's sprites, effects and health bar in step with a bound TileEntity. setEntity
 * binds the entity and subscribes to its destroy, queue-for-destroy and holding-area events, which
 * drive teardown; OnDestroy removes those subscriptions. Until an entity is bound, Update returns
 * early. Once bound, Update polls the entity's state hash and calls OnStateChanged when it
 * differs, which rebuilds buff icons, buff and hero effects and freeze visuals. Update then moves
 * the object to the entity's extrapolated render position and runs the health bar, tint pulses,
 * bobbing and shake. LateUpdate reapplies the frost or special shader after the other updates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TileEntityViewComponent : BaseWorldComponent
{
	/// <summary>
	/// Receives each base animator's GameObject, then each overlay GameObject, from
	/// ForEachBaseAndOverlayGO.
	/// </summary>
	public delegate void ForEachBaseAndOverlayGOHandler(GameObject go);

	public delegate void OnStatusFlagChangedDelegate();

	/// <summary>
	/// Reference animator: Awake adds it to BaseAnimations, and it supplies the pause state,
	/// renderer shader and height offsets used below.
	/// </summary>
	public tk2dSpriteAnimator BaseAnimation;

	/// <summary>
	/// Every animator in this list is scaled, tinted, shaken and frosted.
	/// </summary>
	public List<tk2dSpriteAnimator> BaseAnimations = new List<tk2dSpriteAnimator>();

	/// <summary>
	/// Overlays are tinted, scaled and frosted together with the base animators, and their local
	/// positions are multiplied by the scale factor.
	/// </summary>
	public List<GameObject> Overlays = new List<GameObject>();

	public tk2dSprite GroundSprite;

	public tk2dSprite ShadowSprite;

	public GameObject Real3DObject;

	/// <summary>
	/// When false, Update reads the position back from the transform instead of computing it.
	/// </summary>
	public bool updatePosition = true;

	private TileEntity _entity;

	/// <summary>
	/// Last position written to the transform; comparing against it skips redundant transform
	/// writes.
	/// </summary>
	private Vector3 position;

	private GameObject healthbarBG;

	private tk2dSprite healthbar;

	/// <summary>
	/// Tint pulse state: DoTint sets these fields and UpdateTint consumes them.
	/// </summary>
	private float tintFadeIn;

	private float tintStay;

	private float tintFadeOut;

	private int tintRepetitions;

	private Color tintColor;

	private float tintTimer;

	private const string healthbarGood = "healthbar";

	private const string healthbarBad = "healthbar_def";

	/// <summary>
	/// When true, Update calls DoDiscoMode every frame.
	/// </summary>
	private bool disco;

	private GameObject buffIcon;

	/// <summary>
	/// Shader the base renderer had before frost was applied; it is restored on thaw.
	/// </summary>
	private Shader nonFrostShader;

	public event TileViewStateChangedEvent StateChangedCallbacks;

	/// <summary>
	/// Starts at int.MaxValue so the first Update runs OnStateChanged, unless the entity's hash
	/// happens to equal that value.
	/// </summary>
	private int lastStateHash = int.MaxValue;

	/// <summary>
	/// The buffs whose icon and effect are currently shown, compared each state change to detect a
	/// switch.
	/// </summary>
	private Buff lastIconBuff;

	private Buff lastEffectBuff;

	/// <summary>
	/// isFrozen tracks the animation pause from a freeze buff; looksFrozen tracks the frost shader;
	/// wasPaused keeps a pause that predates freezing from being resumed on thaw.
	/// </summary>
	private bool isFrozen;

	private bool looksFrozen;

	private bool wasPaused;

	private const float aboveHeadShift = 1.38f;

	private bool first = true;

	/// <summary>
	/// Remaining shake seconds, counting down to zero; setEntity overwrites the Z period and
	/// magnitude from global settings.
	/// </summary>
	private float shakeTime;

	private float shakePerX = 1000f;

	private float shakePerY = 2000f;

	private float shakePerZ = 6000f;

	private float shakeMagX;

	private float shakeMagY;

	private float shakeMagZ = 0.005f;

	private GameObject buffEffect;

	public Vector3 originalGroundPos;

	private GameObject heroEffect;

	private string heroEffectName = string.Empty;

	/// <summary>
	/// Static scratch vectors shared by all instances, reused on each UpdatePosition call.
	/// </summary>
	private static Vector3 tempPosition = Vector3.zero;

	private static Vector3 tempVelocity = Vector3.zero;

	private float scale;

	private float verticalBobAmount;

	/// <summary>
	/// Each instance gets a random starting phase in [0,10), so bobbing instances are out of step
	/// with each other.
	/// </summary>
	private float verticalBobTime = NonBattleRandomGenerator.GetInstance().Range(0f, 10f);

	public OnStatusFlagChangedDelegate OnFreeze;

	public OnStatusFlagChangedDelegate OnThaw;

	/// <summary>
	/// Resolved once, on first frost application, then reused.
	/// </summary>
	private string frostShaderName;

	/// <summary>
	/// Sprites whose shader was swapped to frost, so that thaw restores exactly these.
	/// </summary>
	private List<tk2dSprite> frozenSprites;

	/// <summary>
	/// Awake parks the ground sprite 50 units along the forward axis.
	/// </summary>
	private static Vector3 groundLocalPosition = Vector3.forward * 50f;

	private string specialShaderName;

	/// <summary>
	/// Material created by ApplySpecialShader; OnDestroy destroys it.
	/// </summary>
	private Material specialMaterial;

	private Renderer specialRenderer;

	private Shader specialShader;

	public string HeroEffectName
	{
		get
		{
			return heroEffectName;
		}
		set
		{
			heroEffectName = value;
		}
	}

	/// <summary>
	/// Ensures BaseAnimation is in the list. Records the ground sprite's authored position before
	/// moving it, because UpdatePosition offsets from that position for entities tagged
	/// offsetGroundSprite.
	/// </summary>
	private void Awake()
	{
		if (BaseAnimation != null && !BaseAnimations.Contains(BaseAnimation))
		{
			BaseAnimations.Add(BaseAnimation);
		}
		if ((bool)GroundSprite)
		{
			originalGroundPos = GroundSprite.transform.localPosition;
			GroundSprite.transform.localPosition = groundLocalPosition;
		}
	}

	/// <summary>
	/// Runs one Update immediately, so the view reflects the entity as soon as the component
	/// starts.
	/// </summary>
	private void Start()
	{
		Update();
	}

	/// <summary>
	/// Must be called before the view does anything; the three subscriptions are undone in
	/// OnDestroy. Scaling is skipped when the factor is exactly 1.
	/// </summary>
	public void setEntity(TileEntity entity)
	{
		shakePerZ = GameManager.instance.gameConfig.globalSettings.shakePeriod;
		shakeMagZ = GameManager.instance.gameConfig.globalSettings.shakeMagnitude;
		_entity = entity;
		_entity.onDestroy += Handle_EntityOnDestroy;
		_entity.onQueueForDestroy += Handle_EntityOnQueueForDestroy;
		_entity.OnMovedToOrFromHoldingArea += Handle_HoldingArea;
		scale = _entity.template.GetScaleFactor();
		if (scale != 1f)
		{
			SetScale(_entity);
		}
		base.gameObject.name = _entity.template.id;
	}

	/// <summary>
	/// Scales x and y but not z. Null animator entries are replaced by a placeholder "default"
	/// sprite animator, so the scale assignment below always has a target. Overlay positions also
	/// scale, e.g. an overlay at (0.5,1,0) with scale 2 moves to (1,2,0).
	/// </summary>
	private void SetScale(TileEntity entity)
	{
		Vector3 vector = new Vector3(scale, scale, 1f);
		for (int num = BaseAnimations.Count - 1; num >= 0; num--)
		{
			if (BaseAnimations[num] == null)
			{
				UnityEngine.Debug.LogWarning("Null object in Base animation list for template id: " + entity.template.id + " prefab" + entity.template.prefab, base.gameObject);
				GameObject gameObject = new GameObject("empty");
				gameObject.transform.parent = base.transform;
				tk2dSprite.AddComponent(gameObject, SpritesLibrary.spritesCollection, SpritesLibrary.spritesCollection.GetSpriteIdByName("default"));
				tk2dSpriteAnimator tk2dSpriteAnimator2 = gameObject.AddComponent<tk2dSpriteAnimator>();
				tk2dSpriteAnimator2.Library = SpritesLibrary.animationsCollection;
				tk2dSpriteAnimator2.Play("default");
				BaseAnimations[num] = tk2dSpriteAnimator2;
			}
			BaseAnimations[num].Sprite.scale = vector;
		}
		for (int num2 = Overlays.Count - 1; num2 >= 0; num2--)
		{
			GameObject gameObject2 = Overlays[num2];
			tk2dSprite component = gameObject2.GetComponent<tk2dSprite>();
			if ((bool)component)
			{
				component.scale = vector;
			}
			gameObject2.transform.localPosition *= scale;
		}
	}

	/// <summary>
	/// Produces a sine offset of ±verticalBobRange. For example, range 0.2 at phase π/2 gives 0.2.
	/// While BaseAnimation is paused, for instance when frozen, the last offset is held.
	/// </summary>
	private void UpdateVerticalBob(float deltaTime)
	{
		if (_entity != null && _entity.VerticalBob != null && _entity.VerticalBob.verticalBobEnabled)
		{
			if (!BaseAnimation.Paused)
			{
				verticalBobTime += deltaTime * _entity.VerticalBob.verticalBobSpeed;
				verticalBobAmount = Mathf.Sin(verticalBobTime) * _entity.VerticalBob.verticalBobRange;
			}
		}
		else
		{
			verticalBobAmount = 0f;
		}
	}

	private void Update()
	{
		if (_entity == null)
		{
			return;
		}
		// State handling runs before positioning, so effects created in OnStateChanged are in
		// place before the transform moves.
		if (lastStateHash != _entity.stateHash)
		{
			lastStateHash = _entity.stateHash;
			OnStateChanged(_entity.State);
		}
		if (updatePosition)
		{
			UpdatePosition();
		}
		else
		{
			position = base.gameObject.transform.localPosition;
		}
		UpdateHealthBar();
		UpdateTint(Time.deltaTime);
		UpdateVerticalBob(Time.deltaTime);
		if (disco)
		{
			DoDiscoMode();
		}
		// After the first frame, buildings stop recomputing position; from then on their position
		// is read from the transform.
		if (first)
		{
			first = false;
			if (TileEntity.template is BuildingTemplate)
			{
				updatePosition = false;
			}
		}
		UpdateShake(Time.deltaTime);
	}

	private void OnDestroy()
	{
		if (_entity != null)
		{
			_entity.onDestroy -= Handle_EntityOnDestroy;
			_entity.onQueueForDestroy -= Handle_EntityOnQueueForDestroy;
			_entity.OnMovedToOrFromHoldingArea -= Handle_HoldingArea;
		}
		if ((bool)specialMaterial)
		{
			UnityEngine.Object.Destroy(specialMaterial);
		}
	}

	public override TileEntity TileEntity
	{
		get
		{
			return _entity;
		}
	}

	/// <summary>
	/// Extrapolates from the last fixed update: render position plus bob, plus velocity times the
	/// elapsed time. For example, velocity (1,0,0) with 0.02 s elapsed adds 0.02 to x.
	/// </summary>
	public void UpdatePosition()
	{
		tempPosition = _entity.GetRenderPosition();
		tempPosition.y += verticalBobAmount;
		float num = Time.time - _entity.lastFixedUpdateTime;
		tempPosition += _entity.GetRenderVelocity(tempVelocity) * num;
		if (position != tempPosition)
		{
			position = tempPosition;
			base.gameObject.transform.localPosition = position;
			// The ground sprite is pushed down by 0.75 of the body's height, so it stays on the
			// ground while the body rises. For example, a height of 2 with no bob or velocity
			// gives y = -1.5. Tagged entities add this to the original position; others replace
			// only y and keep the parked z.
			if ((bool)GroundSprite)
			{
				if (TileEntity.template.HasTag(EntityTemplateTags.offsetGroundSprite))
				{
					Vector3 vector = originalGroundPos;
					vector.y += (0f - (_entity.verticalHeight + _entity.additionalVerticalHeight) - verticalBobAmount - _entity.verticalVelocity * num) * 0.75f;
					GroundSprite.transform.localPosition = vector;
				}
				else
				{
					Vector3 localPosition = GroundSprite.transform.localPosition;
					localPosition.y = (0f - (_entity.verticalHeight + _entity.additionalVerticalHeight) - verticalBobAmount - _entity.verticalVelocity * num) * 0.75f;
					GroundSprite.transform.localPosition = localPosition;
				}
			}
		}
	}

	/// <summary>
	/// Background quad at the same height as the bar, with a z of -40 against the bar's -40.1.
	/// </summary>
	private void addHealthBarBG()
	{
		healthbarBG = new GameObject();
		tk2dSprite tk2dSprite2 = healthbarBG.AddComponent<tk2dSprite>();
		tk2dSprite2.SetSprite(SpritesLibrary.spritesCollection, SpritesLibrary.spritesCollection.GetSpriteIdByName("healthbarBG"));
		healthbarBG.transform.parent = base.transform;
		healthbarBG.transform.localPosition = new Vector3(-0.5f, GetHealthBarHeight(), -40f);
		healthbarBG.transform.localRotation = Quaternion.identity;
		healthbarBG.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
	}

	/// <summary>
	/// Equals spriteScale plus BaseAnimation's local y; for example, spriteScale 1.5 and base y 0.2
	/// give 1.7.
	/// </summary>
	private float GetHealthBarHeight()
	{
		float num = 1f;
		if (this.TileEntity != null && this.TileEntity.template != null)
		{
			num *= this.TileEntity.template.spriteScale;
		}
		if (BaseAnimation != null)
		{
			return num + BaseAnimation.transform.localPosition.y;
		}
		return num;
	}

	/// <summary>
	/// Sprite choice depends on the side: when the player defends, defence-owned entities get
	/// "healthbar" and others get "healthbar_def"; when attacking, this is reversed. The background
	/// is added afterwards.
	/// </summary>
	private void addHealthBar()
	{
		GameObject gameObject = new GameObject();
		healthbar = gameObject.AddComponent<tk2dSprite>();
		if (this.TileEntity.parentTileMap.ownerWorld.IsPlayerDefending())
		{
			if (this.TileEntity.owner == OwnerType.Owner_Defence)
			{
				healthbar.SetSprite(SpritesLibrary.spritesCollection, SpritesLibrary.spritesCollection.GetSpriteIdByName("healthbar"));
			}
			else
			{
				healthbar.SetSprite(SpritesLibrary.spritesCollection, SpritesLibrary.spritesCollection.GetSpriteIdByName("healthbar_def"));
			}
		}
		else if (this.TileEntity.owner == OwnerType.Owner_Defence)
		{
			healthbar.SetSprite(SpritesLibrary.spritesCollection, SpritesLibrary.spritesCollection.GetSpriteIdByName("healthbar_def"));
		}
		else
		{
			healthbar.SetSprite(SpritesLibrary.spritesCollection, SpritesLibrary.spritesCollection.GetSpriteIdByName("healthbar"));
		}
		healthbar.transform.parent = base.transform;
		healthbar.transform.localPosition = new Vector3(-0.5f, GetHealthBarHeight(), -40.1f);
		healthbar.transform.localRotation = Quaternion.identity;
		healthbar.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		addHealthBarBG();
	}

	/// <summary>
	/// SendMessage lets sibling components react first. The death sound plays only for killed
	/// entities or projectiles, and never in friendly mode. If this object was selected, selection
	/// passes to the replacement entity before the GameObject is destroyed.
	/// </summary>
	private void Handle_EntityOnDestroy(TileEntity entity)
	{
		SendMessage("OnEntityDestroy", SendMessageOptions.DontRequireReceiver);
		if (entity.WasKilled() || entity.template is ProjectileTemplate)
		{
			if (!entity.parentTileMap.ownerWorld.IsFriendlyMode)
			{
				SoundEngine.PostEvent(entity.template.GetSoundPrefix() + "_death");
			}
		}
		if ((bool)WorldView.current && (bool)WorldView.current.Editor.CurrentSelection && WorldView.current.Editor.CurrentSelection.gameObject == base.gameObject)
		{
			WorldView.current.setSelectionOnAdd(TileEntity.replacementEntityOnDestroy);
		}
		UnityEngine.Object.Destroy(base.gameObject);
	}

	/// <summary>
	/// Moving into the holding area destroys this view; moving out repositions it at once.
	/// </summary>
	private void Handle_HoldingArea(TileEntity entity)
	{
		if (entity.InHoldingArea)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		else
		{
			UpdatePosition();
		}
	}

	/// <summary>
	/// Only projectiles react: their base animators are hidden as soon as they are queued for
	/// destroy.
	/// </summary>
	private void Handle_EntityOnQueueForDestroy(TileEntity entity)
	{
		if (entity == null || !(entity.template is ProjectileTemplate) || BaseAnimations == null)
		{
			return;
		}
		for (int i = 0; i < BaseAnimations.Count; i++)
		{
			tk2dSpriteAnimator tk2dSpriteAnimator2 = BaseAnimations[i];
			if ((bool)tk2dSpriteAnimator2)
			{
				tk2dSpriteAnimator2.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Each channel is a triangle wave from 0 to 1 and back, with a period set by tile position.
	/// For example, with x=0 at t=0.75 s, the first channel is 750%1000/500 = 1.5, which folds to
	/// 0.5.
	/// </summary>
	private void DoDiscoMode()
	{
		float num = (float)((int)(Time.time * (float)(1000 + this.TileEntity.GetTilePos().x * 30)) % 1000) / 500f;
		if (num > 1f)
		{
			num = 2f - num;
		}
		float num2 = (float)((int)(Time.time * (float)(1000 + this.TileEntity.GetTilePos().y * 50)) % 800) / 400f;
		if (num2 > 1f)
		{
			num2 = 2f - num2;
		}
		float num3 = (float)((int)(Time.time * (float)(1000 + this.TileEntity.GetTilePos().x * 300)) % 1200) / 600f;
		if (num3 > 1f)
		{
			num3 = 2f - num3;
		}
		if (this.TileEntity.IsResourceStorage())
		{
			SetTint(new Color(num, num2, num3));
		}
		else
		{
			SetTint(new Color(num * 0.3f, num2 * 1.3f, num3 * num));
		}
	}

	/// <summary>
	/// Colours every base animator's sprite and each overlay that has a tk2dSprite.
	/// </summary>
	public void SetTint(Color col)
	{
		for (int i = 0; i < BaseAnimations.Count; i++)
		{
			tk2dSpriteAnimator tk2dSpriteAnimator2 = BaseAnimations[i];
			tk2dSpriteAnimator2.Sprite.color = col;
		}
		for (int j = 0; j < Overlays.Count; j++)
		{
			GameObject gameObject = Overlays[j];
			tk2dSprite component = gameObject.GetComponent<tk2dSprite>();
			if ((bool)component)
			{
				component.color = col;
			}
		}
	}

	public void SetGroundTint(Color col)
	{
		if ((bool)GroundSprite)
		{
			GroundSprite.color = col;
		}
		if ((bool)ShadowSprite)
		{
			ShadowSprite.color = col;
		}
	}

	/// <summary>
	/// An override tint is applied once and then cleared. A pulse moves through fade-in, stay and
	/// fade-out, then decrements the repetitions and resets the timer; in that frame the colour is
	/// the base white. With fadeIn 0.1, stay 0.4 and fadeOut 0.1, t=0.55 gives interpTint(0.5).
	/// </summary>
	private void UpdateTint(float deltaTime)
	{
		bool flag = false;
		if (this.TileEntity.overrideTint)
		{
			SetTint(this.TileEntity.tintOverrideColor);
			SetGroundTint(this.TileEntity.tintOverrideColor);
			this.TileEntity.overrideTint = false;
			flag = true;
		}
		if (tintRepetitions > 0)
		{
			Color color = GetBaseTintColor();
			if (tintTimer < tintFadeIn)
			{
				color = interpTint(tintTimer / tintFadeIn);
			}
			else if (tintTimer < tintFadeIn + tintStay)
			{
				color = tintColor;
			}
			else if (tintTimer < tintFadeIn + tintStay + tintFadeOut)
			{
				float num = tintTimer - tintFadeIn - tintStay;
				color = interpTint(1f - num / tintFadeOut);
			}
			else
			{
				tintRepetitions--;
				tintTimer = 0f;
			}
			tintTimer += deltaTime;
			SetTint(color);
			flag = true;
		}
		// With no override or pulse, troops with power-scaling parameters are reset to the base
		// tint every frame.
		if (!flag && _entity.TroopParameters is TroopPowerScalingParameters)
		{
			SetTint(GetBaseTintColor());
		}
	}

	private Color GetBaseTintColor()
	{
		Color result = Color.white;
		return result;
	}

	/// <summary>
	/// Linear blend: 0 gives the base white and 1 gives tintColor.
	/// </summary>
	private Color interpTint(float tintVal)
	{
		return GetBaseTintColor() * (1f - tintVal) + tintColor * tintVal;
	}

	/// <summary>
	/// Heroes return early and keep any existing bar. Full health or an unattackable entity removes
	/// the bar. Otherwise the bar is created on demand and its x scale equals the health ratio,
	/// e.g. 0.4 gives 40% width.
	/// </summary>
	private void UpdateHealthBar()
	{
		if (_entity.CanShowHealthBar())
		{
			bool flag = !string.IsNullOrEmpty(_entity.GetHeroId());
			if (flag || !_entity.ShouldUpdateHealthBar())
			{
				return;
			}
			float num = this.TileEntity.HealthRatio();
			if (num == 1f || !this.TileEntity.CanBeAttacked)
			{
				DestroyHealthBar();
				return;
			}
			if (healthbar == null && this.TileEntity.CanBeAttacked)
			{
				addHealthBar();
			}
			if (healthbar != null)
			{
				healthbar.scale = new Vector3(this.TileEntity.HealthRatio(), 1f, 1f);
			}
		}
		else
		{
			DestroyHealthBar();
		}
	}

	private void DestroyHealthBar()
	{
		if ((bool)healthbar)
		{
			UnityEngine.Object.Destroy(healthbar.gameObject);
			healthbar = null;
		}
		if ((bool)healthbarBG)
		{
			UnityEngine.Object.Destroy(healthbarBG);
			healthbarBG = null;
		}
	}

	/// <summary>
	/// Restarts the pulse from zero; a repetitions value of 0 means UpdateTint does not run a
	/// pulse.
	/// </summary>
	public void DoTint(Color color, float fadeInSeconds, float staySeconds, float fadeOutSeconds, int repetitions)
	{
		tintFadeIn = fadeInSeconds;
		tintStay = staySeconds;
		tintFadeOut = fadeOutSeconds;
		tintRepetitions = repetitions;
		tintColor = color;
		tintTimer = 0f;
	}

	/// <summary>
	/// The frost look applies to freeze and slowingFrost buffs, but BuffShouldFreeze, which drives
	/// pausing, checks only freeze.
	/// </summary>
	private bool BuffShouldShowFreezeEffect(Buff activeBuff)
	{
		return activeBuff != null && (activeBuff.HasStatusFlag(BuffStatusFlags.freeze) || activeBuff.HasStatusFlag(BuffStatusFlags.slowingFrost));
	}

	private bool BuffShouldFreeze(Buff activeBuff)
	{
		return activeBuff != null && activeBuff.HasStatusFlag(BuffStatusFlags.freeze);
	}

	/// <summary>
	/// For example, spriteScale 2 and base y 0.1 give 1.38*2+0.1 = 2.86.
	/// </summary>
	private float GetAboveHeadShift()
	{
		float num = aboveHeadShift;
		if (this.TileEntity != null && this.TileEntity.template != null)
		{
			num *= this.TileEntity.template.spriteScale;
		}
		if (BaseAnimation != null)
		{
			num += BaseAnimation.transform.localPosition.y;
		}
		return num;
	}

	/// <summary>
	/// Each scan stops at the first matching buff; pausing and the frost look are decided
	/// separately.
	/// </summary>
	private void UpdateFreezeEffects()
	{
		List<Buff> activeBuffs = _entity.activeBuffs;
		bool shouldBeFrozen = false;
		for (int num = activeBuffs.Count - 1; num >= 0; num--)
		{
			if (BuffShouldFreeze(activeBuffs[num]))
			{
				shouldBeFrozen = true;
				break;
			}
		}
		bool shouldShowFrozen = false;
		for (int num2 = activeBuffs.Count - 1; num2 >= 0; num2--)
		{
			if (BuffShouldShowFreezeEffect(activeBuffs[num2]))
			{
				shouldShowFrozen = true;
				break;
			}
		}
		UpdateFreezingWithPausing(shouldBeFrozen);
		UpdateLookingFrozenWithoutPausing(shouldShowFrozen);
	}

	/// <summary>
	/// Acts only on transitions. Freezing records whether the animation was already paused, so
	/// thawing resumes only a pause that freezing caused.
	/// </summary>
	private void UpdateFreezingWithPausing(bool shouldBeFrozen)
	{
		if (isFrozen && !shouldBeFrozen)
		{
			if (BaseAnimation != null && BaseAnimation.Paused && !wasPaused)
			{
				BaseAnimation.Resume();
			}
			if (OnThaw != null)
			{
				OnThaw();
			}
			isFrozen = false;
		}
		else if (!isFrozen && shouldBeFrozen)
		{
			if (BaseAnimation != null)
			{
				wasPaused = BaseAnimation.Paused;
				BaseAnimation.Pause();
			}
			if (OnFreeze != null)
			{
				OnFreeze();
			}
			isFrozen = true;
		}
	}

	/// <summary>
	/// Thaw restores the recorded shader on the recorded sprites; freezing applies frost and plays
	/// the one-shot effect and sound.
	/// </summary>
	private void UpdateLookingFrozenWithoutPausing(bool shouldShowFrozen)
	{
		if (looksFrozen && !shouldShowFrozen)
		{
			if ((bool)nonFrostShader && frozenSprites != null)
			{
				for (int i = 0; i < frozenSprites.Count; i++)
				{
					tk2dSprite tk2dSprite2 = frozenSprites[i];
					tk2dSprite2.GetComponent<Renderer>().material.shader = nonFrostShader;
				}
			}
			looksFrozen = false;
		}
		else if (!looksFrozen && shouldShowFrozen)
		{
			ApplyFrostShader(true);
			TriggerFrostEffects();
			looksFrozen = true;
		}
	}

	/// <summary>
	/// Chooses, in list order, the first buff with an icon and the first with an effect prefab. A
	/// changed icon is replaced at once, while a replaced effect fades out. The hero effect exists
	/// while a name is set and is visible only when stunned. Freeze effects and callbacks run last.
	/// </summary>
	private void OnStateChanged(TileEntityStateType currentState)
	{
		Buff buff = null;
		Buff buff2 = null;
		for (int i = 0; i < _entity.activeBuffs.Count; i++)
		{
			Buff buff3 = _entity.activeBuffs[i];
			if (buff == null && !string.IsNullOrEmpty(buff3.template.icon))
			{
				buff = buff3;
			}
			if (buff2 == null && !string.IsNullOrEmpty(buff3.template.effectPrefab))
			{
				buff2 = buff3;
			}
		}
		if (lastIconBuff != buff)
		{
			if (buffIcon != null)
			{
				UnityEngine.Object.Destroy(buffIcon);
			}
			if (buff != null)
			{
				buffIcon = new GameObject("Buff");
				buffIcon.transform.parent = base.transform;
				buffIcon.transform.localPosition = new Vector3(0f, GetAboveHeadShift(), -76.5f);
				buffIcon.transform.localRotation = Quaternion.identity;
				buffIcon.transform.localScale = Vector3.one;
				TileViewUtils.AddTileSpriteComponents(buffIcon, SpritesLibrary.spritesCollection, buff.template.icon);
			}
			lastIconBuff = buff;
		}
		if (lastEffectBuff != buff2)
		{
			if (buffEffect != null)
			{
				DestroyBuffEffectAfterDuration();
			}
			if (buff2 != null)
			{
				// Spawns the effect at BaseAnimation's height in world space, then parents it so
				// it follows the entity.
				Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + BaseAnimation.transform.localPosition.y, base.transform.position.z);
				buffEffect = (GameObject)UnityEngine.Object.Instantiate(ResourcesCache.Load(buff2.template.effectPrefab), position, Quaternion.identity);
				buffEffect.transform.parent = base.transform;
			}
			lastEffectBuff = buff2;
		}
		if (heroEffectName != string.Empty && heroEffect == null)
		{
			Vector3 position2 = new Vector3(base.transform.position.x, base.transform.position.y + GetAboveHeadShift(), base.transform.position.z);
			heroEffect = (GameObject)UnityEngine.Object.Instantiate(ResourcesCache.Load(heroEffectName), position2, Quaternion.identity);
			heroEffect.transform.parent = base.transform;
		}
		else if (heroEffectName == string.Empty && heroEffect != null)
		{
			UnityEngine.Object.Destroy(heroEffect);
			heroEffect = null;
		}
		bool flag = currentState == TileEntityStateType.TileEntityState_Stunned;
		UIUtils.SetActiveIfExists(heroEffect, flag);
		if (heroEffect != null && flag)
		{
			TroopViewComponent component = base.gameObject.GetComponent<TroopViewComponent>();
			if (component != null)
			{
				// Offsets the stun effect toward the facing side: facing -1 gives x-1 and y
				// lowered by 1.
				int facingScaleX = TileViewUtils.GetFacingScaleX(component.LastVelocity);
				Vector3 position = new Vector3(base.transform.position.x + (float)facingScaleX, base.transform.position.y + GetAboveHeadShift() + ((facingScaleX >= 0) ? 0f : ((float)facingScaleX)), base.transform.position.z);
				heroEffect.transform.position = position;
			}
		}
		UpdateFreezeEffects();
		if (StateChangedCallbacks != null)
		{
			StateChangedCallbacks(currentState);
		}
	}

	/// <summary>
	/// The effect is left unparented, so it stays where the freeze happened.
	/// </summary>
	private void TriggerFrostEffects()
	{
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(ResourcesCache.Load("entities/overlays/freeze_ontarget"));
		gameObject.transform.position = base.transform.position;
		gameObject.transform.rotation = Quaternion.identity;
		gameObject.transform.localScale = Vector3.one * 0.3f;
		SoundEngine.PostEvent("ice_freeze");
	}

	/// <summary>
	/// Reapplies frost every frame, without the troop message, while a frost buff is active;
	/// otherwise it applies the special shader if one is configured.
	/// </summary>
	private void LateUpdate()
	{
		if ((bool)this)
		{
			if (_entity != null && BuffShouldShowFreezeEffect(_entity.GetActiveBuff()))
			{
				ApplyFrostShader(false);
			}
			else if (UseSpecialShader())
			{
				ApplySpecialShader();
			}
		}
	}

	/// <summary>
	/// Stops emission and destroys the effect after the longest particle lifetime, so live
	/// particles can finish. For example, lifetimes of 1.2 and 2.0 give 2.0 s; with no emitters the
	/// destroy is immediate.
	/// </summary>
	private void DestroyBuffEffectAfterDuration()
	{
		float num = 0f;
		ParticleEmitter[] componentsInChildren = buffEffect.GetComponentsInChildren<ParticleEmitter>();
		foreach (ParticleEmitter particleEmitter in componentsInChildren)
		{
			if (particleEmitter.maxEnergy > num)
			{
				num = particleEmitter.maxEnergy;
			}
			particleEmitter.emit = false;
		}
		UnityEngine.Object.Destroy(buffEffect, num);
		buffEffect = null;
	}

	/// <summary>
	/// The shader name is chosen once: the default, the ALPHA_TEX variant, or "Frost_" plus the
	/// special shader name if that shader exists. The swap runs only when the base renderer is not
	/// already using frost, which makes the per-frame LateUpdate calls cheap.
	/// </summary>
	private void ApplyFrostShader(bool withMessage)
	{
		if (withMessage)
		{
			TroopViewComponent component = base.gameObject.GetComponent<TroopViewComponent>();
			if (component != null)
			{
				component.OnFrost();
			}
		}
		if (string.IsNullOrEmpty(frostShaderName))
		{
			frostShaderName = "FrostShader";
			if (BaseAnimation != null && BaseAnimation.GetComponent<Renderer>().material.shader.name.Contains("_ALPHA_TEX"))
			{
				frostShaderName = "FrostShader_ALPHA_TEX";
			}
			if (UseSpecialShader())
			{
				string text = "Frost_" + specialShaderName;
				Shader shader = Shader.Find(text);
				if (shader != null)
				{
					frostShaderName = text;
				}
			}
		}
		Shader frostShader = Shader.Find(frostShaderName);
		Texture2D frostTexture = ResourcesCache.Load("Frost") as Texture2D;
		if (BaseAnimation != null && BaseAnimation.GetComponent<Renderer>().material.shader != frostShader)
		{
			nonFrostShader = BaseAnimation.GetComponent<Renderer>().material.shader;
			frozenSprites = new List<tk2dSprite>();
			ForEachBaseAndOverlayGO(delegate(GameObject go)
			{
				if ((bool)go)
				{
					tk2dSprite component2 = go.GetComponent<tk2dSprite>();
					if (component2 != null)
					{
						frozenSprites.Add(component2);
						component2.GetComponent<Renderer>().material.shader = frostShader;
						component2.GetComponent<Renderer>().material.SetTexture("_FrostTex", frostTexture);
					}
				}
			});
		}
	}

	/// <summary>
	/// Visits the base animators first, then the overlays.
	/// </summary>
	public void ForEachBaseAndOverlayGO(ForEachBaseAndOverlayGOHandler handler)
	{
		BaseAnimations.ForEach(delegate(tk2dSpriteAnimator sprite)
		{
			handler(sprite.gameObject);
		});
		Overlays.ForEach(delegate(GameObject go)
		{
			handler(go);
		});
	}

	/// <summary>
	/// Points at the entity, runs five gold pulses of 0.6 s each and clears the editor selection.
	/// </summary>
	public void HighlightForRequirementsSystem()
	{
		WorldView.current.GetOrCreateUIPointer().PointToEntityForTime(TileEntity, 3);
		DoTint(new Color(0.8f, 0.7f, 0.1f), 0.1f, 0.4f, 0.1f, 5);
		if ((bool)WorldView.current.Editor)
		{
			WorldView.current.Editor.SetSelection(null);
		}
	}

	public void Shake(float seconds, float xPer, float xMag, float yPer, float yMag, float zPer, float zMag)
	{
		shakeMagX = xMag;
		shakeMagY = yMag;
		shakeMagZ = zMag;
		shakePerX = xPer;
		shakePerY = yPer;
		shakePerZ = zPer;
		Shake(seconds);
	}

	/// <summary>
	/// Calling again restarts the countdown with the current periods and magnitudes.
	/// </summary>
	public void Shake(float seconds)
	{
		shakeTime = seconds;
	}

	/// <summary>
	/// The x, y and z rotation terms are sines of the remaining time times each period. On the
	/// frame the timer reaches 0 they are all sin(0)=0, so the rotation ends at identity.
	/// </summary>
	private void UpdateShake(float deltaTime)
	{
		if (shakeTime > 0f)
		{
			shakeTime -= deltaTime;
			if (shakeTime < 0f)
			{
				shakeTime = 0f;
			}
			for (int i = 0; i < BaseAnimations.Count; i++)
			{
				tk2dSpriteAnimator tk2dSpriteAnimator2 = BaseAnimations[i];
				float x = Mathf.Sin(shakeTime * shakePerX) * shakeMagX;
				float y = Mathf.Sin(shakeTime * shakePerY) * shakeMagY;
				float z = Mathf.Sin(shakeTime * shakePerZ) * shakeMagZ;
				tk2dSpriteAnimator2.transform.localRotation = new Quaternion(x, y, z, 1f);
			}
		}
	}

	/// <summary>
	/// The name is looked up lazily and retried while empty; "none" disables the special shader.
	/// </summary>
	private bool UseSpecialShader()
	{
		if (this.TileEntity != null && string.IsNullOrEmpty(specialShaderName))
		{
			specialShaderName = ShaderTagsHandler.GetShaderName(this.TileEntity);
		}
		return !string.IsNullOrEmpty(specialShaderName) && specialShaderName != "none";
	}

	/// <summary>
	/// Caches the renderer, the shader and a copy of the shared material. The main texture is
	/// recopied on every call so the copy keeps showing the sprite's current texture.
	/// </summary>
	private void ApplySpecialShader()
	{
		if (!specialRenderer)
		{
			specialRenderer = BaseAnimation.GetComponent<Renderer>();
		}
		if (!specialShader)
		{
			specialShader = Shader.Find(specialShaderName);
		}
		if (!specialMaterial && (bool)specialShader)
		{
			specialMaterial = new Material(specialRenderer.sharedMaterial);
			specialMaterial.shader = specialShader;
		}
		if ((bool)specialRenderer && (bool)specialMaterial)
		{
			specialMaterial.mainTexture = specialRenderer.sharedMaterial.mainTexture;
			specialRenderer.material = specialMaterial;
		}
	}
}
