/// <summary>
/// Tile world modes: canvas, battle, replay or visiting.
/// </summary>
public enum TileWorldMode
{
	Canvas,
	Battle,
	Replay,
	Visiting
}
