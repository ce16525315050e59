/*
 * Runs the building variation picker for one tile entity on an EntityVariantPanel. SetEntity
 * builds the eligible variations, syncs the side popup and upgrade button, and wires a
 * BuildingUISwitcher that steps through buildings of the same type. Picking a variant switches the
 * structure after a requirement check, and a few frames later an automatic variation upgrade is
 * issued when allowed. The upgrade button opens either a busy panel or the upgrade dialog, whose
 * confirmation runs an UpgradeBuildingCommand and closes the panel.
 */
using com.torvinex.panda.proto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BuildingVariantPanel : GameUiPanel
{
	private TileEntity entity;

	private StructureTileEntityComponent structure;

	private EntityVariantPanel VariantPanel;

	private List<EntityVariationTemplateWrapper> variations;

	private BuildingUISwitcher switcher;

	public void SetEntity(TileEntity theEntity)
	{
		VariantPanel = GetComponent<EntityVariantPanel>();
		// When moving away from an earlier entity that was not replaced on destroy,
		// EnsureVariationIsOwned is called on it, as Close does for the current one.
		if (entity != null && entity.replacementEntityOnDestroy == null)
		{
			entity.StructureComponent.EnsureVariationIsOwned();
		}
		entity = theEntity;
		structure = entity.StructureComponent;
		// The switcher is wired only once, and later calls, including its own onSwitch callback
		// into SetEntity, only update the current entity.
		if (switcher == null)
		{
			switcher = GetComponent<BuildingUISwitcher>();
			if (switcher != null)
			{
				switcher.SetListProvider(getAllEntitiesOfThisType, SetEntity);
			}
		}
		if (switcher != null)
		{
			switcher.SetCurrentEntity(entity);
		}
		RefreshVariation();
		if (VariantPanel != null && !VariantPanel.ShouldShowBlur())
		{
			VariantPanel.FocusToEntity(entity, false);
		}
		StartCoroutine(CheckAutoUpgradeDelayed(5));
	}

	public void Update()
	{
		// When the building is replaced on destroy, the replacement inherits the current variation
		// and the panel retargets to it.
		if (entity != null && entity.replacementEntityOnDestroy != null)
		{
			TileEntity tileEntity = entity.replacementEntityOnDestroy;
			tileEntity.Variation = entity.Variation;
			SetEntity(tileEntity);
		}
	}

	private void RefreshVariation()
	{
		PopulateAllVariations();
		VariantPanel.Populate(entity.template, variations, OwnedHandler, OnVariantSelected);
		SetActiveVarientOnUI(entity.Variation);
	}

	private void SetActiveVarientOnUI(EntityVariationTemplateWrapper variation)
	{
		// variation2 stays null for a null variation; otherwise it is the top level of that
		// variation, so equality below means the variation is already at its top.
		EntityVariationTemplateWrapper variation2 = variation;
		if (variation != null)
		{
			SetSidePopupString(variation.name);
			variation2 = GameManager.instance.gameConfig.FindTopBuildingVariationLevel(variation);
		}
		SetSidePopupString(Lang.GetString((variation != null) ? variation.name : structure.template.variantName, (string)null, true));
		VariantPanel.SetActiveVarient(variation, variation2);
		SimpleButtonSymbol upgradeButton = VariantPanel.UpgradeButton;
		EntityVariationTemplateWrapper entityVariationTemplateWrapper = FindNextVariantLevel();
		// The button is changed only when a variation is chosen, it is below its top level and a
		// next level exists; otherwise it keeps its previous text and state.
		if (upgradeButton != null && variation != null && variation != variation2 && entityVariationTemplateWrapper != null)
		{
			bool flag = false;
			if (structure.IsUpgrading)
			{
				EntityVariationTemplateWrapper upgradeTargetVarient = structure.GetUpgradeTargetVarient();
				// flag is true when the structure is already upgrading this variation type to the
				// shown level or the one after it. For example, shown level 2 with target 2 or 3
				// turns the button into the finish-now prompt.
				flag = (upgradeTargetVarient != null && upgradeTargetVarient.type == variation.type && (upgradeTargetVarient.level == variation.level || upgradeTargetVarient.level - 1 == variation.level));
			}
			RequirementResult requirementResult = RequirementChecker.CanUpgradeToBuildingVariation(GameManager.instance.profile, entity, entityVariationTemplateWrapper);
			// Only non-cost failures disable the button with a short reason; a cost shortfall
			// leaves it enabled.
			if (requirementResult != null && requirementResult.reason != null && !requirementResult.reason.IsCostRelated())
			{
				upgradeButton.SetText(requirementResult.reason.GetShortReasonString(), false);
				upgradeButton.SetEnabled(false);
			}
			else
			{
				string key = flag ? "CanvasHUDFinishNow" : "UPGRADE";
				upgradeButton.SetText(Lang.GetString(key, (string)null, true), false);
				upgradeButton.SetEnabled(true);
			}
		}
	}

	protected void PopulateAllVariations()
	{
		StructureTileEntityComponent structureComponent = entity.StructureComponent;
		variations = new List<EntityVariationTemplateWrapper>();
		GameConfig gameConfig = GameManager.instance.gameConfig;
		List<string> list = entity.StructureComponent.FindEligibleVariationTypes();
		foreach (string item in list)
		{
			// Each eligible type contributes its owned variation, else its level 1 from config;
			// types with neither are left out.
			EntityVariationTemplateWrapper entityVariationTemplateWrapper = structureComponent.GetOwnedVariationByType(item);
			if (entityVariationTemplateWrapper == null)
			{
				entityVariationTemplateWrapper = gameConfig.FindBuildingVariationByTypeAndLevel(item, 1);
			}
			if (entityVariationTemplateWrapper != null)
			{
				variations.Add(entityVariationTemplateWrapper);
			}
		}
	}

	private bool OwnedHandler(EntityVariationTemplateWrapper variation)
	{
		// Reference equality: a variation counts as owned only if it is the very instance stored
		// for its type.
		return structure.GetOwnedVariationByType(variation.type) == variation;
	}

	protected void OnVariantSelected(EntityVariationTemplateWrapper variation)
	{
		RequirementNotMetDialog.TryOperation(delegate
		{
			return RequirementChecker.CanSwitchToVariation(GameManager.instance.profile, variation);
		}, null, null, delegate
		{
			SetActiveVarientOnUI(variation);
			// The switch and the delayed auto-upgrade check run only when the picked variation
			// differs from the current one; the check runs on GameManager's coroutine helper, not
			// on this component.
			if (variation != entity.Variation)
			{
				structure.SwitchToVariant(variation);
				GameManager.instance.GetCoroutineHelper().StartCoroutine(CheckAutoUpgradeDelayed(2));
			}
		}, null);
	}

	private IEnumerator CheckAutoUpgradeDelayed(int frames)
	{
		while (frames > 0)
		{
			frames--;
			yield return null;
		}
		if (entity != null && VariantPanel.SelectedVariation != null && structure.CanAutoUnlockVariation(VariantPanel.SelectedVariation))
		{
			new UpgradeBuildingCommand(GameManager.instance.profile, entity, UpgradeType.VARIATION, VariantPanel.SelectedVariation.id).execute();
		}
	}

	public void UpgradeButtonClicked()
	{
		// CreateForBuilding returns a panel when the structure is already upgrading, and in that
		// case the upgrade dialog is not opened.
		if (UpgradeBusyPanel.CreateForBuilding(structure, null) == null)
		{
			EntityVariationTemplateWrapper entityVariationTemplateWrapper = FindNextVariantLevel();
			List<EntityVariationTemplateWrapper> buildingVariations = GameManager.instance.gameConfig.buildingVariations;
			if (entityVariationTemplateWrapper != null)
			{
				VariationUpgradeDialog.Create(structure.template, entityVariationTemplateWrapper, buildingVariations, onUpgradeConfirm);
			}
		}
	}

	public void LateUpdate()
	{
		if (entity != null && (bool)(UnityEngine.Object)VariantPanel.SidePopupHolder && (bool)(UnityEngine.Object)WorldView.current)
		{
			WorldToUITracker.PositionUsingWorld(entity.GetRenderPosition(), RootUI.FindUICamera().GetComponent<Camera>(), WorldView.current, VariantPanel.SidePopupHolder.transform);
		}
	}

	private void SetSidePopupString(string str)
	{
		if (string.IsNullOrEmpty(str))
		{
			UIUtils.SetActiveIfExists(VariantPanel.SidePopupHolder, false);
		}
		else
		{
			UIUtils.SetActiveIfExists(VariantPanel.SidePopupHolder, true);
			if (VariantPanel.SidePopupLabel != null)
			{
				VariantPanel.SidePopupLabel.text = str;
			}
		}
	}

	private void onUpgradeConfirm()
	{
		EntityVariationTemplateWrapper nextLevel = FindNextVariantLevel();
		RequirementNotMetDialog.TryOperation(delegate
		{
			return RequirementChecker.CanUpgradeToBuildingVariation(GameManager.instance.profile, entity, nextLevel);
		}, Close, null, delegate
		{
			new UpgradeBuildingCommand(GameManager.instance.profile, entity, UpgradeType.VARIATION, nextLevel.id).execute();
			Close();
		}, null);
	}

	private EntityVariationTemplateWrapper FindNextVariantLevel()
	{
		return (VariantPanel.SelectedVariation != null) ? structure.FindNextVariationLevelToUnlock(VariantPanel.SelectedVariation.type) : null;
	}

	private List<TileEntity> getAllEntitiesOfThisType()
	{
		return (entity != null) ? BuildingInfoPanel.GetViewSortedEntitiesOfType(entity.template.type, true) : null;
	}

	private void Close()
	{
		entity.StructureComponent.EnsureVariationIsOwned();
		if (this != null)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public static BuildingVariantPanel Show(TileEntity entity)
	{
		// The panel's zoom effect is disabled when there is no entity or when its template turns
		// zoom off.
		GameObject gameObject = RootUI.AddPanelToTopOfRoot("UI/EntityVariantPanel", new PanelOptions(entity == null || entity.template.IsZoomEffectDisabled())).gameObject;
		BuildingVariantPanel buildingVariantPanel = gameObject.AddComponent<BuildingVariantPanel>();
		buildingVariantPanel.SetEntity(entity);
		return buildingVariantPanel;
	}
}
