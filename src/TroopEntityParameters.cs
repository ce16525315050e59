/// <summary>
/// Resolves a troop's combat and buff settings from its TroopTemplate and optional variation. For
/// most properties a present variation replaces the template value outright, while a few read only
/// the template. The ally buff cap, cone damage and spell effect duration can also pass through a
/// PerkField. Each PerkField is created on first use and then kept in a field for later reads, and
/// only when PersonalPerkUtils.IsPerkFieldRequired reports that the current Perks need one.
/// Subclasses such as TroopPowerScalingParameters override the virtual getters to adjust values
/// further.
/// </summary>
public class TroopEntityParameters : EntityParameters
{
	private TroopTemplate _troopTemplate;

	private PerkField allyBuffCapPerkField;

	private ConeDamageSettings coneDamageSettingsTemplate;

	private PerkField coneDamagePerkField;

	private PerkField spellEffectDurationPerkField;

	public TroopEntityParameters(TroopTemplate template) : base(template)
	{
	}

	/// <summary>
	/// The cast runs lazily; if template is not a TroopTemplate the result is null, nothing is
	/// cached, and every template-backed getter below would then dereference null.
	/// </summary>
	public TroopTemplate troopTemplate
	{
		get
		{
			if (this._troopTemplate == null)
			{
				this._troopTemplate = (this.template as TroopTemplate);
			}
			return this._troopTemplate;
		}
	}

	/// <summary>
	/// When a variation exists its value wins even if it is null or empty; there is no per-field
	/// fallback to the template, unlike projectileUsed.
	/// </summary>
	public string type
	{
		get
		{
			if (this.variation != null)
			{
				return this.variation.type;
			}
			return this.troopTemplate.type;
		}
	}

	public float allyBuffCooldown
	{
		get
		{
			if (this.variation != null)
			{
				return this.variation.allyBuffCooldown;
			}
			return this.troopTemplate.allyBuffCooldown;
		}
	}

	public float allyBuffDelay
	{
		get
		{
			if (this.variation != null)
			{
				return this.variation.allyBuffDelay;
			}
			return this.troopTemplate.allyBuffDelay;
		}
	}

	public float allyBuffRange
	{
		get
		{
			if (this.variation != null)
			{
				return this.variation.allyBuffRange;
			}
			return this.troopTemplate.allyBuffRange;
		}
	}

	/// <summary>
	/// Unlike the other buff settings, the variation adjusts the cap instead of replacing it:
	/// template cap 3 with modifier 2 gives 5, and perks then apply to that 5.
	/// </summary>
	public int allyBuffCap
	{
		get
		{
			int cap = this.troopTemplate.allyBuffCap;
			if (this.variation != null)
			{
				cap += this.variation.allyBuffCapModifier;
			}
			if (PersonalPerkUtils.IsPerkFieldRequired(this.Perks))
			{
				// Built once with the "troop" applicator group and reused on later reads.
				if (this.allyBuffCapPerkField == null)
				{
					this.allyBuffCapPerkField = new PerkField(this.Perks, PerkProperty.allyBuffCap, this.PerkRepository, this.CreatePerkApplicatorInfo());
				}
				cap = this.allyBuffCapPerkField.Calculate(cap);
			}
			return cap;
		}
	}

	public float allyBuffTime
	{
		get
		{
			if (this.variation != null)
			{
				return this.variation.allyBuffTime;
			}
			return this.troopTemplate.allyBuffTime;
		}
	}

	public float allyBuffCastStopTime
	{
		get
		{
			if (this.variation != null)
			{
				return this.variation.allyBuffCastStopTime;
			}
			return this.troopTemplate.allyBuffCastStopTime;
		}
	}

	public string allyBuffType
	{
		get
		{
			if (this.variation != null)
			{
				return this.variation.allyBuffType;
			}
			return this.troopTemplate.allyBuffType;
		}
	}

	public bool allyBuffIncludeSelf
	{
		get
		{
			// Only a variation can enable this, and only with the exact value 1; without a
			// variation it is always false.
			return this.variation != null && this.variation.allyBuffIncludeSelf == 1;
		}
	}

	/// <summary>
	/// Read from the template alone, ignoring any variation; the power scaling subclass overrides
	/// this getter.
	/// </summary>
	public virtual float delayBetweenAttacks
	{
		get
		{
			return this.troopTemplate.delayBetweenAttacks;
		}
	}

	public virtual float salvoCooldown
	{
		get
		{
			return this.troopTemplate.salvoCooldown;
		}
	}

