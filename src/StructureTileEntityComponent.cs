/*
 * Holds a building or obstacle's timed state on a tile map: construction and upgrade finish time,
 * expiry or removal time, canvas boost time, and its owned variations. PopulateFromTransferObject
 * and PopulateToTransferObject convert this state to and from a BuildingTO. In both directions a
 * zero timestamp means unset, and DateTime.MinValue is used as that sentinel. In a Canvas-mode
 * world, Update polls server time: it completes upgrades through a command and destroys expired
 * structures. FinishBuildOrUpgrade completes a build in place, or swaps in a new entity made from
 * the upgrade target template, carrying this state across through a BuildingTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using com.torvinex.panda.proto;

public class StructureTileEntityComponent : TileEntityComponent 
{
    /// <summary>
    /// DateTime.MinValue means no build or upgrade is pending; IsUpgrading reads only this field.
    /// </summary>
    public DateTime buildFinishTime = DateTime.MinValue;
    public string UpgradeTargetRefId;
    public UpgradeType UpgradeTargetType = UpgradeType.UpgradeType_Building;
    public bool isBeingConstructed;
    /// <summary>
    /// DateTime.MinValue means no expiry or removal is scheduled; HasDestroyTime reads only this
    /// field.
    /// </summary>
    public DateTime buildingDestroyTime = DateTime.MinValue;

    /// <summary>
    /// Both caches are filled on first read by their properties and are never reset, so they keep
    /// the answer from the first query.
    /// </summary>
    private Trigit upgradable = Trigit.Unknown;
    private Trigit isModeSwitchable = Trigit.Unknown;

    /// <summary>
    /// Owned variations; FinishUpgradeVarient keeps at most one per type by replacing any of the
    /// same type.
    /// </summary>
    public List<EntityVariationTemplateWrapper> Variations = new List<EntityVariationTemplateWrapper>();

    public Action onAnyStateChange;

    public string prizeFromCollection;
    public Cost obstacleReward;

    /// <summary>
    /// Set in Init; only Canvas-mode worlds run the timed completion and destruction in Update and
    /// the variant-switch command.
    /// </summary>
    private bool userOwned;

    DateTime boostFinishTime = DateTime.MinValue;

    private bool battleBoostActive = false;

    private ConversionBuildingComponent conversionComponent = null;

    public StructureTileEntityComponent()
    {
    }

    public override void Init()
    {
        userOwned = parent.parentTileMap.ownerWorld.mode == TileWorldMode.Canvas;
    }

    public override void PopulateComponentsForGameObject(GameObject gameObject, TileWorldMode mode)
    {
        BuildingTemplate buildTemplate = parent.template as BuildingTemplate;
        // A building template with invisibleInBattle > 0 gets no view in other modes, such as
        // battle; non-building templates always get one.
        if (buildTemplate == null || buildTemplate.invisibleInBattle <= 0 || TileWorldMode.Canvas == mode || TileWorldMode.Visiting == mode)
        {
            gameObject.AddComponent<StructureViewComponent> ();

            if (TileWorldMode.Canvas == mode || TileWorldMode.Visiting == mode)
            {
                var selectable = gameObject.AddComponent<SelectableComponent>();
                // Obstacles are movable only in editor mode, and nothing is movable outside Canvas
                // mode.
                selectable.IsMovable = TileWorldMode.Canvas == mode && 
                    (parent.entityType != EntityType.EntityType_Obstacle || GameManager.instance.editorMode);
            }
        }
    }

    public override void PopulateFromTransferObject(BuildingTO to)
    {
        GameConfig gameConfig = GameManager.instance.gameConfig;

        UpgradeTargetRefId = to.upgradeId;
        UpgradeTargetType = to.upgradeType;

        if (!string.IsNullOrEmpty(to.activeVariantId))
        {
            parent.Variation = gameConfig.GetBuildingVariation(to.activeVariantId);
        }

        List<string> ids = to.variantIds;
        // Variant ids missing from the config are logged and dropped rather than stored as null.
        for (int i = 0; i < ids.Count; ++i)
        {
            EntityVariationTemplateWrapper variation = gameConfig.GetBuildingVariation(ids[i]);
            if (variation != null)
            {
                Variations.Add(variation);
            }
            else
            {
                Logger.WarnCh("config", "Could not find varient id: " + ids[i] + " for building: " + this.template.id);
            }
        }

        isBeingConstructed = to.isBeingBuilt;
        // A positive finish time puts the entity straight into the under-construction state; zero
        // maps to the MinValue sentinel.
        if (to.buildFinishTime > 0L)
        {
            buildFinishTime = DateUtils.UnixTimeStampToDateTime(to.buildFinishTime);
            parent.SetState(TileEntityStateType.TileEntityState_Underconstruction);
        }
        else
        {
            buildFinishTime = DateTime.MinValue;
        }
        if (to.buildingDestroyTime > 0L)
        {
            buildingDestroyTime = DateUtils.UnixTimeStampToDateTime(to.buildingDestroyTime);
        }
        else
        {
            buildingDestroyTime = DateTime.MinValue;
        }
        prizeFromCollection = to.prizeCollectionId;
        if (to.removalReward != null)
        {
            obstacleReward  = new Cost(to.removalReward.amount, ResourceTypesUtil.FromTransferObject(to.removalReward.resourceType));
        }

        if (to.boostFinishTime > 0L)
        {
            boostFinishTime = DateUtils.UnixTimeStampToDateTime(to.boostFinishTime);
        }
        else
        {
            boostFinishTime = DateTime.MinValue;
        }

        battleBoostActive = to.battleBoostActive;
        parent.Parameters.SetBoost(battleBoostActive);

        // A loaded obstacle with a removal time is shown as under construction, like one whose
        // removal was just started.
        if (parent.entityType == EntityType.EntityType_Obstacle && this.HasDestroyTime)
        {
            parent.SetState(TileEntityStateType.TileEntityState_Underconstruction);
            this.FireStateChangeEvent();
        }
    }

    public override BuildingTO PopulateToTransferObject(BuildingTO to)
    {
        to.isBeingBuilt = isBeingConstructed;
        to.buildFinishTime = buildFinishTime != DateTime.MinValue ? DateUtils.DateTimeToUnixMSTimestamp(buildFinishTime) : 0L;
        to.variantIds.Clear();
        foreach (var entry in Variations)
        {
            to.variantIds.Add(entry.id);
        }
        if (parent.Variation != null)
        {
            // Writes the id of the owned variation of the active type; if none is owned,
            // activeVariantId is left as it was in the transfer object.
            var owned = this.GetOwnedVariationByType(parent.Variation.type);
            if (owned != null)
            {
                to.activeVariantId = owned.id;
            }
        }
        to.upgradeId = this.UpgradeTargetRefId;
        to.upgradeType = this.UpgradeTargetType;
        to.buildingDestroyTime = buildingDestroyTime != DateTime.MinValue ? DateUtils.DateTimeToUnixMSTimestamp(buildingDestroyTime) : 0L;
        to.prizeCollectionId = this.prizeFromCollection;
        to.boostFinishTime = boostFinishTime != DateTime.MinValue ? DateUtils.DateTimeToUnixMSTimestamp(boostFinishTime) : 0L;
        // Saved as active if the battle flag is set or the canvas boost has not yet run out.
        to.battleBoostActive = battleBoostActive || this.HasActiveCanvasBoost();
        return to;
    }

    /// <summary>
    /// Looks up the conversion component and caches it; while none is found the lookup repeats on
    /// each call.
    /// </summary>
    private bool HasConversionComponent()
    {
        if (conversionComponent == null)
        {
            conversionComponent = parent.FindComponentType<ConversionBuildingComponent>();
            return conversionComponent != null;
        }
        return true;
    }

	public override void Update(float timeDelta)
	{
        if (userOwned)
        {
            // Completion is checked first; when it succeeds this frame, destruction is skipped
            // until a later Update.
            bool buildDone = FinishUpgradeIfPossible();

            // If we are waiting for building to upgrade, dont auto destroy
            if (!buildDone && this.HasDestroyTime &&
                (buildingDestroyTime.CompareTo(ServerTime.GetInstance().GetCurrentTime()) <= 0))
            {
                // If we are got conversion component and are processing, don't destroy
                if (!HasConversionComponent() || conversionComponent.GetConversionState() != ConversionState.conversionInProgress)
                {
                    DestroyBuilding();
                }
            }
        }
	}
	
    public BuildingTemplate UpgradeTargetTemplate
    {
        get 
        {
            // Only building and mode-switch upgrades point at a building template; variant
            // upgrades go through GetUpgradeTargetVarient.
            if ((UpgradeTargetType == UpgradeType.UpgradeType_Building ||
                UpgradeTargetType == UpgradeType.UpgradeType_SwitchBuildingMode) &&
                !string.IsNullOrEmpty(UpgradeTargetRefId))
            {
                return GameManager.instance.gameConfig.getBuildingTemplate(UpgradeTargetRefId, true);
            }

            return null;
        }
    }

    public EntityVariationTemplateWrapper GetUpgradeTargetVarient()
    {
        if (UpgradeTargetType == UpgradeType.UpgradeType_BuildingVariant)
        {
            if (string.IsNullOrEmpty(UpgradeTargetRefId))
            {
                return null;
            }
            else
            {
                return GameManager.instance.gameConfig.GetBuildingVariation(UpgradeTargetRefId);
            }
        }
        return null;
    }

    /// <summary>
    /// Returns true only when the finish time has passed and FinishBuildOrUpgradeFromUpdate
    /// actually ran the finish command.
    /// </summary>
    public bool FinishUpgradeIfPossible()
    {
        if (IsUpgrading && buildFinishTime.CompareTo(ServerTime.GetInstance().GetCurrentTime()) <= 0)
        {
            return FinishBuildOrUpgradeFromUpdate();
        }
        return false;
    }

    private void DestroyBuilding()
    {
        if (parent.entityType == EntityType.EntityType_Obstacle)
        {
            RemoveObstacleCommand cmd = new RemoveObstacleCommand(this.parent);
            cmd.execute();
        }
        else
        {
            DestroyBuildingCommand cmd = new DestroyBuildingCommand(this.parent);
            cmd.execute();
        }
    }

    public bool IsUpgradable
    {
        get
        {
            if (upgradable == Trigit.Unknown)
            {
                BuildingTemplate nextTempate = parent.FindNextLevelTemplate();
                upgradable = (nextTempate != null) ? Trigit.True : Trigit.False;
            }
            return upgradable == Trigit.True;
        }
    }
    
    public bool IsModeSwitchable
    {
        get
        {
            if (isModeSwitchable == Trigit.Unknown)
            {
                // A structure with a scheduled destroy time is never mode-switchable.
                if (this.HasDestroyTime)
                {
                    isModeSwitchable = Trigit.False;
                }
                else
                {
                    BuildingTemplate nextTempate = parent.FindModeSwitchTemplate();
                    isModeSwitchable = (nextTempate != null) ? Trigit.True : Trigit.False;
                }
            }
            return isModeSwitchable == Trigit.True;
        }
    }

    public BuildingTemplate template
    {
        get { return parent.template as BuildingTemplate; }
    }

    public string GetDescriptionText()
    {
        string desc = parent.GetDescriptionText();

        if (HasDestroyTime)
        {
            // Example: 90 seconds left appends a countdown line, with wording that depends on
            // obstacle or building; at zero or less the whole description is replaced by the
            // expired text.
            TimeSpan remaining = buildingDestroyTime - ServerTime.GetInstance().GetCurrentTime();
            if (remaining > TimeSpan.Zero)
            {
                String remainingTxt = DateUtils.CreateFriendlyTimeSpanString(remaining, false);
                if (parent.entityType == EntityType.EntityType_Obstacle)
                {
                    Dictionary<string, string> replacements = new Dictionary<string, string>();
                    replacements.Add("time", remainingTxt);
                    string countdown = Lang.GetString("StructureEntityRemovedTime", replacements, null, true);
                    desc = desc + "\n" + countdown;
                }
                else
                {
                    Dictionary<string, string> replacements = new Dictionary<string, string>();
                    replacements.Add("time", remainingTxt);
                    string countdown = Lang.GetString("StructureEntityExpiresTime", replacements, null, true);
                    desc = desc + "\n" + countdown;
                }
            }
            else
            {
                string expiredTxt = Lang.GetString("StructureEntityExpired", (string)null, true);
                desc = expiredTxt;
            }
        }

        return desc;
    }

    public bool CanShowVisitingInfo()
    {
        return !template.HasTag(EntityTemplateTags.novisitinfo);
    }

	public void StartBuilding()
	{
		// A buildSec of 0 or less completes the build immediately, without a waiting period.
		if (template.buildSec > 0)
		{
			isBeingConstructed = true;
            buildFinishTime = ServerTime.GetInstance().GetCurrentTime().AddSeconds(template.buildSec);
            parent.SetState(TileEntityStateType.TileEntityState_Underconstruction);
		} 
        else 
        {
			FinishBuildOrUpgrade();
		}
	}

    /// <summary>
    /// type becomes the stored upgrade target type, while the separate upgradeType argument only
    /// decides whether a running boost is cancelled.
    /// </summary>
    public void SetUpgradeFields(UpgradeType type, string targetRefId, int time, UpgradeType upgradeType)
    {
        buildFinishTime = ServerTime.GetInstance().GetCurrentTime().AddSeconds(time);
        UpgradeTargetType = type;
        UpgradeTargetRefId = targetRefId;

        if (upgradeType == UpgradeType.UpgradeType_Building)
        {
            boostFinishTime = DateTime.MinValue;
        }

        parent.SetState(TileEntityStateType.TileEntityState_Underconstruction);
        FireStateChangeEvent();
    }

    public bool IsUpgrading
    {
        get
        {
            return buildFinishTime != DateTime.MinValue;
        }
    }

    public bool IsUpgradingLevel
    {
        get
        {
            return IsUpgrading && UpgradeTargetType == UpgradeType.UpgradeType_Building;
        }
    }

    public bool IsRemovingObstacle
    {
        get
        {
            return parent.entityType == EntityType.EntityType_Obstacle && HasDestroyTime;
        }
    }

    public bool IsSwitchingMode()
    {
        bool testing = false;
        if (IsUpgrading)
        {
            BuildingTemplate buildingModeTemplate = parent.FindModeSwitchTemplate();
            if (buildingModeTemplate != null)
            {
                if (UpgradeTargetTemplate != null)
                {
                    // Mode switching is an upgrade whose target template id equals this building's
                    // mode-switch template id.
                    testing = UpgradeTargetTemplate.id == buildingModeTemplate.id;
                }
            }
        }
        return testing;
    }

    public TimeSpan GetTimeRemainingToUpgrade()
    {
        // Negative once the finish time has passed, and very large when buildFinishTime is
        // MinValue.
        return buildFinishTime.Subtract(ServerTime.GetInstance().GetCurrentTime());
    }

    public TimeSpan GetTimeRemainingToDestroy()
    {
        return buildingDestroyTime.Subtract(ServerTime.GetInstance().GetCurrentTime());
    }

    public int GetCostToSkipUpgrade()
    {
        // Remaining time is truncated to whole seconds before pricing.
        return TimeCostAlgorithm.GetCostForTime((int)GetTimeRemainingToUpgrade().TotalSeconds);
    }

    bool FinishBuildOrUpgradeFromUpdate()
    {
        if (userOwned)
        {
            if (parent.State == TileEntityStateType.TileEntityState_Underconstruction)
            {
                FinishBuildingCommand cmd = new FinishBuildingCommand(this.parent);
                cmd.execute();
                this.FireStateChangeEvent();
                return true;
            }
        }
        return false;
    }

	/// <summary>
	/// Completes a build or upgrade when the entity is under construction. A new build just returns
	/// to idle and refreshes the tile map's caches. Upgrades create a replacement entity from the
	/// target template: variant upgrades keep the current template and apply the new variation
	/// first. The replacement inherits state, health and edit position and takes the parent's place
	/// in the map. The world is always notified, and the entity now in place is returned.
	/// </summary>
	public TileEntity FinishBuildOrUpgrade()
	{
        TileEntity result = parent;

		if (parent.State == TileEntityStateType.TileEntityState_Underconstruction)
		{
            // Cleared before the state is copied, so the replacement entity receives no finish
            // time and does not start out under construction.
            buildFinishTime = DateTime.MinValue;

            if (isBeingConstructed)
			{
				isBeingConstructed = false;
                parent.SetState(TileEntityStateType.TileEntityState_Idle);
                Analytics.TrackEvent("BuildingComplete", new Dictionary<string, object> { { "item_id", template.id } });

                parent.parentTileMap.SendVillagersToCelebrateNewBuilding(result, 0f);
                parent.parentTileMap.InvalidateCachedCarpenter();

                parent.parentTileMap.InvalidateCachedValues();
                this.FireStateChangeEvent();
			}
			else
			{
                string upgradeTargetRefId = this.UpgradeTargetRefId;
                if (this.UpgradeTargetType == UpgradeType.UpgradeType_BuildingVariant)
                {
                    // Variant upgrades rebuild the same template, with the new variation applied
                    // before the state is copied.
                    upgradeTargetRefId = this.template.id;
                    this.FinishUpgradeVarient();
                }

				BuildingTemplate template = GameManager.instance.gameConfig.getBuildingTemplate(upgradeTargetRefId, true);
				if (template != null)
				{
                    result = template.createEntity(OwnerType.Owner_Defence, this.parent.Variation, false);

					BuildingTO to = new BuildingTO();
                    to.refID = upgradeTargetRefId;
                    this.parent.PopulateToTransferObject(to);
                    if (this.UpgradeTargetType != UpgradeType.UpgradeType_BuildingVariant)
                    {
                        // A level or mode upgrade cancels any canvas boost; a variant upgrade
                        // keeps it.
                        to.boostFinishTime = 0;
                    }
                    result.PopulateFromTransferObject(to, false);

                    float healthRatio = this.parent.HealthRatio();
                    result.SetHealthRatio(healthRatio);

                    result.SetEditModeStartPos(this.parent.GetEditModeStartPos());

                    // Set before Destroy so the destroy path can find the entity that replaces
                    // this one.
                    this.parent.replacementEntityOnDestroy = result;
                    parent.Destroy();

                    TileMap tileMap = this.parent.parentTileMap;
                    tileMap.DoImmediateSwap(result, this.parent);

                    // force view to sync all from parent component
                    this.parent.CopyDataTo(result);

                    if (healthRatio < 1f && tileMap.ownerWorld != null)
                    {
                        tileMap.ownerWorld.haveHealedAllBuildings = false;
                    }

                    tileMap.SendVillagersToCelebrateNewBuilding(result, 0f);

                    if (template.type == "castle")
                    {
                        // Castle upgrade
                        Analytics.TrackEvent("TownHallLevelUp", new Dictionary<string, object> { { "castle_level", template.level } });
                    }

                    Analytics.TrackEvent("BuildingComplete", new Dictionary<string, object> { { "item_id", template.id } });
				}
				else
				{
                    Logger.ErrorCh ("world", ErrorCode.BUILDING_UPGRADE_ERROR, "Couldn't find upgrade template for " + upgradeTargetRefId);
				}
			}
		}

        TileMap tileMapToSendUpgrade = this.parent.parentTileMap;
        // Falls back to the active world's tile map when the parent has none.
        if (tileMapToSendUpgrade == null)
        {
            tileMapToSendUpgrade = GameManager.instance.activeWorld.tilemap;
        }
        tileMapToSendUpgrade.ownerWorld.FinishBuildOrUpgrade(result);
        return result;
	}

    private void FinishUpgradeVarient()
    {
        if (this.UpgradeTargetType == UpgradeType.UpgradeType_BuildingVariant)
        {
            var newVarient = GetUpgradeTargetVarient();
            if (newVarient != null)
            {
                parent.Variation = newVarient;
                Variations.RemoveAll((v) => v.type == newVarient.type);
                Variations.Add(newVarient);
            }
        }
    }

    public void FireStateChangeEvent()
    {
        if (onAnyStateChange != null)
        {
            onAnyStateChange();
        }
    }

    public void StartRemoveObstacle(int time)
    {
        buildingDestroyTime = ServerTime.GetInstance().GetCurrentTime().AddSeconds(time);
        parent.SetState(TileEntityStateType.TileEntityState_Underconstruction);
        FireStateChangeEvent();
    }

    public bool HasDestroyTime
    {
        get
        {
            return buildingDestroyTime != DateTime.MinValue;
        }
    }

    public List<string> FindEligibleVariationTypes()
    {
        var ownerProfile = parent.GetOwnerProfile();
        var gameConfig = GameManager.instance.gameConfig;
        return gameConfig.FindEligibleBuildingVariationTypes(this.template.type, this.template.level, ownerProfile);
    }

    public EntityVariationTemplateWrapper GetOwnedVariationByType(string type)
    {
        // Returns the first owned variation of the given type, or null.
        return Variations.Find((v) => { return v.type == type; });
    }

    public bool IsVariationOwned(EntityVariationTemplateWrapper variantTemplate)
    {
        // A null variation counts as owned, treated as the default look.
        return variantTemplate == null || Variations.Contains(variantTemplate);
    }

    public bool CanAutoUnlockVariation(EntityVariationTemplateWrapper variantTemplate)
    {
        var owned = GetOwnedVariationByType(variantTemplate.type);
        // Only a free, instant variation of an unowned type, within the building's level and not
        // during an upgrade, can unlock automatically.
        return owned == null &&
            variantTemplate.requiredOwnerLevel <= this.template.level &&
            variantTemplate.upgradePrice == 0 &&
            variantTemplate.upgradeTimeSec == 0 &&
            !IsUpgrading;
    }

    public void EnsureVariationIsOwned()
    {
        var currentVariant = parent.Variation;
        if (parent.Variation != null)
        {
            // If no variation of the active type is owned, this yields null and the active
            // variation is cleared.
            var ownedVariant = GetOwnedVariationByType(currentVariant.type);
            SwitchToVariant(ownedVariant);
        }
    }

    public bool ShouldShowUpgradeButton()
    {
        return IsUpgradable;
    }

    public bool ShouldShowVariantButton()
    {
        if (parent == null || parent.IsPlaceholder())
        {
            return false;
        }

        var variations = this.FindEligibleVariationTypes();
        return variations.Count > 0;
    }

    public EntityVariationTemplateWrapper FindNextVariationLevelToUnlock(string type)
    {
        var owned = this.GetOwnedVariationByType(type);
        if (owned != null)
        {
            var gameConfig = GameManager.instance.gameConfig;
            return gameConfig.FindNextBuildingVariationLevel(owned);
        }
        else
        {
            var gameConfig = GameManager.instance.gameConfig;
            // Nothing of this type is owned yet, so the first level is the one to unlock.
            return gameConfig.FindBuildingVariationByTypeAndLevel(type, 1);
        }
    }

    public void SwitchToVariant(EntityVariationTemplateWrapper variantTemplate)
    {
        if (parent.Variation != variantTemplate)
        {
            parent.Variation = variantTemplate;
            parent.StateChanged();

            // The switch command runs only for owned variations in Canvas mode; otherwise the
            // change affects only this entity.
            if (userOwned && IsVariationOwned(variantTemplate))
            {
                SwitchBuildingVariantCommand cmd = new SwitchBuildingVariantCommand(parent, variantTemplate);
                cmd.execute();
            }
        }
    }

    public bool HasActiveCanvasBoost()
    {
        // Stays false while boostFinishTime is the MinValue sentinel.
        return boostFinishTime >= ServerTime.GetInstance().GetCurrentTime();
    }


    public void DoBoostBuilding()
    {
        int timeSec = template.BoostTimeSecs;
        DateTime endBoostTime = ServerTime.GetInstance().GetCurrentTime().AddSeconds(timeSec);
        boostFinishTime = endBoostTime;
    }

    public TimeSpan GetActiveBoostRemaining()
    {
        // Negative once the boost has ended.
        return boostFinishTime - ServerTime.GetInstance().GetCurrentTime();
    }

    public DateTime GetBoostEndTime()
    {
        return boostFinishTime;
    }

    public bool HasActiveBattleBoost()
    {
        return battleBoostActive;
    }

    public void SetExpireTimeInMillisFromNow(long timeMillis)
    {
        // Schedules expiry relative to server time; Update destroys the structure once this time
        // passes.
        buildingDestroyTime = ServerTime.GetInstance().GetCurrentTime().AddMilliseconds(timeMillis);
    }
}
