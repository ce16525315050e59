/*
 * Defines a projectile entity type whose settings are read live from a ProjectileTemplateTo, and
 * builds projectile TileEntities from it. CopyFrom has to run before any property or createEntity
 * call, because every getter dereferences pto. The parameter-based createEntity gathers damage,
 * splash, buff and start height from the entity parameters and rolls whether the buff applies. It
 * then delegates to the value-based createEntity, which chooses the projectile component type and
 * fills it in. StatsString flattens the key numbers into one colon-separated string.
 */
using com.torvinex.panda.proto;

public class ProjectileTemplate : EntityTemplate {
    /// <summary>
    /// This is the backing transfer object. Every property below reads it on each access, so
    /// replacing it through CopyFrom changes all of them at once.
    /// </summary>
    public ProjectileTemplateTo pto;

    public float Speed {
        get { return pto.Speed; }
    }

    public int targetsTile {
        get { return pto.targetsTile; }
    }

    public float curveHeight {
        get { return pto.curveHeight; }
    }

    public int instantHit {
        get { return pto.instantHit; }
    }

    public int chainLength {
        get { return pto.chainLength; }
    }

    public int branchesPerChain {
        get { return pto.branchesPerChain; }
    }

    public float minChainRadius {
        get { return pto.minChainRadius; }
    }

    public float chainRadius {
        get { return pto.chainRadius; }
    }

    /// <summary>
    /// createEntity uses this as a threshold: a value of 0.1 or more selects a falling projectile
    /// and also becomes its vertical height.
    /// </summary>
    public float fallsFromSky {
        get { return pto.fallsFromSky; }
    }

    public float attackSpreadTiles {
        get { return pto.attackSpreadTiles; }
    }

    public string chainProjectileId {
        get { return pto.chainProjectile; }
    }

    public float chainDamageMultiplier {
        get { return pto.chainDamageMultiplier; }
    }

    public float spreadTilesRadius {
        get { return pto.spreadTilesRadius; }
    }

    public int doesNotTarget {
        get { return pto.doesNotTarget; }
    }

    public int hasChainParabola {
        get { return pto.hasChainParabola; }
    }

    public float minSpreadTilesRadius {
        get { return pto.minSpreadTilesRadius; }
    }

    public int spreadPreventFiringBehindTroop {
        get { return pto.spreadPreventFiringBehindTroop; }
    }
    
    public int shakeOnImpact {
        get { return pto.shakeOnImpact; }
    }

    public float shakeDuration {
        get { return pto.shakeDuration; }
    }

    public float shakeIntensity {
        get { return pto.shakeIntensity; }
    }

    public TileEntity createEntity(OwnerType owner, TileEntity parent, EntityParameters parameters = null) {
        if (parent == null) {
            Logger.ErrorCh("battle", ErrorCode.ENTITY_ERROR, "Tried to create projectile but parent was null.");
        }

        // Explicit parameters take priority and the parent's parameters are the fallback, so a
        // projectile created from a parent alone takes that parent's damage and buff settings.
        if (parameters == null) {
            parameters = parent.Parameters;
        }

        if (parameters == null) {
            Logger.ErrorCh("battle", ErrorCode.ENTITY_ERROR, "Tried to create projectile but the parameters, and the parents parameters were null.");
        }

        EntityTemplate template = parameters.template;
        if (template == null) {
            Logger.ErrorCh("battle", ErrorCode.ENTITY_ERROR, "Tried to create projectile but parameters.template was null.");
        }

        string buffId = parameters.buffAppliedOnAttack;
        // The buff is only rolled when its chance is below 1, so a guaranteed buff does not draw a
        // value from the battle random generator. With a chance of 0.25, a roll of 0.6 drops the
        // buff and a roll of 0.1 keeps it.
        if (parameters.buffApplyChance < 1.0 && BattleRandomGenerator.GetInstance().Range(0f, 1f) >= parameters.buffApplyChance) {
            buffId = null;

        }

        // The start height comes from parameters.template, not from this projectile template.
        TileEntity createdEntity = createEntity(owner, parameters.damagePerHit, parameters.splashDamageTiles, buffId, parameters.buffApplyTime, template.projectileHeight, parent);
        if (createdEntity == null) {
            Logger.ErrorCh("battle", ErrorCode.ENTITY_ERROR, "Tried to create projectile but created entity was null.");
        }

        ProjectileEntityComponent projectileEntityComponent = createdEntity.FindComponentType<ProjectileEntityComponent>();
        if (projectileEntityComponent == null) {
            Logger.ErrorCh("battle", ErrorCode.ENTITY_ERROR, "Tried to create projectile but created entity didn't have a projectile component.");
        }

        // The secondary-hit values are set here after creation because the value-based overload
        // takes no such arguments and leaves them unset.
        projectileEntityComponent.secondaryChance = parameters.secondaryChance;
        projectileEntityComponent.secondaryDamage = parameters.secondaryDamage;
        projectileEntityComponent.secondarySplashTiles = parameters.secondarySplashTiles;
        if (parent != null) {
            createdEntity.stats = parent.stats;
        }

        return createdEntity;
    }

