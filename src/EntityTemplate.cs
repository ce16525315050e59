/*
 * Wraps an entity's configuration transfer object for gameplay and rendering code. CopyEntityFrom
 * stores the object and copies its id and type, and nearly every other property reads through to
 * that object on each access. Costs, damage resistances, tags, hunt lists and extra elemental
 * damage are parsed from the object's strings on first use and cached in private fields.
 * Subclasses customise the scale factor, prefab lookup, level naming, boost template and stats
 * text through virtual members.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EntityTemplate
{

	/// <summary>
	/// This is the backing transfer object, and the getters below read it live, so it must be set
	/// through CopyEntityFrom before any of them is used.
	/// </summary>
	public com.torvinex.panda.proto.EntityTemplateTo to;

	// Copied from the transfer object and accessed directly:
	public string id;
	public string type;
	
	// Getters for the fields of the transfer object
	public int level { get { return to.level; } }
	public string prefab { get { return to.prefab; } }
	public string baseSprite { get { return to.baseSprite; } }
	public string groundSprite { get { return to.groundSprite; } }
	public string shadowSprite { get { return to.shadowSprite; } }
	public string overlaySprite { get { return to.overlaySprite; } }
	public string destroySprite { get { return to.destroySprite; } }
	public string sheet { get { return to.sheet; } }
	public string groundSheet { get { return to.groundSheet; } }
	public int tileWidth { get { return to.tileHeight; } }
	public int tileHeight { get { return to.tileHeight; } }
	public float scoreValue { get { return to.scoreValue; } }
	public int HP { get { return to.HP; } }
	public int sortOrder { get { return to.sortOrder; } }		
	public float secondsPerAttack { get { return to.secondsPerAttack; } }
	public float attackRangeTiles { get { return to.attackRangeTiles; } }
	public float minAttackRangeTiles { get { return to.minAttackRangeTiles; } }
	public float damagePerHit { get { return to.damagePerHit; } }
	public float moveTilePerSec { get { return to.moveTilePerSec; } }
	public float secondaryChance { get { return to.secondaryChance; } }
	public float secondaryDamage { get { return to.secondaryDamage; } }
	public float secondarySplashTiles { get { return to.secondarySplashTiles; } }
	public string nameKey { get { return to.nameKey; } }
	public string descKey { get { return to.descKey; } }
	public string upgradeResource { get { return to.upgradeResource; } }
	public int upgradePrice { get { return to.upgradePrice; } }
	public int prefTargetDmgMult { get { return to.prefTargetDmgMult; } }
	public int attackDamageSelfMultiplier { get { return to.attackDamageSelfMultiplier; } }
	public float splashDamageTiles { get { return to.splashDamageTiles; } }
	public int hideInShop { get { return to.hideInShop; } }
	public float spriteScale { get { return to.spriteScale; } }
	public string unlockTokenRequired { get { return to.unlockTokenRequired; } }
	public string soundPrefix { get { return to.soundPrefix; } }
	public string buffAppliedOnAttack { get { return to.buffAppliedOnAttack; } }
	public float buffApplyTime { get { return to.buffApplyTime; } }
	public float projectileHeight { get { return to.projectileHeight; } }
	public float spawnedObjectRadius { get { return to.spawnedObjectRadius; } }
	public int transportedTroopQuantity { get { return to.transportedTroopQuantity; } }
	public string transportedTroopId { get { return to.transportedTroopId; } }
	public string transportedTroopVariationId { get { return to.transportedTroopVariationId; } }
	public float knockbackForce { get { return to.knockbackForce; } }
	public float knockbackTime { get { return to.knockbackTime; } }
	public string damageType { get { return to.damageType; } }
	public string damageResistance { get { return to.damageResistance; } }
	public string tags { get { return to.tags; } }
	public string variantImage { get { return to.variantImage; } }
	public string variantIcon { get { return to.variantIcon; } }
	public string variantName { get { return to.variantName; } }
	public float negatedDamage { get { return to.negatedDamage; } }
	public string passiveBuffId { get { return to.passiveBuffId; } }
	public float passiveBuffRange { get { return to.passiveBuffRange; } }
	public float passiveBuffTime { get { return to.passiveBuffTime; } }
	public string passiveBuffTargetType { get { return to.passiveBuffTargetType; } }
	public int passiveBuffCap { get { return to.passiveBuffCap; } }
	public float passiveBuffDelay { get { return to.passiveBuffDelay; } }
	public float passiveBuffCooldown { get { return to.passiveBuffCooldown; } }
	public float passiveBuffCastStopTime { get { return to.passiveBuffCastStopTime; } }
	public float passiveBuffHealthThreshold { get { return to.passiveBuffHealthThreshold; } }
	public string groundEffectPrefab { get { return to.groundEffectPrefab; } }
	public int honourRequiredToBuy { get { return to.honourRequiredToBuy; } }


	private Cost _purchaseCost; //cached purchase cost, only created when needed
	/// <summary>
	/// The cached Cost is rebuilt only when it is missing or its amount differs from
	/// to.purchasePrice, so a change of purchaseResource alone keeps the old Cost. A null
	/// purchaseResource gives an empty Cost, and a value assigned through the setter lasts only
	/// while its amount still matches.
	/// </summary>
	public Cost purchaseCost { 
		get {
			//check if cached value needs to be refreshed
			if(_purchaseCost == null || _purchaseCost.amount != to.purchasePrice) {
				if(to.purchaseResource != null) {
					_purchaseCost = new Cost(to.purchasePrice, ResourceTypesUtil.ResourceFromString(to.purchaseResource)); 
				} else {
					_purchaseCost = new Cost();
				}
			}
			return _purchaseCost;
		}
		set {
			_purchaseCost = value;
		}
	}

	private Cost _upgradeCost; //cached upgrade cost, only created when needed
	/// <summary>
	/// Follows the same caching rule as purchaseCost, keyed on upgradePrice and upgradeResource.
	/// </summary>
	public Cost upgradeCost {
		get {
			//check if cached value needs to be refreshed
			if(_upgradeCost == null || _upgradeCost.amount != upgradePrice) {
				if(upgradeResource != null) {
					_upgradeCost = new Cost(upgradePrice, ResourceTypesUtil.ResourceFromString(upgradeResource)); 
				} else {
					_upgradeCost = new Cost();
				}
			}
			return _upgradeCost;
		}
		set {
			_upgradeCost = value;
		}
	}

	public float GetScoreValue() {
		return scoreValue;
	}

	public string GetLocalName() {
		return Lang.GetString(GetNameKey(), null, true) ;
	}

	public string GetLocalDesc() {
		return Lang.GetString(GetDescKey(), null, true);
	}

	/// <summary>
	/// An empty or null nameKey falls back to id, whereas GetDescKey falls back only on null, so an
	/// empty descKey is passed through unchanged.
	/// </summary>
	public string GetNameKey() {
		return string.IsNullOrEmpty(nameKey) ? id : nameKey;
	}

	public string GetDescKey() {
		return descKey ?? id;
	}

	/// <summary>
	/// With level 3 this formats as "&lt;name&gt; &lt;Text_Level&gt; 3", and a level of 0 or below
	/// gives the name alone.
	/// </summary>
	public virtual string GetLocalNameWithLevel() {
		if( level > 0 ) {
			return string.Format( "{0} {1} {2}",
				GetLocalName(), GetLevelText(), level);
		} else {
			return string.Format( "{0}", GetLocalName());
		}
	}

	public static string GetLevelText() {
		return Lang.GetString ( "Text_Level" );
	}

	public string[] GetOverlaySprites() {
		return StringUtils.SplitByComma(overlaySprite);
	}

	/// <summary>
	/// Multiplies the configured spriteScale by a per-subclass hook; with spriteScale 1.5 and the
	/// base hook's 1.0, the result is 1.5.
	/// </summary>
	public float GetScaleFactor() {
		float factor = spriteScale;
		factor *= GetScaleForThisEntityType();
		return factor;
	}

	protected virtual float GetScaleForThisEntityType() {
		return 1.0f;
	}

	/// <summary>
	/// Falls back to the entity type when no soundPrefix is configured.
	/// </summary>
	public string GetSoundPrefix()
	{
		if (string.IsNullOrEmpty(this.soundPrefix))
		{
			return this.type;
		}
		return this.soundPrefix;
	}

	/// <summary>
	/// Falls back to the entities/default prefab whenever the template or variation prefab is unset
	/// or fails to load.
	/// </summary>
	public virtual GameObject GetGameObjectPrefab(EntityVariationTemplateWrapper variation) {
		UnityEngine.Object obj = GetTemplatePrefab(variation);
		if (obj == null) {
			return ResourcesCache.Load("entities/default") as GameObject;
		}
		return obj as GameObject;
	}

	/// <summary>
	/// A variation's non-empty replacementPrefab overrides the template prefab. The path is loaded
	/// under "entities/"; a failed load logs a warning and returns null, and an empty path returns
	/// null without logging.
	/// </summary>
	protected GameObject GetTemplatePrefab(EntityVariationTemplateWrapper variation) {
		GameObject obj = null;
		string prefabPath = prefab;
		if (variation != null && !string.IsNullOrEmpty(variation.replacementPrefab)) {
			prefabPath = variation.replacementPrefab;
		}
		if (!string.IsNullOrEmpty(prefabPath)) {
			obj = ResourcesCache.Load("entities/" + prefabPath) as GameObject;
			if (obj == null) {
				Logger.WarnCh("asset", "Missing entity prefab: entities/" + prefabPath);
			}
		}
		return obj;
	}

	/// <summary>
	/// Sets the transfer object and the copied id and type. The lazily parsed caches (resistances,
	/// tags, hunt lists, extra elemental damage) are not cleared here, so any already filled keep
	/// the values parsed from an earlier object.
	/// </summary>
	protected void CopyEntityFrom(com.torvinex.panda.proto.EntityTemplateTo v) {
		this.to = v;
		this.id = v.id;
		this.type = v.type;
	}

	/// <summary>
	/// Parsed from damageResistance on first use and then kept for the life of the object.
	/// </summary>
	private Dictionary<string, StringAndFloat> damageResistanceByType = null;


	public bool HasDamageResistanceAgainst(string damageType) {
		bool hasDamageResist = false;
		if (damageResistanceByType == null) {
			this.damageResistanceByType = ParseDamageResistanceFromString(this.damageResistance);
		}
		if (damageResistanceByType != null) {
			hasDamageResist = damageResistanceByType.ContainsKey(damageType);
		}
		return hasDamageResist;
	}

	/// <summary>
	/// Builds a map keyed by each entry's type, and Dictionary.Add throws ArgumentException if the
	/// same type appears twice.
	/// </summary>
	public static Dictionary<string, StringAndFloat> ParseDamageResistanceFromString(string damageResistance) {
		List<StringAndFloat> stringAndFloats = StringUtils.SplitToStringAndFloats(damageResistance);
		Dictionary<string, StringAndFloat> byType = new Dictionary<string, StringAndFloat>();
		foreach(StringAndFloat sf in stringAndFloats) {
			byType.Add(sf.type, sf);
		}
		return byType;
	}

	/// <summary>
	/// Returns the cached dictionary's live Values view rather than a copy.
	/// </summary>
	public ICollection<StringAndFloat> GetDamageResistances() {
		if (damageResistanceByType == null) {
			this.damageResistanceByType = ParseDamageResistanceFromString(this.damageResistance);
		}
		ICollection<StringAndFloat> sfs = null;
		if (damageResistanceByType != null) {
			sfs = damageResistanceByType.Values;
		}
		return sfs;
	}

	/// <summary>
	/// Returns the stored multiplier for that damage type, or 1.0, meaning no change, when the type
	/// has no entry.
	/// </summary>
	public float GetDamageResistanceAgainst(string damageType) {
		float resistMult = 1.0f;
		if (damageResistanceByType == null) {
			this.damageResistanceByType = ParseDamageResistanceFromString(this.damageResistance);
		}
		StringAndFloat sf;
		if (damageResistanceByType != null && damageResistanceByType.TryGetValue(damageType, out sf)) {
			resistMult = sf.value;
		}
		return resistMult;
	}

	private HashSet<EntityTemplateTags> _tags;

	/// <summary>
	/// Each comma-separated name is parsed with Enum.Parse, which is case-sensitive, and names that
	/// fail are logged and skipped so that one bad entry does not drop the others.
	/// </summary>
	private HashSet<EntityTemplateTags> ParseEnumSetFromCommaSeperatedList(string commaSeperatedListOfEnumValues)
	{
		HashSet<EntityTemplateTags> hashSet = new HashSet<EntityTemplateTags>(EntityTemplateTagsComparer.Instance);
		string[] split = StringUtils.SplitByComma(commaSeperatedListOfEnumValues);
		foreach (string typeAsString in split) 
		{
			try 
			{
				hashSet.Add((EntityTemplateTags)System.Enum.Parse(typeof(EntityTemplateTags), typeAsString));
			} 
			catch (System.ArgumentException) 
			{
				Logger.WarnCh("config", "The value '" + typeAsString + "' was not a valid type for enum '" + typeof(EntityTemplateTags) + "' so it was ignored.");
			}
		}
		return hashSet;
	}

	/// <summary>
	/// Parsed once and cached; HasTag, and through it IsZoomEffectDisabled and IsAdditiveVarient,
	/// read the set from here.
	/// </summary>
	public HashSet<EntityTemplateTags> Tags
	{
		get
		{
			if (_tags == null) 
			{
				_tags = ParseEnumSetFromCommaSeperatedList(this.tags);
			}
			return _tags;
		}
	}

	public bool HasTag(EntityTemplateTags tag) 
	{
		return Tags != null && Tags.Contains(tag);
	}

	public bool IsZoomEffectDisabled()
	{
		return HasTag(EntityTemplateTags.noZoom);
	}

	public bool IsAdditiveVarient()
	{
		return HasTag(EntityTemplateTags.additiveVari);
	}

	public string onlyDamageTargetTypes {
		get {
			return this.to.onlyDamageTargetTypes;
		}
	}

	/// <summary>
	/// The base template has no boost, and subclasses may override this.
	/// </summary>
	public virtual com.torvinex.panda.proto.BuildingBoostTemplate BoostTemplate { get { return null; } }

	public virtual String StatsString() {
		return string.Empty;
	}


	private string[] _huntTargetsWithTags;
    /// <summary>
    /// Split from the transfer object on first read and cached, in the same way as huntTags below.
    /// </summary>
    public string[] huntTargetsWithHuntTags
    {
		get 
		{
			if(null == _huntTargetsWithTags)
				this._huntTargetsWithTags = StringUtils.SplitByComma(this.to.huntTargetsWithHuntTags);
			return this._huntTargetsWithTags;
		}    
	}
    public float huntTargetDamageMultiplier { get{ return this.to.huntTargetDamageMultiplier;} }
    private string[] _huntTags;
    public string[] huntTags
    {
		get 
		{
			if(null == _huntTags)
				this._huntTags = StringUtils.SplitByComma(this.to.huntTags);
			return this._huntTags;
		}      
	}

	private Dictionary<string, ExtraElementalDamageInfo> extraElementalDamageInfo;

	/// <summary>
	/// Built once from the transfer object's extraElementalDamages and extraElementalDamageSplashes
	/// strings and then cached.
	/// </summary>
	public Dictionary<string, ExtraElementalDamageInfo> ExtraElementalDamage {
		get {
			if (extraElementalDamageInfo == null) {
				extraElementalDamageInfo = ExtraElementalDamageInfo.ParseExtraElementalDamage(
					to.extraElementalDamages,
					to.extraElementalDamageSplashes);
			}
			return extraElementalDamageInfo;
		}
	}

	public override string ToString()
	{
		return "Entity template with id: " + this.id;
	}
}
