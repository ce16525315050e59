/*
 * Wraps one troop or spell level's transfer data and builds game entities from it. CopyFrom stores
 * the data object in tto and copies the shared entity fields. Most properties then read tto
 * directly, and a few values (giant boulder jump settings, buff immunities, icons) are parsed from
 * tto strings once on first read and cached. createEntity builds a TileEntity and attaches
 * behaviour components chosen from the template's type, tags, flags, owner, world mode and siege
 * flag, with the choice chain running in a fixed order. Each component step has its own try/catch,
 * so a failing step is logged and the rest still run.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using com.torvinex.panda.proto;

/// <summary>
/// Template for a troop or spell level. CopyFrom must run before any tto-backed member is read, and
/// before the lazily cached values are first built, because those caches are computed once and not
/// rebuilt.
/// </summary>
public class TroopTemplate : EntityTemplate {
    /// <summary>
    /// Transfer data that backs nearly every property here. It is assigned only by CopyFrom; until
    /// then tto-backed getters throw on the null reference.
    /// </summary>
    public TroopTemplateTo tto;

    //Troop specific
    private bool haveCheckedGiantBoulderProperties = false;
    /// <summary>
    /// Built from tto.buffImunity on the first IsImmuneToBuff call and reused afterwards.
    /// </summary>
    private BuffImmunities _buffImmunities = null;
    /// <summary>
    /// Filled by splitting tto.icon on commas the first time icons is read.
    /// </summary>
    private string[] _icons = null;
    /// <summary>
    /// The default jump height, kept unless tto.giantBoulderProperties names
    /// giantBoulderJumpHeight. The same holds for the next two fields and their keys.
    /// </summary>
    private float _giantBoulderJumpHeight = 3;
    private float _giantBoulderJumpDuration = 1.5f;
    private float _giantBoulderJumpCollisionRange = 1.5f;

    public string targetPref { get { return tto.targetPref; } }

    public int spaceUsed { get { return tto.spaceUsed; } }
    public int trainingTimeSec { get { return tto.trainingTimeSec; } }
    public int upgradeTimeSec { get { return tto.upgradeTimeSec; } }
    public string projectileUsed { get { return tto.projectileUsed; } }

    public string smithType { get { return tto.smithType; } }
    public int smithLevelToUpgrade { get { return tto.smithLevelToUpgrade; } }
    public int smithLevelToBuild { get { return tto.smithLevelToBuild; } }

    public float allyBuffRange { get { return tto.allyBuffRange; } }
    public string allyBuffType { get { return tto.allyBuffType; } }
    public float allyBuffTime { get { return tto.allyBuffTime; } }
    public int allyBuffCap { get { return tto.allyBuffCap; } }
    public float allyBuffDelay { get { return tto.allyBuffDelay; } }
    public float allyBuffCooldown { get { return tto.allyBuffCooldown; } }
    public string buffImunity { get { return tto.buffImunity; } }
    public float allyBuffCastStopTime { get { return tto.allyBuffCastStopTime; } }

    public int prefersStraightLines { get { return tto.prefersStraightLines; } }

    public string upgradeKey { get { return tto.upgradeKey; } }
    public string uiImage { get { return tto.uiImage; } }
    public string uiImageSmall { get { return tto.uiImageSmall; } }
    public string dojoType { get { return tto.dojoType; } }
    public int spellSpacedUsed { get { return tto.spellSpacedUsed; } }
    public int isSpell { get { return tto.isSpell; } }

    public string spellEffect { get { return tto.spellEffect; } }
    public float spellEffectDuration { get { return tto.spellEffectDuration; } }
    public float spellEffectDelay { get { return tto.spellEffectDelay; } }
    public int spellEffectRepetitions { get { return tto.spellEffectRepetitions; } }
    public float spellEffectRepeatTime { get { return tto.spellEffectRepeatTime; } }

    public string spellTargetType { get { return tto.spellTargetType; } }
    public float knockbackMultiplier { get { return tto.knockbackMultiplier; } }
    public int donationXpValue { get { return tto.donationXpValue; } }

    public int ignoreOpposingTroops { get { return tto.ignoreOpposingTroops; } }

    public int teleportsToTarget { get { return tto.teleportsToTarget; } }
    public float preTeleportTime { get { return tto.preTeleportTime; } }
    public float postTeleportTime { get { return tto.postTeleportTime; } }
    public string deathFrame { get { return tto.deathFrame; } }
    public int honourRequired { get { return tto.honourRequired; } }
    public int numberOfProjectiles { get { return tto.numberOfProjectiles; } }

    /// <summary>
    /// Damage per second of this level: damage per hit over seconds per attack.
    /// </summary>
    public float GetDPS() { return secondsPerAttack > 0 ? damagePerHit / secondsPerAttack : 0f; }

    /// <summary>
    /// Parses tto.giantBoulderProperties the first time any giant boulder getter runs. The flag is
    /// set before parsing, so a bad string is parsed and logged only once, not on every read.
    /// </summary>
    private void UpdateGiantBoulderProperties() {
        if (!haveCheckedGiantBoulderProperties) {
            haveCheckedGiantBoulderProperties = true;

            // An empty or null string leaves all three jump fields at their defaults.
            if (!string.IsNullOrEmpty(tto.giantBoulderProperties)) {
                // The format is comma-separated "key:value" pairs. For example,
                // "giantBoulderJumpHeight:4,giantBoulderJumpDuration:2" gives height 4 and
                // duration 2, while collision range stays at 1.5.
                var properties = StringUtils.SplitByComma(tto.giantBoulderProperties);
                for (int i = 0; i < properties.Length; i++) {
                    var splitProperty = StringUtils.SplitByColon(properties[i]);
                    // Entries without exactly one colon, and keys that match none of the three
                    // names, are skipped without logging.
                    if (splitProperty != null && splitProperty.Length == 2) {
                        if (splitProperty[0] == "giantBoulderJumpHeight") {
                            // The parse uses the invariant culture, so a decimal point is read the
                            // same way on every device locale.
                            if (!float.TryParse(splitProperty[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _giantBoulderJumpHeight)) {
                                Logger.Error(ErrorCode.ASSET_ERROR, "Couldn't parse giant boulder property '" + properties[i] + "'.");
                            }
                        } else if (splitProperty[0] == "giantBoulderJumpDuration") {
                            if (!float.TryParse(splitProperty[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _giantBoulderJumpDuration)) {
                                Logger.Error(ErrorCode.ASSET_ERROR, "Couldn't parse giant boulder property '" + properties[i] + "'.");
                            }
                        } else if (splitProperty[0] == "giantBoulderJumpCollisionRange") {
                            if (!float.TryParse(splitProperty[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _giantBoulderJumpCollisionRange)) {
                                Logger.Error(ErrorCode.ASSET_ERROR, "Couldn't parse giant boulder property '" + properties[i] + "'.");
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The first get triggers the one-time parse. A value assigned through the setter before that
    /// first get is replaced if the properties string contains this key.
    /// </summary>
    public float GiantBoulderJumpHeight {
        get {
            UpdateGiantBoulderProperties();
            return _giantBoulderJumpHeight;
        }
        set {
            _giantBoulderJumpHeight = value;
        }
    }

    public float GiantBoulderJumpDuration {
        get {
            UpdateGiantBoulderProperties();
            return _giantBoulderJumpDuration;
        }
        set {
            _giantBoulderJumpDuration = value;
        }
    }

    public float GiantBoulderJumpCollisionRange {
        get {
            UpdateGiantBoulderProperties();
            return _giantBoulderJumpCollisionRange;
        }
        set {
            _giantBoulderJumpCollisionRange = value;
        }
    }

    public string ConeDamageProperties { get { return tto.coneDamageProperties; } }
    public float teleportRange { get { return tto.teleportRange; } }
    public int teleportToLeftOffsetX { get { return tto.teleportToLeftOffsetX; } }
    public int teleportToAboveOffsetY { get { return tto.teleportToAboveOffsetY; } }
    public string supportedFacingDirections { get { return tto.supportedFacingDirections; } }
    public float delayBetweenAttacks { get { return tto.delayBetweenAttacks; } }
    /// <summary>
    /// True only when the raw value is exactly 1. Any other number, such as 2, reads as false.
    /// </summary>
    public bool isFlying { get { return tto.isFlying == 1; } }
    public float MinimumAttackDuration { get { return tto.minimumAttackDuration; } }

    public float salvoCooldown { get { return tto.salvoCooldown; } }
    public int salvoAttacksCount { get { return tto.salvoAttacksCount; } }
    public string attackFxOnEnemy { get { return tto.attackFxOnEnemy; } }

    /// <summary>
    /// Null gives false. A template counts if isSpell is any positive number or if it has the
    /// isFakeSpell tag. createEntity, by contrast, tests isSpell == 1.
    /// </summary>
    public static bool IsSpellOrFakeSpell(TroopTemplate troopTemplate) {
        return troopTemplate != null && (troopTemplate.isSpell > 0 || troopTemplate.HasTag(EntityTemplateTags.isFakeSpell));
    }
    public string hudMessage { get { return tto.hudMessage; } }
    public float deployCooldown { get { return tto.deployCooldown; } }
    public string secondaryAttackProjectile { get { return tto.secondaryAttackProjectile; } }
    public int numberOfSecondaryProjectiles { get { return tto.numberOfSecondaryProjectiles; } }

    /// <summary>
    /// Uses the variation's template prefab when one exists. Otherwise it falls back to a stock
    /// prefab from ResourcesCache: the troop default when Constants.Test3DTroops is set, and the
    /// building default otherwise.
    /// </summary>
    public override UnityEngine.GameObject GetGameObjectPrefab(EntityVariationTemplateWrapper variation) {
        UnityEngine.GameObject templatePrefab = GetTemplatePrefab(variation);

        if (templatePrefab == null) {
            if (Constants.Test3DTroops) {
                return ResourcesCache.Load("entities/troop_default") as UnityEngine.GameObject;
            } else {
                return ResourcesCache.Load("entities/building_default") as UnityEngine.GameObject;
            }
        }

        return templatePrefab;
    }

    /// <summary>
    /// Builds an entity and decides its behaviour from one if/else chain, where the first match
    /// wins. The checks run in this order: villager type, resourceCarrier type, siege mode with a
    /// projectile, Canvas/Visiting mode, spell, and finally the general combat troop path. Only the
    /// combat path adds attack, buff, scaling and resurrection components. The method returns null
    /// only for a spell in Canvas or Visiting mode; in every other case the entity is returned,
    /// even if some component steps failed and were logged.
    /// </summary>
    public TileEntity createEntity(OwnerType owner, TileWorldMode mode, bool siegeMode = false, EntityVariationTemplateWrapper variation = null) {
        //Troop specific

        TileEntity returnEntity = new TileEntity(this, owner, variation);
        // Added before any other component, on every path.
        OnDamagePerkLogger.AddToTileEnity(returnEntity);

        // Captured once here. The later checks and the projectile and buff branches all use this
        // local rather than re-reading returnEntity.TroopParameters.
        TroopEntityParameters parameters = returnEntity.TroopParameters;

        try {
            // When the entity was built without troop parameters, or with parameters missing their
            // template, they are created again from this template, the variation and the owner's
            // perk applicator.
            if (parameters == null) {
                Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Troop parameters for " + returnEntity + " were null at start of create entity (entity params were " + returnEntity.Parameters + " )");
                returnEntity.CreateParameters(this, variation, PersonalPerkUtils.GetUserProfileForOwnerType(owner).PerkApplicator);
            } else {
                if (parameters.troopTemplate == null) {
                    Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Troop template in troop parameters for " + returnEntity + " was null at start of create entity (entity params were " + returnEntity.Parameters + " )");
                    returnEntity.CreateParameters(this, variation, PersonalPerkUtils.GetUserProfileForOwnerType(owner).PerkApplicator);
                }
            }
        } catch (Exception e) {
            Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error doing first troop param null check on " + returnEntity + " : " + e);
        }

        try {
            // The secondary projectile component is added on every path, before the type-specific
            // branches, whenever the template names a secondary attack projectile.
            if (!string.IsNullOrEmpty(secondaryAttackProjectile)) {
                returnEntity.AddComponent(new ProjectileSecondaryAttackTileEntityComponent(mode));
            }
        } catch (Exception e) {
            Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding secondary projectile to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
        }

        // The type string is tested before siege mode or world mode, so a villager stays a
        // villager in every mode.
        if (type == "villager") {
            try {
                VillagerEntityComponent component = new VillagerEntityComponent();
                returnEntity.AddComponent(component);
                returnEntity.canJump = true;

                returnEntity.AddComponent(new TroopTileEntityComponent());

                // Villagers get a dying component, but resource carriers do not.
                AddDyingEntityComponent(returnEntity);

                returnEntity.entityType = EntityType.EntityType_Villager;
            } catch (Exception e) {
                Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding villager component to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
            }
        } else if (type == "resourceCarrier") {
            try {
                ResourceCarrierEntityComponent component = new ResourceCarrierEntityComponent();

                returnEntity.AddComponent(component);
                returnEntity.canJump = true;

                returnEntity.AddComponent(new TroopTileEntityComponent());

                returnEntity.entityType = EntityType.EntityType_Villager;
            } catch (Exception e) {
                Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding resource carrier component to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
            }
        } else if (siegeMode && !string.IsNullOrEmpty(parameters.projectileUsed)) {
            
            try {
                RangedSiegeTileEntityComponent siegeComponent = new RangedSiegeTileEntityComponent();
                returnEntity.AddComponent(siegeComponent);
                returnEntity.AddComponent(new TroopTileEntityComponent());
                returnEntity.entityType = EntityType.EntityType_Unit;
            } catch (Exception e) {
				Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding siege mode component to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
            }
        } else if (mode == TileWorldMode.Canvas || mode == TileWorldMode.Visiting) {
            try {
                // Spells have no entity on the home or visit canvas, so the caller receives null.
                if (isSpell == 1) {
                    return null;
                } else {
                    returnEntity.entityType = EntityType.EntityType_Unit;
                    returnEntity.AddComponent(new TroopTileEntityComponent());

                    // The Canvas/Visiting behaviour is chosen in this order: the jade lion tag,
                    // then teleporting, then the default canvas troop. Only the teleporting
                    // variant leaves canJump unset.
                    if (HasTag(EntityTemplateTags.jadelion)) {
                        var lionComponent = new CanvasLionComponent();

                        returnEntity.AddComponent(lionComponent);
                        returnEntity.canJump = true;
                    } else if (teleportsToTarget == 1) {
                        var teleportsAroundWhenAtHomeTroopComponent = new TeleportsAroundWhenAtHomeTroopComponent();

                        returnEntity.AddComponent(teleportsAroundWhenAtHomeTroopComponent);

                    } else {
                        var troopComponent = new CanvasTroopTroopComponent();

                        returnEntity.AddComponent(troopComponent);
                        returnEntity.canJump = true;
                    }
                }
            } catch (Exception e) {
                Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding canvas components to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
            }
        } else if (isSpell == 1) {
            try {
                returnEntity.entityType = EntityType.EntityType_Spell;
                // Spells and combat troops start aiming at the template's preferred target type;
                // the other two arguments are passed as 0 and false.
                returnEntity.SetNewPreferredTarget(targetPref, 0f, false);
                SpellEntityComponent component = new SpellEntityComponent();
                returnEntity.AddComponent(component);
            } catch (Exception e) {
                Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding spell component to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
            }
        } else {
            try {
                returnEntity.entityType = EntityType.EntityType_Unit;
                returnEntity.SetNewPreferredTarget(targetPref, 0f, false);
                returnEntity.AddComponent(new TroopTileEntityComponent());
            } catch (Exception e) {
                Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding troop component to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
            }

            // This step sits outside the preceding try, so it runs even if adding the troop
            // component failed.
            AddDyingEntityComponent(returnEntity);

            returnEntity.instantDeath = false;

            // Attackers get a movement style from one exclusive chain, where the first match wins:
            // flyer tag, wall jump tag, fake spell, ally follower, straight-line preference,
            // teleporting, and finally the default set. The default set is path selector plus
            // mover, with a pursuer added unless ignoreOpposingTroops is set.
            if (owner == OwnerType.Owner_Offence) {
                try {
                    if (HasTag(EntityTemplateTags.flyerTroop)) {
                        FlyerTroopComponent component = new FlyerTroopComponent();
                        returnEntity.AddComponent(component);
                        returnEntity.canJump = true;
                    } else if (HasTag(EntityTemplateTags.wallJump)) {
                        var wallJumpTroopComponent = new WallJumperTroopComponent();
                        returnEntity.AddComponent(wallJumpTroopComponent);
                        returnEntity.canJump = true;
                    } else if (HasTag(EntityTemplateTags.isFakeSpell)) {
                        var giantBoulderTroopComponent = new GiantBoulderTroopComponent();
                        returnEntity.AddComponent(giantBoulderTroopComponent);
                    } else if (targetPref == "Ally") {
                        var component = new AllyFollowerEntityComponent();

                        returnEntity.AddComponent(component);
                        returnEntity.canJump = true;
                    } else if (prefersStraightLines == 1) {
                        var component = new StraightLinePrefEntityComponent();

                        returnEntity.AddComponent(component);

                    } else if (teleportsToTarget == 1) {
                        var component = new TeleportsAroundWhenAttackingEntityComponent();

                        returnEntity.AddComponent(component);
                    } else {
                        var selectorTileEntityComponent = new PathSelectorTileEntityComponent();

                        returnEntity.AddComponent(selectorTileEntityComponent);

                        var moverTileEntityComponent = new MoverTileEntityComponent();
                        returnEntity.AddComponent(moverTileEntityComponent);

                        // Only exactly 0 adds the pursuer; any nonzero value skips it.
                        if (ignoreOpposingTroops == 0) {
                            var pursuerEntityComponent = new UnitPursuerEntityComponent();
                            returnEntity.AddComponent(pursuerEntityComponent);
                        }
                    }

                    // Teleporting attackers get no knockback component; every other attacker does,
                    // whatever movement component it received.
                    if (teleportsToTarget != 1) {
                        var knockbackComponent = new KnockbackEntityComponent();
                        returnEntity.AddComponent(knockbackComponent);
                    }


                } catch (Exception e) {
                    Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding offensive components to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
                }
            } else {
                try {
                    // The defender chain checks the fake spell tag first, then teleporting, and
                    // otherwise falls back to the defensive unit, which is the only defender
                    // option that sets canJump.
                    if (HasTag(EntityTemplateTags.isFakeSpell)) {
                        var giantBoulderTroopComponent = new GiantBoulderTroopComponent();
                        returnEntity.AddComponent(giantBoulderTroopComponent);
                    } else if (teleportsToTarget == 1) {
                        var component = new TeleportsAroundWhenDefendingEntityComponent();

                        returnEntity.AddComponent(component);

                    } else {
                        var defensiveUnitEntityComponent = new DefensiveUnitEntityComponent();

                        returnEntity.AddComponent(defensiveUnitEntityComponent);
                        returnEntity.canJump = true;
                    }
                } catch (Exception e) {
                    Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding defensive components to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
                }
            }

            try {
                // Troops targeting allies get no attack component at all. The others get a melee
                // attack when the parameters name no projectile, and a projectile attack when they
                // do. If parameters is null, the lookup throws and is logged, and the entity then
                // has no attack component.
                if (targetPref != "Ally") {
                    if (string.IsNullOrEmpty(parameters.projectileUsed)) {
                        var attackTileEntityComponent = new AttackTileEntityComponent();
                        returnEntity.AddComponent(attackTileEntityComponent);
                    } else {
                        var attackTileEntityComponent = new ProjectileUnitAttackTileEntityComponent();
                        attackTileEntityComponent.projectile = parameters.projectileUsed;
                        returnEntity.AddComponent(attackTileEntityComponent);
                    }
                }
            } catch (Exception e) {
                Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding attack component to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
            }

            try {
                // Repeats the opening check on the same captured local, after all behaviour
                // components have been added.
                if (parameters == null) {
                    Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Troop parameters for " + returnEntity + " were null at end of create entity (entity params were " + returnEntity.Parameters + " )");
                    returnEntity.CreateParameters(this, variation, PersonalPerkUtils.GetUserProfileForOwnerType(owner).PerkApplicator);
                } else {
                    if (parameters.troopTemplate == null) {
                        Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Troop template in troop parameters for " + returnEntity + " was null at end of create entity (entity params were " + returnEntity.Parameters + " )");
                        returnEntity.CreateParameters(this, variation, PersonalPerkUtils.GetUserProfileForOwnerType(owner).PerkApplicator);
                    }
                }
            } catch (Exception e) {
                Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error in second troop param check for " + returnEntity + " -  parameters: " + parameters + " error: " + e);
            }

            try {
                // The ally buff source is checked in this order: troop parameters, then the
                // variation, then the template. If a variation exists but names no buff, the
                // template is not consulted. For example, a non-null variation with an empty
                // allyBuffType adds nothing even when the template has a buff type.
                if (parameters != null && !string.IsNullOrEmpty(parameters.allyBuffType)) {
                    var allyBuffComponent = new AllyBuffTileEntityComponent();
                    returnEntity.AddComponent(allyBuffComponent);
                } else if (returnEntity.Variation != null) {
                    if (!string.IsNullOrEmpty(returnEntity.Variation.allyBuffType)) {
                        Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Adding ally buff component for " + returnEntity + " because the troop params were null but the variation had ally buff type: " + returnEntity.Variation.allyBuffType);
                        var allyBuffComponent = new AllyBuffTileEntityComponent();
                        returnEntity.AddComponent(allyBuffComponent);
                    }
                } else if (!string.IsNullOrEmpty(allyBuffType)) {
                    Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Adding ally buff component for " + returnEntity + " because the troop params were null but the template had ally buff type: " + allyBuffType);
                    var allyBuffComponent = new AllyBuffTileEntityComponent();
                    returnEntity.AddComponent(allyBuffComponent);
                }
            } catch (Exception e) {
                Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding ally buff component to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
            }

            try {
                // The berserker tag takes precedence over any passive buff. Otherwise the passive
                // buff id is looked up with the same parameters, variation, template order and the
                // same variation rule as the ally buff.
                if (HasTag(EntityTemplateTags.berserker)) {
                    var berskerComponent = new BerserkerEntityComponent();
                    returnEntity.AddComponent(berskerComponent);
                } else if (parameters != null && !string.IsNullOrEmpty(parameters.passiveBuffId)) {
                    returnEntity.AddComponent(new PassiveBuffEntityComponent());
                } else if (returnEntity.Variation != null) {
                    if (!string.IsNullOrEmpty(returnEntity.Variation.passiveBuffId)) {
                        Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Adding passive buff component for " + returnEntity + " because the troop params were null but the variation had passive buff id: " + returnEntity.Variation.passiveBuffId);
                        var allyBuffComponent = new PassiveBuffEntityComponent();
                        returnEntity.AddComponent(allyBuffComponent);
                    }
                } else if (!string.IsNullOrEmpty(passiveBuffId)) {
                    Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Adding passive buff component for " + returnEntity + " because the troop params were null but the template had passive buff id: " + passiveBuffId);
                    var allyBuffComponent = new PassiveBuffEntityComponent();
                    returnEntity.AddComponent(allyBuffComponent);
                }
            } catch (Exception e) {
                Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding passive buff component to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
            }

            try {
                if (HasTag(EntityTemplateTags.scalePowerOverTime)) {
                    var component = new ChangePowerScaleEntityComponent();
                    // The component is given a freshly constructed default scaling params object
                    // here, before it is attached.
                    component.ScalingParams = new ChangePowerScaleEntityComponent.PowerScalingParams();
                    returnEntity.AddComponent(component);
                }
            } catch (Exception e) {
                Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding power scaling params to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
            }

            try {
                // Either the template tag or the variation's tag list can enable resurrection. The
                // variation's list is matched against the enum name as a string.
                if (HasTag(EntityTemplateTags.raisesDeadTroops) || (variation != null && variation.tags.Contains(EntityTemplateTags.raisesDeadTroops.ToString()))) {
                    // Reads TroopParameters from the entity again, so it sees parameters created
                    // by the checks above rather than the local captured at the start.
                    var raisesDeadTroopsComponent = new RaisesDeadTroopsEntityComponent(returnEntity.TroopParameters);
                    returnEntity.AddComponent(raisesDeadTroopsComponent);
                }
            } catch (Exception e) {
                Logger.ErrorCh("world", ErrorCode.TROOP_PARAM_INIT, "Error adding raisesDeadTroop component to " + returnEntity + " -  parameters: " + parameters + " error: " + e);
            }
        }

        return returnEntity;
    }

    /// <summary>
    /// Attaches the explosive dying component when the template has the explosiveDeath tag or the
    /// troop parameters carry explosive death properties, and the plain dying component otherwise.
    /// If that step throws, it logs the error and still attaches the plain dying component.
    /// </summary>
    private void AddDyingEntityComponent(TileEntity returnEntity) {
        try {
            if (HasTag(EntityTemplateTags.explosiveDeath) || (returnEntity.TroopParameters != null && !string.IsNullOrEmpty(returnEntity.TroopParameters.explosiveDeathProperties))) {
                returnEntity.AddComponent(new ExplosiveDyingEntityComponent());
            } else {
                returnEntity.AddComponent(new DyingEntityComponent());
            }
        } catch (Exception e) {
            Logger.ErrorCh("world", ErrorCode.ADDING_DEATH_COMPONENT, "Error adding dying component to " + returnEntity + " error: " + e);
            returnEntity.AddComponent(new DyingEntityComponent());
        }
    }

    /// <summary>
    /// Every troop template uses the single character scale factor from the global game settings.
    /// </summary>
    protected override float GetScaleForThisEntityType() {
        return GameManager.instance.gameConfig.globalSettings.characterScaleFactor;
    }

    /// <summary>
    /// Prefers the localized string under upgradeKey. When the key is missing or the lookup returns
    /// empty, it builds the generic upgrade text from the localized troop name and this template's
    /// level.
    /// </summary>
    public string GetLocalUpgradeDesc() {
        string upgradeDesc = string.Empty;
        if (!string.IsNullOrEmpty(upgradeKey)) {
            upgradeDesc = Lang.GetString(upgradeKey);
        }

        if (string.IsNullOrEmpty(upgradeDesc)) {
            upgradeDesc = Lang.GetString("TroopUpgradeBody", new Dictionary<string, string>() {{"troop", GetLocalName()}, {"nextLevel", "" + level}});
        }

        return upgradeDesc;
    }

    /// <summary>
    /// The immunity list is parsed only once, so a later CopyFrom does not change the result.
    /// </summary>
    public bool IsImmuneToBuff(string buff) {
        if (_buffImmunities == null) {
            _buffImmunities = new BuffImmunities(tto.buffImunity);
        }

        return _buffImmunities.IsImmuneToBuff(buff);
    }

    /// <summary>
    /// Replaces tto but copies the shared entity fields only when entityTo is present. Without it,
    /// the inherited fields keep their earlier values.
    /// </summary>
    public void CopyFrom(TroopTemplateTo v) {
        tto = v;
        //Copy Common
        if (v.entityTo != null) {
            CopyEntityFrom(v.entityTo);
        }
    }

    /// <summary>
    /// Orders templates by sortOrder first. When sortOrder ties, it compares purchase cost amounts
    /// if smith build levels are equal, and otherwise compares smith build levels. For example,
    /// sortOrder 2 against 5 gives -3, so this template sorts first; with equal sortOrder, levels 3
    /// and 1 give 2.
    /// </summary>
    public int Sort(TroopTemplate other) {
        if (sortOrder != other.sortOrder) {
            return sortOrder - other.sortOrder;
        } else if (smithLevelToBuild == other.smithLevelToBuild) {
            return purchaseCost.amount - other.purchaseCost.amount;
        } else {
            return smithLevelToBuild - other.smithLevelToBuild;
        }
    }

    /// <summary>
    /// Joins 19 stats with colons in a fixed order. Numeric fields go through approxFormat, except
    /// HP and transportedTroopQuantity. The two property strings are inserted raw.
    /// </summary>
    public override string StatsString() {
        return HP + ":" +
                NumberFormat.approxFormat(damagePerHit) + ":" +
                NumberFormat.approxFormat(splashDamageTiles) + ":" +
                NumberFormat.approxFormat(secondsPerAttack) + ":" +
                NumberFormat.approxFormat(attackRangeTiles) + ":" +
                NumberFormat.approxFormat(moveTilePerSec) + ":" +
                NumberFormat.approxFormat(negatedDamage) + ":" +
                transportedTroopQuantity + ":" +
                explosiveDeathProperties + ":" +
                powerScalingProperties + ":" +

                NumberFormat.approxFormat(allyBuffRange) + ":" +
                NumberFormat.approxFormat(allyBuffCap) + ":" +
                NumberFormat.approxFormat(knockbackMultiplier) + ":" +
                NumberFormat.approxFormat(delayBetweenAttacks) + ":" +
                NumberFormat.approxFormat(numberOfSecondaryProjectiles) + ":" +
                NumberFormat.approxFormat(resurrectTroopCap) + ":" +
                NumberFormat.approxFormat(resurrectTroopTileRange) + ":" +
                NumberFormat.approxFormat(salvoCooldown) + ":" +
                NumberFormat.approxFormat(salvoAttacksCount);
    }

    public string explosiveDeathProperties { get { return tto.explosiveDeathProperties; } }
    public string powerScalingProperties { get { return tto.powerScalingProperties; } }

    public int resurrectTroopCap { get { return tto.resurrectTroopCap; } }
    public float resurrectTroopTileRange { get { return tto.resurrectTroopTileRange; } }
    public string resurrectTroopId { get { return tto.resurrectTroopId; } }

    public string effects { get { return tto.effects; } }

    /// <summary>
    /// The split result is cached on first read, so changes to tto.icon after that read are not
    /// reflected.
    /// </summary>
    public string[] icons {
        get {
            if (_icons == null) {
                _icons = StringUtils.SplitByComma(tto.icon);
            }
            return _icons;
        }
    }
}
