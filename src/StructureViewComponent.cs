/*
 * Drives the on-screen look of a placed building from its tile entity's state and events. Start
 * reads the entity's template, picks construction, pre-destroyed or built visuals, and subscribes
 * to damage, resource, attack, targeting, state-change and passive-buff events; OnDestroy removes
 * the same handlers. Update turns buffered resource changes into throttled steal effects and
 * refreshes the boost effect on a timer. OnStateChanged swaps scaffolding and countdown overlays
 * in and out. OnEntityDestroy plays upgrade or destruction effects and leaves a destroyed sprite
 * behind. Tracking UIs, ground and shadow sprites and a mouse collider are attached to this
 * object's transform.
 */
using System;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

public class StructureViewComponent : BaseWorldComponent
{
    /// <summary>
    /// Boost effect instance. It is created by ShowBoostEffect when a boost is active and destroyed
    /// when none is.
    /// </summary>
    GameObject boostGO = null;
    /// <summary>
    /// Seconds left until the next boost check. Update counts it down by Time.deltaTime, and it is
    /// reset to BOOST_UPDATE on expiry.
    /// </summary>
    float boostCounter = 0f;
    const float BOOST_UPDATE = 5; // every 5 seconds
    /// <summary>
    /// Cached from template.CanBoost() in Start. When false, Update never runs the boost timer.
    /// </summary>
    bool canBoost = false;

    /// <summary>
    /// Scaffolding sprite shown while under construction. OnStateChanged uses null as its "not yet
    /// created" check.
    /// </summary>
    GameObject         constructionGO = null;

    ConstructionCountDown constructionCountDown;
    StructureTileEntityComponent structureComponent;

    GameObject burningEffect = null;
    /// <summary>
    /// Latest resource change seen outside Canvas mode. Update consumes it and clears it in the
    /// same frame.
    /// </summary>
    Cost               lastResourceStolen;

    BuildingTemplate   template;
    DateTime           lastBeenTargettedTime;

    /// <summary>
    /// Variation captured in Start. OnStateChanged compares the entity's current variation against
    /// it to decide whether the whole view must be rebuilt.
    /// </summary>
    EntityVariationTemplateWrapper variation;

    GameObject passiveBuffRadiusEffect = null;

    const int resStoleDelay = 5;
    /// <summary>
    /// Cooldown counted in frames, not seconds, because Update subtracts one per frame. After a
    /// steal effect it is set to 5, so at most one steal effect plays every 5 frames.
    /// </summary>
    int resStoleLeft = 0;

    const float BOOST_VFX_SCALE_MULT = 3;

    MeshCollider  meshCollider;
    Mesh          meshColliderMesh;
    GameObject    targetedGo;

