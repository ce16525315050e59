/*
 * Hub panel combining dojo slots, the smith upgrade section and the camp section. AddToRootUI
 * queues the panel and fills it. Each part gets close as its close callback, so acting in any of
 * them destroys the hub.
 */
using System.Collections.Generic;
using UnityEngine;

public class TroopHubPanel : GameUiPanel
{
	public List<DojoItemSymbol> dojoItems;
	public UpgradeTroopsSection upgrade;
	public TroopCampSection camp;

	public static TroopHubPanel AddToRootUI()
	{
		TroopHubPanel panel = RootUI.QueuePanelOnRoot("UI/TroopHubPanel", null) as TroopHubPanel;
		panel.Populate();
		return panel;
	}

	void Awake()
	{
	}

	void Populate()
	{
		List<TroopProductionComponent> dojos = GameManager.instance.profile.FindAllDojos();
		int numDojos = dojos.Count;
		// Slots beyond the number of dojos receive null.
		for (int i = 0; i < dojoItems.Count; ++i)
		{
			if (i < numDojos)
			{
				dojoItems[i].SetDojo(dojos[i]);
			}
			else
			{
				dojoItems[i].SetDojo(null);
			}
			dojoItems[i].close += close;
		}

		TroopUpgradeComponent smith = GameManager.instance.profile.FindSmith();
		upgrade.SetSmith(smith);
		upgrade.close += close;

		camp.close += close;
	}

	public void CloseClicked()
	{
		close();
	}

	private void close()
	{
		Destroy(this.gameObject);
	}

	void Close()
	{
		close();
	}
}
