using System;
using com.torvinex.panda.proto;

/// <summary>
/// Premium price of buying a resource. The global settings say that the resource bought for P
/// premium is resConvBase * P ^ resConvCo, so the price of an amount A is (A / resConvBase) ^
/// (1 / resConvCo), rounded up. Premium itself costs its own amount. Buying nothing is free; any
/// other amount costs at least 1.
/// </summary>
public class BuyResourceAlgorithm
{
	public static int GetCostToBuyResource(ResourceTypes type, int amount)
	{
		return GetCostToBuyResource(type, amount, GameManager.instance.gameConfig.globalSettings);
	}

	public static int GetCostToBuyResource(ResourceTypes type, int amount, GlobalSettings settings)
	{
		if (amount <= 0)
		{
			return 0;
		}
		if (type == ResourceTypes.Premium)
		{
			return amount;
		}
		double premium = Math.Pow(amount / (double)settings.resConvBase, 1.0 / settings.resConvCo);
		return Math.Max(1, (int)Math.Ceiling(premium - 1e-9));
	}
}
