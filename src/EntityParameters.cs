/*
 * Stats are worked out on every read rather than stored. Most properties start from the template,
 * let the variation replace or adjust the value, and for some stats pass the result through the
 * owner's perks. Create picks the parameters class from the kind of template and sets the
 * variation first; the owner overload then attaches the perk repository and applies the perks.
 * Perk results come from PerkField objects cached per property in perkFields, and that cache is
 * emptied whenever the variation changes. Setting the variation or the boost raises onChanged, and
 * EntityParam turns the current values into a signature string.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// Raised with no arguments after the variation or the boost is set; listeners read the new values
/// from the parameters themselves.
/// </summary>
public delegate void EntityParametersChanged();

/// <summary>
/// Stats of one entity: the template's values, changed by the entity's variation (a variation value
/// replaces the template's, its multipliers and additions adjust them) and by the owner's personal
/// perks that apply to the entity.
/// </summary>
public class EntityParameters
{
	/// <summary>
	/// Fixed at construction; only the variation and perks change the values read from it.
	/// </summary>
	public EntityTemplate template { get; private set; }

	private EntityVariationTemplateWrapper _variation;

	/// <summary>
	/// Changing the variation changes the stats, so it is announced like any other change.
	/// </summary>
	public EntityVariationTemplateWrapper variation
	{
		get { return _variation; }
		set
		{
			_variation = value;
			// Cached fields were made with a PerkApplicatorInfo whose RefId holds the old
			// variation id, so they are dropped and rebuilt on the next read.
			perkFields.Clear();
			FireChanged();
		}
	}

	/// <summary>
	/// Personal perks that apply to this entity (set by PerkApplicator.ApplyPerksToParameters).
	/// </summary>
	public List<PersonalPerkDiffTemplate> Perks;

	/// <summary>
	/// Handed to each PerkField that ApplyPerks creates; Create with an owner sets it only when the
	/// profile has a repository and the perk feature is on.
	/// </summary>
	public PersonalPerkRepository PerkRepository;

	public event EntityParametersChanged onChanged;

	private bool boosted;

	/// <summary>
	/// One PerkField per perk property, made on first read by ApplyPerks and reused after that; the
	/// float and int overloads share the same entry.
	/// </summary>
	private Dictionary<PerkProperty, PerkField> perkFields = new Dictionary<PerkProperty, PerkField>();

	public EntityParameters(EntityTemplate template)
	{
		this.template = template;
	}

	/// <summary>
	/// Parameters of the right kind for the template, with the perks of the owner's profile applied.
	/// </summary>
	public static EntityParameters Create(EntityTemplate template, OwnerType owner, EntityVariationTemplateWrapper variation)
	{
		EntityParameters parameters = Create(template, variation);
		UserProfile profile = PersonalPerkUtils.GetUserProfileForOwnerType(owner);
		// Without a profile, its repository or the perk feature, the result holds only template
		// and variation values.
		if (profile != null && profile.PerkRepository != null && PersonalPerkUtils.IsFeatureEnabled)
		{
			parameters.PerkRepository = profile.PerkRepository;
			new PerkApplicator(profile.PerkRepository).ApplyPerksToParameters(parameters);
		}
		return parameters;
	}

	public static EntityParameters Create(EntityTemplate template, EntityVariationTemplateWrapper variation)
	{
		EntityParameters parameters;
		// Buildings are tested first. Troops tagged scalePowerOverTime get
		// TroopPowerScalingParameters, whose PowerPercent ChangePowerScaleEntityComponent lowers
		// during battle. Any other kind of template gets this base class.
		if (template is BuildingTemplate)
		{
			parameters = new BuildingEntityParameters((BuildingTemplate)template);
		}
		else if (template is TroopTemplate)
		{
			if (template.HasTag(EntityTemplateTags.scalePowerOverTime))
			{
				parameters = new TroopPowerScalingParameters((TroopTemplate)template);
			}
			else
			{
				parameters = new TroopEntityParameters((TroopTemplate)template);
			}
		}
		else
		{
			parameters = new EntityParameters(template);
		}
		// Set through the property rather than the field, so the variation goes through the same
		// path as any later change.
		parameters.variation = variation;
		return parameters;
	}

	public string Id
	{
		get { return template.id; }
	}

	public string Type
	{
		get { return template.type; }
	}

	/// <summary>
	/// Names the stats: entities with the same template and variation share it.
	/// </summary>
	public string RefId
	{
		get
		{
			// Template id T with variation id V gives "T:V"; without a variation the result is
			// just "T".
			if (variation != null)
			{
				return template.id + ":" + variation.id;
			}
			return template.id;
		}
	}

	public void SetBoost(bool boost)
	{
		boosted = boost;
		FireChanged();
	}

	public bool IsBoosted()
	{
		return boosted;
	}

	protected void FireChanged()
	{
		if (onChanged != null)
		{
			onChanged();
		}
	}

	protected virtual PerkApplicatorInfo CreatePerkApplicatorInfo()
	{
		// The base info carries no group; BuildingEntityParameters overrides this to set Group to
		// building.
		return new PerkApplicatorInfo(RefId, null, Type, Id);
	}

	protected float ApplyPerks(PerkProperty property, float value)
	{
		// When the perk list needs no field, the value passes through unchanged and nothing is
		// cached.
		if (!PersonalPerkUtils.IsPerkFieldRequired(Perks))
		{
			return value;
		}
		PerkField field;
		if (!perkFields.TryGetValue(property, out field))
		{
			// The field is built from the Perks and repository present at this first read; later
			// reads of the property reuse it until the variation changes.
			field = new PerkField(Perks, property, PerkRepository, CreatePerkApplicatorInfo());
			perkFields[property] = field;
		}
		return field.Calculate(value);
	}

	/// <summary>
	/// Same lookup as the float overload, sharing the cached field for each property.
	/// </summary>
	protected int ApplyPerks(PerkProperty property, int value)
	{
		if (!PersonalPerkUtils.IsPerkFieldRequired(Perks))
		{
			return value;
		}
		PerkField field;
		if (!perkFields.TryGetValue(property, out field))
		{
			field = new PerkField(Perks, property, PerkRepository, CreatePerkApplicatorInfo());
			perkFields[property] = field;
		}
		return field.Calculate(value);
	}

	public int HP
	{
		get
		{
			// The multiplier applies only when above zero, and the value is rounded before perks:
			// template 100 with multiplier 1.25 gives 125, and with multiplier 0 it stays 100.
			float hp = template.HP;
			if (variation != null && variation.HPMultiplier > 0)
			{
				hp *= variation.HPMultiplier;
			}
			return ApplyPerks(PerkProperty.hp, Mathf.RoundToInt(hp));
		}
	}

	public virtual float damagePerHit
	{
		get
		{
			// The multiplier comes first, then the addition, which applies even without a
			// multiplier: 10 with multiplier 2 and addition 3 gives 23 before perks.
			float damage = template.damagePerHit;
			if (variation != null)
			{
				if (variation.damageMultiplier > 0)
				{
					damage *= variation.damageMultiplier;
				}
				damage += variation.damageAddition;
			}
			return ApplyPerks(PerkProperty.damagePerHit, damage);
		}
	}

	public virtual float secondsPerAttack
	{
		get
		{
			float seconds = template.secondsPerAttack;
			// The variation's value replaces the template's outright when above zero, rather than
			// scaling it.
			if (variation != null && variation.secondsPerAttack > 0)
			{
				seconds = variation.secondsPerAttack;
			}
			return ApplyPerks(PerkProperty.secondsPerAttack, seconds);
		}
	}

	public virtual float moveTilePerSec
	{
		get
		{
			float speed = template.moveTilePerSec;
			if (variation != null && variation.walkSpeedMultiplier > 0)
			{
				speed *= variation.walkSpeedMultiplier;
			}
			return ApplyPerks(PerkProperty.moveTilePerSec, speed);
		}
	}

	public virtual float attackRangeTiles
	{
		get
		{
			// The variation adds to the range, so a negative addition would shorten it.
			float range = template.attackRangeTiles;
			if (variation != null)
			{
				range += variation.additionalAttackRange;
			}
			return ApplyPerks(PerkProperty.attackRangeTiles, range);
		}
	}

	public float minAttackRangeTiles
	{
		// Taken from the template only, with no variation or perk change.
		get { return template.minAttackRangeTiles; }
	}

	public virtual float splashDamageTiles
	{
		get
		{
			float splash = template.splashDamageTiles;
			if (variation != null && variation.splashDamageTilesMultiplier > 0)
			{
				splash *= variation.splashDamageTilesMultiplier;
			}
			return ApplyPerks(PerkProperty.splashDamageTiles, splash);
		}
	}

	public virtual float secondaryChance
	{
		get
		{
			// The three secondary stats are replaced by the variation only when above zero. A
			// variation therefore cannot set one to zero, and no perks apply to these stats.
			if (variation != null && variation.secondaryChance > 0)
			{
				return variation.secondaryChance;
			}
			return template.secondaryChance;
		}
	}

	public virtual float secondaryDamage
	{
		get
		{
			if (variation != null && variation.secondaryDamage > 0)
			{
				return variation.secondaryDamage;
			}
			return template.secondaryDamage;
		}
	}

	public virtual float secondarySplashTiles
	{
		get
		{
			if (variation != null && variation.secondarySplashTiles > 0)
			{
				return variation.secondarySplashTiles;
			}
			return template.secondarySplashTiles;
		}
	}

	public float knockbackForce
	{
		get
		{
			// Knockback force and time add the variation's extra to the template value and skip
			// perks.
			float force = template.knockbackForce;
			if (variation != null)
			{
				force += variation.additionalKnockbackForce;
			}
			return force;
		}
	}

	public float knockbackTime
	{
		get
		{
			float time = template.knockbackTime;
			if (variation != null)
			{
				time += variation.additionalKnockbackTime;
			}
			return time;
		}
	}

	public string damageType
	{
		get
		{
			// An empty variation string counts as unset, here and in the other string properties.
			if (variation != null && !string.IsNullOrEmpty(variation.damageType))
			{
				return variation.damageType;
			}
			return template.damageType;
		}
	}

	/// <summary>
	/// Chance (0 to 1) that an attack applies the attack buff; 1 unless the variation sets one.
	/// </summary>
	public float buffApplyChance
	{
		get
		{
			// A variation value of zero or below is treated as unset, and the template is never
			// consulted.
			if (variation != null && variation.buffApplyChance > 0)
			{
				return variation.buffApplyChance;
			}
			return 1f;
		}
	}

	public string buffAppliedOnAttack
	{
		get
		{
			if (variation != null && !string.IsNullOrEmpty(variation.buffAppliedOnAttack))
			{
				return variation.buffAppliedOnAttack;
			}
			return template.buffAppliedOnAttack;
		}
	}

	public float buffApplyTime
	{
		get
		{
			float time = template.buffApplyTime;
			if (variation != null && variation.buffApplyTime > 0)
			{
				time = variation.buffApplyTime;
			}
			return ApplyPerks(PerkProperty.buffApplyTime, time);
		}
	}

	public Dictionary<string, ExtraElementalDamageInfo> ExtraElementalDamage
	{
		get
		{
			// The choice depends on the variation's extraElementalDamages text, but the value
			// returned is its ExtraElementalDamageSplashes.
			if (variation != null && !string.IsNullOrEmpty(variation.extraElementalDamages))
			{
				return variation.ExtraElementalDamageSplashes;
			}
			return template.ExtraElementalDamage;
		}
	}

	/// <summary>
	/// Health a buff cast by this entity gives on start, changed by the entity's perks.
	/// </summary>
	public float HealthOnApply(float health)
	{
		return ApplyPerks(PerkProperty.healthOnApply, health);
	}

	public string[] HuntTargetsWithHuntTags
	{
		get
		{
			// A variation array replaces the template's only when it is non-empty; an empty array
			// falls back to the template.
			if (variation != null && variation.huntTargetsWithHuntTags != null && variation.huntTargetsWithHuntTags.Length > 0)
			{
				return variation.huntTargetsWithHuntTags;
			}
			return template.huntTargetsWithHuntTags;
		}
	}

	public string[] HuntTags
	{
		get
		{
			if (variation != null && variation.huntTags != null && variation.huntTags.Length > 0)
			{
				return variation.huntTags;
			}
			return template.huntTags;
		}
	}

	public float HuntTargetDamageMultiplier
	{
		get
		{
			if (variation != null && variation.huntTargetDamageMultiplier > 0)
			{
				return variation.huntTargetDamageMultiplier;
			}
			return template.huntTargetDamageMultiplier;
		}
	}

	public ICollection<StringAndFloat> GetDamageResistances()
	{
		// A non-null resistance list from the variation replaces the template's whole list, even
		// an empty one. All three resistance methods use this same test, so they always agree.
		if (variation != null && variation.GetDamageResistances() != null)
		{
			return variation.GetDamageResistances();
		}
		return template.GetDamageResistances();
	}

	public bool HasDamageResistanceAgainst(string type)
	{
		if (variation != null && variation.GetDamageResistances() != null)
		{
			return variation.HasDamageResistanceAgainst(type);
		}
		return template.HasDamageResistanceAgainst(type);
	}

	public float GetDamageResistanceAgainst(string type)
	{
		if (variation != null && variation.GetDamageResistances() != null)
		{
			return variation.GetDamageResistanceAgainst(type);
		}
		return template.GetDamageResistanceAgainst(type);
	}

	public string passiveBuffId
	{
		get
		{
			if (variation != null && !string.IsNullOrEmpty(variation.passiveBuffId))
			{
				return variation.passiveBuffId;
			}
			return template.passiveBuffId;
		}
	}

	public float passiveBuffRange
	{
		get
		{
			if (variation != null && variation.passiveBuffRange > 0)
			{
				return variation.passiveBuffRange;
			}
			return template.passiveBuffRange;
		}
	}

	public float passiveBuffTime
	{
		get
		{
			if (variation != null && variation.passiveBuffTime > 0)
			{
				return variation.passiveBuffTime;
			}
			return template.passiveBuffTime;
		}
	}

	public string passiveBuffTargetType
	{
		get
		{
			if (variation != null && !string.IsNullOrEmpty(variation.passiveBuffTargetType))
			{
				return variation.passiveBuffTargetType;
			}
			return template.passiveBuffTargetType;
		}
	}

	/// <summary>
	/// The variation adds its modifier to the template's cap.
	/// </summary>
	public int passiveBuffCap
	{
		get
		{
			// Additive, so a negative modifier lowers the cap: template cap 3 with modifier -1
			// gives 2.
			int cap = template.passiveBuffCap;
			if (variation != null)
			{
				cap += variation.passiveBuffCapModifier;
			}
			return cap;
		}
	}

	public float passiveBuffDelay
	{
		get
		{
			if (variation != null && variation.passiveBuffDelay > 0)
			{
				return variation.passiveBuffDelay;
			}
			return template.passiveBuffDelay;
		}
	}

	public float passiveBuffCooldown
	{
		get
		{
			if (variation != null && variation.passiveBuffCooldown > 0)
			{
				return variation.passiveBuffCooldown;
			}
			return template.passiveBuffCooldown;
		}
	}

	public float passiveBuffCastStopTime
	{
		get
		{
			if (variation != null && variation.passiveBuffCastStopTime > 0)
			{
				return variation.passiveBuffCastStopTime;
			}
			return template.passiveBuffCastStopTime;
		}
	}

	public float passiveBuffHealthThreshold
	{
		// Template only; a variation cannot change it.
		get { return template.passiveBuffHealthThreshold; }
	}

	public string TransportedTroopId
	{
		get
		{
			// The variation's troop id decides the source of all three transport values, so the
			// variation's variation id and quantity are used even when empty or zero.
			if (variation != null && !string.IsNullOrEmpty(variation.transportedTroopId))
			{
				return variation.transportedTroopId;
			}
			return template.transportedTroopId;
		}
	}

	public string TransportedTroopVariationId
	{
		get
		{
			if (variation != null && !string.IsNullOrEmpty(variation.transportedTroopId))
			{
				return variation.transportedTroopVariationId;
			}
			return template.transportedTroopVariationId;
		}
	}

	public int TransportedTroopQuantity
	{
		get
		{
			if (variation != null && !string.IsNullOrEmpty(variation.transportedTroopId))
			{
				return variation.transportedTroopQuantity;
			}
			return template.transportedTroopQuantity;
		}
	}

	public string baseSprite
	{
		get
		{
			if (variation != null && !string.IsNullOrEmpty(variation.baseSprite))
			{
				return variation.baseSprite;
			}
			return template.baseSprite;
		}
	}

	public string groundEffectPrefab
	{
		get
		{
			if (variation != null && !string.IsNullOrEmpty(variation.groundEffectPrefab))
			{
				return variation.groundEffectPrefab;
			}
			return template.groundEffectPrefab;
		}
	}

	/// <summary>
	/// The template's overlays, followed by the one the variation adds.
	/// </summary>
	public string[] GetOverlaySprites()
	{
		// A new array is built when an overlay is added, so the template's array is not changed. A
		// null template list becomes just the added overlay.
		string[] sprites = template.GetOverlaySprites();
		if (variation != null && !string.IsNullOrEmpty(variation.addedOverlay))
		{
			List<string> all = new List<string>();
			if (sprites != null)
			{
				all.AddRange(sprites);
			}
			all.Add(variation.addedOverlay);
			sprites = all.ToArray();
		}
		return sprites;
	}

	public GameObject GetGameObjectPrefab()
	{
		// The template picks the prefab for the given variation, which may be null.
		return template.GetGameObjectPrefab(variation);
	}

	public string GetLocalName()
	{
		// Only the plain name comes from the variation, through Lang; the name with level and the
		// description always use the template.
		if (variation != null && !string.IsNullOrEmpty(variation.name))
		{
			return Lang.GetString(variation.name);
		}
		return template.GetLocalName();
	}

	public string GetLocalNameWithLevel()
	{
		return template.GetLocalNameWithLevel();
	}

	public string GetLocalDesc()
	{
		return template.GetLocalDesc();
	}

	/// <summary>
	/// Damage per second: damage per hit over the seconds per attack.
	/// </summary>
	public float GetDPS()
	{
		float seconds = secondsPerAttack;
		// Zero or negative seconds per attack give 0 rather than a division by zero; 23 damage
		// every 0.5 seconds gives 46.
		if (seconds <= 0)
		{
			return 0f;
		}
		return damagePerHit / seconds;
	}

	/// <summary>
	/// The stats as they stand, for the battle's check that they do not change while it runs.
	/// </summary>
	public EntityParamTO EntityParam()
	{
		EntityParamTO to = new EntityParamTO();
		to.lookupId = RefId;
		// Only the id fields for the template's kind are filled; a template that is neither troop
		// nor building leaves both unset.
		if (template is TroopTemplate)
		{
			to.troopId = template.id;
			if (variation != null)
			{
				to.troopVariationId = variation.id;
			}
		}
		else if (template is BuildingTemplate)
		{
			to.buildingId = template.id;
			if (variation != null)
			{
				to.buildingVariationId = variation.id;
			}
		}
		StringBuilder signature = new StringBuilder();
		// Eleven values in a fixed order, with HP converted to float; changing the order or the
		// set changes every signature.
		float[] values = { HP, damagePerHit, secondsPerAttack, attackRangeTiles, moveTilePerSec, splashDamageTiles,
		                   secondaryChance, secondaryDamage, secondarySplashTiles, knockbackForce, buffApplyTime };
		foreach (float value in values)
		{
			if (signature.Length > 0)
			{
				signature.Append(',');
			}
			// Round-trip format in the invariant culture, so the text uses a dot whatever the
			// device locale and reads back to the same float.
			signature.Append(value.ToString("R", CultureInfo.InvariantCulture));
		}
		to.signature = signature.ToString();
		return to;
	}

	public override string ToString()
	{
		return "Params " + RefId;
	}
}

/// <summary>
/// Stats of a building: adds the camp space, projectile and radial range, which a variation can
/// replace.
/// </summary>
public class BuildingEntityParameters : EntityParameters
{
	public BuildingEntityParameters(BuildingTemplate template) : base(template)
	{
	}

	public BuildingTemplate buildingTemplate
	{
		get { return (BuildingTemplate)template; }
	}

	public int campSpaceGiven
	{
		// Camp space comes from the template through perks only; a variation does not change it.
		get { return ApplyPerks(PerkProperty.campSpaceGiven, buildingTemplate.campSpaceGiven); }
	}

	public string projectileId
	{
		get
		{
			if (variation != null && !string.IsNullOrEmpty(variation.projectileId))
			{
				return variation.projectileId;
			}
			return buildingTemplate.projectileId;
		}
	}

	public float radialRange
	{
		get
		{
			// Replaced by the variation only when above zero, like the other building values.
			if (variation != null && variation.radialRange > 0)
			{
				return variation.radialRange;
			}
			return buildingTemplate.radialRange;
		}
	}

	protected override PerkApplicatorInfo CreatePerkApplicatorInfo()
	{
		// Same info as the base class, marked with the building group.
		PerkApplicatorInfo result = base.CreatePerkApplicatorInfo();
		result.Group = "building";
		return result;
	}
}
