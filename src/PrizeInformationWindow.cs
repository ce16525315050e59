/*
 * Builds a popup that lists what a clan tournament reward contains: one row for each positive
 * resource amount, each building id that resolves to a template, and each token id that maps to a
 * homeland or a contest reward token. AddToRootUI closes any tracked window, spawns the popup
 * prefab offset by the given position and populates it. Populate adds rows through AddPrizeItem,
 * repositions the table, then stretches the background and clip range to fit the rows. A static
 * field holds the one tracked window and is cleared when that window is destroyed.
 */
using System.Text.RegularExpressions;
using com.torvinex.panda.proto;
using UnityEngine;

public class PrizeInformationWindow : GameUiPanel
{
	/// <summary>
	/// The window AddToRootUI last created; cleared by closeAndCallback, so a later AddToRootUI
	/// does not close an object already destroyed.
	/// </summary>
	private static PrizeInformationWindow instance;

	private GameObject prizeItemPrefab;

	public UITable prizeTable;
	public UIPanel prizePanel;
	public UISprite background;
	public float tableBuffer;

	#region Unity Lifecycle

	private void Awake()
	{
		if (prizeItemPrefab == null) {
			// Loaded in Awake, which Unity runs when the popup is instantiated, so the row prefab
			// is ready when AddToRootUI calls Populate right afterwards.
			prizeItemPrefab = Resources.Load("UI/PrizesPopupEntry") as GameObject;
		}
	}

	private void Start()
	{
	}

	#endregion

	// Tailored static functions
	#region Static Functions

	public static void RemoveInstance()
	{
		if (instance != null) {
			instance.close();
			instance = null;
		}
	}

	public static PrizeInformationWindow AddToRootUI(Vector3 screenPosition, ClanTournamentRewardTemplate reward)
	{
		// there will only be one of these
		if (instance != null) {
			instance.close();
		}

		// The popup is offset from its spawn position by screenPosition and moved 2 units lower on
		// z.
		GameObject container = RootUI.AddGameObjectToRoot("UI/PrizesPopup").gameObject;
		Vector3 localPosition = container.transform.position + screenPosition;
		localPosition.z -= 2.0f;
		container.transform.position = localPosition;

		// If the prefab lacks this component, nothing is populated and null is returned.
		instance = container.GetComponent<PrizeInformationWindow>();
		if (instance != null) {
			instance.Populate(reward);
		}

		return instance;
	}

	#endregion

	/// <summary>
	/// Destroys the whole popup object, not just this component, and clears the static reference.
	/// </summary>
	private void closeAndCallback(bool shouldClose)
	{
		Destroy(gameObject);
		instance = null;
	}

	private void close()
	{
		closeAndCallback(false);
	}

	public void Populate(ClanTournamentRewardTemplate reward)
	{
		// With a null reward or no table nothing is added and the background keeps its size.
		if (reward != null && prizeTable != null) {
			int prizeCount = 0;

			if (reward.rewardPremium > 0) {
				AddCostPrizeItem(ref prizeCount, new Cost(reward.rewardPremium, ResourceTypes.Premium));
			}

			if (reward.rewardGas > 0) {
				AddCostPrizeItem(ref prizeCount, new Cost(reward.rewardGas, ResourceTypes.Gas));
			}

			if (reward.rewardGold > 0) {
				AddCostPrizeItem(ref prizeCount, new Cost(reward.rewardGold, ResourceTypes.Gold));
			}

			if (reward.rewardSolid > 0) {
				AddCostPrizeItem(ref prizeCount, new Cost(reward.rewardSolid, ResourceTypes.Solid));
			}

			if (reward.rewardLiquid > 0) {
				AddCostPrizeItem(ref prizeCount, new Cost(reward.rewardLiquid, ResourceTypes.Liquid));
			}

			if (!string.IsNullOrEmpty(reward.buildingIds)) {
				// Splits on commas along with any surrounding whitespace, so "a , b,c" gives "a",
				// "b" and "c"; ids with no building template are skipped.
				string[] buildingIds = Regex.Split(reward.buildingIds, "\\s*,\\s*");
				foreach (string buildingId in buildingIds) {
					BuildingTemplate buildingTemplate = GameManager.instance.gameConfig.getBuildingTemplate(buildingId, true);
					if (buildingTemplate != null) {
						AddTokenPrizeItem(ref prizeCount, buildingTemplate.GetNameKey() );
					}
				}
			}

			if (!string.IsNullOrEmpty(reward.tokenIds)) {
				string[] requiredTokenIds = Regex.Split(reward.tokenIds, "\\s*,\\s*");
				foreach (string id in requiredTokenIds) {
					// Only the first homeland unlocked by the token is shown; when none is found,
					// contests requiring this token are searched and the reward token's shop name
					// key is used instead.
					var homelands = HomelandConfigHelper.HomelandsUnlockedByToken(id);
					if (homelands.Count > 0) {
						AddTokenPrizeItem(ref prizeCount, homelands[0].name);
					} else {
						// If not a homeland, could be a contest token.
						foreach (ContestTemplate contestTemplate in GameManager.instance.gameConfig.contests) {
							if (contestTemplate.contestRewardRequired == id) {
								RewardTokenTemplate rewardToken = GameManager.instance.gameConfig.FindRewardTokenById(id);
								if (rewardToken != null) {
									AddTokenPrizeItem(ref prizeCount, rewardToken.shopNameKey);
								}
							}
						}
					}
				}
			}

			prizeTable.Reposition();

			ResizeBackground();
		}
	}

