/*
 * Makes a troop wander its home base: it hops to a random troop camp, liquid storage or command
 * centre, loiters there six to nine seconds, then picks again. In edit mode it chooses no target
 * and hops to a point at x -10, skipping the map clamp. It also keeps a donation flag and removes
 * itself when sent to donate.
 */
using UnityEngine;
using System.Collections.Generic;

public class TeleportsAroundWhenAtHomeTroopComponent : TeleportsAroundBaseEntityComponent, ICanvasTroop
{
	private const float LOITER_TIME = 6f;
	private const float RANDOM_LOITER_TIME = 3f;
	private float _loiterTimeRemaining;

    private bool donated = false;

	protected override TileEntity FindTarget()
	{
		// In edit mode no target is chosen, which sends the base class to
		// GetRandomTeleportPositionInMap.
		if( parent != null && parent.parentTileMap != null && parent.parentTileMap.IsEditMode() )
		{
            return null;
		}
		
		//find any buildings
		TileEntity target = null;
		
		//gets all building troops and storages on the map
		List<TileEntity> validTargets = new List<TileEntity>();
		
		List< TileEntity > troopCamps = parent.parentTileMap.FindAllTroopCamps();
		
		if( troopCamps != null )
		{
			validTargets.AddRange( troopCamps );
		}
		
		List< StorageResourceComponent > storages = parent.parentTileMap.FindAllStorage( ResourceTypes.Liquid );
		
		foreach( StorageResourceComponent storage in storages )
		{
			validTargets.Add(storage.parentEntity);
		}

		if( parent.parentTileMap.commandCenter != null )
		{
			validTargets.Add( parent.parentTileMap.commandCenter );
		}

		validTargets = FilterToValidTargets(validTargets);
		
		// An empty result leaves the target null, which makes the base class hop to a random map
		// point.
		if( validTargets != null )
		{
			if( validTargets.Count > 0 )
			{
				int selectedIndex = BattleRandomGenerator.GetInstance().Range(0, validTargets.Count);
				target = validTargets[ selectedIndex ];
			}
		}
		
		return target;
	}
	
	protected override void OnStartDoingSomethingAtTarget()
	{
		// Loitering lasts 6 seconds plus up to 3 more; a draw of 0.5 gives 7.5 seconds.
		float	loiterMod = BattleRandomGenerator.GetInstance().Range(0.0f, 1.0f) * RANDOM_LOITER_TIME;
		_loiterTimeRemaining = LOITER_TIME + loiterMod;
	}
	
	protected override void DoSomethingAtTarget( float deltaTime )
	{
		_loiterTimeRemaining -= deltaTime;
		// When loitering runs out, dropping the target makes the next Update choose a new one and
		// hop.
		if( _loiterTimeRemaining < 0 )
		{
			_loiterTimeRemaining = 0;
			RequestChooseNewTarget(); 
		}
	}
	
	
	protected override Vector2 GetRandomTeleportPositionInMap()
	{
		if( parent != null && parent.parentTileMap != null && parent.parentTileMap.IsEditMode() )
		{
			GameWorld world = parent.World;
			TilePosition size = world != null ? world.size : Constants.LegacyTileWorldSize;
            // The y coordinate is drawn with NonBattleRandomGenerator between 0 and the world
            // size's x.
            return new Vector2(-10.0f, NonBattleRandomGenerator.GetInstance().Range(0f, size.x));
		}
		
		return base.GetRandomTeleportPositionInMap();
	}
	
	protected override Vector2 GetTargetTeleportPosition( TileEntity target, TeleportToSide sideToTeleport )
	{
		if( parent != null && parent.parentTileMap != null && parent.parentTileMap.IsEditMode() )
		{
			GameWorld world = parent.World;
			TilePosition size = world != null ? world.size : Constants.LegacyTileWorldSize;
            return new Vector2(-10.0f, NonBattleRandomGenerator.GetInstance().Range(0f, size.x));
		}

		// Lands on the target's footprint: its origin plus a random offset of up to width minus
		// one and height minus one. A 3x3 target adds 0 to 2 on each axis, and a 1x1 target adds
		// nothing.
		Vector2 possibleLocation = target.GetFullTilePosition();
		
		float zeroPointxSize = System.Math.Max(0.0f, _currentTarget.GetEntity().GetTileSize().x-1.0f);
		
		float zeroPointySize = System.Math.Max(0.0f, _currentTarget.GetEntity().GetTileSize().y-1.0f);
		
		possibleLocation.x += BattleRandomGenerator.GetInstance().Range(0, zeroPointxSize);
		possibleLocation.y += BattleRandomGenerator.GetInstance().Range(0, zeroPointySize);
		
		return possibleLocation;
	}
	
	protected override Vector2 ClampToTileMapBounds( Vector2 position )
	{
		if( parent != null && parent.parentTileMap != null && parent.parentTileMap.IsEditMode() )
		{
			return position;
		}
		return base.ClampToTileMapBounds( position );
	}

	/// <summary>
	/// Side offsets are not applied to home-base hops.
	/// </summary>
	protected override Vector2 GetTeleportPositionAdjustedByAccuracy(Vector2 position)
	{
		return position;
	}

    public void SetDonation()
    {
        donated = true;
    }

    public bool IsDonation()
    {
        return donated;
    }

    public void RemoveNow()
    {
        // Donating removes the troop at once through SelfDestruct(false).
        parent.SelfDestruct(false);
    }

    public void HeadToPortalForDonation()
    {
        RemoveNow();
    }

    /// <summary>
    /// Through a reference of this class the target reads as null; the base class property still
    /// returns the real one.
    /// </summary>
    public ITileEntityTarget CurrentTarget
    {
        get
        {
            return null;
        }
    }

    public bool CanBeDonated()
    {
        return !IsDonation();
    }
}
