/*
 * Describes one building type at one level by wrapping a BuildingTemplateTo record, which CopyFrom
 * installs together with the shared entity data. Most properties read straight from that record,
 * while costs, the boost template and rarity are built on first read and cached in private fields.
 * createEntity turns the template into a TileEntity: it picks the entity type from the category
 * and tags, then attaches behaviour components according to the template's numbers. Several
 * helpers walk level chains and boost data through the game config held by GameManager.
 */
using System;

using UnityEngine;

using com.torvinex.panda.proto;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class BuildingTemplate : EntityTemplate
{

    /// <summary>
    /// Category strings are compared with == in createEntity, so matching is exact and
    /// case-sensitive; any other value yields an OtherBuilding entity.
    /// </summary>
    public const string Category_WALL         = "Wall";
    public const string Category_DEFENCE      = "Defence";
    public const string Category_RESOURCE     = "Resource";
    public const string Category_DECOR        = "Decoration";
    public const string Category_OBSTACLE     = "Obstacle";
    public const string Category_TROOP_GEN    = "TroopGen";
    public const string Category_FAKE_DECOR   = "FakeDecoration";

    public BuildingTemplateTo bto;

    /// <summary>
    /// These caches are filled lazily, and CopyFrom does not clear them, so values read before a
    /// later CopyFrom stay in place. Call CopyFrom before reading any cost, boost or rarity
    /// property.
    /// </summary>
    private Cost _modeSwitchCost;
    private Cost _sellCost;
    private Cost _refillTrapCost;
    private Cost _boostCost;
    private BuildingBoostTemplate _boostTemplate;
    /// <summary>
    /// Nullable so that a rarity not yet parsed can be told apart from a parsed RarityType.None.
    /// </summary>
    private RarityType? _rarity;

    public string projectileId
    {
        get { return bto.projectileId; }
    }
    public string category
    {
        get{ return bto.category; }
    }
    public string shopCategory
    {
        get{ return bto.shopCategory; }
    }
    public string storageResource
    {
        get{ return bto.storageResource; }
    }
    public string productionResource
    {
        get{ return bto.productionResource; }
    }
    public float resourceProductionPerSec
    {
        get{ return bto.resourceProductionPerSec; }
    }
    public int resourceStorage
    {
        get{ return bto.resourceStorage; }
    }
    public int buildSec
    {
        get{ return bto.buildSec; }
    }
    public int buyLevelReq
    {
        get{ return bto.buyLevelReq; }
    }
    public int troopBuildLevel
    {
        get{ return bto.troopBuildLevel; }
    }
    public int queueLength
    {
        get{ return bto.queueLength; }
    }
    public int campSpaceGiven
    {
        get{ return bto.campSpaceGiven; }
    }
    public int upgradeTroopLevel
    {
        get{ return bto.upgradeTroopLevel; }
    }
    public int donatedTroopCapacity
    {
        get{ return bto.donatedTroopCapacity; }
    }
    public float walkableEdgeSize
    {
        get{ return bto.walkableEdgeSize; }
    }
    public string resourceToModeSwitchTo
    {
        get{ return bto.resourceToModeSwitchTo; }
    }
    public int costToModeSwitchTo
    {
        get{ return bto.costToModeSwitchTo; }
    }
    public int timeToModeSwitchTo
    {
        get{ return bto.timeToModeSwitchTo; }
    }
    public int modeIndex
    {
        get{ return bto.modeIndex; }
    }
    public int switchModeTarget
    {
        get{ return bto.switchModeTarget; }
    }
    public int carpenterSlots
    {
        get{ return bto.carpenterSlots; }
    }
    public string infoDisplay
    {
        get{ return bto.infoDisplay; }
    }
    public string bonusTroopId
    {
        get{ return bto.bonusTroopId; }
    }
    public int bonusTroopCount
    {
        get{ return bto.bonusTroopCount; }
    }
    public int cooldownDurationSeconds
    {
        get{ return bto.cooldownDurationSeconds; }
    }
    public string smithType
    {
        get{ return bto.smithType; }
    }
    public int doesntNeedCarpenter
    {
        get{ return bto.doesntNeedCarpenter; }
    }
    public int trapRecharges
    {
        get{ return bto.trapRecharges; }
    }
    public int spellSpaceGiven
    {
        get{ return bto.spellSpaceGiven; }
    }
    public float reconstructionTime
    {
        get{ return bto.reconstructionTime; }
    }
    public int showCollectTime
    {
        get{ return bto.showCollectTime; }
    }
    public string actionText
    {
        get{ return bto.actionText; }
    }
    public int clanLevelRequired
    {
        get{ return bto.clanLevelRequired; }
    }
    public int invisibleInBattle
    {
        get{ return bto.invisibleInBattle; }
    }
    public int destroyOnProximity
    {
        get{ return bto.destroyOnProximity; }
    }
    public int notMoveable
    {
        get {
            return bto.notMoveable;
        }
    }
    public int skipBuildConfirm
    {
        get{ return bto.skipBuildConfirm; }
    }
    public string sellResource
    {
        get{ return bto.sellResource; }
    }
    public int sellPrice
    {
        get{ return bto.sellPrice; }
    }
    public float portraitZoom
    {
        get{ return bto.portraitZoom; }
    }
    public long expireTimeMilliseconds
    {
        get{ return bto.expireTimeMilliseconds; }
    }
    public string uiImage
    {
        get{ return bto.uiImage; }
    }
    public string conversionId
    {
        get{ return bto.conversionId; }
    }
    public string gachaId
    {
        get { return bto.gachaId; }
    }
    public int maxSkillPoints
    {
        get { return bto.maxSkillPoints; }
    }
    public int bonusWarPoints
    {
        get { return bto.bonusWarPoints; }
    }
    public float skillXpMultiplier
    {
        get { return bto.skillXpMultiplier; }
    }
    /// <summary>
    /// An empty switch resource gives an empty Cost rather than a lookup of an empty resource name.
    /// </summary>
    public Cost modeSwitchCost
    {
        get
        {
            if (_modeSwitchCost == null)
            {
                if (!String.IsNullOrEmpty(resourceToModeSwitchTo))
                {
                    _modeSwitchCost = new Cost(costToModeSwitchTo, ResourceTypesUtil.ResourceFromString(resourceToModeSwitchTo));
                }
                else
                {
                    _modeSwitchCost = new Cost();
                }
            }
            return _modeSwitchCost;
        }
    }
    /// <summary>
    /// Placeholder entities get only the structure component and the placeholder mark; every
    /// behaviour component below is skipped for them.
    /// </summary>
    public TileEntity createEntity(OwnerType owner, EntityVariationTemplateWrapper variation = null, bool placeholder = false)
    {
        // Applied to every created entity, placeholders included.
        TileEntity tileEntity = new TileEntity(this, owner, variation);
        
        OnDamagePerkLogger.AddToTileEnity(tileEntity);

        // The entity type is set from the category first. It may then be overwritten twice: by the
        // ignoredByAttackers tag and, for non-placeholders, by a nonzero trap recharge count.
        if (category == Category_WALL)
        {
            tileEntity.entityType = EntityType.EntityType_Wall;
        }
        else if (category == Category_DEFENCE)
        {
            tileEntity.entityType = EntityType.EntityType_DefensiveBuilding;
        }
        else if (category == Category_RESOURCE)
        {
            tileEntity.entityType = EntityType.EntityType_ResourceBuilding;
        }
        else if (category == Category_DECOR)
        {
            tileEntity.entityType = EntityType.EntityType_Decoration;
        }
        else if (category == Category_OBSTACLE)
        {
            tileEntity.entityType = EntityType.EntityType_Obstacle;
        }
        else if (category == Category_FAKE_DECOR)
        {
            tileEntity.entityType = EntityType.EntityType_FakeDecoration;
        }
        else if (category == Category_TROOP_GEN)
        {
            tileEntity.entityType = EntityType.EntityType_TroopGenerator;
        }
        else
        {
            tileEntity.entityType = EntityType.EntityType_OtherBuilding;
        }
        tileEntity.targetType = EntityType.EntityType_Unit;
        // Applied after targetType is set, this tag replaces the category-based type but leaves
        // targetType unchanged.
        if (HasTag(EntityTemplateTags.ignoredByAttackers))
        {
            tileEntity.entityType = EntityType.EntityType_BuildingIgnoredByAttackers;
        }

        tileEntity.AddComponent(new StructureTileEntityComponent());
        
        if (placeholder)
        {
            tileEntity.SetPlaceholder(true);
        }
        else
        {
            // A trap wins over a turret, so a building with both trap recharges and
            // secondsPerAttack takes only the trap path. The trap's projectile component is
            // created only when the variation names a projectile, and that same instance is handed
            // to the trap component.
            if (trapRecharges != 0)
            {
                ProjectileTurretTileEntityComponent projectileTurretDEC = null;
                // A trap may have an attack projectile
                if (variation != null && !String.IsNullOrEmpty(variation.projectileId))
                {
                    projectileTurretDEC = new ProjectileTurretTileEntityComponent(false, true);
                    tileEntity.AddComponent(projectileTurretDEC);
                }                
                tileEntity.AddComponent(new TrapEntityComponent(projectileTurretDEC));
                tileEntity.trapChargesAvailable = trapRecharges;
                    
                tileEntity.entityType = EntityType.EntityType_Trap;
            }
            else if (secondsPerAttack != 0)
            {
                tileEntity.AddComponent(new ProjectileTurretTileEntityComponent(true, false));
            }

            // This reads entityType after the overrides above, so a fake decoration retyped by the
            // ignoredByAttackers tag or as a trap qualifies only through destroyOnProximity. The
            // self-destruct range reuses attackRangeTiles.
            if (tileEntity.entityType == EntityType.EntityType_FakeDecoration || destroyOnProximity >= 1)
            {
                tileEntity.AddComponent(new SelfDestructEntityComponent(attackRangeTiles));
            }

            if (HasTag(EntityTemplateTags.jadelion))
            {
                tileEntity.AddComponent(new JadeLionBuildingEntityComponent());
            }

            // Production takes precedence: a producer that also has storage gets only a gather
            // component, which holds its own storage cap and starts counting from the current
            // server time.
            if (resourceProductionPerSec > 0)
            {
                ResourceTypes productionType = ResourceTypesUtil.ResourceFromString(productionResource);

                tileEntity.AddResourceComponent(
                    productionType,
                    new GatherResourceComponent(ServerTime.GetInstance().GetCurrentTime(),
                                                resourceProductionPerSec,
                                                resourceStorage));
            }
            else if (resourceStorage > 0)
            {
                // 'Both' gives separate Solid and Liquid stores, each with the full
                // resourceStorage amount; for example, 1000 yields 1000 of each.
                if (storageResource == "Both")
                {
                    tileEntity.AddResourceComponent(ResourceTypes.Solid,
                        new StorageResourceComponent(resourceStorage));
                    tileEntity.AddResourceComponent(ResourceTypes.Liquid,
                        new StorageResourceComponent(resourceStorage));
                }
                else
                {
                    ResourceTypes storageType = ResourceTypesUtil.ResourceFromString(storageResource);

                    tileEntity.AddResourceComponent(storageType,
                        new StorageResourceComponent(resourceStorage));
                }
            }

            // Troop production and troop upgrade can both be attached, and both use the same
            // queueLength.
            if (troopBuildLevel > 0)
            {
                tileEntity.AddProductionComponent(new TroopProductionComponent(troopBuildLevel, queueLength));
            }

            if (upgradeTroopLevel > 0)
            {
                tileEntity.AddProductionComponent(new TroopUpgradeComponent(upgradeTroopLevel, queueLength));
            }

            if (donatedTroopCapacity > 0)
            {
                tileEntity.AddComponent(new GuildHallTileEntityComponent());
            }

            if (HasTag(EntityTemplateTags.dropTransportedTroopsImmediately))
            {
                tileEntity.AddComponent(new SpawnTransportedTroopsImmediatelyComponent());
            }

            if (HasTag(EntityTemplateTags.heroBuilding))
            {
                tileEntity.AddComponent(new HeroBuildingComponent());
            }

            if (IsTroopCamp())
            {
                tileEntity.AddComponent(new TroopCampComponent(
                    bonusTroopId, bonusTroopCount, cooldownDurationSeconds));
            }

            EntityParameters parameters = tileEntity.Parameters;

            // Failures while reading Parameters or building the buff component are logged and
            // swallowed, so the entity is still returned, just without the buff.
            try
            {
                if ((parameters != null) && 
                    !string.IsNullOrEmpty(parameters.passiveBuffId))
                {
                    tileEntity.AddComponent(new PassiveBuffEntityComponent());
                }
            }
            catch (System.Exception e)
            {
                Logger.ErrorCh("world", ErrorCode.ERROR, "Error adding passive buff component to " + tileEntity + " -  parameters: " + parameters + " error: " + e);
            }

            // Needs both the gacha tag and a gachaId. The parent entity is set before the
            // component is added.
            if (HasTag(EntityTemplateTags.gachaBuilding) && !string.IsNullOrEmpty(gachaId))
            {
                GachaComponent gachaEntityComponent = new GachaComponent(this.gachaId);
                gachaEntityComponent.parentEntity = tileEntity;
                tileEntity.AddComponent(gachaEntityComponent);
            }

            // An id with no matching conversion template in the config is skipped without logging.
            if (!String.IsNullOrEmpty(conversionId)) {
                ConversionTemplate conversionTemplate = GameManager.instance.gameConfig.FindConversionTemplate(conversionId);
                if (conversionTemplate != null) {
                    tileEntity.AddComponent(new ConversionBuildingComponent(conversionTemplate));
                }
            }
        }

        return tileEntity;
    }

    /// <summary>
    /// A camp needs both a positive bonus count and a non-empty troop id; either one alone does not
    /// count.
    /// </summary>
    public bool IsTroopCamp()
    {
        return bonusTroopCount > 0 && !String.IsNullOrEmpty(bonusTroopId);
    }

    public override GameObject GetGameObjectPrefab(EntityVariationTemplateWrapper variation)
    {
        GameObject templatePrefab = this.GetTemplatePrefab(variation);
        // Unity's bool conversion treats both null and destroyed objects as missing, so either
        // case falls back to the default building prefab.
        if (!templatePrefab)
        {
            return ResourcesCache.Load("entities/building_default") as GameObject;
        }

        return templatePrefab;
    }

    public string GetActionTextString()
    {
        if (String.IsNullOrEmpty(actionText))
        {
            // The fallback text is returned as is, without going through Lang.
            return "Action";
        }

        return Lang.GetString(actionText, null, true);
    }

    protected override float GetScaleForThisEntityType()
    {
        return GameManager.instance.gameConfig.globalSettings.buildingScaleFactor;
    }

    /// <summary>
    /// With boost, the boost template's resourceStorage acts as a multiplier: storage 1000 with
    /// factor 1.5 shows 1500. Without a boost template the plain value is shown.
    /// </summary>
    public float GetResourceStorageDisplay(bool boost)
    {
        if(boost)
        {
            BuildingBoostTemplate bbt = BoostTemplate;
            if(bbt != null)
            {
                return (bbt.resourceStorage * resourceStorage);
            }
        }
        return resourceStorage;
    }
    /// <summary>
    /// Converts per-second production to per hour by multiplying by 3600: 0.5 per second gives
    /// 1800, and a boost factor of 2 raises that to 3600.
    /// </summary>
    public float GetProductionPerHour(bool boost)
    {
        if(boost)
        {
            BuildingBoostTemplate bbt = BoostTemplate;
            if(bbt != null)
            {
                return (bbt.resourceProductionPerSec * resourceProductionPerSec * 60 * 60);
            }
        }
        return resourceProductionPerSec * 60 * 60;
    }
    public BuildingTemplate FindNextLevelTemplate()
    {
        return GameManager.instance.gameConfig.FindNextLevelTemplate(this);
    }
    /// <summary>
    /// Follows FindNextLevelTemplate until it returns null and returns the last template reached; a
    /// template with no next level returns itself.
    /// </summary>
    public BuildingTemplate FindTopLevelTemplate()
    {
        BuildingTemplate bt = this;
        BuildingTemplate next = GameManager.instance.gameConfig.FindNextLevelTemplate(bt);
        while (next != null)
        {
            bt = next;
            next = GameManager.instance.gameConfig.FindNextLevelTemplate(bt);
        }
        return bt;
    }

    /// <summary>
    /// Selling needs both a nonzero price and a non-empty resource name.
    /// </summary>
    public bool CanBeSold()
    {
        return sellPrice != 0 && !string.IsNullOrEmpty(sellResource);
    }

    public Cost sellCost
    {
        get
        {
            if (_sellCost == null)
            {
                // Only a null sellResource gives an empty Cost. The setter can replace the cached
                // value outright.
                if (sellResource != null)
                {
                    _sellCost = new Cost(sellPrice, ResourceTypesUtil.ResourceFromString(sellResource));
                }
                else
                {
                    _sellCost = new Cost();
                }
            }
            return _sellCost;
        }
        set { _sellCost = value; }
    }

    public Cost refillTrapCost
    {
        get
        {
            if (_refillTrapCost == null)
            {
                // Built once from the record's trap recharge price and resource. An empty resource
                // gives an empty Cost, and the setter replaces the cache.
                if (!String.IsNullOrEmpty(bto.trapRechargeResource))
                {
                    _refillTrapCost = new Cost(bto.trapRechargePrice,
                                               ResourceTypesUtil.ResourceFromString(bto.trapRechargeResource));
                }
                else
                {
                    _refillTrapCost = new Cost();
                }
            }
            return _refillTrapCost;
        }
        set { _refillTrapCost = value; }
    }

    public void CopyFrom(BuildingTemplateTo v)
    {
        // The record is stored before CopyEntityFrom runs; shared entity data is copied only when
        // the record carries it.
        bto = v;

        if (v.entityTo != null)
        {
            CopyEntityFrom(v.entityTo);
        }
    }

    public override string GetLocalNameWithLevel()
    {
        // A level-1 building that has a next level shown in the shop gets its name without a
        // level; in every other case the base class formats it.
        if (level == 1)
        {
            BuildingTemplate nextLevel = GameManager.instance.gameConfig.FindNextLevelTemplate(this);
            if (nextLevel != null && nextLevel.hideInShop != 1)
            {
                return GetLocalName();
            }
        }
        return base.GetLocalNameWithLevel();
    }

    public override string StatsString()
    {
        // Fields are joined with ':' in a fixed order: HP, damage per hit, seconds per attack,
        // attack range, minimum range, splash. HP alone is not approximated.
        return HP + ":" + NumberFormat.approxFormat(damagePerHit) + ":" +
            NumberFormat.approxFormat(secondsPerAttack) + ":" + 
            NumberFormat.approxFormat(attackRangeTiles) + ":" + 
            NumberFormat.approxFormat(minAttackRangeTiles) + ":" + 
            NumberFormat.approxFormat(splashDamageTiles);
    }

    public Cost BoostCost
    {
        get
        {
            if (_boostCost == null)
            {
                // Follows the same pattern as the other costs: an empty boost resource gives an
                // empty Cost.
                if (!String.IsNullOrEmpty(bto.boostCostResource))
                {
                    _boostCost = new Cost(bto.boostCostAmount,
                                               ResourceTypesUtil.ResourceFromString(bto.boostCostResource));
                }
                else
                {
                    _boostCost = new Cost();
                }
            }
            return _boostCost;
        }
        set { _boostCost = value; }
    }

    public int BoostTimeSecs
    {
        get { return bto.boostTimeSeconds; }
    }

    public override BuildingBoostTemplate BoostTemplate
    {
        get
        {
            // A null result is not cached, so an empty boostEffect or a failed lookup is tried
            // again on each read.
            if (_boostTemplate == null)
            {
                if (!String.IsNullOrEmpty(bto.boostEffect))
                {
                    _boostTemplate = GameManager.instance.gameConfig.GetBuildingBoostTemplate(bto.boostEffect, true);
                }
            }
            return _boostTemplate;
        }
    }

    public float radialRange
    {
        get{ return bto.radialRange; }
    }

    public bool CanBoost()
    {
        // Boosting needs both a positive cost amount and a positive duration; the cost resource is
        // not checked.
        return bto.boostCostAmount > 0 && bto.boostTimeSeconds > 0;
    }

    public bool HasExpiryTime()
    {
        // Any positive expiry time marks the building as expiring; zero or a negative value means
        // it has none.
        return expireTimeMilliseconds > 0;
    }

    public RarityType rarity
    {
        get
        {
            // Enum.Parse throws ArgumentException for unknown names and ArgumentNullException, a
            // subclass of it, for null. Both fall back to None with a single warning, because the
            // result is then cached.
            if (!_rarity.HasValue)
            {
                try
                {
                    _rarity = (RarityType)Enum.Parse(typeof(RarityType), bto.rarity);
                }
                catch (ArgumentException)
                {
                    _rarity = RarityType.None;
                    Logger.WarnCh("config", "The value '" + bto.rarity + "' was not a valid type for enum '" + typeof(RarityType) + "' so it was ignored.");
                }
            }
            return _rarity.Value;
        }
    }
}
