/*
 * Shows the player's heroes so one can be chosen for a hero building. AddToRootUI queues the panel
 * and fills it. PopulateTable sorts the profile's heroes, adds one item per hero wired to
 * SelectCallback, and repositions the grid. Picking a hero passes it to the building, and then the
 * dialog destroys itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;


public class SwitchHeroDlg : GameUiPanel
{
	public UIGrid table;

	HeroBuildingComponent building;

	public void PopulateTable(HeroBuildingComponent building)
	{
		this.building = building;

		GameObject heroPrefab = ResourcesCache.Load("UI/SwitchHeroItem") as GameObject;
		int cnt = 0;

		List<OwnedHero> heroes = GameManager.instance.profile.GetAllHeroes();
		heroes.Sort(HeroSorter);

		foreach (OwnedHero currHero in heroes)
		{
			GameObject heroObj = NGUITools.AddChild(table.gameObject, heroPrefab);
			SwitchHeroItem item = heroObj.GetComponent<SwitchHeroItem>();
			item.SetHero(currHero, SelectCallback);

            if (item && item.gameObject)
            {
                CellBackgroundAlternater cell = item.gameObject.GetComponent<CellBackgroundAlternater>();

                if (cell != null)
                {
                    cell.SetListIndex(cnt);
                    cnt++;
                }
            }

            // Counter is already incremented, so the first item with a background alternater is
            // numbered 1; the number is zero-padded to the width of the hero count.
            item.name = "Hero" + cnt.ToString("D" + heroes.Count.ToString().Length);
		}

		// The sorted grid orders its children by name, which is why each item gets a zero-padded
		// name.
		table.sorted = true;
		table.Reposition();
	}


	/// <summary>
	/// Orders heroes by their troop templates' own Sort. If either hero or either template is null,
	/// the pair counts as equal.
	/// </summary>
	int HeroSorter(OwnedHero x, OwnedHero y)
	{
        if ((x != null) && (y != null))
		{
			TroopTemplate xT = x.GetTroopTemplate();
            if( xT != null)
			{
				TroopTemplate yT = y.GetTroopTemplate();
				if ((yT != null) )
				{
					int size = xT.Sort(yT);
					return size;
				}
			}
		}
		
		return 0;
	}



	void SelectCallback(OwnedHero obj)
	{
		if (building != null && obj != null)
		{
			building.SelectHero(obj);
		}

		// Closes even when no building or hero was there to select.
		Close();
	}

	public static SwitchHeroDlg AddToRootUI(HeroBuildingComponent building)
	{
		GameUiPanel panel = RootUI.QueuePanelOnRoot("UI/SwitchHeroDlg");
		if (panel != null)
		{
			SwitchHeroDlg dlg = panel.GetComponent<SwitchHeroDlg>();
			if (dlg != null)
			{
				dlg.PopulateTable(building);
				return dlg;
			}
		}

		return null;
	}


	public void Start()
	{
		
	}

	public void Close()
	{
		Destroy(gameObject);
	}
}
