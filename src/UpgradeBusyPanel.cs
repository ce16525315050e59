/*
 * Shows a modal panel for an upgrade that is still running, with the time left, a premium skip
 * cost and the target's image, level and description. CreateForBuilding covers structure upgrades,
 * and CreateForTroopUpgrade covers smith production after checking the building first. Both return
 * null when nothing is busy, and callers use that to decide whether to open their own upgrade
 * dialog. Both go through Create, which loads the prefab and stores the continue and close
 * callbacks.
 */
using com.torvinex.panda.proto;
using System;
using UnityEngine;

public class UpgradeBusyPanel : MonoBehaviour
{
	public UILabel RemainingLabel;

	public UIImageWithPathSymbol Image;

	public CurrencyButtonSymbol Button;

	public SimpleLabelSymbol Level;

	public UILabel Description;

	private Action OnContinueClicked;

	private Action OnClosed;

	private void Setup(TimeSpan timeRemaining, string image, Cost cost, Action onContinueCallback, Action onClose)
	{
		RemainingLabel.text = DateUtils.CreateFriendlyTimeSpanString(timeRemaining, false);
		Image.SetPath(image);
		Button.SetCost(cost);
		OnClosed = onClose;
		OnContinueClicked = onContinueCallback;
	}

	public void OnFullyShown()
	{
		GameManager.instance.navigation.SetContext(StateContext.UPGRADE_BUSY, (string)null);
	}

	public void Close()
	{
		if (OnClosed != null)
		{
			OnClosed();
		}
		UnityEngine.Object.Destroy(base.gameObject);
	}

