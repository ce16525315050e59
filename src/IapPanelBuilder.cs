/*
 * Builds one shop row per purchase template whose hide flag is not 1. Each row is a child of the
 * table, and its buy button sends click messages to the given object. The number of rows built is
 * returned, so the caller can close an empty shop.
 */
using UnityEngine;
using System.Collections.Generic;

public class IapPanelBuilder
{
	public int build(GameObject onBuyClickScript, GameObject table)
	{		
		int iapNotHiddenCount = 0;

		GameObject iapResource = Resources.Load("UI/IAPItem") as GameObject;

		List<com.torvinex.panda.proto.InAppPurchaseTemplate> availableIaps = GameManager.instance.gameConfig.FindAvailableInAppPurchases();

		if (availableIaps != null)
		{
			foreach (var template in availableIaps)
			{
				if (template.hideInShop != 1)
				{
					GameObject row = NGUITools.AddChild(table, iapResource);
					Transform button = row.transform.Find("BtnBuy");
					button.GetComponent<UIButtonMessage>().target = onBuyClickScript;
					// The button is renamed to the purchase id, which the click handler reads back
					// as the product to buy.
					button.name = template.id;
					((UILabel)button.transform.Find("priceLabel").GetComponent("UILabel")).text = PurchaseUtil.GetInstance().GetCostString(template.id);
					((UILabel)row.transform.Find("nameLabel").GetComponent("UILabel")).text = PurchaseUtil.GetInstance().GetNameOfPurchase(template.id);
					((UILabel)row.transform.Find("detailsLabel").GetComponent("UILabel")).text = PurchaseUtil.GetInstance().GetDescriptionOfPurchase(template.id);

					// The row name is a zero-padded amount so that the grid's name sort matches
					// numeric order. Example: 500 becomes 000500.00 and 1200 becomes 001200.00,
					// which puts 500 first.
					row.transform.name = template.currencyAmount.ToString("000000.00");
					++iapNotHiddenCount;
				}
			}
		}

		return iapNotHiddenCount;
	}

}
