/*
 * Displays one troop type's battle statistics. SetStats chooses the portrait from the key and
 * stores the stats object. Update then rewrites every assigned label each frame, so the values
 * track the live stats.
 */
using System.Collections.Generic;
using UnityEngine;

public class TroopStatSymbol : SymbolDefinition
{
	public UIImageWithPathSymbol TroopHead;

	public UILabel DeployLabel;

	public UILabel AliveLabel;

	public UILabel UnitKillsLabel;

	public UILabel BuildingKillsLabel;

	public UILabel TotalDamageLabel;

	private EntityStats stat;

	private void Update()
	{
		if (stat != null)
		{
			if (DeployLabel != null)
			{
				DeployLabel.text = "Deployed: " + (int)stat.stats[EntityStat.deployed];
			}
			if (AliveLabel != null)
			{
				// Alive is deployed minus dead: 12 deployed and 5 dead shows "Alive: 7".
				AliveLabel.text = "Alive: " + (int)(stat.stats[EntityStat.deployed] - stat.stats[EntityStat.dead]);
			}
			if (UnitKillsLabel != null)
			{
				UnitKillsLabel.text = "Troops Killed: " + (int)stat.stats[EntityStat.troopsKilled];
			}
			if (BuildingKillsLabel != null)
			{
				BuildingKillsLabel.text = "Buildings Destroyed: " + (int)stat.stats[EntityStat.buildingsDestroyed];
			}
			if (TotalDamageLabel != null)
			{
				TotalDamageLabel.text = "Total Damage: " + (int)stat.stats[EntityStat.damageDone];
			}
		}
	}

	public EntityStats GetStat()
	{
		return stat;
	}

	public void SetStat(EntityStats stats)
	{
		stat = stats;
	}

	public void SetStats(KeyValuePair<string, EntityStats> entityStatToAdd)
	{
		// The portrait is set only when both the key and TroopHead are present. Bonus and donated
		// keys use fixed images. Any other key is treated as a troop template id, and the portrait
		// is left unchanged if the lookup returns null.
		if (entityStatToAdd.Key != null && TroopHead != null)
		{
			string key = entityStatToAdd.Key;
			if (key == EntityStats.BONUS_TROOPS)
			{
				TroopHead.SetPath("PandaUICharactersArt.Camp_S");
			}
			else if (key == EntityStats.DONATED_TROOPS)
			{
				TroopHead.SetPath("PandaUICharactersArt.Donated_S");
			}
			else
			{
				TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(key, true);
				if (troopTemplate != null)
				{
					TroopHead.SetTemplate(troopTemplate, useSmall: false);
				}
			}
		}
		// A null value keeps the previously stored stats.
		if (entityStatToAdd.Value != null)
		{
			SetStat(entityStatToAdd.Value);
		}
	}
}
