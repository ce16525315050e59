/*
 * Accumulates battle stats per entity id, where each group keeps a count, a running average, a max
 * and a min. Add creates the group on an id's first use. Merge folds in another BattleStats by
 * re-adding each of its averages, weighted by its count. ToString lists ids that resolve to troop
 * templates, then those that resolve to building templates.
 */
using UnityEngine;
using System.Collections.Generic;
//stores a list of the stats for all the entities that took part in a battle, so we can
//calculate total stats for each side, after the battle
public class BattleStats {
	public Dictionary<string, EntityStatGroup> statsByEntity;
	public BattleStats() {
		statsByEntity = new Dictionary<string, EntityStatGroup>();
	}
	public void Add(string entityId, EntityStats stats) {
		Add(entityId, stats, 1);
	}
	/// <summary>
	/// Quantity weights the sample, so one call can stand for several identical entities.
	/// </summary>
	public void Add(string entityId, EntityStats stats, int quantity) {
		if(!statsByEntity.ContainsKey(entityId)) {
			statsByEntity[entityId] = new EntityStatGroup();
		}
		statsByEntity[entityId].Add(stats, quantity);
	}
	public override string ToString() {
		string ret = "Troops: \n";
		// Ids that match neither template are left out, and an id that matches both is printed in
		// both sections.
		foreach(KeyValuePair<string, EntityStatGroup> kv in statsByEntity) {
			string name = kv.Key;
			EntityTemplate entityTemplate = GameManager.instance.gameConfig.getTroopTemplate(name, false);
			if(entityTemplate != null) {
				name = entityTemplate.GetLocalNameWithLevel();
				ret += name + "\n";
				ret += kv.Value + "\n";
			}
		}
		ret += "\n\nBuildings:\n";
		foreach(KeyValuePair<string, EntityStatGroup> kv in statsByEntity) {
			string name = kv.Key;
			EntityTemplate entityTemplate = GameManager.instance.gameConfig.getBuildingTemplate(name, false);
			if(entityTemplate != null) {
				name = entityTemplate.GetLocalNameWithLevel();
				ret += name + "\n";
				ret += kv.Value + "\n";
			}
		}
		return ret;
	}
	public void Merge(BattleStats stats) {
		foreach(KeyValuePair<string, EntityStatGroup> kv in stats.statsByEntity) {
			// The group's average is what gets re-added here, so this group's max and min are
			// updated from that average.
			Add(kv.Key, kv.Value.average, kv.Value.numEntities);
		}
	}
}
public class EntityStatGroup {
	public int numEntities;
	public EntityStats average;
	public EntityStats max;
	public EntityStats min;
	public EntityStatGroup () {
		numEntities = 0;
		average = new EntityStats();
		max = new EntityStats();
		min = new EntityStats();
	}
	public void Add (EntityStats stats, int quantity) {
		int numExisting = numEntities;
		numEntities += quantity;
		foreach(KeyValuePair<EntityStat, float> kv in stats.stats) {
			//calculate the new average
			float value = average.stats[kv.Key] * numExisting;
			value += (kv.Value * quantity);
			value /= numEntities;
			average.stats[kv.Key] = value;
			//calculate the new max
			value = max.stats[kv.Key];
			if(kv.Value > value) {
				value = kv.Value;
			}
			max.stats[kv.Key] = value;
			//calculate the new min
			value = min.stats[kv.Key];
			// On an empty group, the first value is taken as the min, so the starting value of min
			// does not count.
			if(kv.Value < value || numExisting == 0) {
				value = kv.Value;
			}
			min.stats[kv.Key] = value;
		}
	}
	public override string ToString() {
		string ret = string.Empty;
		ret += "Count: "+numEntities+"\n";
		ret += "Average Stats: \n";
		ret += average+"\n";
		ret += "Max Stats: \n";
		ret += max+"\n";
		ret += "Min Stats: \n";
		ret += min+"\n";
		return ret;
	}
}
