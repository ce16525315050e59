/*
 * Holds an amount together with a resource type parsed from its name.
 */
using System;

public class InGameResource{
	public int amount;
	public ResourceTypes type;

	public InGameResource(int amount, string type)
	{
		this.amount = amount;
		this.type = ParseType(type);
	}

	private ResourceTypes ParseType( string type)
	{
		// Matching ignores case, so "GOLD" maps to Gold. Any unmatched name falls back to Premium.
		switch( type.ToLower() )
		{
		case "premium":
			return ResourceTypes.Premium;
		case "gold":
			return ResourceTypes.Gold;
		case "gas":
			return ResourceTypes.Gas;
		case "solid":
			return ResourceTypes.Solid;
		case "liquid":
			return ResourceTypes.Liquid;
		}

		return ResourceTypes.Premium;
	}

}
