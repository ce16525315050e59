/*
 * Wraps one EntityVariationTemplate and exposes its fields as read-only properties, most of which
 * read straight through to the template on every access. Several string fields are turned into
 * structured data on first use and kept in private cache fields: damage resistances, extra
 * elemental damage, hunt tags, hunt targets and buff immunities. A cached value is reused while it
 * is non-null, so later changes to the template's strings are not picked up once parsed.
 * ExtraElementalDamageInfo.ParseExtraElementalDamage merges two separate property strings into one
 * per-damage-type dictionary, which the wrapper caches.
 */
using Pathfinding.Serialization.JsonFx;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.panda.proto;


public class EntityVariationTemplateWrapper
{
    /// <summary>
    /// The backing record; every pass-through property below dereferences it, and tags is the only
    /// one that checks it for null.
    /// </summary>
    private EntityVariationTemplate template;
    /// <summary>
    /// Lazily filled by damageResistanceByType; stays null until the first resistance lookup.
    /// </summary>
    private Dictionary<string, StringAndFloat> _damageResistanceByType;
    private Dictionary<string, ExtraElementalDamageInfo> _extraElementalDamage;
    private string[] _huntTags;
    private string[] _variationHuntTargetsWithHuntTags;
    private BuffImmunities _buffImmunities;

    /// <summary>
    /// A null template is reported through Logger.ErrorCh on the config channel, and the assignment
    /// below still runs.
    /// </summary>
    public EntityVariationTemplateWrapper( EntityVariationTemplate template )
    {
        if( template == null )
            Logger.ErrorCh( "config", ErrorCode.ENTITY_ERROR, "Cannot make an entity variation template wrapper without a template." );

        this.template = template;
    }

    public string addedOverlay { get { return template.addedOverlay; } }
    public int allyBuffCapModifier { get { return template.allyBuffCapModifier; } }
    public float allyBuffCastStopTime { get { return template.allyBuffCastStopTime; } }
    public float allyBuffCooldown { get { return template.allyBuffCooldown; } }
    public float allyBuffDelay { get { return template.allyBuffDelay; } }
    public int allyBuffIncludeSelf { get { return template.allyBuffIncludeSelf; } }
    public float allyBuffRange { get { return template.allyBuffRange; } }
    public float allyBuffTime { get { return template.allyBuffTime; } }
    public string allyBuffType { get { return template.allyBuffType; } }
    public string baseSprite { get { return template.baseSprite; } }
    public string buffAppliedOnAttack { get { return template.buffAppliedOnAttack; } }
    public float buffApplyChance { get { return template.buffApplyChance; } }
    public float buffApplyTime { get { return template.buffApplyTime; } }
    public float damageAddition { get { return template.damageAddition; } }
    public float damageMultiplier { get { return template.damageMultiplier; } }

    /// <summary>
    /// Raw resistance string; the parsed form below reads template.damageResistance directly rather
    /// than going through this property.
    /// </summary>
    string damageResistance { get { return template.damageResistance; } }

    /// <summary>
    /// Parses the template string with EntityTemplate.ParseDamageResistanceFromString on first read
    /// and caches it; if the parser returns null, the next read parses again.
    /// </summary>
    Dictionary<string, StringAndFloat> damageResistanceByType {
        get {
            if( _damageResistanceByType == null )
            {
                _damageResistanceByType = EntityTemplate.ParseDamageResistanceFromString( template.damageResistance );
            }
            return _damageResistanceByType;
        }
    }

    /// <summary>
    /// Returns the dictionary's Values collection, which reflects the cached dictionary itself, or
    /// null when no resistances were parsed, so callers must handle null.
    /// </summary>
    public ICollection<StringAndFloat> GetDamageResistances()
    {
        ICollection<StringAndFloat> foundDamageResistances = null;
        if( damageResistanceByType != null )
            foundDamageResistances = this.damageResistanceByType.Values;

        return foundDamageResistances;
    }

    /// <summary>
    /// False when nothing was parsed. Otherwise this is a key lookup, where Dictionary.ContainsKey
    /// throws on a null damageType.
    /// </summary>
    public bool HasDamageResistanceAgainst( string damageType )
    {
        bool foundDamageResistance = false;
        if( damageResistanceByType != null )
            foundDamageResistance = this.damageResistanceByType.ContainsKey( damageType );
        return foundDamageResistance;
    }

    /// <summary>
    /// Defaults to 1 when no resistances were parsed or the type has no entry. For example, a
    /// parsed entry with value 0.5 for a type yields 0.5, and an unlisted type yields 1.
    /// </summary>
    public float GetDamageResistanceAgainst( string damageType )
    {
        float damageResistance = 1;
        StringAndFloat foundResistance;
        if( damageResistanceByType != null && this.damageResistanceByType.TryGetValue( damageType, out foundResistance ) )
            damageResistance = foundResistance.value;

        return damageResistance;
    }

