/*
 * Fills one battle log row with the result of a past attack on the player and runs its replay and
 * revenge buttons. PopulateWithBattle writes labels, flag, loot, stars and button states from a
 * BattleOutcome, then rebuilds the troop strip through PopulateBattleTroops. The strip reuses a
 * pool of display objects kept in troopItems. Replay checks client and content versions before
 * starting playback. Revenge may ask for confirmation about the player's shield, then sends an
 * attack command whose reply either starts a snapshot battle or shows an error.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class BattleLogTableItem : MonoBehaviour
{
	public SimpleButtonSymbol btnRevenge;

	public SimpleButtonSymbol btnReplay;

	public UILabel attackerName;

	public UILabel attackerClanName;

	public UILabel damage;

	public UILabel solidStolen;

	public UILabel liquidStolen;

	public UILabel honour;

	public UILabel warPointLabel;

	public UILabel stolenItemLabel;

	public UILabel timeLabel;

	public UIImageWithPathSymbol lootSymbol;

	public GameObject WarPointsHolder;

	public UIGrid troopGrid;

	public GameObject lootIcon;

	public GameObject star1;

	public GameObject star2;

	public GameObject star3;

	public ClanFlagSymbol ClanFlag;

	/// <summary>
	/// The outcome currently shown; the replay and revenge handlers read from it, so
	/// PopulateWithBattle must run before either button is used.
	/// </summary>
	private BattleOutcome battle;

	private List<KeyValuePair<string, int>> troops;

	/// <summary>
	/// Pool of troop display objects under troopGrid, indexed by slot; it is reused across
	/// repopulations rather than destroyed.
	/// </summary>
	private List<TroopDisplaySymbol> troopItems;

	private GameObject troopTrainPrefab;

	public void PopulateWithBattle(BattleOutcome battle)
	{
		// Passing the outcome already shown does nothing, so the time-ago label is not refreshed
		// by a repeat call with the same outcome.
		if (this.battle == battle)
		{
			return;
		}
		this.battle = battle;
		if (attackerName != null)
		{
			attackerName.text = battle.attackerName;
		}
		if ((bool)attackerClanName)
		{
			attackerClanName.text = ((battle.attackerClanName != null) ? battle.attackerClanName : string.Empty);
		}
		if ((bool)ClanFlag)
		{
			if (battle.attackerClanFlag != null)
			{
				ClanFlag.gameObject.SetActive(true);
				ClanFlag.DrawUsingSettings(new FlagSettings(battle.attackerClanFlag));
			}
			else
			{
				ClanFlag.gameObject.SetActive(false);
			}
		}
		if (damage != null)
		{
			damage.text = battle.percentageComplete + " %";
		}
		if (solidStolen != null)
		{
			solidStolen.text = StringUtils.AddCommasToNumber(battle.GetTotalResourceStolenForBattleLogDisplay(ResourceTypes.Solid));
		}
		if (liquidStolen != null)
		{
			liquidStolen.text = StringUtils.AddCommasToNumber(battle.GetTotalResourceStolenForBattleLogDisplay(ResourceTypes.Liquid));
		}
		if (honour != null)
		{
			honour.text = string.Empty + battle.defenceTrophiesEarned;
		}
		// The war points holder is shown only for a non-zero value; a negative value also counts
		// as non-zero and is shown.
		if (battle.defenceWarPointsEarned != 0)
		{
			UIUtils.SetActiveIfExists(WarPointsHolder);
			if ((bool)warPointLabel)
			{
				warPointLabel.text = string.Empty + battle.defenceWarPointsEarned;
			}
		}
		else
		{
			UIUtils.SetActiveIfExists(WarPointsHolder, false);
		}
		// lootName, showLoot and lootSprite hold the loot name, whether loot is shown, and the loot
		// sprite path; loot counts only when it was stolen and its collectable resolved.
		string lootName = string.Empty;
		bool showLoot = false;
		string lootSprite = string.Empty;
		if (battle.stolenCollectable != null && battle.stolenCollectable.stolen)
		{
			if (battle.stolenCollectable.collectable != null)
			{
				showLoot = true;
				lootName = GameConfigHelper.GetLocalName(battle.stolenCollectable.collectable);
				lootSprite = battle.stolenCollectable.collectable.sprite;
			}
			else
			{
				Logger.Warn("Battle history contained loot which didn't exist. Not showing loot for this battle.");
			}
		}
		if ((bool)stolenItemLabel)
		{
			stolenItemLabel.text = (showLoot ? lootName : string.Empty);
		}
		if ((bool)lootSymbol && lootSymbol.gameObject.activeInHierarchy)
		{
			if (showLoot)
			{
				lootSymbol.gameObject.SetActive(true);
				lootSymbol.SetPath(lootSprite);
			}
			else
			{
				lootSymbol.gameObject.SetActive(false);
			}
		}
		UIUtils.SetActiveIfExists(lootIcon, showLoot);
		if (timeLabel != null)
		{
			// The age is measured against server time rather than the device clock; attackTime is
			// a Unix timestamp that is converted before the subtraction.
			DateTime time = ServerTime.GetInstance().GetCurrentTime();
			TimeSpan timeSpan = time - DateUtils.UnixTimeStampToDateTime(battle.attackTime);
			string timeAgo = DateUtils.CreateShortTimeSpanString(timeSpan);
			timeLabel.text = timeAgo;
		}
		// The object name is built from the attacker id and attack time, so each attack gets its
		// own name.
		base.transform.name = "item" + battle.attackerClide + "-" + battle.attackTime;
		// Replay stays enabled whenever the ReplayPopup feature is on; otherwise it is disabled if
		// the client version string or the content version differs from the running game's.
		if (!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ReplayPopup) && (battle.clientVersion != "15" || battle.contentVersion != GameManager.instance.gameConfig.globalSettings.battleContentVersion) && (bool)btnReplay)
		{
			btnReplay.SetEnabled(false);
		}
		else if ((bool)btnReplay)
		{
			btnReplay.SetEnabled(true);
		}
		// Revenge can be taken once per entry; an entry already marked revenged keeps the button
		// disabled.
		if (battle.revenged && (bool)btnRevenge)
		{
			btnRevenge.SetEnabled(false);
		}
		else if ((bool)btnRevenge)
		{
			btnRevenge.SetEnabled(true);
		}
		// A fresh list is made here, so troops from an earlier outcome are never carried into the
		// strip for this one.
		troops = new List<KeyValuePair<string, int>>();
		// Stars come from the completion percentage and whether the castle fell; each star object
		// is shown when the count reaches its rank, so 2 stars shows star1 and star2 only.
		int starsEarned = BattleResultAlgorithm.GetStarsEarned(battle.percentageComplete, battle.castleDestroyed, GameManager.instance.gameConfig);
		if (star1 != null)
		{
			star1.SetActive(starsEarned >= 1);
		}
		if (star2 != null)
		{
			star2.SetActive(starsEarned >= 2);
		}
		if (star3 != null)
		{
			star3.SetActive(starsEarned >= 3);
		}
		PopulateBattleTroops();
	}

	/// <summary>
	/// Hides every pooled display, then reactivates one per troop or hero in troopsSpent, followed
	/// by optional donated and bonus icons, and finally lays out the grid.
	/// </summary>
	private void PopulateBattleTroops()
	{
		if (troopItems == null)
		{
			troopItems = new List<TroopDisplaySymbol>();
		}
		else
		{
			foreach (TroopDisplaySymbol troopItem in troopItems)
			{
				troopItem.gameObject.SetActive(false);
			}
		}
		if (troops == null)
		{
			return;
		}
		foreach (KeyValuePair<string, int> item in battle.troopsSpent)
		{
			troops.Add(item);
		}
		// i is declared outside the loop so that, once the loop ends, it equals troops.Count and
		// the donated and bonus icons take the next slots.
		int i = 0;
		for (int count = troops.Count; i < count; i++)
		{
			KeyValuePair<string, int> keyValuePair = troops[i];
			// A key is tried as a troop first; only if no troop template matches is it looked up
			// as a hero.
			TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(keyValuePair.Key, false);
			if (troopTemplate != null)
			{
				TroopDisplaySymbol nextTroopDisplay = GetNextTroopDisplay(i);
				nextTroopDisplay.SetTroop(troopTemplate, keyValuePair.Value, null);
				OwnedTroop ownedTroopByType = GameManager.instance.profile.GetOwnedTroopByType(troopTemplate.type);
				if (ownedTroopByType != null)
				{
					// Shows the troop in the variation the player currently owns, not the one used
					// in the attack.
					nextTroopDisplay.SetVariation(ownedTroopByType.GetActiveVariation());
				}
				// Six-digit zero padding, e.g. slot 3 becomes "000003", so that ordering by name
				// matches slot order.
				nextTroopDisplay.gameObject.name = i.ToString("000000");
				continue;
			}
			com.torvinex.panda.proto.HeroTemplate heroTemplate = GameManager.instance.gameConfig.getHeroTemplate(keyValuePair.Key, true);
			if (heroTemplate != null)
			{
				TroopDisplaySymbol heroDisplay = GetNextTroopDisplay(i);
				heroDisplay.SetHero(heroTemplate);
			}
		}
		if (battle.spentDonatedAttackingTroops)
		{
			TroopDisplaySymbol donatedDisplay = GetNextTroopDisplay(i);
			donatedDisplay.SetToDonatedTroopIcon();
			donatedDisplay.gameObject.name = i.ToString("000000");
			i++;
		}
		if (battle.spentBonusTroops)
		{
			TroopDisplaySymbol bonusDisplay = GetNextTroopDisplay(i);
			bonusDisplay.SetToBonusTroopIcon();
			bonusDisplay.gameObject.name = i.ToString("000000");
			i++;
		}
		troopGrid.Reposition();
	}

	/// <summary>
	/// Returns the pooled display for a slot and activates it, or creates a new one from the prefab
	/// when the pool is too small.
	/// </summary>
	private TroopDisplaySymbol GetNextTroopDisplay(int index)
	{
		if (index < troopItems.Count)
		{
			TroopDisplaySymbol troopDisplaySymbol = troopItems[index];
			troopDisplaySymbol.gameObject.SetActive(true);
			return troopDisplaySymbol;
		}
		// The prefab is loaded on first need and then cached for later rows.
		if (!troopTrainPrefab)
		{
			troopTrainPrefab = ResourcesCache.Load("UI/Symbols/BattlelogTroop") as GameObject;
		}
		GameObject gameObject = NGUITools.AddChild(troopGrid.gameObject, troopTrainPrefab);
		TroopDisplaySymbol component = gameObject.GetComponent<TroopDisplaySymbol>();
		// New displays are added at the end of the pool, whatever index was asked for.
		troopItems.Add(component);
		return component;
	}

	/// <summary>
	/// When versions differ it shows a message instead of playing: a replay whose client version
	/// parses higher than the running one, e.g. "16", gets the newer-version text. A lower value,
	/// e.g. "14", a matching client version with a different content version, or a value that fails
	/// to parse all get the older-version text. Failed parses are also logged.
	/// </summary>
	public void OnReplayClicked()
	{
		if (battle.clientVersion != "15" || battle.contentVersion != GameManager.instance.gameConfig.globalSettings.battleContentVersion)
		{
			bool shown = false;
			try
			{
				int runningVersion = int.Parse("15");
				int replayVersion = int.Parse(battle.clientVersion);
				if (replayVersion > runningVersion)
				{
					BasicDialog.Show(Lang.GetString("BattleReplayIsNewVersion"));
					shown = true;
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ErrorCode.REPLAY_VERSION_ERROR, "Error comparing replay versions: " + ex);
			}
			if (!shown)
			{
				BasicDialog.Show(Lang.GetString("BattleReplayIsOldVersion"));
			}
		}
		else
		{
			GameManager.instance.StartReplay(battle, false, true, false, null);
		}
	}

	public void OnRevengeClicked()
	{
		// The confirmation is skipped when the shield time left is negative or the profile says no
		// shield info should be shown; otherwise revenge runs only if the player answers yes.
		if (GameManager.instance.profile.GetShieldRemaining().CompareTo(TimeSpan.Zero) < 0 || !GameManager.instance.profile.ShouldShowShieldInfo())
		{
			PerformRevenge();
			return;
		}
		ShieldAreYouSurePanel shieldAreYouSurePanel = ShieldAreYouSurePanel.CreateAndAddToRoot();
		shieldAreYouSurePanel.yesClicked += delegate
		{
			PerformRevenge();
		};
	}

	/// <summary>
	/// Starts the transition before sending the command; onAttackPlayerResp or OnError must later
	/// either start the battle, transition out, or restart the game.
	/// </summary>
	private void PerformRevenge()
	{
		GameManager.instance.AppInitializer.TransitionManager.ToBamboo();
		AttackPlayerCommand attackPlayerCommand = new AttackPlayerCommand(battle.attackerClide, battle.sequenceTime);
		attackPlayerCommand.onSuccess = onAttackPlayerResp;
		attackPlayerCommand.onError = OnError;
		attackPlayerCommand.execute();
	}

	private void onAttackPlayerResp(com.torvinex.panda.proto.BaseResp baseResponse)
	{
		com.torvinex.panda.proto.PlayerRivalTO playerRival = baseResponse.respAttackPlayer.playerRival;
		// The battle starts only if the server allows the attack and returned the rival's state.
		// Attacking removes the player's own shield, and the battle uses the returned state as a
		// snapshot.
		if (baseResponse.respAttackPlayer.canBeAttacked && playerRival.playerState != null)
		{
			GameManager.instance.profile.RemoveShield();
			StartBattleData startBattleData = new StartBattleData(playerRival.playerState, GameManager.instance.profile.CreateTO());
			startBattleData.SetDataFromRivalData(playerRival);
			startBattleData.isSnapshot = true;
			GameManager.instance.startBattle(startBattleData);
		}
		else
		{
			// Undoes the transition started in PerformRevenge before showing the error dialog.
			GameManager.instance.AppInitializer.TransitionManager.TransitionOut();
			ShowError();
		}
	}

	private void OnError(com.torvinex.panda.proto.BaseResp response)
	{
		// A failed command restarts the game instead of showing a dialog.
		GameManager.instance.RestartDueToError("Revenge error", false, ErrorCodeDetails.CreateDetails(ErrorCode.REVENGE_ERROR));
	}

	private void ShowError()
	{
		BasicDialog.Show(Lang.GetString("BattleLogHUDErrorDialog"));
	}
}
