using System.Collections.Generic;
using com.torvinex.panda.proto;

/// <summary>
/// Cost of searching for a battle. A search for a collectable of a collection group costs the
/// group's gem price for the next piece the player does not have yet (gemToFind1 for the first,
/// up to gemToFind6). Any other search costs the PVPAttackCost of the attack cost template whose
/// key is the player's command centre level, in Solid.
/// </summary>
public class BattleCostAlgorithm
{
	public static Cost GetBattleCost(UserProfile profile)
	{
		return GetBattleCost(profile, null);
	}

	public static Cost GetBattleCost(UserProfile profile, string collectableGroupId)
	{
		GameConfig config = GameManager.instance.gameConfig;
		if (!string.IsNullOrEmpty(collectableGroupId))
		{
			CollectableGroup group = config.GetCollectableGroupById(collectableGroupId);
			if (group != null)
			{
				int owned = profile.Collectables.GetNumberOfCollectablesBelongingToGroup(group);
				return new Cost(GetGemsToFind(group, owned + 1), ResourceTypes.Premium);
			}
		}
		return new Cost(GetAttackCost(config.attackCostConfig, profile.GetCommandCenterLevel()), ResourceTypes.Solid);
	}

	public static int GetAttackCost(List<AttackCostTemplate> attackCosts, int commandCenterLevel)
	{
		string key = commandCenterLevel.ToString();
		if (attackCosts != null)
		{
			foreach (AttackCostTemplate template in attackCosts)
			{
				if (template.key == key)
				{
					return template.PVPAttackCost;
				}
			}
		}
		return 0;
	}

	public static int GetGemsToFind(CollectableGroup group, int pieceNumber)
	{
		switch (pieceNumber)
		{
			case 1: return group.gemToFind1;
			case 2: return group.gemToFind2;
			case 3: return group.gemToFind3;
			case 4: return group.gemToFind4;
			case 5: return group.gemToFind5;
			default: return group.gemToFind6;
		}
	}
}
