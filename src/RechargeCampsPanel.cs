using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Offers to skip the cooldown of every bonus troop camp at once, for the sum of their premium costs, or
/// of the clicked camp only. CanvasHUD opens it when at least two camps can be skipped and the total is
/// affordable.
/// </summary>
public class RechargeCampsPanel : GameUiPanel
{
	public CurrencyButtonSymbol AllButton;
	public CurrencyButtonSymbol OneButton;

	private List<TileEntity> camps;
	private TileEntity clickedCamp;
	private Action onDone;

	public static RechargeCampsPanel Show(List<TileEntity> camps, TileEntity clickedCamp, Action onDone)
	{
		RechargeCampsPanel panel = RootUI.AddPanelToTopOfRoot("UI/RechargeCampsPanel") as RechargeCampsPanel;
		panel.camps = camps;
		panel.clickedCamp = clickedCamp;
		panel.onDone = onDone;
		panel.Populate();
		return panel;
	}

	private void Populate()
	{
		Cost total = new Cost(0, ResourceTypes.Premium);
		foreach (TileEntity camp in camps)
		{
			total.amount += GetCost(camp).amount;
		}

		if (AllButton != null)
		{
			AllButton.SetCost(total);
		}
		if (OneButton != null)
		{
			OneButton.SetCost(GetCost(clickedCamp));
		}
	}

	private static Cost GetCost(TileEntity camp)
	{
		TroopCampComponent troopCamp = camp.FindComponentType<TroopCampComponent>();
		return troopCamp != null ? troopCamp.GetCostForTimeSkipCooldown() : new Cost(0, ResourceTypes.Premium);
	}

	public void OnAllClicked()
	{
		Close();
		foreach (TileEntity camp in camps)
		{
			SkipCooldown(camp);
		}
		Done();
	}

	/// <summary>
	/// The clicked camp alone goes through the requirement check, since CanvasHUD only checked the total.
	/// </summary>
	public void OnOneClicked()
	{
		Close();
		Cost cost = GetCost(clickedCamp);
		RequirementNotMetDialog.TryOperation(
			() => RequirementChecker.CanPayCost(GameManager.instance.profile, cost),
			null,
			null,
			delegate() {
				SkipCooldown(clickedCamp);
				Done();
			});
	}

	private static void SkipCooldown(TileEntity camp)
	{
		TroopCampComponent troopCamp = camp.FindComponentType<TroopCampComponent>();
		if (troopCamp != null)
		{
			troopCamp.SkipCooldown();
		}
	}

	private void Done()
	{
		if (onDone != null)
		{
			onDone();
		}
	}

	public void OnCancelClicked()
	{
		Close();
	}

	private void Close()
	{
		if (this)
		{
			Destroy(gameObject);
		}
	}
}
