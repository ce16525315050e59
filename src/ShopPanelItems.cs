using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// The item list of one shop category (ShopPanel.GotoCategory). "catPrem" lists the premium currency
/// offers and the resource fills, Constants.SHIELD_SHOP_CATEGORY the shields, "catViral" the viral
/// offers available to the player; any other category lists its level-1 buildings and its tokens.
/// </summary>
public class ShopPanelItems : MonoBehaviour
{
	/// <summary>
	/// Set by ShopPanel; an item closes the shop through it, e.g. when a building is bought.
	/// </summary>
	public Action OnClose;

	public UIGrid Grid;
	public UIDraggablePanel DraggablePanel;

	public GameObject BuildingItemPrefab;
	/// <summary>
	/// Buildings of "catBlack" show their rarity banner (ShopItemBuildingExtra).
	/// </summary>
	public GameObject BuildingExtraItemPrefab;
	public GameObject CurrencyItemPrefab;
	public GameObject ResourceItemPrefab;
	public GameObject ShieldItemPrefab;
	public GameObject TokenItemPrefab;
	public GameObject ViralItemPrefab;
	public GameObject TapJoyItemPrefab;

	/// <summary>
	/// The fills offered for solid and liquid, as fractions of the space left in storage; tier 1 first.
	/// </summary>
	public List<float> ResourceFillPercents = new List<float> { 0.1f, 0.5f, 1f };

	private readonly List<ShopItem> items = new List<ShopItem>();

	public int NumberOfShopItems
	{
		get { return items.Count; }
	}

	public void PopulateForCategory(string categoryKey)
	{
		UserProfile profile = GameManager.instance.profile;
		GameConfig gameConfig = GameManager.instance.gameConfig;

		if (categoryKey == "catPrem")
		{
			foreach (InAppPurchaseTemplate iap in gameConfig.FindAvailableInAppPurchases())
			{
				if (iap.hideInShop != 1)
				{
					AddItem<ShopItemCurrency>(CurrencyItemPrefab).SetInAppPurchaseTemplate(iap);
				}
			}
			if (TapJoyItemPrefab != null && GameServiceManager.GetService<TapjoyGameService>() != null)
			{
				AddItem<ShopItemTapJoy>(TapJoyItemPrefab).Refresh();
			}
			foreach (ResourceTypes resource in new ResourceTypes[] { ResourceTypes.Solid, ResourceTypes.Liquid })
			{
				for (int i = 0; i < ResourceFillPercents.Count; i++)
				{
					AddItem<ShopItemResource>(ResourceItemPrefab).SetCurrencyPurchase(resource, ResourceFillPercents[i], i + 1);
				}
			}
		}
		else if (categoryKey == Constants.SHIELD_SHOP_CATEGORY)
		{
			foreach (ShieldTemplate shield in gameConfig.shields)
			{
				AddItem<ShopItemShield>(ShieldItemPrefab).SetTemplate(shield);
			}
		}
		else if (categoryKey == "catViral")
		{
			List<ViralTemplate> virals = profile.FindAvailableVirals();
			if (virals != null)
			{
				foreach (ViralTemplate viral in virals)
				{
					AddItem<ShopItemViral>(ViralItemPrefab).SetTemplate(viral);
				}
			}
		}
		else
		{
			GameObject buildingPrefab = categoryKey == "catBlack" && BuildingExtraItemPrefab != null ? BuildingExtraItemPrefab : BuildingItemPrefab;
			foreach (BuildingTemplate building in gameConfig.FindAllBuildingTemplesWithLevel(1, categoryKey, true))
			{
				AddItem<ShopItemBuilding>(buildingPrefab).SetBuildingTemplate(building);
			}
			foreach (RewardTokenTemplate token in gameConfig.rewardTokens)
			{
				if (token.shopCategory == categoryKey)
				{
					AddItem<ShopItemToken>(TokenItemPrefab).SetTemplate(token);
				}
			}
		}

		if (Grid != null)
		{
			Grid.Reposition();
		}
	}

	/// <summary>
	/// Zero-padded names keep the grid's name order equal to the order added.
	/// </summary>
	private T AddItem<T>(GameObject prefab) where T : ShopItem
	{
		GameObject go = NGUITools.AddChild(Grid.gameObject, prefab);
		go.name = items.Count.ToString("D4");
		T item = go.GetComponent<T>();
		item.SetUpShopItem(Close, RefreshItems);
		items.Add(item);
		return item;
	}

	private void Close()
	{
		if (OnClose != null)
		{
			OnClose();
		}
	}

	private void RefreshItems()
	{
		foreach (ShopItem item in items)
		{
			if (item != null)
			{
				item.Refresh();
			}
		}
	}

	/// <summary>
	/// Scrolls to the premium currency offer or the first fill of the resource. An already loaded
	/// list is only refreshed first, since the player's resources may have changed.
	/// </summary>
	public void ScrollToResource(ResourceTypes resourceType, bool isAlreadyLoaded = false)
	{
		if (isAlreadyLoaded)
		{
			RefreshItems();
		}
		ScrollTo(items.Find(item =>
			(item is ShopItemCurrency && ((ShopItemCurrency)item).ResourceType == resourceType) ||
			(item is ShopItemResource && ((ShopItemResource)item).buyResource == resourceType)));
	}

	public void ScrollToBuilding(BuildingTemplate template)
	{
		ScrollTo(items.Find(item => item is ShopItemBuilding && ((ShopItemBuilding)item).GetBuildingTemplate().type == template.type));
	}

	public void ScrollToToken(RewardTokenTemplate token)
	{
		ScrollTo(items.Find(item => item is ShopItemToken && ((ShopItemToken)item).GetTokenTemplate().id == token.id));
	}

	public void ScrollToViral(ViralTemplate viral)
	{
		ScrollTo(items.Find(item => item is ShopItemViral && ((ShopItemViral)item).ViralId == viral.id));
	}

	/// <summary>
	/// Moves the list so the item sits at the start of the visible area; no item leaves it as it is.
	/// </summary>
	private void ScrollTo(ShopItem item)
	{
		if (item == null || DraggablePanel == null)
		{
			return;
		}
		DraggablePanel.ResetPosition();
		Vector3 position = item.transform.localPosition;
		DraggablePanel.MoveRelative(new Vector3(-position.x, -position.y, 0));
	}
}
