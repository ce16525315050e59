using UnityEngine;

/// <summary>
/// Something an entity can aim at: another entity (TileEntity) or a point on the map
/// (PositionTarget).
/// </summary>
public interface ITileEntityTarget
{
	Vector2 GetPositionForTargetting();
	float GetProjectileHeight();
	bool IsAlive();
	bool IsValidTarget();
	TileEntity GetEntity();
	EntityType GetEntityType();
	TilePosition GetTileSize();
	TilePosition GetTilePos();
	Vector3 GetRenderPosition();
}
