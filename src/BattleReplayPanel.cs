/*
 * Drives the on-screen display while a recorded battle plays back. Start caches the BattleManager,
 * hides timer and honour parts for PvE, sets up share, skip and defender details, and starts
 * battle music. Update then dispatches on the manager's state every frame: during the battle it
 * refreshes the clock, destruction percent, stars, resources still stealable and per-entity stats.
 * Buttons call back into the manager to change speed, return home, restart the replay or share it.
 * Most methods read battleManager, so they depend on Start having set it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleReplayPanel : BaseWorldComponent
{
	public GameObject DragArea;

	public UIGrid Grid;

	public GameObject Table;

	private List<TroopStatSymbol> troopStatSymbols;

	public StarsEarnedViewComp starsComp;

	public UILabel lblComplete;

	public UILabel lblTimeMessage;

	public UILabel lblClock;

	public GameObject timeRemainingBG;

	private BattleManager battleManager;

	public UIButton shareButton;

	private bool canShare;

	public UILabel playerName;

	public UILabel clanName;

	public CurrencyLabelSymbol solid;

	public CurrencyLabelSymbol liquid;

	public UILabel honourWin;

	public UILabel honourLose;

	public PlayerLevelSymbol playerLevel;

	private int liquidStolen;

	private int solidStolen;

	public GameObject honourContainer;

	public UIButton QuitButton;

	public UIButton SpeedUpButton;

	public UIButton SpeedDownButton;

	/// <summary>
	/// Set from a feature flag; when off, the stats table and its drag area are hidden, though
	/// UpdateStats still runs.
	/// </summary>
	private bool shouldShowStats;

	private GameObject troopSlotPrefab;

	/// <summary>
	/// Running counter used to name stat slots in the order they were added.
	/// </summary>
	private int slotIndex;

	private void Start()
	{
		battleManager = GetBattleManager();
		UpdateDestructionPercent(0f);
		if (battleManager != null && battleManager.IsPVE())
		{
			UIUtils.SetActiveIfExists(lblTimeMessage, false);
			UIUtils.SetActiveIfExists(lblClock, false);
			UIUtils.SetActiveIfExists(timeRemainingBG, false);
			UIUtils.SetActiveIfExists(honourContainer, false);
			BattleNode battleNode = getWorld().battleNode;
			if (battleNode != null && !string.IsNullOrEmpty(battleNode.nodeTemplate.introPrompts))
			{
				BattleNode.RunMacrosFromRandomPrompt(battleNode.nodeTemplate.introPrompts);
			}
		}
		SetUpShareButton();
		SetUpSkipButtons();
		SetUpDetails();
		SoundEngine.SwitchLocation(SoundEngine.Locations.Battle);
		SoundEngine.StartMusic("Battle");
		// Runs after SetUpDetails, so here the honour container ends up hidden whatever the honour
		// values are.
		UIUtils.SetActiveIfExists(honourContainer, false);
		shouldShowStats = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.TrackReplayStats);
		if (!shouldShowStats)
		{
			if (DragArea != null)
			{
				DragArea.gameObject.SetActive(false);
			}
			if (Table != null)
			{
				Table.SetActive(false);
			}
		}
	}

	private void SetUpDetails()
	{
		UserProfile defenderProfile = battleManager.GetDefenderProfile();
		playerName.text = defenderProfile.username;
		clanName.text = defenderProfile.GetClanName();
		if (playerLevel != null)
		{
			playerLevel.SetXpLevel(defenderProfile.Level.Level);
		}
		float honourLoss = battleManager.GetHonourLoss();
		float honourGain = battleManager.GetHonourGain();
		honourLose.text = string.Empty + honourLoss;
		honourWin.text = string.Empty + honourGain;
		// Both values count as zero when within float.Epsilon of zero, so no honour change is
		// shown.
		if (Math.Abs(honourGain) < float.Epsilon && Math.Abs(honourLoss) < float.Epsilon)
		{
			UIUtils.SetActiveIfExists(honourContainer, false);
		}
	}

	private void SetUpShareButton()
	{
		// Sharing needs both a clan on the player's profile and the manager's permission.
		canShare = (GameManager.instance.profile.GetClan() != null && battleManager.CanShareReplay());
		shareButton.gameObject.SetActive(canShare);
	}

	private void SetUpSkipButtons()
	{
		bool canSkip = battleManager.CanSkipReplay();
		if ((bool)QuitButton)
		{
			QuitButton.gameObject.SetActive(canSkip);
		}
		if ((bool)SpeedUpButton)
		{
			SpeedUpButton.gameObject.SetActive(canSkip);
		}
		if ((bool)SpeedDownButton)
		{
			SpeedDownButton.gameObject.SetActive(canSkip);
		}
	}

	private void Update()
	{
		switch (battleManager.GetState())
		{
		case BattleState.BattleState_PreBattle:
			UpdatePreBattle();
			break;
		case BattleState.BattleState_Battle:
			UpdateInBattle();
			break;
		case BattleState.BattleState_PostBattle:
			UpdatePostBattle();
			break;
		}
	}

	/// <summary>
	/// The percentage is truncated, not rounded, e.g. 67.9 is shown as 67. The stars are refreshed
	/// with it on every call.
	/// </summary>
	private void UpdateDestructionPercent(float destructionPercent100)
	{
		string key = "PercentageComplete";
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		dictionary.Add("percentage", string.Empty + (int)destructionPercent100);
		string @string = Lang.GetString(key, dictionary);
		lblComplete.GetComponent<UILabel>().text = @string;
		starsComp.SetStars(battleManager.GetStarsEarned());
	}

	public void UpdatePreBattle()
	{
	}

	public void UpdateInBattle()
	{
		// The timer is truncated to whole seconds before it is formatted.
		lblClock.text = DateUtils.CreateFriendlyTimeSpanString(new TimeSpan(0, 0, (int)battleManager.GetTimer()));
		UpdateDestructionPercent(battleManager.GetPercentageComplete100());
		UpdateStolenAmounts();
		UpdateStats();
	}

	/// <summary>
	/// Adds a symbol for each stats entry that no existing symbol already displays, then re-sorts
	/// the grid. The scan runs only when the counts differ, e.g. 3 stats and 2 symbols adds the one
	/// missing entry.
	/// </summary>
	private void UpdateStats()
	{
		if (battleManager == null || battleManager.BattleStats == null)
		{
			return;
		}
		if (troopStatSymbols == null)
		{
			troopStatSymbols = new List<TroopStatSymbol>();
		}
		if (battleManager.BattleStats.Count != troopStatSymbols.Count)
		{
			List<KeyValuePair<string, EntityStats>> newStats = new List<KeyValuePair<string, EntityStats>>();
			foreach (KeyValuePair<string, EntityStats> battleStat in battleManager.BattleStats)
			{
				bool hasSymbol = false;
				foreach (TroopStatSymbol troopStatSymbol in troopStatSymbols)
				{
					// Matches by comparing the stats object each symbol holds, not by the
					// dictionary key.
					if (troopStatSymbol.GetStat() == battleStat.Value)
					{
						hasSymbol = true;
					}
				}
				if (!hasSymbol)
				{
					newStats.Add(battleStat);
				}
			}
			foreach (KeyValuePair<string, EntityStats> item in newStats)
			{
				AddEntityStat(item);
			}
			if (Grid != null)
			{
				Grid.sorted = true;
				Grid.repositionNow = true;
				Grid.Reposition();
			}
		}
	}

	private void AddEntityStat(KeyValuePair<string, EntityStats> entityStatToAdd)
	{
		if (troopSlotPrefab == null)
		{
			troopSlotPrefab = (ResourcesCache.Load("UI/Symbols/TroopStatSymbol") as GameObject);
		}
		// Returns silently when the prefab cannot be loaded or there is no table, so the count
		// check in UpdateStats keeps retrying on later frames.
		if (!(troopSlotPrefab != null) || !(Table != null))
		{
			return;
		}
		GameObject gameObject = NGUITools.AddChild(Table, troopSlotPrefab);
		if (gameObject != null)
		{
			// Two-digit names such as "00" and "01" keep the sorted grid in the order slots were
			// added.
			gameObject.name = slotIndex.ToString("00");
			TroopStatSymbol component = gameObject.GetComponent<TroopStatSymbol>();
			if (component != null)
			{
				component.SetStats(entityStatToAdd);
				slotIndex++;
				troopStatSymbols.Add(component);
			}
		}
	}

	/// <summary>
	/// Shows how much of each resource is still stealable, as total stealable minus stolen so far,
	/// e.g. 5000 − 1200 = 3800. The currency symbols are updated only when the value changes.
	/// </summary>
	private void UpdateStolenAmounts()
	{
		BattleOutcome outcome = battleManager.GetOutcome();
		int liquidStealable = outcome.GetTotalResourceStealable(ResourceTypes.Liquid);
		int solidStealable = outcome.GetTotalResourceStealable(ResourceTypes.Solid);
		int liquidTaken = battleManager.GetTotalResourceStolenByType(ResourceTypes.Liquid);
		int solidTaken = battleManager.GetTotalResourceStolenByType(ResourceTypes.Solid);
		int liquidLeft = liquidStealable - liquidTaken;
		// liquidStolen and solidStolen hold the last remaining amount shown, not the amount
		// stolen.
		if (liquidLeft != liquidStolen)
		{
			liquidStolen = liquidLeft;
			liquid.Amount = liquidLeft;
			liquid.OnSymbolUpdated();
		}
		int solidLeft = solidStealable - solidTaken;
		if (solidLeft != solidStolen)
		{
			solidStolen = solidLeft;
			solid.Amount = solidLeft;
			solid.OnSymbolUpdated();
		}
	}

	public void UpdatePostBattle()
	{
		UpdateDestructionPercent(battleManager.GetPercentageComplete100());
		lblTimeMessage.text = Lang.GetString("BattleReplayHUDEndedText");
		// Quitting is always allowed once the battle has ended, even if skipping was hidden.
		QuitButton.gameObject.SetActive(true);
	}

	public void SpeedUp()
	{
		battleManager.IncSpeed(1);
	}

	public void SpeedDown()
	{
		battleManager.IncSpeed(-1);
	}

	public void endBattle()
	{
		// A recovered battle's result is sent to the server before the temporary game config is
		// restored and the game returns home.
		if (battleManager.IsBattleRecovery())
		{
			BattleRecoverer.SaveCompletedBattleResultToServer(battleManager.GetOutcome());
		}
		GameManager.instance.RestoreFromTemporaryGameConfigDiff();
		battleManager.ReturnHomeAfterBattle();
	}

	public void RestartBattle()
	{
		// Restarts from the same outcome, keeping the current share, recovery and battle node
		// settings.
		GameManager.instance.StartReplay(battleManager.GetOutcome(), canShare, true, battleManager.IsBattleRecovery(), battleManager.GetBattleNode());
	}

	public void ShareReplay()
	{
		ShareReplayPanel.Show(OnShareReplay);
	}

	private void OnShareReplay()
	{
		// After one share the button is hidden and canShare is cleared, so a restarted replay also
		// starts without sharing.
		canShare = false;
		shareButton.gameObject.SetActive(canShare);
	}
}
