using System.Collections.Generic;

/// <summary>
/// Premium price of topping up troops at once: the training price of every troop, added up per
/// resource, bought with premium at the resource purchase price.
/// </summary>
public class TopUpTroopsAlgorithm
{
	public static Cost GetCostToTrainTroops(List<OwnedTroop> troops)
	{
		Dictionary<ResourceTypes, int> totals = new Dictionary<ResourceTypes, int>();
		foreach (OwnedTroop troop in troops)
		{
			TroopTemplate template = troop.GetTemplate();
			if (template == null)
			{
				continue;
			}
			Cost price = template.purchaseCost;
			int total;
			totals.TryGetValue(price.resource, out total);
			totals[price.resource] = total + price.amount * troop.GetCount();
		}

		int premium = 0;
		foreach (KeyValuePair<ResourceTypes, int> total in totals)
		{
			premium += BuyResourceAlgorithm.GetCostToBuyResource(total.Key, total.Value);
		}
		return new Cost(premium, ResourceTypes.Premium);
	}
}
