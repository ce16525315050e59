/// <summary>
/// Pair of integer bounds, min and max.
/// </summary>
public struct PositionRange
{
	public int min;

	public int max;
}
