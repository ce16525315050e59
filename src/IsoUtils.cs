/*
 * Static helpers for tile-grid indexing, the ordered EntityType matching used for targeting,
 * summing upgrade costs, and converting between tile directions and unit offsets.
 */
using System.Collections.Generic;
using UnityEngine;

public class IsoUtils
{
	public IsoUtils ()
	{
		
	}
	
	//Converts from a serialised 'i' index to x y position
	public static TilePosition GetTilePositionForIndex(int i, TilePosition tileWorldSize){
		// With a world width of 10, index 23 gives row 2 and col 3. Row is passed as the first
		// TilePosition value and col as the second.
		int row = i / tileWorldSize.x;
		int col = i - (row * tileWorldSize.x);
		
		return new TilePosition(row,col);
	}
	
	public static Vector3 GetRealPosition(Vector2 tilePos)
	{
		// Tile y becomes world z, and height is fixed at 0.
		Vector3 realPos = new Vector3(tilePos.x, 0.0f, tilePos.y);
		return realPos;
	}

	public static bool EntityTypeMatchesCriteria(EntityType entity, EntityType criteria, TargetPriorityType priority)
	{
		bool match = false;
        
		// Units match any criteria. The building checks below rely on EntityType's order, so "any
		// building" covers every type whose value is at or below it.
		if (entity == EntityType.EntityType_Unit)
		{
			match = true;
		}
		else if (criteria == entity)
		{
			match = true;
		}
		else if (criteria == EntityType.EntityType_AnyBuilding && entity <= criteria )
		{
			match = true;
		}
		else if (criteria == EntityType.EntityType_AnyNonWallBuilding && entity <= criteria )
		{
			match = true;
		}
		else if (priority == TargetPriorityType.Secondary)
		{
			if (entity <= EntityType.EntityType_Resource_Mine)
			{
				match = true;
			}
		}
		else if (priority == TargetPriorityType.Tertiary)
		{
			if (entity <= EntityType.EntityType_PermanentResourceStorage)
			{
				match = true;
			}
		}
		return match;
	}


	/// <summary>
	/// Same rules as the overload above without the priority-based widening.
	/// </summary>
	public static bool EntityTypeMatchesCriteria(EntityType entity, EntityType criteria)
	{
		bool match = false;
        
		if (entity == EntityType.EntityType_Unit)
		{
			match = true;
		}
		else if (criteria == entity)
		{
			match = true;
		}
		else if (criteria == EntityType.EntityType_AnyBuilding && entity <= criteria )
		{
			match = true;
		}
		else if (criteria == EntityType.EntityType_AnyNonWallBuilding && entity <= criteria )
		{
			match = true;
		}
		return match;
	}

	public static Cost GetTotalUpgradeCost(List<TileEntity> entities)
	{
		Cost cost = new Cost();

		foreach (TileEntity entity in entities)
		{

			BuildingTemplate template = entity.FindNextLevelTemplate();

			// The resource is overwritten on each pass, so the result carries the last entity's
			// resource type while the amounts add up. An empty list returns a new Cost with its
			// default values.
			cost.resource = template.purchaseCost.resource;

			cost.amount += template.purchaseCost.amount;
		}
		return cost;
	}

	public static TilePosition PositionChangeFromDirection(TileDirection dir)
	{
		switch (dir)
		{
		case TileDirection.Right:
			return new TilePosition(1,0);
		case TileDirection.Left:
			return new TilePosition(-1, 0);
		case TileDirection.Down:
			// Down is +y and Up is -y. Any other direction gives a zero offset.
			return new TilePosition(0,1);
		case TileDirection.Up:
			return new TilePosition(0,-1);
		default: break;
		}

		return new TilePosition(0,0);
	}

	public static TileDirection DirectionFromPositionChange(TilePosition diff)
	{
		TileDirection direction = TileDirection.NotDefined;

		// x is tested first, so a diagonal change such as (1, 1) reads as Right. A zero change
		// returns NotDefined.
		if (diff.x > 0)
		{
			direction = TileDirection.Right;
		}
		else if (diff.x < 0 )
		{
			direction = TileDirection.Left;
		}
		else if (diff.y < 0)
		{
			direction = TileDirection.Up;
		}
		else if (diff.y > 0)
		{
			direction = TileDirection.Down;
		}


		return direction;
	}

}