	/// <summary>
	/// The panel is destroyed right after the continue callback, whether or not the skip it starts
	/// goes through.
	/// </summary>
	public void ContinueClicked()
	{
		if (OnContinueClicked != null)
		{
			OnContinueClicked();
		}
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public static UpgradeBusyPanel CreateForTroopUpgrade(TroopUpgradeComponent upgradeComponent, Action onSkipped = null)
	{
		// A running upgrade of the smith building takes priority over its production queue.
		UpgradeBusyPanel upgradeBusyPanel = CreateForBuilding(upgradeComponent.parent.StructureComponent, null);
		if (upgradeBusyPanel != null)
		{
			return upgradeBusyPanel;
		}
		if (upgradeComponent.currentProduction != null)
		{
			// The whole queue time in seconds becomes hours, minutes and seconds; for example,
			// 3725 gives 1:02:05.
			TimeSpan timeRemaining = new TimeSpan(0, 0, upgradeComponent.GetTotalQueueTimeSeconds());
			Cost costToSkip = new Cost(upgradeComponent.GetCostToSkip(), ResourceTypes.Premium);
			upgradeBusyPanel = Create(timeRemaining, null, costToSkip, delegate
			{
				// Payment is checked against the skip cost computed when the panel opened. On
				// success the production is skipped and onSkipped runs.
				RequirementNotMetDialog.TryOperation(delegate
				{
					bool analytics = false;
					return RequirementChecker.CanPayCost(GameManager.instance.profile, costToSkip, analytics, PurchaseAnalyticContext.None, (string)null);
				}, null, null, delegate
				{
					upgradeComponent.PayToSkip(0);
					if (onSkipped != null)
					{
						onSkipped();
					}
				}, null);
			}, null);
			string idForCurrentProduction = upgradeComponent.GetIdForCurrentProduction();
			switch (TroopProductionUtils.DecideProductKind(idForCurrentProduction))
			{
			case TroopProductionUtils.ProductKind.Troop:
			{
				int troopTypeUpgradeLevel = GameManager.instance.profile.GetTroopTypeUpgradeLevel(idForCurrentProduction);
				// Shows the level the production will reach: with upgrade level 3, the level 4
				// template is displayed.
				TroopTemplate troopTemplate = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(idForCurrentProduction, troopTypeUpgradeLevel + 1);
				if (upgradeBusyPanel.Image != null)
				{
					upgradeBusyPanel.Image.SetTemplate(troopTemplate, true);
				}
				if (upgradeBusyPanel.Level != null)
				{
					upgradeBusyPanel.Level.SetText(string.Empty + troopTemplate.level, false);
				}
				if (upgradeBusyPanel.Description != null)
				{
					upgradeBusyPanel.Description.text = Lang.GetString(troopTemplate.descKey, (string)null, true);
				}
				break;
			}
			case TroopProductionUtils.ProductKind.Variation:
			{
				// For a variation upgrade, the next variation of that type is shown, with its
				// description keyed by its name plus "_desc".
				EntityVariationTemplateWrapper nextTroopVariationByType = GameManager.instance.profile.GetNextTroopVariationByType(idForCurrentProduction);
				if (upgradeBusyPanel.Image != null)
				{
					upgradeBusyPanel.Image.SetPath(nextTroopVariationByType.image);
				}
				if (upgradeBusyPanel.Level != null)
				{
					upgradeBusyPanel.Level.SetText(string.Empty + nextTroopVariationByType.level, false);
				}
				if (upgradeBusyPanel.Description != null)
				{
					upgradeBusyPanel.Description.text = Lang.GetString(nextTroopVariationByType.name + "_desc", (string)null, true);
				}
				break;
			}
			default:
				// Other product kinds clear only the level text.
				upgradeBusyPanel.Level.SetText(string.Empty, false);
				break;
			}
			return upgradeBusyPanel;
		}
		return null;
	}

	public static UpgradeBusyPanel CreateForBuilding(StructureTileEntityComponent structure, Action onSkipped = null)
	{
		if (structure.IsUpgrading)
		{
			TimeSpan timeRemainingToUpgrade = structure.GetTimeRemainingToUpgrade();
			Cost cost = new Cost(structure.GetCostToSkipUpgrade(), ResourceTypes.Premium);
			UpgradeBusyPanel upgradeBusyPanel = Create(timeRemainingToUpgrade, null, cost, delegate
			{
				// Skipping is handed to PayToSkipWithChecks, which receives onSkipped.
				PayToSkipBuildingCommand.PayToSkipWithChecks(GameManager.instance.profile, structure, onSkipped);
			}, null);
			EntityVariationTemplateWrapper entityVariationTemplateWrapper = null;
			// A variation upgrade shows the target variation. Any other upgrade type shows the
			// structure's template with its current variation and level.
			if (structure.UpgradeTargetType == UpgradeType.VARIATION)
			{
				entityVariationTemplateWrapper = structure.GetUpgradeTargetVarient();
			}
			if (entityVariationTemplateWrapper != null)
			{
				if (upgradeBusyPanel.Image != null)
				{
					upgradeBusyPanel.Image.SetPath(entityVariationTemplateWrapper.image);
				}
				if (upgradeBusyPanel.Level != null)
				{
					upgradeBusyPanel.Level.SetText(string.Empty + entityVariationTemplateWrapper.level, false);
				}
				if (upgradeBusyPanel.Description != null)
				{
					upgradeBusyPanel.Description.text = Lang.GetString(entityVariationTemplateWrapper.name + "_desc", (string)null, true);
				}
			}
			else
			{
				if (upgradeBusyPanel.Image != null)
				{
					upgradeBusyPanel.Image.SetStructureTemplate(structure.template, structure.GetParent().Variation, 0);
				}
				if (upgradeBusyPanel.Level != null)
				{
					upgradeBusyPanel.Level.SetText(string.Empty + structure.template.level, false);
				}
				if (upgradeBusyPanel.Description != null)
				{
					upgradeBusyPanel.Description.text = Lang.GetString(structure.template.descKey, (string)null, true);
				}
			}
			return upgradeBusyPanel;
		}
		return null;
	}

	public static UpgradeBusyPanel Create(TimeSpan timeRemaining, string image, Cost cost, Action onContinueCallback, Action onClose = null)
	{
		GameObject gameObject = RootUI.AddPanelToTopOfRoot("UI/UpgradeBusyPanel").gameObject;
		// The prefab must already carry an UpgradeBusyPanel, because it is fetched here and not
		// added.
		UpgradeBusyPanel component = gameObject.GetComponent<UpgradeBusyPanel>();
		component.Setup(timeRemaining, image, cost, onContinueCallback, onClose);
		return component;
	}
}
