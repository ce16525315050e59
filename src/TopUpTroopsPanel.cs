/*
 * Lists the troops the player must retrain before a battle and offers to top them up. AddToRootUI
 * adds the panel and calls Populate. Populate reads the troops to top up from the profile, prices
 * them all on the button with a pay check, and fills the grid with one display symbol per troop.
 * Only then are the callbacks stored. Battle runs the battle action; Train sends a top-up command
 * first and then does the same; Home returns to the home world unless in battle combat; only the
 * close paths call the cancel callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TopUpTroopsPanel : GameUiPanel {

	public UILabel titleText;
	public GameObject table;
	public CurrencyButtonSymbol topUpButton;

	private UIGrid grid;
	private List<GameObject> troops;
	private List<OwnedTroop> troopsToPurchase;

	/// <summary>
	/// Run by both Battle and Train; the panel is destroyed right after.
	/// </summary>
	private Action battleAction;
	/// <summary>
	/// Optional; called only when the panel is dismissed, not by Battle, Home or Train.
	/// </summary>
	private Action cancelCallback;

	public static TopUpTroopsPanel AddToRootUI(Action battleAction, Action cancelCallback = null)
	{
		GameUiPanel panel = RootUI.AddPanelToTopOfRoot("UI/TopUpTroopPanel");
		GameObject obj = panel.gameObject;
		TopUpTroopsPanel topUp = obj.GetComponent<TopUpTroopsPanel>();
		topUp.Populate();
		topUp.battleAction = battleAction;
		topUp.cancelCallback = cancelCallback;
		return topUp;
	}

	private void Awake()
	{
	}

	private void Populate()
	{
		troopsToPurchase = GameManager.instance.profile.GetTroopsToTopUp();
		grid = table.GetComponent<UIGrid>();
		PopulateButton();
		PopulateTroops();
	}

	private void PopulateButton()
	{
		// One cost covers the whole list; the pay check result goes to the button together with
		// it.
		Cost cost = TopUpTroopsAlgorithm.GetCostToTrainTroops(troopsToPurchase);
		RequirementResult result = RequirementChecker.CanPayCost(GameManager.instance.profile, cost, false, PurchaseAnalyticContext.None);
		topUpButton.SetCostAndReqResult(cost, result);
	}

	private void PopulateTroops()
	{
		// Clears old children and the tracked list so repopulating doesn't duplicate entries.
		UIUtils.RemoveAllChildren(table, false);
		if (troops != null)
		{
			troops.Clear();
		}
		else
		{
			troops = new List<GameObject>();
		}

		GameObject prefab = ResourcesCache.Load("UI/Symbols/TroopDisplaySymbol") as GameObject;
		foreach (OwnedTroop troop in troopsToPurchase)
		{
			TroopTemplate template = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troop.GetTroopType(), troop.GetLevel());
			// Skips troops without a template, spells and fake spells, and zero counts: 0 archers
			// adds no symbol, 3 adds one symbol showing 3.
			if (template != null && !TroopTemplate.IsSpellOrFakeSpell(template) && troop.GetCount() > 0)
			{
				GameObject troopObj = NGUITools.AddChild(table, prefab);
				TroopDisplaySymbol symbol = troopObj.GetComponent<TroopDisplaySymbol>();
				symbol.SetTroop(troop.GetTemplate(), troop.GetCount());
				symbol.SetVariation(troop.GetActiveVariation());
				troops.Add(troopObj);
			}
		}

		// Sort and reposition the grid once all symbols are added.
		grid.sorted = true;
		grid.repositionNow = true;
	}

	public void CloseClicked()
	{
		if (cancelCallback != null)
		{
			cancelCallback();
		}
		close();
	}

	void Close()
	{
		if (cancelCallback != null)
		{
			cancelCallback();
		}
		close();
	}

	/// <summary>
	/// Destroys the panel without the cancel callback, for exits that are not a cancel.
	/// </summary>
	void close()
	{
		DestroyObject(gameObject);
	}

	public void BattleClicked()
	{
		GoToBattle();
		close();
	}
	public void HomeClicked()
	{
		GoHome();
		close();
	}
	public void TrainClicked()
	{
		// The command is created and executed before the battle action runs.
		TrainTroops();
		GoToBattle();
		close();
	}

	void GoHome()
	{
		// A missing navigation counts as not being in combat, so the player is sent home.
		if (GameManager.instance.navigation == null || GameManager.instance.navigation.PrimaryContext != com.torvinex.panda.proto.StateContext.StateBattleCombat)
		{
			GameManager.instance.GotoHomeWorld(TransitionType.Bamboo);
		}
	}

	void GoToBattle()
	{
		if (battleAction != null)
		{
			battleAction();
		}
	}

	void TrainTroops()
	{
		TopUpTroopsCommand command = new TopUpTroopsCommand(GameManager.instance.profile, troopsToPurchase);
		command.execute();
	}
}