    public string damageType { get { return template.damageType; } }
    public string effects { get { return template.effects; } }
    public string explosiveDeathProperties { get { return template.explosiveDeathProperties; } }
    public string extraElementalDamages { get { return template.extraElementalDamages; } }

    /// <summary>
    /// Keyed by damage type and combining both extra-damage strings. The parser never returns null,
    /// so this is computed once per wrapper. Callers receive the cached instance itself, so changes
    /// they make to it persist for later readers.
    /// </summary>
    public Dictionary<string, ExtraElementalDamageInfo> ExtraElementalDamageSplashes
    {
        get {
            if( _extraElementalDamage == null )
            {
                _extraElementalDamage = ExtraElementalDamageInfo.ParseExtraElementalDamage( template.extraElementalDamages, template.extraElementalDamageSplashes );
            }
            return _extraElementalDamage;
        }
    }

    public int hideInShop { get { return template.hideInShop; } }
    public float HPMultiplier { get { return template.HPMultiplier; } }

    /// <summary>
    /// Splits template.huntTags by comma on first access and reuses the resulting array afterwards.
    /// </summary>
    public string[] huntTags
    {
        get {
            if( _huntTags == null )
            {
                _huntTags = StringUtils.SplitByComma( template.huntTags );
            }
            return _huntTags;
        }
    }

    public float huntTargetDamageMultiplier { get { return template.huntTargetDamageMultiplier; } }

    /// <summary>
    /// Same lazy comma split as huntTags, applied to template.huntTargetsWithHuntTags and cached in
    /// its own field.
    /// </summary>
    public string[] huntTargetsWithHuntTags
    {
        get {
            if( _variationHuntTargetsWithHuntTags == null )
            {
                _variationHuntTargetsWithHuntTags = StringUtils.SplitByComma( template.huntTargetsWithHuntTags );
            }
            return _variationHuntTargetsWithHuntTags;
        }
    }

    public string icon { get { return template.icon; } }
    public string id { get { return template.id; } }
    public string image { get { return template.image; } }
    public int level { get { return template.level; } }
    public string name { get { return template.name; } }
    public List<string> ownerTypes { get { return template.ownerTypes; } }
    public int passiveBuffCapModifier { get { return template.passiveBuffCapModifier; } }
    public float passiveBuffCastStopTime { get { return template.passiveBuffCastStopTime; } }
    public float passiveBuffCooldown { get { return template.passiveBuffCooldown; } }
    public float passiveBuffDelay { get { return template.passiveBuffDelay; } }
    public string passiveBuffId { get { return template.passiveBuffId; } }
    public float passiveBuffRange { get { return template.passiveBuffRange; } }
    public string passiveBuffTargetType { get { return template.passiveBuffTargetType; } }
    public float passiveBuffTime { get { return template.passiveBuffTime; } }
    public string projectileId { get { return template.projectileId; } }
    public int requiredCastleLevel { get { return template.requiredCastleLevel; } }
    public int requiredOwnerLevel { get { return template.requiredOwnerLevel; } }
    public float secondaryChance { get { return template.secondaryChance; } }
    public float secondaryDamage { get { return template.secondaryDamage; } }
    public float secondarySplashTiles { get { return template.secondarySplashTiles; } }
    public float secondsPerAttack { get { return template.secondsPerAttack; } }
    public string specialAbility { get { return template.specialAbility; } }
    public float splashDamageTilesMultiplier { get { return template.splashDamageTilesMultiplier; } }
    /// <summary>
    /// With a null template, a new empty list is returned on each call, so additions to it are
    /// lost; otherwise the template's own list is returned.
    /// </summary>
    public List<string> tags { get { if( template != null ) return template.tags; else return new List<string>(); } }
    public string transportedTroopId { get { return template.transportedTroopId; } }
    public int transportedTroopQuantity { get { return template.transportedTroopQuantity; } }
    public string transportedTroopVariationId { get { return template.transportedTroopVariationId; } }
    public string type { get { return template.type; } }
    public int upgradePrice { get { return template.upgradePrice; } }
    public string upgradeResource { get { return template.upgradeResource; } }
    public int upgradeTimeSec { get { return template.upgradeTimeSec; } }
    public float walkSpeedMultiplier { get { return template.walkSpeedMultiplier; } }
    

