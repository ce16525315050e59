using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Offers to refill every trap that needs it at once, for the summed solid and liquid costs, or the
/// clicked trap only. CanvasHUD opens it when at least two traps need refilling and both totals are
/// affordable.
/// </summary>
public class RefillTrapsPanel : GameUiPanel
{
	public CurrencyLabelSymbol AllSolidCost;
	public CurrencyLabelSymbol AllLiquidCost;
	public CurrencyButtonSymbol OneButton;

	private List<TileEntity> traps;
	private TileEntity clickedTrap;
	private Action onDone;

	public static RefillTrapsPanel Show(List<TileEntity> traps, TileEntity clickedTrap, Action onDone)
	{
		RefillTrapsPanel panel = RootUI.AddPanelToTopOfRoot("UI/RefillTrapsPanel") as RefillTrapsPanel;
		panel.traps = traps;
		panel.clickedTrap = clickedTrap;
		panel.onDone = onDone;
		panel.Populate();
		return panel;
	}

	private void Populate()
	{
		Cost solid = new Cost(0, ResourceTypes.Solid);
		Cost liquid = new Cost(0, ResourceTypes.Liquid);
		foreach (TileEntity trap in traps)
		{
			Cost cost = trap.GetCostToRefillTrap();
			if (cost.resource == ResourceTypes.Solid)
			{
				solid.amount += cost.amount;
			}
			else if (cost.resource == ResourceTypes.Liquid)
			{
				liquid.amount += cost.amount;
			}
		}

		if (AllSolidCost != null)
		{
			AllSolidCost.gameObject.SetActive(solid.amount > 0);
			AllSolidCost.SetCost(solid);
		}
		if (AllLiquidCost != null)
		{
			AllLiquidCost.gameObject.SetActive(liquid.amount > 0);
			AllLiquidCost.SetCost(liquid);
		}
		if (OneButton != null)
		{
			OneButton.SetCost(clickedTrap.GetCostToRefillTrap());
		}
	}

	public void OnAllClicked()
	{
		Close();
		UserProfile profile = GameManager.instance.profile;
		foreach (TileEntity trap in traps)
		{
			new RefillTrapCommand(profile, trap).execute();
		}
		Done();
	}

	/// <summary>
	/// The clicked trap alone goes through the requirement check, since CanvasHUD only checked the totals.
	/// </summary>
	public void OnOneClicked()
	{
		Close();
		UserProfile profile = GameManager.instance.profile;
		RequirementNotMetDialog.TryOperation(
			() => RequirementChecker.CanRefillTrap(profile, clickedTrap),
			null,
			null,
			delegate() {
				new RefillTrapCommand(profile, clickedTrap).execute();
				Done();
			});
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