    /// <summary>
    /// Fields assigned here are read by the event handlers and visual helpers below. Template and
    /// structureComponent are set first because SetUp* and OnStateChanged read them.
    /// </summary>
    void Start()
    {
        TileEntity entity = TileEntity;

        if (entity != null)
        {
            template = entity.template as BuildingTemplate;
            variation = entity.Variation;
            structureComponent = entity.FindComponentType<StructureTileEntityComponent>();
            // Only one of the three visual setups runs. Construction takes priority over a
            // destroyed look, and the built visuals are the fallback.
            if (structureComponent.isBeingConstructed)
            {
                // building under construction
                SetUpUnderconstructionVisuals();
            }
            else if (entity.ShouldLookDestroyed())
            {
                SetUpPreDestroyedVisuals();
            }
            else
            {
                // building built
                SetUpVisuals();
            }

            // The clickable mesh collider is only built in friendly mode. Other modes get no
            // MeshCollider from this component.
            if (entity.parentTileMap.ownerWorld.IsFriendlyMode)
            {
                CreateCollider(entity.template.tileWidth);
            }

            entity.onDamage += Handle_TileEntityTakeDamageEvent;
            entity.OnResourceAmountChanged += HandleEntityonResourceAmountChanged;
            entity.OnDoAttackToEntity += EntityOnOnDoAttackToEntity;
            TileEntity.onBeenTargetted += Handle_TileEntityGotTargetedEvent;

            // OnStateChanged is called immediately after subscribing, so the scaffolding and
            // countdown match the current state even if no change event follows. It reads
            // structureComponent, which is already assigned above.
            TileEntityViewComponent.StateChangedCallbacks += OnStateChanged;
            OnStateChanged(TileEntity.State);

            var buff = entity.FindComponentType<PassiveBuffEntityComponent>();
            if (buff != null)
            {
                buff.OnPassiveBuffCast += OnPassiveBuffCast;
            }

            // Overlay UIs are only added for buildings that are not under construction. The
            // branches are exclusive: placeholder, castle, Canvas mode, then Visiting mode.
            if (!structureComponent.isBeingConstructed)
            {
                if (entity.IsPlaceholder())
                {
                    // A placeholder gets the construct-building overlay only in Canvas mode and
                    // outside editor mode.
                    if (WorldView.current.world.mode == TileWorldMode.Canvas &&
                        !GameManager.instance.editorMode)
                    {
                        var ui = WorldView.current.CreateTrackingUI<ConstructBuildingUI>("entities/ui/ConstructBuildingOverlayUI", transform, entity.template.tileWidth, VisualisationLayer.Default);
                        ui.SetEntity(entity);
                    }
                }
                else if (template.type == "castle")
                {
                    ProcessCastleStructure();
                }
                else if (getWorld().mode == TileWorldMode.Canvas)
                {
                    // At most one of the carpenter, troop camp and portal overlays is created,
                    // checked in that order. Camps tagged as xmas trees get no camp text. The hero
                    // and camp-cooldown overlays below are checked independently of this chain.
                    if (template.carpenterSlots > 0)
                    {
                        WorldView.current.CreateTrackingUI<CarpenterStatusUI>("entities/ui/CarpenterStatusUI", transform, template.tileWidth, VisualisationLayer.Default);
                    }
                    else if (template.campSpaceGiven>0 && !template.HasTag(EntityTemplateTags.xmastree))
                    {
                        // The camp text is created two tiles narrower than the template width. The
                        // TroopCampStateUI added to it fills in the text.
                        IconWithTextUI ui = IconWithTextUI.CreateTextOnly(null, transform, template.tileWidth-2);
                        ui.gameObject.AddComponent<TroopCampStateUI>();
                    }
                    else if (template.donatedTroopCapacity > 0)
                    {
                        WorldView.current.CreateTrackingUI<PortalStatusUI>("entities/ui/AlliancePortalOverlayUI", transform, template.tileWidth-1, VisualisationLayer.Default);
                    }
                    // hero
                    var heroBuilding = entity.FindComponentType<HeroBuildingComponent>();
                    if (heroBuilding != null)
                    {
                        var ui =  WorldView.current.CreateTrackingUI<HeroOverlayProgressUI>("entities/ui/HeroProgressUI", transform, template.tileWidth, VisualisationLayer.Default);
                        ui.SetHeroBuilding(heroBuilding);
                    }
                    // camp cooldown
                    var campBuilding = entity.FindComponentType<TroopCampComponent>();
                    if (campBuilding != null)
                    {
                        var ui =  WorldView.current.CreateTrackingUI<CampCooldownStatusUI>("entities/ui/CampCooldownStatusUI", transform, template.tileWidth, VisualisationLayer.Default);
                        ui.SetCampBuilding(campBuilding);
                    }
                }
                else if (getWorld().mode == TileWorldMode.Visiting)
                {
                    // The skill points overlay needs both the feature flag and the kamiTree tag,
                    // and it is skipped when the owner's profile has no SkillPoints.
                    bool kribbleToKribble = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.VisitingBaseKamiTreeSkillPoints);
                    if (template.HasTag(EntityTemplateTags.kamiTree) && kribbleToKribble)
                    {
                        var skillPoints = WorldView.current.world.ownersProfile.SkillPoints;
                        if (skillPoints != null)
                        {
                            var ui = WorldView.current.CreateTrackingUI<KamiTreeSkillPointsUI>("entities/ui/KamiTreeSkillPointsUI", transform, template.tileWidth, VisualisationLayer.Default);
                            ui.SetSKillPoints( skillPoints );
                        }
                    }
                }
            }

            if (template != null)
            {
                canBoost = template.CanBoost();
                // The first boost check is at a random point in [0, 5) seconds, so instances
                // created together don't all check on the same frame. It is still applied once
                // immediately below when boosting is possible.
                boostCounter = NonBattleRandomGenerator.GetInstance().Range(0, BOOST_UPDATE);
                if (canBoost)
                {
                    UpdateBoostEffect();
                }
            }

            if (ShouldShowLevelUI(entity))
            {
                BuildingLevelUI.CreateForStructure(entity, transform);
            }
        }
    }

    /// <summary>
    /// Gate for the level badge. It needs the feature flag and Canvas mode, and excludes obstacles,
    /// walls, level 0 templates and single-level templates. For example, a level 1 template with no
    /// next level returns false, and a level 1 template with a level 2 returns true.
    /// </summary>
    bool ShouldShowLevelUI(TileEntity entity)
    {
        if (!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.LevelVisualisationEditMode))
        {
            return false;
        }

        // only show in base mode (village + edit village)
        if (getWorld().mode != TileWorldMode.Canvas)
        {
            return false;
        }

        return entity.entityType != EntityType.EntityType_Obstacle &&
               entity.entityType != EntityType.EntityType_Wall &&
               // should not show wall, bridge
               (!(entity.template.level == 1 &&
               entity.FindNextLevelTemplate() == null)) &&
               // level 0 is cosmetic only
               entity.template.level != 0;
    }

    // called by TileMapView
    public void PrepareForPortrait(EntityTemplate template)
    {
        this.template = template as BuildingTemplate;
        string shader = ShaderTagsHandler.GetShaderName(this.template);
        SetUpVisuals(shader);
    }

    /// <summary>
    /// Applies the template's idle clip to every base animation, or hides their renderers when
    /// baseSprite is empty. It then optionally swaps their shader, draws ground and shadow, and
    /// broadcasts OnVisualsSetup to other components on this object.
    /// </summary>
    void SetUpVisuals(string shaderName = "none")
    {
        var view = TileEntityViewComponent;
        var spritename = template.baseSprite;

        if (view.BaseAnimations.Count > 0)
        {
            var shader = Shader.Find(shaderName);

            if (string.IsNullOrEmpty(spritename))
            {
                view.BaseAnimations.ForEach(animatedSprite =>
                {
                    animatedSprite.GetComponent<Renderer>().enabled = false;
                });
            }
            else
            {
                view.BaseAnimations.ForEach(animatedSprite =>
                {
                    TileViewUtils.SetAnimationClipName(animatedSprite, spritename + "_idle_f");
                });
            }

            // Replace the shader, but not too many times (like once!)
            if (shader != null)
            {
                view.BaseAnimations.ForEach(animatedSprite =>
                {
                    if (animatedSprite.GetComponent<Renderer>().material.shader != shader)
                    {
                        var newMat = new Material(animatedSprite.GetComponent<Renderer>().material);
                        newMat.shader = shader;
                        animatedSprite.GetComponent<Renderer>().material = newMat;
                    }
                });
            }

            // Collider in tk2d sprite defines the clickable area
            view.BaseAnimations[0].Sprite.GetCurrentSpriteDef().colliderType =
               tk2dSpriteDefinition.ColliderType.Unset;
        }

        UpdateGround();
        SendMessage("OnVisualsSetup", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Hides the building sprite and shows construction ground instead. Entities 5 tiles wide use
    /// the "constructground_5" sprite, and all other sizes use "constructground".
    /// </summary>
    void SetUpUnderconstructionVisuals()
    {
        TileEntityViewComponent.BaseAnimation.GetComponent<Renderer>().enabled = false;
        tk2dSpriteCollectionData spriteCollection = SpritesLibrary.spritesCollection;

        TilePosition TileSize = TileEntity.GetTileSize();

        TileEntityViewComponent.GroundSprite.SetSprite(spriteCollection, TileSize.x == 5 ? "constructground_5" : "constructground");
    }

    /// <summary>
    /// A missing base animation or renderer is logged rather than thrown. Ground and the destroy
    /// sprite are still drawn, with the destroy sprite added as the shadow layer.
    /// </summary>
    void SetUpPreDestroyedVisuals()
    {
        if (TileEntityViewComponent.BaseAnimation == null)
        {
            Logger.WarnCh("asset", "Missing base animation in " + this.name);
        }
        else if (TileEntityViewComponent.BaseAnimation.GetComponent<Renderer>() == null)
        {
            Logger.WarnCh("asset", "Missing base animation renderer in " + this.name);
        }
        else
        {
            TileEntityViewComponent.BaseAnimation.GetComponent<Renderer>().enabled = false;
        }
        DrawGround(template.groundSprite);
        if (!string.IsNullOrEmpty(template.destroySprite)) DrawShadow(template.destroySprite);
    }

    /// <summary>
    /// Three independent reactions to each hit. The damage overlay is created once, when the entity
    /// is taller than one tile and below half health. A hit sound plays outside friendly mode.
    /// Entities wider than one tile may shake, with probability shakeChance on each hit.
    /// </summary>
    void Handle_TileEntityTakeDamageEvent(TileEntity entity, float amount, DamageFlags damageFlags, TileEntity attacker)
    {
        if(burningEffect == null && entity.template.tileHeight > 1 && entity.HealthRatio() < 0.5f)
        {
            burningEffect = Instantiate(ResourcesCache.Load("entities/overlays/building_damaged")) as GameObject;
            TileViewUtils.MoveToParentZero(burningEffect, transform);
        }
        // stop playing the hit sound if we lost in pvp, the wind down sound will play
        if (!entity.parentTileMap.ownerWorld.IsFriendlyMode)
        {
            SoundEngine.PostEvent(entity.template.GetSoundPrefix() + "_hit");
        }
        if (entity.GetTileSize().x > 1)
        {
            if(NonBattleRandomGenerator.GetInstance().Range(0f, 1f) <= GameManager.instance.gameConfig.globalSettings.shakeChance)
            {
                TileEntityViewComponent.Shake(GameManager.instance.gameConfig.globalSettings.shakeTime);
            }
        }
    }

    /// <summary>
    /// Only records changes outside Canvas mode. The first change is kept, and each later change
    /// before Update consumes it replaces the stored one with 50% chance, so a random one of a
    /// burst is shown.
    /// </summary>
    void HandleEntityonResourceAmountChanged(TileEntity entity, Cost cost)
    {
        if (getWorld().mode != TileWorldMode.Canvas)
        {
            if (lastResourceStolen == null || NonBattleRandomGenerator.GetInstance().RandomBool(0.5f)) lastResourceStolen = cost;
        }
    }

    /// <summary>
    /// Each frame this consumes the buffered resource change and runs the boost timer. Only
    /// negative amounts, which are steals, trigger an effect.
    /// </summary>
    void Update()
    {
        // check if resource stolen => display stolen fx
        if (lastResourceStolen != null && lastResourceStolen.amount < 0)
        {
            if (resStoleLeft == 0)
            {
                // The buffer is cleared even when the cooldown blocks the effect, so changes
                // arriving during the 5-frame cooldown are dropped rather than queued.
                resStoleLeft += resStoleDelay;
                DoResourceSpringEffect(lastResourceStolen, "steal");
            }
            lastResourceStolen = null;
        }

        // reduce resource stolen countdown
        if (resStoleLeft > 0)
            resStoleLeft--;

        // boost vfx
        if(canBoost)
        {
            boostCounter -= Time.deltaTime;
            // When the counter expires it is reset to a full 5 seconds rather than carried over,
            // so small overshoots are not corrected.
            if(boostCounter < 0)
            {
                boostCounter = BOOST_UPDATE;
                UpdateBoostEffect();
            }
        }
    }

    /// <summary>
    /// Removes exactly the handlers Start added, looking the buff component up again to detach its
    /// handler. The runtime-created collider mesh is destroyed explicitly, because Unity does not
    /// free meshes made with new Mesh() together with the GameObject.
    /// </summary>
    void OnDestroy()
    {
        if (burningEffect)
        {
            Destroy(burningEffect);
            burningEffect = null;
        }

        if (TileEntity != null)
        {
            TileEntity.OnResourceAmountChanged -= HandleEntityonResourceAmountChanged;
            TileEntity.onDamage -= Handle_TileEntityTakeDamageEvent;
            TileEntity.onBeenTargetted -= Handle_TileEntityGotTargetedEvent;
            TileEntity.OnDoAttackToEntity -= EntityOnOnDoAttackToEntity;
            var buff = TileEntity.FindComponentType<PassiveBuffEntityComponent>();
            if (buff != null) buff.OnPassiveBuffCast -= OnPassiveBuffCast;
        }
        if (TileEntityViewComponent != null)
        {
            TileEntityViewComponent.StateChangedCallbacks -= OnStateChanged;
        }
        if(meshColliderMesh)
        {
            Destroy(meshColliderMesh);
        }
    }

    /// <summary>
    /// The prefab and sound names are built from the effect name and the resource. For example,
    /// resource 0 with effect "steal" loads "entities/overlays/steal_resource1". Only resource
    /// indices up to 2 are handled, and anything else produces no effect.
    /// </summary>
    public void DoResourceSpringEffect(Cost cost, string effect)
    {
        int resourceIdx = 1 + (int)cost.resource;
        // if from club house, or something odd happend, safeguard against index out of range
        if (resourceIdx <= 2)
        {
            string sound = ResourceTypesUtil.GetSoundName(cost.resource);
            SoundEngine.PostEvent(sound + "_" + effect);
            GameObject go = Instantiate(ResourcesCache.Load("entities/overlays/" + effect + "_resource" + resourceIdx)) as GameObject;
            go.transform.position = transform.position + new Vector3(0, 2.5f, 0);
            go.transform.rotation = Quaternion.identity;
            
            var particleRange = go.GetComponent<ParticleAmountRange>();
            if(particleRange != null)
            {
                go.transform.position += particleRange.positionOffset;
                
                int cap            = TileEntity.parentTileMap.ownerWorld.ownersProfile.GetResourceCap(cost.resource);
                // Emission scales with the amount relative to the owner's cap. For example, 200 of
                // a 1000 cap gives 0.2, which becomes 1.0 after the multiplier below.
                float amountRatio = (float)cost.amount / (float)cap;
                // factor 5 to create overflow (values > 1 on the curve)
                amountRatio *= 5;
                particleRange.SetEmissionPercent(amountRatio);
            }
        }
    }

    /// <summary>
    /// Ground is drawn before the shadow because DrawShadow parents the shadow under the ground
    /// sprite.
    /// </summary>
    void UpdateGround()
    {
        DrawGround(template.groundSprite);
        DrawShadow(template.shadowSprite);
    }

    /// <summary>
    /// Sets the ground sprite according to the grass-tiles toggle and the template. Z is then
    /// forced to 100 so the ground sits behind the building. The template may name no ground
    /// sprite; in that case a one-tile entity gets none, and wider ones get a rock tile (or the
    /// snow-grid variant) named by width, e.g. width 3 gives "RockTile1_3".
    /// </summary>
    void DrawGround(string groundSprite)
    {
        if (TileEntityViewComponent.GroundSprite != null)
        {
            tk2dSpriteCollectionData spriteCollection = SpritesLibrary.spritesCollection;

            if (Constants.RENDER_GRASS_TILES) // we have a toggle to make graphics simpler
            {
                if (!string.IsNullOrEmpty(groundSprite))
                {
                    // A one-character ground sprite name hides the ground renderer instead of
                    // being looked up.
                    if (groundSprite.Length > 1)
                    {
                        TileEntityViewComponent.GroundSprite.SetSprite(spriteCollection, spriteCollection.GetSpriteIdByName(groundSprite));
                    }
                    else
                    {
                        TileEntityViewComponent.GroundSprite.GetComponent<Renderer>().enabled = false;
                    }
                }
                else
                {
                    if(template.tileWidth <=1)
                    {
                        TileEntityViewComponent.GroundSprite.GetComponent<Renderer>().enabled = false;
                    }
                    else
                    {
                        var rockTilePrefix = WorldView.UsesSnowGrid() ? "XmasTile1_" : "RockTile1_";
                        TileEntityViewComponent.GroundSprite.SetSprite(spriteCollection, spriteCollection.GetSpriteIdByName(rockTilePrefix +template.tileWidth));                        
                    }
                }
            }
            else
            {
                // only show groundsprite if not existent or not the default grassTile
                if (!string.IsNullOrEmpty(groundSprite) && !groundSprite.Contains("Grass"))
                {
                    TileEntityViewComponent.GroundSprite.SetSprite(spriteCollection, spriteCollection.GetSpriteIdByName(groundSprite));
                }
                else
                {
                    TileEntityViewComponent.GroundSprite.GetComponent<Renderer>().enabled = false;
                }
            }

            // With the offsetGroundSprite tag, the ground keeps its original x/y offset and only z
            // is overridden. Otherwise it is centred at local (0, 0, 100).
            if (template.HasTag(EntityTemplateTags.offsetGroundSprite))
            {
                var pos = TileEntityViewComponent.originalGroundPos;
                pos.z = 100;
                TileEntityViewComponent.GroundSprite.transform.localPosition = pos;
            }
            else
            {
                TileEntityViewComponent.GroundSprite.transform.localPosition = Vector3.forward * 100;
            }
        }
    }

    /// <summary>
    /// Creates a new child "shadow" object on each call, placed 50 units toward the camera relative
    /// to the ground sprite. It is scaled by the template's scale factor and registered as the
    /// view's ShadowSprite. It does nothing without a ground sprite or shadow name.
    /// </summary>
    void DrawShadow(string shadowSprite)
    {
        if (TileEntityViewComponent.GroundSprite && !string.IsNullOrEmpty(shadowSprite))
        {
            GameObject go = new GameObject("shadow");
            go.transform.parent = TileEntityViewComponent.GroundSprite.transform;
            go.transform.localPosition = Vector3.back * 50;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;

            tk2dSprite sprite = TileViewUtils.AddTileSpriteComponents(go, SpritesLibrary.spritesCollection, shadowSprite);

            float scaleFactor = template.GetScaleFactor();
            sprite.scale    = new Vector3(scaleFactor, scaleFactor, scaleFactor);
            TileEntityViewComponent.ShadowSprite = sprite;
        }
    }

    /// <summary>
    /// Entering construction adds scaffolding and, in Canvas mode, a countdown. Each is created
    /// only if it doesn't already exist. Any other state removes both. Because OnStateChanged runs
    /// on every state change, these existence checks keep repeated calls from stacking overlays.
    /// </summary>
    void OnStateChanged(TileEntityStateType currentState)
    {
        if (currentState == TileEntityStateType.TileEntityState_Underconstruction)
        {
            // check during construction we moved this entity
            if (constructionGO == null && TileEntity.entityType != EntityType.EntityType_Obstacle &&
                !TileEntity.template.HasTag(EntityTemplateTags.noscaffolding))
            {
                tk2dSpriteCollectionData spriteCollection = SpritesLibrary.spritesCollection;
                // Scaffolding sprite "construct_3" is the default and castles use "construct_5".
                // Obstacles and templates tagged noscaffolding get none.
                int constructionIndex = 3;
                if(template.type == "castle")
                {
                    constructionIndex = 5;
                }
                constructionGO = TileViewUtils.CreateTileSprite(spriteCollection, "construct_" + constructionIndex);
                constructionGO.transform.parent = transform;
                constructionGO.transform.localPosition = new Vector3(0, -0.4f, -0.3f);
                constructionGO.transform.localRotation = Quaternion.identity;
            }

            if (getWorld().mode == TileWorldMode.Canvas && !constructionCountDown)
            {
                IconWithTextUI ui = IconWithTextUI.CreateTextOnly(null, transform, template.tileWidth);
                constructionCountDown = ui.gameObject.AddComponent<ConstructionCountDown>();
                constructionCountDown.SetStructure(structureComponent);
            }
        }
        else
        {
            // remove construction overlay
            if (constructionGO != null)
            {
                Destroy(constructionGO);
                constructionGO = null;

                // for upgrades we dont need the finish sound because it would be played once build is finished and once we are done with upgrading
                if (TileEntity.replacementEntityOnDestroy == null)
                {
                    SoundEngine.PostEvent("building_finish");
                }

                GameManager.instance.Triggers.ProcessTriggers();
            }

            // remove progress bar
            if (constructionCountDown)
            {
                Destroy(constructionCountDown);
                constructionCountDown = null;
            }

            // OnMoveValid is broadcast on every non-construction state. Components without that
            // method ignore it.
            SendMessage("OnMoveValid", SendMessageOptions.DontRequireReceiver);
        }

        // A variation differing from the one captured in Start means the entity now needs
        // different assets, so the whole view is rebuilt.
        if(variation != TileEntity.Variation)
        {
            WorldView.current.RebuildEntityView(TileEntityViewComponent);
        }
    }

    //call from update when boostcounter was timedout
    private void UpdateBoostEffect()
    {
        bool enable = false;
        if (TileEntity != null)
        {
             if (TileEntity.parentTileMap != null &&
                TileEntity.parentTileMap.ownerWorld != null &&
                TileEntity.parentTileMap.ownerWorld.IsFriendlyMode)
            {
                if (TileEntity.HasActiveCanvasBoost())
                {
                    enable = true;
                }
            }
             else if (TileEntity.HasActiveBattleBoost())
             {
                 enable = true;
             }
        }

        ShowBoostEffect(enable);
    }

    /// <summary>
    /// Creates the boost effect once and parents it here, pushed 1 unit away from the camera when a
    /// WorldView exists. Disabling destroys the instance.
    /// </summary>
    void ShowBoostEffect(bool enable)
    {
        if (enable)
        {
            if (boostGO == null)
            {
                boostGO = Instantiate(ResourcesCache.Load("entities/BuildingBoost"), transform.position, Quaternion.identity) as GameObject;
                if (boostGO != null)
                {
                    boostGO.transform.parent = transform;
                    if (WorldView.current != null)
                        TileViewUtils.PushAwayFromCamera(boostGO, 1, WorldView.current.Camera);
                }
            }
        }
        else if (boostGO != null)
        {
            Destroy(boostGO);
        }
    }

    void EntityOnOnDoAttackToEntity(TileEntity entity, TileEntity target, AttackType attackType)
    {
        SoundEngine.PostEvent(entity.template.GetSoundPrefix() + "_attack");
    }

    /// <summary>
    /// Chooses between upgrade and destruction feedback. Entities with a replacement, and
    /// obstacles, get an upgrade effect (fire_upgrade when the replacement has the fireUpgrade
    /// tag). Everything else leaves a destroyed sprite and may explode. Placeholders, or a missing
    /// entity or template, produce nothing.
    /// </summary>
    public void OnEntityDestroy()
    {
        TileEntity entity = TileEntity;
        if (entity == null || template == null)
        {
            Logger.WarnCh("battle", "Structure view component has no entity");
            return;
        }

        // Check if the structure is just a placeholder
        if(entity.IsPlaceholder())
        {
            return;
        }

        TilePosition tileSize = entity.GetTileSize();

        string fx = null;

        if(entity.replacementEntityOnDestroy != null || entity.entityType == EntityType.EntityType_Obstacle)
        {
            if(entity.replacementEntityOnDestroy != null && entity.replacementEntityOnDestroy.template.HasTag(EntityTemplateTags.fireUpgrade))
            {
                fx = "entities/overlays/fire_upgrade";
            }
            else
            {
                fx = "entities/overlays/building_upgraded";
            }
        }
        else
        {

            // add destroy sprite
            tk2dSprite wallSprite = TileEntityViewComponent.GroundSprite;
            if(wallSprite!= null && wallSprite.transform != null)
            {
              // The ground sprite is moved up to this object's parent so it stays in the scene
              // when this object goes away. Its children, such as the shadow, are cleared before
              // the destroyed sprite is attached 20 units toward the camera.
              wallSprite.transform.parent = transform.parent; // move us up 1 hierarchy level, then attach destroyed to us.

              UIUtils.RemoveAllChildren(wallSprite.gameObject, false);
              if (!string.IsNullOrEmpty(template.destroySprite) && !IsEditingVillage())
              {
                GameObject destoryed = new GameObject("destroyed");
                destoryed.transform.parent = wallSprite.transform;
                destoryed.transform.localPosition = Vector3.back * 20;
                destoryed.transform.localRotation = Quaternion.identity;

                TileViewUtils.AddTileSpriteComponents(destoryed, SpritesLibrary.spritesCollection, template.destroySprite);
              }

            }
            else if(GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.DestroyedSpriteWithoutGroundSprite) &&
                    !string.IsNullOrEmpty(template.destroySprite) && 
                    !IsEditingVillage() &&
                    TileEntityViewComponent != null)
            {
                // When there is no ground sprite and the feature flag is on, the destroyed sprite
                // is created as a sibling of the view at the same local position and rotation. It
                // is pushed 10 units away from the camera.
                var gameObject = TileEntityViewComponent.gameObject;
                if(gameObject != null)
                {
                    var parent = gameObject.transform.parent;
                    if(parent != null)
                    {
                        GameObject destoryed = new GameObject("destroyed");
                        destoryed.transform.parent = parent;
                        destoryed.transform.localPosition = gameObject.transform.localPosition;
                        destoryed.transform.localRotation = gameObject.transform.localRotation;

                        TileViewUtils.AddTileSpriteComponents(destoryed, SpritesLibrary.spritesCollection, template.destroySprite);
                        if(WorldView.current != null && WorldView.current.Camera != null)
                        {
                            TileViewUtils.PushAwayFromCamera(destoryed, 10, WorldView.current.Camera);
                        }
                    }
                }
            }

            // Troop generators and fake decorations never explode. Entities tagged
            // snowExplosionDeath use the snow explosion instead of the building explosion.
            if(ShouldExplodeOnDestroy())
            {
                fx = "entities/overlays/building_destroy";

                if (this.TileEntity != null && this.TileEntity.template != null &&
                    this.TileEntity.template.HasTag(EntityTemplateTags.snowExplosionDeath))
                {
                    fx = "entities/overlays/snow_explosion_death";
                }

                // shake camera a bit more if structure is bigger
                if (tileSize.x > 1 && WorldView.current != null && WorldView.current.isoCamera != null)
                {
                    // The camera shake grows with footprint. For example, a 3-wide structure
                    // passes 0.15 and 0.45, and 1-wide structures don't shake.
                    WorldView.current.isoCamera.Shake(tileSize.x * 0.05f, tileSize.x * 0.15f);
                }
            }
        }

        if(fx != null)
        {
            GameObject go = Instantiate(ResourcesCache.Load(fx)) as GameObject;
            if(go != null)
            {
              go.transform.position = transform.position;
              go.transform.rotation = Quaternion.identity;

              // The effect scale follows tile width. A 4-wide structure gets 4 / 4 × 0.7 = 0.7,
              // and a 2-wide one gets 0.35.
              go.transform.localScale = Vector3.one * (tileSize.x / 4f * .7f);

              TileViewUtils.PushAwayFromCamera(go, -2, WorldView.current.Camera);
            }
            else
            {
              Logger.WarnCh("asset", "Failed to load particle fx: " + fx);
            }
        }

        // Checking whether it is upgrade or complete destroy to play proper sound
        if (entity.replacementEntityOnDestroy != null)
        {
            //don't play the upgrade sound if the next entity (when its destoryed) is actually just a variation
            if (entity.replacementEntityOnDestroy.Variation == entity.Variation)
            {
                SoundEngine.PostEvent("upgrade_finish");
            }
            else
            {
                SoundEngine.PostEvent("cannon_change");
            }
        }
    }

    bool IsEditingVillage()
    {
        return GameManager.instance.editorMode &&
            (TileEntity.parentTileMap.ownerWorld.mode == TileWorldMode.Canvas);
    }

    /// <summary>
    /// True for every entity type except troop generators and fake decorations.
    /// </summary>
    bool ShouldExplodeOnDestroy()
    {
        EntityType entityType = TileEntity.entityType;
        return entityType != EntityType.EntityType_TroopGenerator &&
               entityType != EntityType.EntityType_FakeDecoration;
    }

    /// <summary>
    /// Reuses the same MeshCollider and mesh on later calls. The mesh is filled first and then
    /// assigned to sharedMesh. Any Rigidbody's centre of mass is set to zero.
    /// </summary>
    void CreateCollider(int tileSize)
    {
       if(meshCollider==null)
       {
          meshCollider = gameObject.AddComponent<MeshCollider>();
       }
       if(meshColliderMesh == null)
       {
           meshColliderMesh = new Mesh();
       }

       DrawColliderMesh(tileSize);
       meshCollider.sharedMesh = meshColliderMesh;
       meshCollider.convex = false;
       //don't want to move it around which is stupid
       if(GetComponent<Rigidbody>())
       {
           GetComponent<Rigidbody>().centerOfMass = Vector3.zero;
       }
    }

    /// <summary>
    /// Builds a two-triangle quad at z 0.01. Wider tiles get a diamond, e.g. tileSize 4 gives half
    /// height 2 and half width 2 × 0.4 / 0.3 ≈ 2.67. Size 1 or less gives a box 1 wide that spans y
    /// from -0.5 to 1, extending higher above the centre than below.
    /// </summary>
    public void DrawColliderMesh(float tileSize)
    {
       meshColliderMesh.Clear();
       float halfTile = (tileSize *0.5f);
       float newSize = halfTile;

       if(tileSize > 1f)
       {
           //widen it a little cos it looks like we have to scale the original sprite
           newSize = halfTile * 0.4f/0.3f;

           meshColliderMesh.vertices  = new Vector3[]
           {
               new Vector3(newSize, 0, 0.01f),
               new Vector3(0, -halfTile, 0.01f),
               new Vector3(-newSize, 0, 0.01f),
               new Vector3(0, halfTile, 0.01f),
           };
        }
        else
        {
             halfTile = 1f;
               meshColliderMesh.vertices  = new Vector3[]
               {
                   new Vector3(-newSize,  halfTile, 0.01f),
                   new Vector3( newSize,  halfTile, 0.01f),
                   new Vector3( newSize, -newSize,  0.01f),
                   new Vector3(-newSize, -newSize,  0.01f),
               };
        }

       // Both triangles share vertex 0, splitting the four corners along the 0–2 diagonal.
       meshColliderMesh.triangles   = new int[]
       {
           0, 1, 2,
           0, 2, 3,
       };
    }

    /// <summary>
    /// The target marker is created only on the first targeting and kept afterwards. It sits at
    /// local z -20, in front of the building.
    /// </summary>
    void Handle_TileEntityGotTargetedEvent(TileEntity entity)
    {
        //create the cross thing hovering above the target
        if(targetedGo == null)
        {
            targetedGo =  Instantiate(ResourcesCache.Load("entities/overlays/troop_target")) as GameObject;
            targetedGo.transform.parent = transform;
            targetedGo.transform.localRotation = Quaternion.identity;
            targetedGo.transform.localPosition = new Vector3(0, 0, -20);
        }
    }

   /// <summary>
   /// Castles in a battle show an icon for the stolen collectable and for the building or troop
   /// that the battle node's reward token unlocks. Rewards with a non-zero hideInShop are skipped.
   /// Nothing is shown without a battle manager.
   /// </summary>
   void ProcessCastleStructure()
   {
        // show stolen in castle
        var manager = WorldView.current.battleManager;
        if (manager != null)
        {
            var battleOutcome = manager.GetOutcome();
            if (battleOutcome != null && battleOutcome.stolenCollectable != null)
            {
                var collectable = battleOutcome.stolenCollectable.collectable;
                if (collectable != null)
                {
                    IconWithTextUI.CreateImageOnly(collectable.sprite, transform, template.tileWidth);
                }
            }

            var node = manager.GetBattleNode();
            if (node != null)
            {
                // Display unlocked building for all nodes
                EntityTemplate unlockedReward = NodeTemplateHelper.FindTemplateUnlockedByRewardToken(node.nodeTemplate);
                if (unlockedReward != null && unlockedReward.hideInShop == 0)
                {
                    if(unlockedReward is BuildingTemplate)
                    {
                        // A building reward is rendered to a texture, 32 pixels on low-performance
                        // devices and 64 otherwise. Troop rewards use their existing small UI
                        // image.
                        int resSize = PandaDevice.IsLowPerformance ? 32 : 64;

                        var texture = EntityPrefabTextureMaker.GenerateFor(unlockedReward as BuildingTemplate, null, resSize, 1.25f);
                        IconWithTextUI ui = IconWithTextUI.CreateImageOnly(null, transform, template.tileWidth);
                        ui.SetTexture(texture);
                    }
                    else if(unlockedReward is TroopTemplate)
                    {
                        IconWithTextUI.CreateImageOnly((unlockedReward as TroopTemplate).uiImageSmall, transform, template.tileWidth);
                    }
                }
            }
        }
   }

    /// <summary>
    /// Runs only outside friendly mode and for a positive buff range. It loads the ground effect
    /// prefab named in the entity parameters, and each qualifying cast instantiates a new copy 20
    /// units behind the building. Every tk2dSprite in the effect, inactive ones included, is scaled
    /// by the range, e.g. range 3 gives (3, 3, 3).
    /// </summary>
    void OnPassiveBuffCast()
    {
        TileEntity entity = TileEntity;
        var comp = entity.FindComponentType<PassiveBuffEntityComponent>();
        if (comp != null && entity.Parameters.passiveBuffRange > 0 &&
            !entity.parentTileMap.ownerWorld.IsFriendlyMode)
        {
            var template = ResourcesCache.Load("entities/overlays/" + entity.Parameters.groundEffectPrefab);
            if (template)
            {
                passiveBuffRadiusEffect = (GameObject)Instantiate(template);
                passiveBuffRadiusEffect.transform.parent = transform;
                passiveBuffRadiusEffect.transform.localPosition = new Vector3(0, 0, 20);
                passiveBuffRadiusEffect.transform.rotation = Quaternion.identity;

                var scale = Vector3.one * entity.Parameters.passiveBuffRange;
                foreach (var sprite in passiveBuffRadiusEffect.GetComponentsInChildren<tk2dSprite>(true))
                {
                    sprite.scale = scale;
                }
            }
        }
    }
}