    /// <summary>
    /// Builds a BuffImmunities from template.additionalBuffImmunity on the first call and delegates
    /// every check to it.
    /// </summary>
    public bool IsImmuneToBuff( string buff )
    {
        if( _buffImmunities == null  )
        {
            _buffImmunities = new BuffImmunities( template.additionalBuffImmunity );
        }
        return _buffImmunities.IsImmuneToBuff( buff );
    }

    public string tokenRequired { get { return template.tokenRequired; } }
    public float radialRange { get { return template.radialRange; } }
    public float additionalKnockbackForce { get { return template.additionalKnockbackForce; } }
    public float additionalKnockbackTime { get { return template.additionalKnockbackTime; } }
    public string replacementPrefab { get { return template.replacementPrefab; } }
    public float additionalAttackRange { get { return template.additionalAttackRange; } }
    public int resurrectTroopCap { get { return template.resurrectTroopCap; } }
    public float resurrectTroopTileRange { get { return template.resurrectTroopTileRange; } }
    public string resurrectTroopId { get { return template.resurrectTroopId; } }

    /// <summary>
    /// Identifies the wrapper by variation id only.
    /// </summary>
    public override string ToString()
    {
        return "Variation id: " + id;
    }

    public string groundEffectPrefab { get { return template.groundEffectPrefab; } }
    public string replacementProjectile { get { return template.replacementProjectile; } }
}


/// <summary>
/// Extra damage and extra splash value for one damage type, as produced by
/// ParseExtraElementalDamage. A field that its source string does not mention stays at 0.
/// </summary>
public class ExtraElementalDamageInfo
{
    public string damageType;
    public float extraDamage;
    public float extraDamageSplash;

    public ExtraElementalDamageInfo()
    {
    }

    /// <summary>
    /// Field-by-field copy; the three fields are a string and two floats, so the copy shares
    /// nothing mutable with other.
    /// </summary>
    public ExtraElementalDamageInfo( ExtraElementalDamageInfo other )
    {
        this.damageType = other.damageType;
        this.extraDamage = other.extraDamage;
        this.extraDamageSplash = other.extraDamageSplash;
    }

    /// <summary>
    /// Runs two passes over the same dictionary: the first sets extraDamage and the second sets
    /// extraDamageSplash, each creating an entry for a type it has not seen. For example, if the
    /// damage string yields (fire, 5) and the splash string yields (fire, 2) and (ice, 1), the
    /// result is fire {5, 2} and ice {0, 1}.
    /// </summary>
    public static Dictionary<string, ExtraElementalDamageInfo> ParseExtraElementalDamage( string extraElementalDamageProperties, string extraElementalSplashProperties )
    {
        Dictionary<string, ExtraElementalDamageInfo> extraElementalDamageDictionary = new Dictionary<string, ExtraElementalDamageInfo>();
        if( !string.IsNullOrEmpty( extraElementalDamageProperties ) )
        {
            List<StringAndFloat> parsedProps = StringUtils.SplitToStringAndFloats( extraElementalDamageProperties );
            foreach( var extraElementalDamageProp in parsedProps )
            {
                ExtraElementalDamageInfo damageInfo;
                // A type repeated within the same string reuses the existing entry, so its last
                // value wins instead of Add throwing on a duplicate key.
                if( !extraElementalDamageDictionary.TryGetValue( extraElementalDamageProp.type, out damageInfo ) )
                {
                    damageInfo = new ExtraElementalDamageInfo();
                    damageInfo.damageType = extraElementalDamageProp.type;

                    extraElementalDamageDictionary.Add( damageInfo.damageType, damageInfo );
                }

                damageInfo.damageType = extraElementalDamageProp.type;
                damageInfo.extraDamage = extraElementalDamageProp.value;
            }
        }
        // A null or empty splash string leaves every extraDamageSplash at 0.
        if( !string.IsNullOrEmpty( extraElementalSplashProperties ) )
        {
            List<StringAndFloat> parsedProps = StringUtils.SplitToStringAndFloats( extraElementalSplashProperties );
            foreach( var extraElementalDamageProp in parsedProps )
            {
                ExtraElementalDamageInfo damageInfo;
                // Types that appear only in the splash string get a new entry here, so their
                // extraDamage remains 0.
                if( !extraElementalDamageDictionary.TryGetValue( extraElementalDamageProp.type, out damageInfo ) )
                {
                    damageInfo = new ExtraElementalDamageInfo();
                    damageInfo.damageType = extraElementalDamageProp.type;

                    extraElementalDamageDictionary.Add( damageInfo.damageType, damageInfo );
                }
                damageInfo.extraDamageSplash = extraElementalDamageProp.value;
            }
        }
        // Never null; the dictionary is empty when both strings are null or empty.
        return extraElementalDamageDictionary;
    }
}
