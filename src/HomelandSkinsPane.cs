using com.torvinex.panda.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lists every visible homeland as a HomelandItem, ordered by its ordering value. Selecting one
/// either opens the shop for a missing purchasable token or opens the confirm preview. Closing the
/// shop refreshes every item and the unlocked count. A confirmed homeland closes the parent panel.
/// </summary>
public class HomelandSkinsPane : MonoBehaviour
{
	public UIGrid Grid;
	public GameObject SelectionPrefab;
	public UILabel UnlockedLabel;

	[SerializeField] private HomelandPanel Parent;

	private List<HomelandItem> homeLandItems = new List<HomelandItem>();

	public void Start()
	{
		var profile = GameManager.instance.profile;
		var allHomelands = HomelandConfigHelper.GetVisibleHomelands(profile);

		allHomelands.Sort((h1, h2) => {
			return h1.ordering.CompareTo(h2.ordering);
		});

		int unlockedCount = 0;

		foreach(HomelandTemplate template in allHomelands)
		{
			HomelandItem item = NGUITools.AddChild(Grid.gameObject, SelectionPrefab).GetComponent<HomelandItem>();
			homeLandItems.Add(item);
			item.SetHomeland(template, OnSelect);
			
			// Highlight paths use a running count. Example: current homeland first gives the pane
			// itself homeland_0, and the next eligible item's button gets homeland_1. Both kinds
			// add to the unlocked count shown below.
			if (item.IsCurrentSelection())
			{			
				UIUtils.SetHighlightPath(gameObject, "homeland_0");
				unlockedCount++;
			}
			else if (item.IsElegible() && item.Button)
			{
				UIUtils.SetHighlightPath(item.Button.gameObject, "homeland_" + unlockedCount);
				unlockedCount++;
			}
		}

		if(UnlockedLabel)
		{
			UnlockedLabel.text = Lang.GetString("HomelandUnlockCount", new System.Collections.Generic.Dictionary<string, string> { { "count", unlockedCount.ToString() }, { "total", allHomelands.Count.ToString() } });
		}

		Grid.Reposition();
	}

	private static List<RewardTokenTemplate> GetPurchasableTokensNotOwnedForHomeland(HomelandTemplate template)
	{
		List<RewardTokenTemplate> purchasableTokensNotOwned = new List<RewardTokenTemplate>();

		foreach (var requiredTokenId in template.tokensRequired)
		{
			if (!GameManager.instance.profile.HasRewardToken(requiredTokenId))
			{
				var token = GameManager.instance.gameConfig.FindRewardTokenById(requiredTokenId);
				// Only tokens with a price above zero count as purchasable. Tokens that are owned
				// or missing from config are skipped.
				if (token != null && token.purchasePrice > 0)
				{
					purchasableTokensNotOwned.Add(token);
				}
			}
		}

		return purchasableTokensNotOwned;
	}

	private void OnSelect(HomelandTemplate template)
	{
		if (this && template != null)
		{
			var purchasableTokens = GetPurchasableTokensNotOwnedForHomeland(template);

			if (purchasableTokens != null && purchasableTokens.Count > 0)
			{
				// Only the first missing purchasable token opens the shop. Others are left for
				// later selections.
				var shop = ShopPanel.CreateAndAddToUI(ShopLocation.CreateForToken(purchasableTokens[0].id));
				shop.onClosed += OnShopCloseCallback;
			}
			else
			{
				HomelandConfirmPanel confirm = HomelandConfirmPanel.Create(template);
				// A confirmed homeland closes the whole homeland panel through its parent.
				confirm.OnConfirmed = Close;
			}
		}
	}

	private void OnShopCloseCallback()
	{
		if (this != null)
		{
			RefreshAllHomeLands();
		}
	}

	private void RefreshAllHomeLands()
	{
		int unlockedCount = 0;
		int totalCount = 0;

		foreach(var item in homeLandItems)
		{
			if (item != null)
			{
				totalCount++;
				item.Refresh();

				// Here only eligible items are counted, and the total counts only items that still
				// exist. This differs from the Start count, which also counts the current
				// selection.
				if (item.IsElegible())
				{
					unlockedCount++;
				}
			}
		}

		if (UnlockedLabel)
		{
			UnlockedLabel.text = Lang.GetString("HomelandUnlockCount", new System.Collections.Generic.Dictionary<string, string> { { "count", unlockedCount.ToString() }, { "total", totalCount.ToString() } });
		}
	}

	private void Close()
	{
		if(Parent)
		{
			Parent.Close();
		}
	}
}
