/*
 * Premium currency shop. AddToRootUI queues the panel only when at least one purchase template is
 * not hidden. Start builds the rows with IapPanelBuilder, sorts the grid, and closes at once if
 * nothing was built. A buy click passes the button's name, the purchase id, to the buy helper with
 * Close as its completion.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class IapPanel : BaseWorldComponent
{
	public GameObject	table;
    public Action       onClosed; //Optional
		
	// Use this for initialization
	private void Start ()
	{
		Analytics.TrackEvent("Premium.PurchaseShopOpened");

		IapPanelBuilder panelBuilder = new IapPanelBuilder();
		int total = panelBuilder.build(gameObject, table);

		UIGrid grid = table.GetComponent<UIGrid>();
		grid.sorted = true;
		grid.Reposition();

		if (total == 0)
		{
			Close();
		}
	}	

	public static IapPanel AddToRootUI()
	{
		// This filter matches IapPanelBuilder's, so a queued panel should get at least one row.
		int iapNotHiddenCount = 0;

		List<com.torvinex.panda.proto.InAppPurchaseTemplate> availableIaps = GameManager.instance.gameConfig.FindAvailableInAppPurchases();

		if (availableIaps != null)
		{
			foreach (var template in availableIaps)
			{
				if (template.hideInShop != 1)
				{
					iapNotHiddenCount++;
				}
			}
		}

		if (iapNotHiddenCount > 0)
		{
			GameObject root = RootUI.QueuePanelOnRoot("UI/IapPanel").gameObject;
			return root.GetComponent<IapPanel>();
		}

		// Returns null, with nothing queued, when every template is hidden or none are available.
		return null;
	}
	
	private void Close()
	{
        if (this.onClosed != null)
        {
            this.onClosed();
        }
		Destroy(gameObject);
	}

	private void onBuyClick(GameObject target)
	{
		// The builder renames each buy button to its template id, so the clicked object's name is
		// the product id.
		BuyPremiumCurrencyHelper.GetInstance().BuyCurrency(target.name, Close);
	}
}
