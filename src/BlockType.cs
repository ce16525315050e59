/// <summary>
/// Three blocking states of a tile, with walls kept apart from other blocking.
/// </summary>
public enum BlockType
{
	blocked,
	not_blocked,
	wall
}
