/// <summary>
/// Single-bit node markers, powers of two from 1 to 32, so they can be combined.
/// </summary>
public enum PathFinderNodeType
{
	Start = 1,
	End = 2,
	Open = 4,
	Close = 8,
	Current = 16,
	Path = 32
}
