/// <summary>
/// Component that accepts a facing direction given as a TilePosition.
/// </summary>
public interface IDirectionalEntityComponent
{
	void SetDirection(TilePosition direction);
}