	/// <summary>
	/// Sums the scaled heights of every table row and resizes the background so that its top edge
	/// stays fixed and it grows downward.
	/// </summary>
	private void ResizeBackground()
	{
		int childCount = prizeTable.children.Count;
		float totalHeight = 0.0f;

		for (int i = 0; i < childCount; ++i) {
			Transform child = prizeTable.children[i];
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(child);
			Vector3 bScale = child.localScale;
			bounds.min = Vector3.Scale(bounds.min, bScale);
			bounds.max = Vector3.Scale(bounds.max, bScale);
			totalHeight += bounds.size.y;
		}

		// An empty table, or rows with no height, leaves the background and clip range unchanged.
		if (totalHeight > 0.0f) {
			Vector3 localScale = background.transform.localScale;
			Vector3 localPosition = background.transform.localPosition;

			float topEdge = localPosition.y + localScale.y * 0.5f;
			float adjustedHeight = totalHeight + tableBuffer;
			// Despite its name this is the new centre y. Example: centre 0 and scale.y 100 give a
			// top edge of 50; rows totalling 200 plus a buffer of 20 give height 220 and a centre
			// of 50 - 110 = -60, which keeps the top at 50.
			float bottomEdge = topEdge - adjustedHeight * 0.5f;

			localScale.y = adjustedHeight;
			background.transform.localScale = localScale;

			localPosition.y = bottomEdge;
			background.transform.localPosition = localPosition;

			if (prizePanel != null) {
				// update clip range height
				Vector4 clipRange = prizePanel.clipRange;
				// Only the clip height changes; the clip centre stays where it was.
				clipRange.w = adjustedHeight;
				prizePanel.clipRange = clipRange;
			}
		}
	}

	private ClanTournamentPrizeItem AddPrizeItem(ref int prizeCount)
	{
		var itemGameObject = NGUITools.AddChild(prizeTable.gameObject, prizeItemPrefab);
		// Post-increment names the first row "prizeItem000000000" and the next
		// "prizeItem000000001"; the nine-digit padding keeps name order the same as insertion
		// order, and the ref lets Populate's counter advance.
		itemGameObject.name = "prizeItem" + (prizeCount++).ToString("D9");
		var prizeItem = itemGameObject.GetComponent<ClanTournamentPrizeItem>();
		return prizeItem;
	}

	private void AddCostPrizeItem(ref int prizeCount, Cost cost)
	{
		var prizeItem = AddPrizeItem(ref prizeCount);
		// The row has already been added at this point, so a prefab without
		// ClanTournamentPrizeItem leaves an empty row.
		if (prizeItem != null && cost != null) {
			prizeItem.SetCost(cost);
		}
	}

	private void AddBuildingPrizeItem(ref int prizeCount, string buildingId)
	{
		var prizeItem = AddPrizeItem(ref prizeCount);
		if (prizeItem != null) {
			prizeItem.SetRewardText(buildingId);
		}
	}

	private void AddTokenPrizeItem(ref int prizeCount, string tokenId)
	{
		var prizeItem = AddPrizeItem(ref prizeCount);
		if (prizeItem != null) {
			prizeItem.SetRewardText(tokenId);
		}
	}
}
