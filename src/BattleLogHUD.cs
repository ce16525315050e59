/*
 * Shows the player's defended battles as a paged, scrollable list. On Start it takes the profile's
 * defendedBattles, or a generated mock list when those are null, copies them and sorts the copy
 * newest first. It then hands two callbacks to the paginator: PopulateBattles cuts the sorted copy
 * into page batches, and CreateRow builds or reuses a row and fills it with one battle. Both
 * callbacks read battlesCopy, so it has to be built before the paginator is initialised.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class BattleLogHUD : BaseWorldComponent
{
    public DragPanelPaginator paginator;

    public GameObject battleLogTable;
    public GameObject sampleItem;

    GameObject battleLogTableItem;


    List<BattleLogTableItem> items;

    /// <summary>
    /// A private copy, so that sorting never reorders the profile's own list.
    /// </summary>
    List<BattleOutcome> battlesCopy;

    // Use this for initialization
    void Start ()
	{
	    if(sampleItem != null)
        {
            Destroy(sampleItem);
        }

        List<BattleOutcome> battles = null;

        if (GameManager.instance.profile.defendedBattles == null)
        {
            battles = BattleLogHUD.dummyBattleLog();
        }
        else
        {
            battles = GameManager.instance.profile.defendedBattles;
        }

        battleLogTableItem = ResourcesCache.Load("UI/BattleLogTableItem") as GameObject;
        battlesCopy = new List<BattleOutcome>(battles);

        // The comparison is reversed (p2 against p1), so a larger attackTime comes first; times 5
        // and 9 sort as 9, then 5.
        battlesCopy.Sort(delegate(BattleOutcome p1, BattleOutcome p2)
        {
            return p2.attackTime.CompareTo( p1.attackTime);
        });

        // An empty list puts the panel into its no-content state.
        GetComponent<NoContentSwitcher>().SetHasContent(battlesCopy.Count > 0);
        // Runs last, so both callbacks find battlesCopy already filled and sorted.
        paginator.Initialise(PopulateBattles, CreateRow, 10, 10, 30, null);

    }

    GameObject CreateRow(UIGrid table, PagedDragPanelContents data, GameObject go)
    {
        // With no table, the row is returned as it came, unfilled.
        if (!table) return go;
        BattleOutcome battle = data.data as BattleOutcome;

        // A null go means there is no row to reuse, so a new one is made from the cached prefab
        // under the grid.
        if (go == null)
        {
            go = NGUITools.AddChild(table.gameObject, battleLogTableItem);
        }

        BattleLogTableItem item = go.GetComponent<BattleLogTableItem>();
        item.PopulateWithBattle(battle);

        return go;
    }


    void PopulateBattles(int count, int startindex, PopulatedMoreCallback callback, Action done)
    {
        List<PagedDragPanelContents> batch = new List<PagedDragPanelContents>();

        // The loop also stops at the end of the list, so the last page can be short: with 25
        // battles, count 10 and startindex 20 give indices 20 to 24.
        for (int i = startindex; i < startindex + count && i < battlesCopy.Count; i++)
        {
            BattleOutcome log = battlesCopy[i];
            PagedDragPanelContents data = new PagedDragPanelContents
            {
                index = i,
                key = "" + i,
                data = log
            };

            batch.Add(data);
        }

        callback(batch);
        done();
    }

    public static List<BattleOutcome> dummyBattleLog()
    {
        List<BattleOutcome> battles = new List<BattleOutcome>();

        // Without mocked comms the list stays empty, and the HUD shows its no-content state.
        if (!GameManager.instance.mockedComms)
            return battles;
        
        for (int i = 0; i < 30; i++)
        {
            BattleOutcome battle = new BattleOutcome
            {
                attackerName = "Player " + UnityEngine.Random.Range(0, 99999),
                percentageComplete = UnityEngine.Random.Range(0, 100),
                attackTime = 1,
                attackTrophiesEarned = 7,
                stolenCollectable = new RewardedCollectable(GameManager.instance.gameConfig.GetAllCollectables()[0], true),

            };

            // Each mock battle records four troop types with random amounts.
            battle.troopsSpent.Add("TRP_swordsman_2", UnityEngine.Random.Range(1, 50));
            battle.troopsSpent.Add("TRP_ram_1", UnityEngine.Random.Range(1, 3));
            battle.troopsSpent.Add("TRP_commander_3", UnityEngine.Random.Range(1, 2));
            battle.troopsSpent.Add("TRP_archer_4", UnityEngine.Random.Range(1, 50));

            battle.spentBonusTroops = UnityEngine.Random.Range(0, 2) == 0;
            battle.spentDonatedAttackingTroops = UnityEngine.Random.Range(0, 2) == 0;

            FlagSettings clanFlagRequest;
            clanFlagRequest = new FlagSettings(null);
            ClanFlagTextureGenerator.RandomizeClanFlag(clanFlagRequest);
            battle.attackerClanFlag = clanFlagRequest.CreateTO();
            battle.attackerClanName = "CLAN NAME " + UnityEngine.Random.Range(0, 99999);

            battles.Add(battle);
        }

        return battles;
    }
}
