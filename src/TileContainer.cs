using System;
using System.Collections.Generic;

/// <summary>
/// The entities standing on one tile of the map (per owner). onAddEntity is raised by an entity
/// that moves onto the tile.
/// </summary>
public class TileContainer
{
	public List<TileEntity> entities = new List<TileEntity>();

	public Action onAddEntity;

	public void AddEntity(TileEntity entity)
	{
		if (!entities.Contains(entity))
		{
			entities.Add(entity);
		}
	}

	public void RemoveEntity(TileEntity entity)
	{
		entities.Remove(entity);
	}

	public List<TileEntity> GetEntities()
	{
		return entities;
	}

	/// <summary>
	/// The first structure (an entity made from a building template: building, wall, decoration
	/// or obstacle) on the tile, or null.
	/// </summary>
	public TileEntity GetBuildingEntity()
	{
		for (int i = 0; i < entities.Count; i++)
		{
			if (entities[i] != null && entities[i].template is BuildingTemplate)
			{
				return entities[i];
			}
		}
		return null;
	}
}
