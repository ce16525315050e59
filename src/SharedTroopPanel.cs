/*
 * Runs the shared training panel, which lists every troop and spell the player may queue and shows
 * overall army progress. Start wires the currency bars, fills the grid with one train slot per
 * template, fills the camp slots and caches the bar width. After that, Update redraws the capacity
 * bars, labels and remaining time each frame. The totals come from the profile, and the timing and
 * premium-skip figures come from SharedTroopQueueHelper. Closing destroys the panel's own
 * GameObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class SharedTroopPanel : GameUiPanel
{
	public GameObject table;

	public GameObject TroopSlotPrefab;

	public GameObject TroopTrainSlotPrefab;

	public CurrencyBarSymbol LiquidBar;

	public CurrencyBarSymbol SolidBar;

	public CurrencyBarSymbol PremiumBar;

	public CurrencyButtonSymbol SkipAllButton;

	public UILabel TotalTimeLabel;

	public UILabel CompleteInLabel;

	public UILabel LabelBarOwned;

	public UILabel LabelBarOvercap;

	public UILabel LabelBarCap;

	public UISprite BarOwned;

	public UISprite BarQueued;

	public UISprite BarOverCapaciy;

	public GameObject OverCapacityHolder;

	public GameObject TimeRemainingHolder;

	/// <summary>
	/// Full width of a bar at 100 %, read from the queued bar's starting x scale; the bars show
	/// fill by scaling x against this value.
	/// </summary>
	private float barWidth;

	public List<SharedTroopDojoSymbol> DojoSlots;

	public UIDraggablePanel DragPanel;

	public CurrencyButtonSymbol TrainPreviousButton;

	private UIGrid grid;

	/// <summary>
	/// Counter behind GetNextSlotName. PopulateTroops resets it so each rebuild names slots from
	/// "01" again.
	/// </summary>
	private int slotIndex;

	private bool includeSpell;

	private Dictionary<string, string> labelBarOwnedDic;

	private Dictionary<string, string> labelBarOvercapDic;

	/// <summary>
	/// Holds formatting values that UpdateBars reuses every frame instead of building new
	/// dictionaries. Start creates them after its other setup, and Update cannot run until Start
	/// has finished.
	/// </summary>
	private Dictionary<string, int> lastTroops;

	/// <summary>
	/// Remaining seconds from the last time the time label was written, or -1 when nothing was
	/// running. A change in this value is what triggers a rewrite of the time labels and the skip
	/// button.
	/// </summary>
	private int lastMaxSeconds = -1;

	private int lastTroopCount = -1;

	public static SharedTroopPanel AddToRootUI()
	{
		GameObject gameObject = RootUI.AddPanelToTopOfRoot("UI/SharedTroopPanel", null).gameObject;
		return gameObject.GetComponent<SharedTroopPanel>();
	}

	/// <summary>
	/// The grid must be assigned before PopulateTroops, because PopulateTroops does nothing while
	/// grid is null.
	/// </summary>
	private void Start()
	{
		includeSpell = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.SharedTrainIncludeSpellTime);
		barWidth = BarQueued.transform.localScale.x;
		if (LiquidBar)
		{
			LiquidBar.AutoUpdateForProfile(GameManager.instance.profile, true);
		}
		if (SolidBar)
		{
			SolidBar.AutoUpdateForProfile(GameManager.instance.profile, true);
		}
		if (PremiumBar)
		{
			PremiumBar.AutoUpdateForProfile(GameManager.instance.profile, true);
		}
		grid = table.GetComponent<UIGrid>();
		PopulateTroops();
		UpdatePayToSkipButton();
		// Moves the scroll-type production building to the end of the list so it fills the last
		// camp slot that is used. Camps beyond DojoSlots.Count are not shown at all, and slots
		// beyond the camp count are given null.
		List<TroopProductionComponent> list = GameManager.instance.profile.FindAllDojosNotUnderConstruction(true);
		TroopProductionComponent scroll = list.Find((TroopProductionComponent c) => c.parent.template.type == "scroll");
		if (scroll != null)
		{
			list.Remove(scroll);
			list.Add(scroll);
		}
		int count = list.Count;
		if (count > DojoSlots.Count)
		{
			Logger.Warn(new object[]
			{
				"Troop panel cannot show all troop camps. Own " + count + " camps, but can only show " + DojoSlots.Count
			});
		}
		for (int i = 0; i < DojoSlots.Count; i++)
		{
			SharedTroopDojoSymbol sharedTroopDojoSymbol = DojoSlots[i];
			if (sharedTroopDojoSymbol != null)
			{
				TroopProductionComponent p = (i < count) ? list[i] : null;
				sharedTroopDojoSymbol.SetProduction(p);
			}
		}
		if (LabelBarCap)
		{
			LabelBarCap.text = Lang.GetString("SharedTroopCapactiy", new Dictionary<string, string>
			{
				{
					"count",
					GetCurrentTroopCap().ToString()
				}
			}, null, true);
		}
		ShowHideTrainPrevious();
		labelBarOwnedDic = new Dictionary<string, string>();
		labelBarOvercapDic = new Dictionary<string, string>();
	}

	/// <summary>
	/// Rebuilds the troop list every time the panel is about to be shown. This picks up troops that
	/// were unlocked or levelled since Start ran.
	/// </summary>
	private void OnPreShow()
	{
		PopulateTroops();
	}

	public void OnFullyShown()
	{
		GameManager.instance.navigation.SetContext(StateContext.SHARED_TROOP_PANEL, null);
		Analytics.TrackEvent("AdvancedTrainOpen");
	}

	private void Update()
	{
		UpdateBars();
	}

	/// <summary>
	/// Clears the grid and adds a fresh slot for each template. Sorting the grid by child name
	/// keeps the slots in the order they were added, because names are zero-padded from "01".
	/// </summary>
	private void PopulateTroops()
	{
		if (grid != null)
		{
			UIUtils.RemoveAllChildren(table, true);
			slotIndex = 0;
			AddQueableTroops();
			grid.sorted = true;
			grid.Reposition();
			if (DragPanel)
			{
				DragPanel.ResetPosition();
			}
		}
	}

	/// <summary>
	/// A template is listed when it is shown in the shop and queueing is allowed, or is blocked
	/// only by cost, so unaffordable troops still show. Regular troops come first. Spells come
	/// after them, and only when the profile has a spell building.
	/// </summary>
	private void AddQueableTroops()
	{
		UserProfile profile = GameManager.instance.profile;
		List<string> troopTypes = GameManager.instance.gameConfig.FindAllTroopTypes();
		List<TroopTemplate> troops = new List<TroopTemplate>();
		List<TroopTemplate> spells = new List<TroopTemplate>();
		foreach (string troopType in troopTypes)
		{
			int troopTypeUpgradeLevel = GameManager.instance.profile.GetTroopTypeUpgradeLevel(troopType);
			TroopTemplate troopTemplate = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troopType, troopTypeUpgradeLevel);
			if (troopTemplate != null && troopTemplate.hideInShop == 0)
			{
				RequirementResult requirementResult = RequirementChecker.CanQueueTroopProduction(profile, troopTemplate);
				if (requirementResult.success || requirementResult.reason.IsCostRelated())
				{
					if (!TroopTemplate.IsSpellOrFakeSpell(troopTemplate))
					{
						troops.Add(troopTemplate);
					}
					else
					{
						spells.Add(troopTemplate);
					}
				}
			}
		}
		AddTroopsFromList(troops);
		TroopProductionComponent troopProductionComponent = SharedTroopQueueHelper.FindSpellBuilding(profile);
		if (troopProductionComponent != null)
		{
			AddTroopsFromList(spells);
		}
	}

	private void AddTroopsFromList(List<TroopTemplate> templates)
	{
		templates.Sort((TroopTemplate p1, TroopTemplate p2) => p1.Sort(p2));
		GameConfig gameConfig = GameManager.instance.gameConfig;
		UserProfile profile = GameManager.instance.profile;
		foreach (TroopTemplate troopTemplate in templates)
		{
			GameObject gameObject = NGUITools.AddChild(table, TroopTrainSlotPrefab);
			gameObject.name = GetNextSlotName();
			// Looks the template up again at the profile's current upgrade level for its type. The
			// slot is therefore set up with the level the player would actually train.
			TroopTemplate troop = gameConfig.FindTroopByTypeAndLevel(troopTemplate.type, profile.GetTroopTypeUpgradeLevel(troopTemplate.type));
			SharedTroopTrainSymbol component = gameObject.GetComponent<SharedTroopTrainSymbol>();
			component.SetupForTroop(profile, troop);
			component.PopupParent = base.gameObject;
		}
	}

	/// <summary>
	/// Pre-increments the counter, so the first name is "01". The "00" format pads to two digits,
	/// which keeps string order equal to add order for up to 99 slots.
	/// </summary>
	private string GetNextSlotName()
	{
		slotIndex++;
		return slotIndex.ToString("00");
	}

	private int GetCurrentQueue()
	{
		int queued = 0;
		List<TroopProductionComponent> list = GameManager.instance.profile.FindAllDojosNotUnderConstruction(false);
		foreach (TroopProductionComponent troopProductionComponent in list)
		{
			queued += troopProductionComponent.TotalQueuedUnitSize();
		}
		return queued;
	}

	private int GetCurrentTroops()
	{
		return GameManager.instance.profile.GetTroopCount();
	}

	private int GetCurrentTroopCap()
	{
		return GameManager.instance.profile.GetTroopCap();
	}

	/// <summary>
	/// Recomputes everything each frame. For example, cap 20 with 12 owned and 10 queued gives
	/// total 22. The owned bar is then 0.6 of barWidth, the queued bar is clamped to full width,
	/// and the over-capacity label shows 2. When nothing is queued, the queued bar is hidden and
	/// the label uses the no-queue text.
	/// </summary>
	private void UpdateBars()
	{
		int currentTroopCap = GetCurrentTroopCap();
		int currentTroops = GetCurrentTroops();
		int currentQueue = GetCurrentQueue();
		int total = currentQueue + currentTroops;
		float cap = (float)currentTroopCap;
		if (LabelBarOwned)
		{
			string key = (currentTroops != total) ? "SharedTroopReady" : "SharedTroopReadyNoQueue";
			labelBarOwnedDic["owned"] = currentTroops.ToString();
			labelBarOwnedDic["queued"] = total.ToString();
			LabelBarOwned.text = Lang.GetString(key, labelBarOwnedDic, null, true);
		}
		SetBarWidth(BarOwned.transform, this.barWidth * Mathf.Min((float)currentTroops / cap, 1f));
		if (currentTroops != total)
		{
			SetBarWidth(BarQueued.transform, this.barWidth * Mathf.Min((float)total / cap, 1f));
		}
		else
		{
			SetBarWidth(BarQueued.transform, 0f);
		}
		if (total > currentTroopCap)
		{
			UIUtils.SetActiveIfExists(BarOverCapaciy, true);
			labelBarOvercapDic["count"] = (total - currentTroopCap).ToString();
			LabelBarOvercap.text = Lang.GetString("SharedTroopOverCapacity", labelBarOvercapDic, null, true);
		}
		else
		{
			UIUtils.SetActiveIfExists(BarOverCapaciy, false);
			LabelBarOvercap.text = string.Empty;
		}
		// The time labels and skip cost are rebuilt only when the remaining seconds change, not
		// every frame. When nothing remains, lastMaxSeconds goes back to -1 so the next positive
		// value is always written.
		int maxTimeRemaining = SharedTroopQueueHelper.GetMaxTimeRemaining(GameManager.instance.profile, includeSpell);
		if (maxTimeRemaining > 0)
		{
			if (maxTimeRemaining != lastMaxSeconds)
			{
				CompleteInLabel.text = Lang.GetString("TroopPanelTroopsCompletedIn", null, true);
				TotalTimeLabel.text = DateUtils.CreateFriendlyTimeSpanString(maxTimeRemaining);
				UpdatePayToSkipButton();
				lastMaxSeconds = maxTimeRemaining;
			}
		}
		else
		{
			lastMaxSeconds = -1;
			// With nothing in training, the labels show the full-camps text only when owned troops
			// reach the cap. In every case the skip-all button is hidden.
			bool full = currentTroops >= currentTroopCap;
			if (full)
			{
				CompleteInLabel.text = Lang.GetString("TroopPanelPracticeYardsFull", null, true);
				TotalTimeLabel.text = Lang.GetString("TroopPanelTroopsReady", null, true);
			}
			else
			{
				CompleteInLabel.text = string.Empty;
				TotalTimeLabel.text = string.Empty;
			}
			UIUtils.SetActiveIfExists(SkipAllButton, false);
		}
	}

	/// <summary>
	/// A width of zero or less hides the bar instead of scaling it to nothing. A positive width
	/// sets the x scale and reactivates the bar if it was hidden.
	/// </summary>
	private void SetBarWidth(Transform t, float width)
	{
		if (width > 0f)
		{
			Vector3 localScale = t.localScale;
			localScale.x = width;
			t.localScale = localScale;
			if (!t.gameObject.activeSelf)
			{
				t.gameObject.SetActive(true);
			}
		}
		else
		{
			t.gameObject.SetActive(false);
		}
	}

	public void CloseClicked()
	{
		this.close();
	}

	private void Close()
	{
		this.close();
	}

	private void close()
	{
		// Uses Unity's overloaded bool check, which is false once the object is destroyed. This
		// makes repeated close calls harmless.
		if (this)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	/// <summary>
	/// Closes this panel and opens the single-camp TroopPanel for the first camp in the list. The
	/// world view then selects that camp's building. If no camp is finished, a dialog is shown
	/// instead.
	/// </summary>
	public void onTrainClicked()
	{
		List<TroopProductionComponent> list = GameManager.instance.profile.FindAllDojosNotUnderConstruction(false);
		if (list != null && list.Count > 0)
		{
			this.close();
			TroopProductionComponent troopProductionComponent = list[0];
			TroopPanel.CreateAndAddToUI(troopProductionComponent);
			if (WorldView.current != null && troopProductionComponent.parent != null)
			{
				WorldView.current.FindAndSetSelectionToEntity(troopProductionComponent.parent);
			}
		}
		else
		{
			BasicDialog.Show(Lang.GetString("NoDojoNotUnderConstruction", null, true));
		}
	}

	/// <summary>
	/// Makes the skip button visible, prices it at the combined premium skip cost and enables it
	/// only when that cost is above zero. SetEnabled is called only when the enabled state actually
	/// changes.
	/// </summary>
	private void UpdatePayToSkipButton()
	{
		if (SkipAllButton)
		{
			SkipAllButton.gameObject.SetActive(true);
			int totalPremiumSkipCost = SharedTroopQueueHelper.GetTotalPremiumSkipCost(GameManager.instance.profile, includeSpell);
			SkipAllButton.SetCostUnchecked(new Cost(totalPremiumSkipCost, ResourceTypes.Premium));
			bool canSkip = totalPremiumSkipCost > 0;
			bool changed = canSkip != SkipAllButton.Enabled;
			if (changed)
			{
				SkipAllButton.SetEnabled(canSkip);
			}
		}
	}

	public void PayToSkipClicked()
	{
		this.DoPayToSkipWithValidition();
	}

	/// <summary>
	/// The cost is computed when the player clicks, then checked with CanPayCost under the
	/// shared-skip analytics context. After the diamond confirmation, PayToSkipAll finishes the
	/// skippable training. The panel closes if owned plus queued units still reach the cap.
	/// </summary>
	private void DoPayToSkipWithValidition()
	{
		UserProfile profile = GameManager.instance.profile;
		int totalPremiumSkipCost = SharedTroopQueueHelper.GetTotalPremiumSkipCost(profile, includeSpell);
		Cost premCost = new Cost(totalPremiumSkipCost, ResourceTypes.Premium);
		RequirementNotMetDialog.TryOperation(() => RequirementChecker.CanPayCost(profile, premCost, false, PurchaseAnalyticContext.SkipSharedTrainTroops, null), new Action(Close), null, delegate
		{
			DiamondConfirmDialog.ShowDiamondDialogForTroopSkip(premCost.amount, delegate
			{
				SharedTroopQueueHelper.PayToSkipAll(profile, includeSpell);
				if (GetCurrentTroops() + GetCurrentQueue() >= GetCurrentTroopCap())
				{
					Close();
				}
			}, null);
		}, null);
	}

	/// <summary>
	/// Hides the train-previous button whenever it is assigned.
	/// </summary>
	private void ShowHideTrainPrevious()
	{
		if (TrainPreviousButton != null)
		{
			TrainPreviousButton.gameObject.SetActive(false);
		}
	}

	private void TrainPreviousClicked()
	{
	}
}
