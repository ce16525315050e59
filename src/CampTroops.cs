/*
 * Holds one troop entry for a camp and expands it into a list that repeats the looked-up template
 * once per troop.
 */
using System.Collections.Generic;

public class CampTroops
{
	public string troopId;
	public int troopCount;
	public int campId;
	
	public RarityType rarity;

	public CampTroops() {}
	
	public TroopTemplate GetTroopTemplate(GameConfig config)
	{
		return config.getTroopTemplate(this.troopId, true);
	}

	public List<TroopTemplate> GetTroops(GameConfig config)
	{
		List<TroopTemplate> list = new List<TroopTemplate>();
		int troopCount = this.troopCount;
		TroopTemplate troopTemplate = this.GetTroopTemplate(config);
		// A null template or a troopCount of zero or less gives an empty list; a count of 3 adds
		// the same template three times.
		if (troopTemplate != null)
		{
			for (int i = 0; i < troopCount; i++)
			{
				list.Add(troopTemplate);
			}
		}
		return list;
	}
}
