/*
 * Lists the troops in the camp, owned ones first and then donated ones, as slots in a grid, and
 * shows the troop count against the cap as a label and a bar. Update refreshes the count every
 * frame. It rebuilds every slot when the profile's troop count differs from the count taken at the
 * last rebuild. The train button sends advanced users to the shared troop panel and others to the
 * first dojo not under construction.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class TroopCampPanel : GameUiPanel
{
	public UILabel barLabel;
	public PlainProgressBarSymbol progress;
	public GameObject table;
	public GameObject TroopSlotPrefab;

	private List<TroopDisplaySymbol> troopItems;
	private UIGrid grid;

	/// <summary>
	/// Running index used to name slots in order; reset on each rebuild.
	/// </summary>
	private int slotIndex = 0;
	/// <summary>
	/// Troop count at the last rebuild, compared in Update to detect changes.
	/// </summary>
	private int prevNumTroops = 0;

	public static void AddToRootUI()
	{
		RootUI.AddPanelToTopOfRoot("UI/TroopCampPanel", null);
	}

	void Start()
	{
		troopItems = new List<TroopDisplaySymbol>();

		grid = table.GetComponent<UIGrid>();
	}

	void OnPreShow()
	{
		PopulateDynamicFields();
		PopulateTroops();
	}

	public void OnFullyShown()
	{
		GameManager.instance.navigation.SetContext(StateContext.STRUCT_LIST, null);
	}
	
	private void Update() {
		PopulateDynamicFields();
		if (prevNumTroops != GetCurrentTroops())
		{
			PopulateTroops();
		}
	}

	void PopulateTroops()
	{
		// Nothing is built until Start has created the list and found the grid.
		if (troopItems != null && grid != null)
		{
			UIUtils.RemoveAllChildren(this.table, true);
			troopItems.Clear();

			prevNumTroops = GetCurrentTroops();

			slotIndex = 0;

			AddOwnedTroops();
			AddDonatedTroops();

			grid.sorted = true;
			grid.repositionNow = true;
			grid.Reposition();
		}
	}

	void AddOwnedTroops()
	{
		var troops = GameManager.instance.profile.GetSortedOwnedTroops();
		foreach (var troop in troops)
		{
			var template = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troop.GetTroopType(), troop.GetLevel());
			// A troop is shown only when its type and level resolve to a config template, it is
			// not a spell or fake spell, and its count is positive.
			if (template != null && TroopTemplate.IsSpellOrFakeSpell(template) == false && troop.GetCount() > 0)
			{
				AddTroopSlot(troop.GetTemplate(), troop.GetCount(), null, troop.GetActiveVariation());
			}
		}
	}

	void AddDonatedTroops()
	{
		var donated = GameManager.instance.profile.GetDonatedTroopsDictionary();
		foreach (var kvp in donated)
		{
			// Keys are the donors, passed to each slot; values are cast to lists of owned troops.
			var troops = kvp.Value as List<OwnedTroop>;
			foreach(var troop in troops)
			{
				var template = troop.GetTemplate();
				if (template != null && TroopTemplate.IsSpellOrFakeSpell(template) == false && troop.GetCount() > 0)
				{
					var donator = kvp.Key; 
					// A null donor is passed on as an empty string.
					if (donator == null)
						donator = string.Empty;

					AddTroopSlot(template, troop.GetCount(), donator, troop.GetActiveVariation());
				}
			}
		}
	}

	void AddTroopSlot(TroopTemplate template, int count, string donator = null, EntityVariationTemplateWrapper variation = null)
	{
		GameObject clone = NGUITools.AddChild(table, TroopSlotPrefab);
		// Zero-padded names let the sorted grid keep the order owned then donated; for example, 7
		// becomes "07" and sorts before "10".
		clone.name = slotIndex.ToString("00");

		TroopDisplaySymbol symbol = clone.GetComponent<TroopDisplaySymbol>();
		symbol.SetTroop(template, count, donator);
		symbol.SetVariation(variation);

		slotIndex++;

		troopItems.Add(symbol);
	}

	/// <summary>
	/// Sums the queued unit size across all dojos not under construction.
	/// </summary>
	int GetCurrentQueue()
	{
		int currentQueue = 0;
		var dojos = GameManager.instance.profile.FindAllDojosNotUnderConstruction();
		foreach (var dojo in dojos)
		{
			currentQueue += dojo.TotalQueuedUnitSize();
		}

		return currentQueue;
	}

	int GetCurrentTroops()
	{
		return GameManager.instance.profile.GetTroopCount();
	}

	int GetCurrentTroopCap()
	{
		return GameManager.instance.profile.GetTroopCap();
	}

	void PopulateDynamicFields()
	{
		int maxCap =  GetCurrentTroopCap();
		
		int unitsInCamp = GetCurrentTroops();
		int unitsInceInArmy = unitsInCamp;
		
		if(barLabel != null) {
			string strTotalUnits = unitsInceInArmy.ToString();
			string strFormat = "MAQueueVal";
			Dictionary<string,string> args = new Dictionary<string, string>();
			args.Add("current", "" + strTotalUnits);
			args.Add("max", "" + maxCap);
			strTotalUnits = Lang.GetString(strFormat, args);
			
			barLabel.text = strTotalUnits;
		}

		if (progress)
		{
			// Secondary value is fixed at 0 of 1. The main value is units against cap, for example
			// 30 of 40.
			progress.progressBar.SetSecondaryValue(0, 1);
			progress.progressBar.SetValue(unitsInCamp, maxCap);
		}
	}

	public void CloseClicked()
	{
		close();
	}

	void Close()
	{
		CloseClicked();
	}

	private void close()
	{
		Destroy(this.gameObject);
	}

	public void onTrainClicked()
	{
		// Advanced users close this panel and go to the shared troop panel.
		if (GameManager.instance.profile.IsAdvancedUser)
		{
			close();
			SharedTroopPanel.AddToRootUI();
		}
		else
		{
			GotoDojo();
		}
	}

	void GotoDojo()
	{
		List<TroopProductionComponent> dojos = GameManager.instance.profile.FindAllDojosNotUnderConstruction();
		if (dojos != null && dojos.Count > 0)
		{
			close();

			// Only the first dojo in the list is opened. Its entity is selected in the world view
			// when one is showing.
			TroopProductionComponent dojo = dojos[0];
			TroopPanel.CreateAndAddToUI(dojo);

			if (WorldView.current != null && dojo.parent != null)
			{
				WorldView.current.FindAndSetSelectionToEntity(dojo.parent);
			}
		}
		else
		{
			BasicDialog.Show(Lang.GetString("NoDojoNotUnderConstruction"));
		}
	}
}
