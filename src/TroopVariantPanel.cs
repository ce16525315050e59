/*
 * Runs the variation picker for one troop type and uses the smith's TroopUpgradeComponent for
 * upgrades. SetType builds the eligible variations at the troop's current upgrade level and fills
 * the shared EntityVariantPanel. Picking an owned variation starts a switch on the profile.
 * Picking a variation can also queue an automatic unlock, and the completion event of that unlock
 * refreshes the panel. The upgrade button leads to a busy panel when the smith or its production
 * is busy, otherwise to the upgrade dialog, which queues the production and closes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TroopVariantPanel : MonoBehaviour
{
	private EntityVariantPanel VariantPanel;

	private List<EntityVariationTemplateWrapper> variations;

	private UserProfile profile;

	private TileEntity smith;

	private TroopTemplate troopTemplate;

	public void SetType(TileEntity smith, string troopType)
	{
		this.smith = smith;
		VariantPanel = GetComponent<EntityVariantPanel>();
		profile = GameManager.instance.profile;
		int troopTypeUpgradeLevel = profile.GetTroopTypeUpgradeLevel(troopType);
		GameConfig gameConfig = GameManager.instance.gameConfig;
		// The template is looked up at the profile's upgrade level for this type, so eligibility
		// and the panel match the level reached.
		troopTemplate = gameConfig.FindTroopByTypeAndLevel(troopType, troopTypeUpgradeLevel);
		variations = new List<EntityVariationTemplateWrapper>();
		List<string> list = gameConfig.FindEligibleTroopVariationTypes(troopTemplate, profile);
		foreach (string item in list)
		{
			// Each eligible type shows the profile's current variation of it, else its level 1
			// from config; types with neither are left out.
			EntityVariationTemplateWrapper entityVariationTemplateWrapper = profile.GetCurrentTroopVariationByType(item);
			if (entityVariationTemplateWrapper == null)
			{
				entityVariationTemplateWrapper = gameConfig.FindTroopVariationByTypeAndLevel(item, 1);
			}
			if (entityVariationTemplateWrapper != null)
			{
				variations.Add(entityVariationTemplateWrapper);
			}
		}
		VariantPanel.Populate(troopTemplate, variations, OwnedHandler, OnVariantSelected);
		SetActiveVarientOnUI(profile.GetOwnedTroopByType(troopType).GetActiveVariation());
	}

	private void TryAutoUnlockVariation(EntityVariationTemplateWrapper variation)
	{
		TroopUpgradeComponent troopUpgradeComponent = smith.GetProductionComponent() as TroopUpgradeComponent;
		if (troopUpgradeComponent != null && troopUpgradeComponent.CanAutoUnlockTroopVariation(troopTemplate, variation))
		{
			// The subscription lasts until the next variation upgrade event or Close, and both of
			// them remove it.
			profile.OnTroopVariationUpgraded += HandleProfileOnTroopVariationUpgraded;
			troopUpgradeComponent.QueueProduction(ProductionComponent.CreateItemFromId(variation.type));
			// Ticks the component once right after queuing instead of waiting for its regular
			// update.
			troopUpgradeComponent.Update(Time.deltaTime);
		}
	}

	private StructureTileEntityComponent GetSmithStructureComponent()
	{
		return (smith != null) ? smith.FindComponentType<StructureTileEntityComponent>() : null;
	}

	private bool IsSmithUpgrading()
	{
		StructureTileEntityComponent smithStructureComponent = GetSmithStructureComponent();
		return smithStructureComponent != null && smithStructureComponent.IsUpgrading;
	}

	/// <summary>
	/// checkForAutoUpdate is passed true only from OnVariantSelected, so an auto-unlock is tried on
	/// an explicit pick but not on setup or after the upgrade event.
	/// </summary>
	private void SetActiveVarientOnUI(EntityVariationTemplateWrapper variation, bool checkForAutoUpdate = false)
	{
		EntityVariationTemplateWrapper variation2 = variation;
		if (variation != null)
		{
			if (checkForAutoUpdate)
			{
				TryAutoUnlockVariation(variation);
			}
			variation2 = GameConfig.FindMaxVariation(GameManager.instance.gameConfig.troopVariations, variation);
		}
		VariantPanel.SetActiveVarient(variation, variation2);
		UpdateUpgradeButton();
	}

	private void UpdateUpgradeButton()
	{
		EntityVariationTemplateWrapper activeVariation = VariantPanel.GetActiveVariation();
		EntityVariationTemplateWrapper entityVariationTemplateWrapper = activeVariation;
		if (activeVariation != null)
		{
			entityVariationTemplateWrapper = GameConfig.FindMaxVariation(GameManager.instance.gameConfig.troopVariations, activeVariation);
		}
		SimpleButtonSymbol upgradeButton = VariantPanel.UpgradeButton;
		// Nothing changes when there is no button or the active variation is already its maximum,
		// including null, where both values are null.
		if (upgradeButton != null && activeVariation != entityVariationTemplateWrapper)
		{
			TroopUpgradeComponent troopUpgradeComponent = (smith != null) ? (smith.GetProductionComponent() as TroopUpgradeComponent) : null;
			// While the smith building itself is upgrading the button stays enabled, and a click
			// opens that building's busy panel.
			if (IsSmithUpgrading())
			{
				upgradeButton.SetText(Lang.GetString("TEXT_UPGRADE", (string)null, true), false);
				upgradeButton.SetEnabled(true);
			}
			else
			{
				EntityVariationTemplateWrapper nextTroopVariationByType = profile.GetNextTroopVariationByType(VariantPanel.SelectedVariation.type);
				if (nextTroopVariationByType != null)
				{
					RequirementResult requirementResult = RequirementChecker.CanUpgradeToTroopVariation(GameManager.instance.profile, nextTroopVariationByType);
					if (requirementResult != null && requirementResult.reason != null && !requirementResult.reason.IsCostRelated())
					{
						upgradeButton.SetText(requirementResult.reason.GetShortReasonString(), false);
						upgradeButton.SetEnabled(false);
					}
					else
					{
						// If the smith is currently producing this variation type, the text
						// becomes the finish-now prompt.
						bool flag = troopUpgradeComponent != null && troopUpgradeComponent.GetIdForCurrentProduction() == activeVariation.type;
						string key = flag ? "CanvasHUDFinishNow" : "TEXT_UPGRADE";
						upgradeButton.SetText(Lang.GetString(key, (string)null, true), false);
						upgradeButton.SetEnabled(true);
					}
				}
				else
				{
					upgradeButton.SetText(Lang.GetString("TEXT_UPGRADE", (string)null, true), false);
					upgradeButton.SetEnabled(false);
				}
			}
		}
	}

	protected void OnVariantSelected(EntityVariationTemplateWrapper variation)
	{
		RequirementNotMetDialog.TryOperation(delegate
		{
			return RequirementChecker.CanSwitchToVariation(GameManager.instance.profile, variation);
		}, null, null, delegate
		{
			SetActiveVarientOnUI(variation, true);
			// A null variation starts a switch with no id. An unowned one is only shown, and may
			// be auto-unlocked, without starting a switch.
			if (variation == null)
			{
				profile.StartTroopVariationSwitch(troopTemplate.type, null);
			}
			else
			{
				bool num = OwnedHandler(variation);
				if (num)
				{
					profile.StartTroopVariationSwitch(troopTemplate.type, variation.id);
				}
			}
		}, null);
	}

	private bool OwnedHandler(EntityVariationTemplateWrapper variation)
	{
		// Null counts as owned. Otherwise the profile's current variation of that type must be the
		// same instance.
		return variation == null || profile.GetCurrentTroopVariationByType(variation.type) == variation;
	}

	public void UpgradeButtonClicked()
	{
		// A building upgrade on the smith comes first, and OnBusyUpgradeSkipped refreshes the
		// button after a skip. Next, a running troop production shows its busy panel. Only when
		// neither applies is the upgrade dialog opened for the next variation.
		if (IsSmithUpgrading())
		{
			UpgradeBusyPanel.CreateForBuilding(GetSmithStructureComponent(), OnBusyUpgradeSkipped);
		}
		else if (UpgradeBusyPanel.CreateForTroopUpgrade(smith.GetProductionComponent() as TroopUpgradeComponent, null) == null && VariantPanel.SelectedVariation != null)
		{
			EntityVariationTemplateWrapper nextTroopVariationByType = profile.GetNextTroopVariationByType(VariantPanel.SelectedVariation.type);
			if (nextTroopVariationByType != null)
			{
				List<EntityVariationTemplateWrapper> troopVariations = GameManager.instance.gameConfig.troopVariations;
				VariationUpgradeDialog.Create(troopTemplate, nextTroopVariationByType, troopVariations, onUpgradeConfirm);
			}
		}
	}

	private void OnBusyUpgradeSkipped()
	{
		UpdateUpgradeButton();
	}

	private void onUpgradeConfirm()
	{
		EntityVariationTemplateWrapper nextLevel = profile.GetNextTroopVariationByType(VariantPanel.SelectedVariation.type);
		RequirementNotMetDialog.TryOperation(delegate
		{
			return RequirementChecker.CanUpgradeToTroopVariation(GameManager.instance.profile, nextLevel);
		}, Close, null, delegate
		{
			TroopUpgradeComponent troopUpgradeComponent = smith.GetProductionComponent() as TroopUpgradeComponent;
			if (troopUpgradeComponent != null)
			{
				// The production is queued by the selected variation type's id, and the panel
				// closes whether or not the component exists.
				troopUpgradeComponent.QueueProductionFromId(VariantPanel.SelectedVariation.type);
			}
			Close();
		}, null);
	}

	private void Close()
	{
		// Removes any auto-unlock subscription still pending before destroying the panel.
		profile.OnTroopVariationUpgraded -= HandleProfileOnTroopVariationUpgraded;
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void HandleProfileOnTroopVariationUpgraded(OwnedTroop ownedTroop, string variationType)
	{
		// One-shot handler that unsubscribes itself, then repopulates with the list built in
		// SetType and selects the upgraded variation.
		profile.OnTroopVariationUpgraded -= HandleProfileOnTroopVariationUpgraded;
		EntityVariationTemplateWrapper variationOfType = ownedTroop.GetVariationOfType(variationType);
		VariantPanel.Populate(troopTemplate, variations, OwnedHandler, OnVariantSelected);
		SetActiveVarientOnUI(variationOfType);
	}

	public static TroopVariantPanel Show(TileEntity smith, string troopType)
	{
		GameObject gameObject = RootUI.AddPanelToTopOfRoot("UI/EntityVariantPanel").gameObject;
		TroopVariantPanel troopVariantPanel = gameObject.AddComponent<TroopVariantPanel>();
		troopVariantPanel.SetType(smith, troopType);
		return troopVariantPanel;
	}
}
