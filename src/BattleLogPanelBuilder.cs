/*
 * Copies the given battles, sorts the copy newest first by attack time, and adds one populated
 * log-table row per battle under the table object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleLogPanelBuilder 
{
	public BattleLogPanelBuilder () {}

	public void build(GameObject onReplayClickScript, GameObject onRevengeClickScript, GameObject battleLogTable, List<BattleOutcome> battles){
		GameObject logItem = ResourcesCache.Load("UI/BattleLogTableItem") as GameObject;
		List<BattleOutcome> listWithSort = new List<BattleOutcome>(battles);
		listWithSort.Sort( delegate(BattleOutcome p1, BattleOutcome p2)  {
			// Comparing p2 to p1 gives descending order, so the latest attack comes first; sorting
			// a copy leaves the caller's list unchanged.
			return p2.attackTime.CompareTo(p1.attackTime);
		});
		int count = 0;
		foreach (BattleOutcome battle in listWithSort) {
			BattleLogTableItem item = NGUITools.AddChild(battleLogTable, logItem).GetComponent<BattleLogTableItem>();
			item.PopulateWithBattle(battle);
			item.name = StringUtils.PrefixZeroes (count, 3);
			count++;
		}
	}

}
