/*
 * Drives the building upgrade panel for one building or a group of the same type, filling the
 * UpgradeEntityPanel on the same object and running the upgrade when the player confirms. A static
 * Create spawns the prefab and adds this component. SetEntity or SetEntities then stores the
 * selection, whose first entry drives templates, focus and the switcher, and calls Populate to
 * fill stats, the castle unlock list and the button. OnUpgradeClicked copies the selection into a
 * checkout list that UpgradeNext and AttemptDoUpgrade consume one building at a time, each success
 * continuing the chain until the list empties and the panel closes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UpgradeBuildingPanel : MonoBehaviour
{
    /// <summary>
    /// First entry of the selection; SetEntities sets it before anything reads it.
    /// </summary>
    private TileEntity entity;
    /// <summary>
    /// Its count chooses single or multi pricing in UpdateButton and is passed to requirement
    /// checks.
    /// </summary>
    private List<TileEntity> entities;
    private UpgradeEntityPanel basePanel;
    private BuildingUISwitcher switcher;

    /// <summary>
    /// Also handed to the switcher as its selection callback, so picking another building there
    /// reloads the panel in single mode.
    /// </summary>
    public void SetEntity(TileEntity entity)
    {
        List<TileEntity> entities = new List<TileEntity>();
        entities.Add(entity);

		SetEntities(entities);
    }

    /// <summary>
    /// Expects a non-empty list. The UpgradeEntityPanel is looked up from this object on every
    /// call.
    /// </summary>
    public void SetEntities(List<TileEntity> entities)
    {
        this.entities = entities;
        this.entity = entities[0];
        basePanel = GetComponent<UpgradeEntityPanel>();
        if(!basePanel.ShouldShowBlur())
            basePanel.FocusToEntity( entity, false );

        //Only show upgrade between different buildings of the same type when one building is upgraded
        if(entities.Count == 1)
        {
            // The switcher is looked up and wired to its list provider only once; later calls just
            // move its current entity. With several entities it is left untouched.
            if(!switcher)
            {
                switcher = GetComponent<BuildingUISwitcher>();
                if(switcher)
                {
                    switcher.SetListProvider(getAllUpgradableEntitiesOfThisType, this.SetEntity);
                }
            }

            if(switcher)
            {
                switcher.SetCurrentEntity(entity);
            }
        }

        Populate();
    }

    protected void Populate()
    {
        EntityTemplate selectedTemplate = entity.template;
        BuildingTemplate nextTemplate = entity.FindNextLevelTemplate();
        BuildingTemplate maxTemplate = entity.FindTopLevelTemplate();

        // With no next level, 0 is passed as the build time.
        basePanel.Setup(selectedTemplate, nextTemplate, maxTemplate, nextTemplate != null ? nextTemplate.buildSec : 0);

        UpdateUnlocks(entity.template as BuildingTemplate, basePanel.upgradingWillUnlockGO);

        UpdateButton();
    }

    public void OnPreShow()
    {
        var nextTemplate = entity.FindNextLevelTemplate();
        // The icon shows only when the structure's upgrade target is the next-level template; any
        // other target leaves it hidden.
        UIUtils.SetActiveIfExists(basePanel.UpgradingIcon, entity.StructureComponent.UpgradeTargetRefId == nextTemplate.id);
        UpdateButton();
    }

    private BuildingTemplate UpdateButton()
	{
		BuildingTemplate nextTemplate = entity.FindNextLevelTemplate();
		
		CurrencyButtonSymbol upgradeButton = basePanel.upgradeButton;
		
        StructureTileEntityComponent structure = entity.StructureComponent;
        Cost upgradeCost = nextTemplate.purchaseCost;
        // While busy, a level upgrade swaps the price for a premium-resource skip cost; any other
        // busy state keeps the next level's purchase cost.
        if (structure.IsUpgrading)
        {
            upgradeButton.SetText(Lang.GetString("UpgradeBusy"));
            if (structure.IsUpgradingLevel)
            {
                upgradeCost = new Cost(structure.GetCostToSkipUpgrade(), ResourceTypes.Premium);
            }
        }
        else if (entities.Count > 1)
        {
            // Several buildings show the combined cost and a count label filled with, e.g., 3.
            upgradeCost = IsoUtils.GetTotalUpgradeCost(entities);
            upgradeButton.SetText(Lang.GetString("UpgradeMulti", new Dictionary<string, string> {{"count", "" + entities.Count} }));
        }
        else
		{
			upgradeButton.SetText(string.Empty);
		}

		// The selection count is passed so the check covers every selected building. A reason
		// without its own popup disables the button and replaces any text set above; otherwise the
		// button stays enabled and the click path checks again through RequirementNotMetDialog.
		RequirementResult result = RequirementChecker.CanUpgradeToBuilding(GameManager.instance.profile, nextTemplate, false, entities.Count);
		upgradeButton.SetCostAndReqResult(upgradeCost, result);
		
		//Min castle level special case: can't upgrade until trophy count met
		if(result.reason != null && !result.reason.HasPopup())
		{
            upgradeButton.Enabled = false;

			upgradeButton.SetText(result.reason.GetReasonString());
			
		}
        else
        {
            upgradeButton.Enabled = true;
        }
		
		upgradeButton.OnSymbolUpdated();
		
		return nextTemplate;
	}

    /// <summary>
    /// List provider for the switcher: every entity of this template type in view order, minus
    /// those with no structure or not upgradable.
    /// </summary>
    private List<TileEntity> getAllUpgradableEntitiesOfThisType()
    {
        var entities = BuildingInfoPanel.GetViewSortedEntitiesOfType(entity.template.type);
        entities.RemoveAll(e => e.StructureComponent == null || !e.StructureComponent.IsUpgradable);
        return entities;
    }

    public void OnUpgradeClicked()
    {
        // Copied because UpgradeNext removes entries, while this.entities must stay whole for
        // UpdateButton during Refresh.
        var checkoutlist = new List<TileEntity>(this.entities);
        if(checkoutlist.Count > 0) {
            var nextTemplate = checkoutlist[0].FindNextLevelTemplate();
            // The premium confirmation appears only when the next level costs premium and the
            // profile can pay; otherwise UpgradeNext runs at once and its requirement check
            // handles any shortfall.
            if (nextTemplate != null && nextTemplate.purchaseCost.resource == ResourceTypes.Premium &&
                RequirementChecker.CanPayCost(GameManager.instance.profile, nextTemplate.purchaseCost, false).success)
            {
                DiamondConfirmDialog.ShowDiamondDialog(nextTemplate.purchaseCost.amount, () => {  UpgradeNext(checkoutlist); });
            }
            else
            {
                UpgradeNext(checkoutlist);
            }
        }
    }

    private void UpgradeNext(List<TileEntity> checkoutlist) {
        var ent = checkoutlist[0];
        var structure = ent.StructureComponent;
        // A non-null result means a busy panel was opened for this building, so this panel closes
        // and the rest of the list is dropped.
        if (UpgradeBusyPanel.CreateForBuilding(structure) != null) 
        {
            Close();
        }
        else
        {
            // The head is removed before any dialog, so checkoutlist then holds only the buildings
            // after it.
            checkoutlist.RemoveAt(0);
            // An active canvas boost asks first; declining ends the chain with the panel left
            // open.
            if (structure.HasActiveCanvasBoost())
            {
                var message = Lang.GetString("UpgradeBuildingWithBoostDesc", new Dictionary<string, string> { { "building", ent.template.GetLocalName() } });
                BasicDialog.Show(message, Lang.GetString("UpgradeBuildingWithBoostOK"), Lang.GetString("UpgradeBuildingWithBoostCancel"), confirm =>
                    {
                        if (confirm)
                            AttemptDoUpgrade(checkoutlist, ent);
                    }, true);
            }
            else
            {
                AttemptDoUpgrade(checkoutlist, ent);
            }
        }
    }

    private void AttemptDoUpgrade(List<TileEntity> checkoutlist, TileEntity ent)
    {
        var nextLevel = ent.FindNextLevelTemplate();
        // Count + 1 adds the current building back, so with three selected the checks see 3, then
        // 2, then 1. Close and Refresh are the alternative outcomes TryOperation takes; on success
        // the command runs and the chain moves on or closes.
        RequirementNotMetDialog.TryOperation(
            new RequirementCheck(() => RequirementChecker.CanUpgradeToBuilding(GameManager.instance.profile, nextLevel, false, checkoutlist.Count + 1)), Close, Refresh, () =>
                {
                    UpgradeBuildingCommand command = new UpgradeBuildingCommand(GameManager.instance.profile, ent, com.torvinex.panda.proto.UpgradeType.UPGRADE);
                    command.execute();
                    if(checkoutlist.Count > 0) {
                        UpgradeNext(checkoutlist);
                    } else {
                        Close();
                    }
                });
    }
    
    public void Close()
    {
        // A destroyed component compares false in Unity, so calls arriving after the panel is gone
        // do nothing.
        if(this) {
            GameObject.Destroy(gameObject);
        }
    }
    
    public void Refresh()
    {
        UpdateButton();
    }
    
    public static UpgradeBuildingPanel Create(TileEntity entity)
    {
        // Castles get their own prefab and always set the PanelOptions flag; other types use the
        // default prefab and set the flag only when the template disables the zoom effect.
        bool isCastle = entity.template.type == "castle";
        UpgradeBuildingPanel panel = Create(isCastle ? "UI/UpgradeCastlePanel" : null, isCastle || entity.template.IsZoomEffectDisabled());
        panel.SetEntity(entity);
        return panel;
    }

    public static UpgradeBuildingPanel Create(List<TileEntity> entities)
    {
        // The flag comes from the first entity; a null or empty list leaves it false.
        bool disableBlur = entities != null && entities.Count > 0 && entities[0].template.IsZoomEffectDisabled();
        UpgradeBuildingPanel panel = Create(null, disableBlur);
        panel.SetEntities(entities);
        return panel;
    }

    private static UpgradeBuildingPanel Create(string panelPrefab = null, bool doBlur = false)
    {
        if(string.IsNullOrEmpty(panelPrefab))
        {
            panelPrefab = "UI/UpgradeEntityPanel";
        }
        GameObject goPanel = RootUI.AddPanelToTopOfRoot(panelPrefab, new PanelOptions(doBlur)).gameObject;
        // Added at runtime, so SetEntities finds the prefab's UpgradeEntityPanel beside it.
        return goPanel.AddComponent<UpgradeBuildingPanel>();
    }

    public static void UpdateUnlocks(BuildingTemplate currentBuildingLevelTemplate, GameObject upgradingWillUnlockGO)
    {
        // Inactive children are included so the grid is still found after an earlier call hid the
        // container. Non-castle templates or a missing grid just hide it.
        UIGrid[] uiGrids = upgradingWillUnlockGO.GetComponentsInChildren<UIGrid>(true);
        UIGrid grid = uiGrids.Length > 0 ? uiGrids[0] : null;
        if (grid && currentBuildingLevelTemplate.type == "castle")
        {
            grid.sorted = true;

            UIUtils.SetActiveIfExists(upgradingWillUnlockGO, true);

            var go = grid.gameObject;
            // Old entries are detached at once so Reposition below lays out only the new ones in
            // this frame.
            UIUtils.RemoveAllChildren(go, true);

            GameObject prefab = ResourcesCache.Load("UI/BuildingUnlock") as GameObject;

            int level = currentBuildingLevelTemplate.level;
            int nextLevel = level + 1;

            Dictionary<string, BuildingTemplate> newUnlocked = new Dictionary<string, BuildingTemplate>();
            Dictionary<string, BuildingTemplate> capchanged = new Dictionary<string, BuildingTemplate>();
            // Templates hidden from the shop and flags are skipped. For types bought at the next
            // castle level, the highest level wins: if levels 1 and 2 of one type both qualify,
            // level 2 is shown.
            foreach (BuildingTemplate config in GameManager.instance.gameConfig.buildingConfig.Values)
            {
                if (config.hideInShop == 0 &&
                    config.type != "flag")
                {
                    if (config.buyLevelReq == nextLevel)
                    {
                        if (newUnlocked.ContainsKey(config.type))
                        {
                            if (config.level >= newUnlocked[config.type].level)
                                newUnlocked[config.type] = config;
                        }
                        else
                        {
                            newUnlocked.Add(config.type, config);
                        }
                    }
                    else if (IsBaseLevelBuilding(config) && IsCapacityIncresedByUpgrade(config, currentBuildingLevelTemplate))
                    {
                        // Only level-1, mode-0 templates whose cap differs between this castle
                        // level and the next reach here. A second one of the same type makes Add
                        // throw, which is logged, and the first is kept.
                        try
                        {
                            capchanged.Add(config.type, config);
                        }
                        catch (ArgumentException ae)
                        {
                            Logger.Warn("Found duplicate building types with level 1 whilst trying to decide castle upgrades.");
                        }
                    }
                }
            }
            
            // Insertion order does not affect display, since the sorted grid orders children by
            // the names AddUnlockIndicator gives them.
            foreach (BuildingTemplate unlocked in capchanged.Values)
            {
                AddUnlockCapacityIndicator(go, unlocked, level, nextLevel, prefab);
            }
            
            foreach (BuildingTemplate unlocked in newUnlocked.Values)
            {
                AddUnlockNewIndicator(go, unlocked, level, nextLevel, prefab);
            }
            grid.Reposition();
        }
        else
        {
            UIUtils.SetActiveIfExists(upgradingWillUnlockGO, false);
        }
    }

    private static bool IsBaseLevelBuilding(BuildingTemplate buildingTemplate)
    {
        return buildingTemplate != null && buildingTemplate.level == 1 && buildingTemplate.modeIndex == 0;
    }

    private static bool IsCapacityIncresedByUpgrade(BuildingTemplate capacityChangedBuildingTemplate, BuildingTemplate upgradedBuildingTemplate)
    {
        bool changed = false;
        if (capacityChangedBuildingTemplate != null && upgradedBuildingTemplate != null)
        {
            // Any difference, up or down, counts as a change.
            int currentCapacity = GameManager.instance.gameConfig.GetCapOfTemplateTypeByComamndCenterLevel(capacityChangedBuildingTemplate.type, upgradedBuildingTemplate.level);
            int nextLevelCapacity = GameManager.instance.gameConfig.GetCapOfTemplateTypeByComamndCenterLevel(capacityChangedBuildingTemplate.type, upgradedBuildingTemplate.level + 1);
            changed = currentCapacity != nextLevelCapacity;
        }
        return changed;
    }

    private static void AddUnlockNewIndicator(GameObject parent, BuildingTemplate thisTemp, int currentLevel, int nextLevel, GameObject prefab)
    {
        // Zero capacities give a change of 0, so new unlocks take prefix a unless they are
        // decorations.
        AddUnlockIndicator(parent, thisTemp, 0, 0, prefab);
    }

    private static void AddUnlockCapacityIndicator(GameObject parent, BuildingTemplate buildingTemplate, int currentLevel, int nextLevel, GameObject buildingUnlockPrefab, bool force = false)
    {
        if (parent != null && buildingTemplate != null && buildingUnlockPrefab != null)
        {
            // The caps are compared again, so without force nothing is added when they match.
            var currentCapacity = GameManager.instance.gameConfig.GetCapOfTemplateTypeByComamndCenterLevel(buildingTemplate.type, currentLevel);
            var nextLevelCapacity = GameManager.instance.gameConfig.GetCapOfTemplateTypeByComamndCenterLevel(buildingTemplate.type, nextLevel);

            if (currentCapacity != nextLevelCapacity || force)
            {
                AddUnlockIndicator(parent, buildingTemplate, currentCapacity, nextLevelCapacity, buildingUnlockPrefab);
            }
        }
    }

    private static void AddUnlockIndicator(GameObject parent, BuildingTemplate buildingTemplate, int currentCapacity, int nextCapacity, GameObject buildingUnlockPrefab)
    {
        if (parent != null && buildingTemplate != null && buildingUnlockPrefab != null)
        {
            GameObject buildingUnlockGo = NGUITools.AddChild(parent, buildingUnlockPrefab);

            //Secret sorting push the new unlocks to the top
            int capacityChange = nextCapacity - currentCapacity;
            // Example: a capacity going from 2 to 4 with sortOrder 42 gives b000042; within one
            // prefix, sortOrder decides the order.
            buildingUnlockGo.name = GetSortByNamePrefixForBuilding(buildingTemplate, capacityChange) + buildingTemplate.sortOrder.ToString("000000");

            BuildingUnlockItem buildingUnlockItem = buildingUnlockGo.GetComponent<BuildingUnlockItem>();
            buildingUnlockItem.SetBuildingTemplate(buildingTemplate, currentCapacity, nextCapacity);
        }
    }

	private static string GetSortByNamePrefixForBuilding(BuildingTemplate buildingTemplate, int changeInCapacity)
	{
		// Decorations take c whatever their change, increases take b, and everything else takes a,
		// so alphabetical sorting lists new unlocks, then capacity gains, then decorations.
		if (buildingTemplate != null && buildingTemplate.category == "Decoration")
		{
			return "c";
		}
        if (changeInCapacity > 0)
        {
            return "b";
        }

		return "a";
	}
}
