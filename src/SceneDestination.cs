/// <summary>
/// Places a scene change can lead to, including combined from-to moves.
/// </summary>
public enum SceneDestination
{
	TileWorld,
	Login,
	Quit,
	Map,
	TerritoryMap,
	TileWorldToMap,
	MapToTileWorld,
	TileWorldToTerritoryMap,
	TerritoryMapToTileWorld
}
