using UnityEngine;

/// <summary>
/// A point on the map as a target, with the height a projectile aims at there. It is always
/// alive and belongs to no entity.
/// </summary>
public class PositionTarget : ITileEntityTarget
{
	private readonly Vector2 position;
	private readonly float height;

	public PositionTarget(Vector2 position, float height)
	{
		this.position = position;
		this.height = height;
	}

	public Vector2 GetPositionForTargetting()
	{
		return position;
	}

	public float GetProjectileHeight()
	{
		return height;
	}

	public bool IsAlive()
	{
		return true;
	}

	public bool IsValidTarget()
	{
		return true;
	}

	public TileEntity GetEntity()
	{
		return null;
	}

	public EntityType GetEntityType()
	{
		return EntityType.EntityType_Route;
	}

	public TilePosition GetTileSize()
	{
		return new TilePosition(1, 1);
	}

	public TilePosition GetTilePos()
	{
		return new TilePosition(Mathf.RoundToInt(position.x), Mathf.RoundToInt(position.y));
	}

	public Vector3 GetRenderPosition()
	{
		return new Vector3(position.x, height, position.y);
	}
}
