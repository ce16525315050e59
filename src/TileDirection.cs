/// <summary>
/// Four directions clockwise from Up, plus NotDefined at 4.
/// </summary>
public enum TileDirection
{
	Up,
	Right,
	Down,
	Left,
	NotDefined
}
