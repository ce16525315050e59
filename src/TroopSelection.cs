/// <summary>
/// A troop template in a random army mix: its cumulative pick weight and how many were picked.
/// </summary>
public class TroopSelection
{
	public TroopTemplate template;
	public float probability;
	public int quantity;
}