    /// <summary>
    /// Builds the projectile entity from explicit values. Callers can pass a chainStep other than
    /// the default of 1.
    /// </summary>
    public TileEntity createEntity(OwnerType owner, float damage, float splashDamage, string buffId, float buffTime,
        float startHeight, TileEntity parent, int chainStep = 1) {
        TileEntity projectile = new TileEntity(this, owner);

        projectile.entityType = EntityType.EntityType_Projectile;
        bool founndHeight = false;

        ProjectileEntityComponent projectileEntityComponent;
        // Component choice follows a fixed priority: falling from the sky beats targetsTile, and
        // anything else becomes a plain ProjectileEntityComponent. For example, fallsFromSky 0.05
        // with targetsTile 1 gives an unguided projectile.
        if (fallsFromSky >= 0.1f) {
            projectileEntityComponent = new FallFromSkyProjectileEntityComponent();
            projectile.verticalHeight = fallsFromSky;
            founndHeight = true;
        }
        else if (targetsTile == 1) {
            projectileEntityComponent = new UnguidedProjectileEntityComponent();
        }
        else {
            projectileEntityComponent = new ProjectileEntityComponent();
        }
        projectileEntityComponent.attackDamage = damage;
        projectileEntityComponent.speed = Speed;
        projectileEntityComponent.splashDamage = splashDamage;
        projectileEntityComponent.buffId = buffId;
        projectileEntityComponent.buffTime = buffTime;

        // For falling projectiles the vertical height is fallsFromSky and the startHeight argument
        // is ignored; otherwise both the entity and the component start at startHeight.
        if (!founndHeight) {
            projectile.verticalHeight = projectileEntityComponent.startHeight = startHeight;
        }

        projectileEntityComponent.projectileParent = parent;

        // Only the value 1 turns on instant hit; any other value leaves the component's flag
        // unchanged.
        if (instantHit == 1) {
            projectileEntityComponent.instantHit = true;
        }

        projectileEntityComponent.chainStep = chainStep;
        projectileEntityComponent.chainRadius = chainRadius;
        projectileEntityComponent.minChainRadius = minChainRadius;

        projectile.AddComponent(projectileEntityComponent);

        if(parent != null)
        {
            projectile.stats = parent.stats;
        }

        return projectile;
    }

    /// <summary>
    /// Entity-level fields are copied only when the transfer object carries entityTo; otherwise the
    /// inherited EntityTemplate fields keep their earlier values.
    /// </summary>
    public void CopyFrom(ProjectileTemplateTo v) {
        pto = v;
        if (v.entityTo != null) {
            CopyEntityFrom(v.entityTo);
        }
    }

    /// <summary>
    /// Joins twelve values with colons in a fixed order, including damagePerHit, splashDamageTiles
    /// and secondsPerAttack, which this class does not declare. chainLength is written as a plain
    /// integer and the other values go through approxFormat.
    /// </summary>
    public override string StatsString() {
        return NumberFormat.approxFormat(Speed) + ":" +
               chainLength + ":" +
               NumberFormat.approxFormat(minChainRadius) + ":" +
               NumberFormat.approxFormat(chainRadius) + ":" +
               NumberFormat.approxFormat(chainDamageMultiplier) + ":" +
               NumberFormat.approxFormat(damagePerHit)  + ":" +
               NumberFormat.approxFormat(splashDamageTiles) + ":" +
               NumberFormat.approxFormat(secondsPerAttack) + ":" +
               NumberFormat.approxFormat(spreadTilesRadius) + ":" +
               NumberFormat.approxFormat(doesNotTarget) + ":" +
               NumberFormat.approxFormat(spreadPreventFiringBehindTroop) + ":" +
               NumberFormat.approxFormat(minSpreadTilesRadius);
    }
}