	public virtual float salvoAttacksCount
	{
		get
		{
			return this.troopTemplate.salvoAttacksCount;
		}
	}

	public string explosiveDeathProperties
	{
		get
		{
			if (this.variation != null)
			{
				return this.variation.explosiveDeathProperties;
			}
			return this.troopTemplate.explosiveDeathProperties;
		}
	}

	public int resurrectTroopCap
	{
		get
		{
			if (this.variation != null)
			{
				return this.variation.resurrectTroopCap;
			}
			return this.troopTemplate.resurrectTroopCap;
		}
	}

	public float resurrectTroopTileRange
	{
		get
		{
			if (this.variation != null)
			{
				return this.variation.resurrectTroopTileRange;
			}
			return this.troopTemplate.resurrectTroopTileRange;
		}
	}

	public string resurrectTroopId
	{
		get
		{
			if (this.variation != null)
			{
				return this.variation.resurrectTroopId;
			}
			return this.troopTemplate.resurrectTroopId;
		}
	}

	public string resurrectTroopVariationId
	{
		get
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// A troop is immune if either source says so; the template is asked only when the variation is
	/// absent or reports no immunity.
	/// </summary>
	public bool IsImmuneToBuff(string buffId)
	{
		bool immune = false;
		if (this.variation != null)
		{
			immune = this.variation.IsImmuneToBuff(buffId);
		}
		if (!immune)
		{
			immune = this.troopTemplate.IsImmuneToBuff(buffId);
		}
		return immune;
	}

	public int numberOfProjectiles
	{
		get
		{
			return this.troopTemplate.numberOfProjectiles;
		}
	}

	public override string ToString()
	{
		string description = "Troop params";
		if (this.variation != null)
		{
			description = description + " variation: " + this.variation;
		}
		if (this.template != null)
		{
			description = description + " template: " + this.template;
		}
		return description;
	}

	/// <summary>
	/// Tags every PerkField built by this class with the "troop" group.
	/// </summary>
	protected override PerkApplicatorInfo CreatePerkApplicatorInfo()
	{
		PerkApplicatorInfo result = base.CreatePerkApplicatorInfo();
		result.Group = "troop";
		return result;
	}

	/// <summary>
	/// Returns null when the template has no cone damage string or when parsing it yields null; a
	/// null parse is retried on the next call because the cache stays null.
	/// </summary>
	public ConeDamageSettings CreateConeDamageSettings()
	{
		ConeDamageSettings result = null;
		if (!string.IsNullOrEmpty(this.troopTemplate.ConeDamageProperties))
		{
			if (this.coneDamageSettingsTemplate == null)
			{
				this.coneDamageSettingsTemplate = ConeDamageSettings.CreateFromCommaColonSeperatedString(this.troopTemplate.ConeDamageProperties);
			}
			if (this.coneDamageSettingsTemplate != null)
			{
				// Each caller gets its own deep copy, so the perk-adjusted Damage written below
				// never changes the cached parsed settings.
				result = this.coneDamageSettingsTemplate.CreateDeepCopy();
				if (PersonalPerkUtils.IsPerkFieldRequired(this.Perks))
				{
					if (this.coneDamagePerkField == null)
					{
						this.coneDamagePerkField = new PerkField(this.Perks, PerkProperty.coneDamage, this.PerkRepository, this.CreatePerkApplicatorInfo());
					}
					result.Damage = this.coneDamagePerkField.Calculate(result.Damage);
				}
			}
		}
		return result;
	}

	public virtual float spellEffectDuration
	{
		get
		{
			float duration = this.troopTemplate.spellEffectDuration;
			if (PersonalPerkUtils.IsPerkFieldRequired(this.Perks))
			{
				if (this.spellEffectDurationPerkField == null)
				{
					this.spellEffectDurationPerkField = new PerkField(this.Perks, PerkProperty.spellEffectDuration, this.PerkRepository, this.CreatePerkApplicatorInfo());
				}
				duration = this.spellEffectDurationPerkField.Calculate(duration);
			}
			return duration;
		}
	}

	public virtual string projectileUsed
	{
		get
		{
			// An empty replacement projectile on the variation falls back to the template's
			// projectile.
			if (this.variation != null && !string.IsNullOrEmpty(this.variation.replacementProjectile))
			{
				return this.variation.replacementProjectile;
			}
			return this.troopTemplate.projectileUsed;
		}
	}
}
