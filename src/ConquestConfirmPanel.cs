/*
 * Builds a confirmation dialog for a conquest action. It shows the player's liquid and solid
 * warchest levels, how many of the cheapest weapons bought with each resource they can afford, and
 * a weapon image for each resource. Show adds the panel to the UI root and stores the caller's
 * callback, and Start then fills the texts and both resource areas. The callback fires with true
 * on confirm or false on cancel, and is cleared afterwards so it cannot fire again.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConquestConfirmPanel : GameUiPanel
{
	public UILabel Desc;
	public UILabel Heading;
	public CurrencyBarSymbol Bar1;
	public CurrencyBarSymbol Bar2;
	public UILabel Label1;
	public UILabel Label2;

	public UIImageWithPathSymbol WeaponImage1;
	public UIImageWithPathSymbol WeaponImage2;

	public BasicDialogClosedHandle onClose;

	private void Start()
	{
		if (Desc)
		{
			Desc.text = Lang.GetString("ConquestConfirmDesc");
		}

		if (Heading)
		{
			Heading.text = Lang.GetString("ConquestConfirmHeader");
		}

		PopulateArea(Bar1, Label1, WeaponImage1, ResourceTypes.Liquid);
		PopulateArea(Bar2, Label2, WeaponImage2, ResourceTypes.Solid);
	}

	private void PopulateArea(CurrencyBarSymbol bar, UILabel label, UIImageWithPathSymbol image, ResourceTypes resource)
	{
		if (bar)
		{
			long myAmount = global::WarchestHelper.GetMyWarchest(resource);
			long myCap = global::WarchestHelper.GetMyWarchestCap(resource);
			bar.SetResource(resource);
			bar.SetValue(myAmount, myCap, false);

			// Solid text is the default, so any resource other than Liquid uses it.
			string key = "WC_solidProgress";
			if (resource == ResourceTypes.Liquid)
			{
				key = "WC_liquidProgress";
			}

			this.UpdateCurrencyLabelAndImage(label, image, myAmount, resource, key);
		}
	}

	private void UpdateCurrencyLabelAndImage(UILabel label, UIImageWithPathSymbol image, long amount, ResourceTypes resource, string key)
	{
		if (label)
		{
			List<com.torvinex.panda.proto.WarWeaponTemplate> purchaseableWeapons = new List<com.torvinex.panda.proto.WarWeaponTemplate>();
			foreach (com.torvinex.panda.proto.WarWeaponTemplate weapon in GameManager.instance.gameConfig.warWeapons)
			{
				if (ResourceTypesUtil.ResourceFromString(weapon.purchaseResource) == resource && weapon.countedOnWcUi)
				{
					purchaseableWeapons.Add(weapon);
				}
			}

			purchaseableWeapons.Sort(WeaponSorter);

			int canBuy = 0;
			int total = purchaseableWeapons.Count;
			long needed = 0;
			// The running total goes over ascending prices, so canBuy counts how many of the
			// cheapest weapons fit together within amount. For example, prices 100, 200 and 300
			// with amount 350 give totals 100, 300 and 600, so canBuy is 2 of 3.
			foreach (com.torvinex.panda.proto.WarWeaponTemplate o in purchaseableWeapons)
			{
				needed += (long) o.purchasePrice;
				if (needed <= amount)
				{
					canBuy++;
				}
			}

			label.text = Lang.GetString(key, new Dictionary<string, string> { { "afford", string.Empty + canBuy }, { "amount", string.Empty + total } });

			if (image && purchaseableWeapons != null && purchaseableWeapons.Count > 0)
			{
				// After the sort, index 0 is the cheapest weapon bought with this resource.
				image.SetPath(purchaseableWeapons[0].uiSprite);
			}
		}
	}

	private int WeaponSorter(com.torvinex.panda.proto.WarWeaponTemplate x, com.torvinex.panda.proto.WarWeaponTemplate y)
	{
		return (int)(x.purchasePrice - y.purchasePrice);
	}

	public void OnConfirm()
	{
		if (onClose != null)
		{
			onClose(true);
		}

		// Cleared before Close so that Close does not also invoke it with false.
		onClose = null;
		this.Close();
	}

	public void OnCancel()
	{
		this.Close();
	}

	private void Close()
	{
		if (onClose != null)
		{
			onClose(false);
		}

		onClose = null;

		Destroy(gameObject);
	}

	public static void Show(BasicDialogClosedHandle callback)
	{
		string resourceName = "UI/ConquestAreYouSure";
		GameUiPanel panel = RootUI.AddPanelToTopOfRoot(resourceName);

		if (panel)
		{
			ConquestConfirmPanel confirm = panel.GetComponent<ConquestConfirmPanel>();
			if (confirm)
			{
				confirm.onClose = callback;
			}
		}
	}
}
