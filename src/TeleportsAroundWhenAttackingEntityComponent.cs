/*
 * Makes a teleporting attacker that prefers the nearest enemy unit and otherwise takes the nearest
 * valid opponent of any kind. It hops to the side of the target that faces this entity and attacks
 * every frame while in range.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class TeleportsAroundWhenAttackingEntityComponent : TeleportsAroundBaseEntityComponent 
{
	protected override TileEntity FindTarget()
	{
		TileEntity target = null;
		if( target == null )
		{
			target = FindClosestUnit();
		}
		
		if( target == null )
		{
			target = FindClosestTarget();
		}
		
		return target;
	}
	
	private TileEntity FindClosestUnit()
	{
		TileEntity target = null;
		// The second argument is a random integer from the battle generator; the result is kept
		// only if it is a valid unit.
		TileEntity potTarget = parent.parentTileMap.GetClosestOpponentToEntity( parent, BattleRandomGenerator.GetInstance().Range(0, 10) );
		
		if( potTarget != null && potTarget.GetEntityType() == EntityType.EntityType_Unit && IsTargetValid( potTarget ) )
		{
			target = potTarget;
		}
		return target;
	}
	
	private TileEntity FindClosestTarget()
	{
		TileEntity target = null;
		List<TileEntity> targets = parent.parentTileMap.GetAllOpponentsToEntity( parent );
		targets = FilterToValidTargets(targets);
		
		if( targets != null )
		{
			if( targets.Count > 0 )
			{
				// Sorts ascending by squared distance between centres, so the first entry is the
				// nearest.
				targets.Sort(new DistanceFromEntitySorter(parent));
				if( targets.Count > 0 )
				{
					target = targets[ 0 ];
				}
			}
		}
		return target;
	}
	
	protected override void DoSomethingAtTarget (float deltaTime)
	{
		AttackTarget();
	}
	
	protected override Vector2 GetTargetTeleportPosition( TileEntity target, TeleportToSide sideToTeleport )
	{
		// The landing sits on the chosen edge of the footprint: Right adds the width, Above adds
		// the height, and Left and Bellow stay on the origin column or row. The other axis gets a
		// random offset of up to size minus one. A 2x3 target at (10,5) with side Right gives x 12
		// and y from 5 to 7.
		Vector2 possibleLocation = target.GetFullTilePosition();
		
		float zeroPointxSize = System.Math.Max(0.0f, _currentTarget.GetEntity().GetTileSize().x-1.0f);
		
		float zeroPointySize = System.Math.Max(0.0f, _currentTarget.GetEntity().GetTileSize().y-1.0f);
		
		float zeroPointxAmount = zeroPointxSize > 0 ? BattleRandomGenerator.GetInstance().Range(0, zeroPointxSize) : 0;
		float zeroPointyAmount = zeroPointySize > 0 ? BattleRandomGenerator.GetInstance().Range(0, zeroPointySize) : 0;
		
		if( _nextTeleportToSide == TeleportToSide.Above || _nextTeleportToSide == TeleportToSide.Bellow )
		{
			possibleLocation.x += zeroPointxAmount;
			if( _nextTeleportToSide == TeleportToSide.Above )
			{
				possibleLocation.y += _currentTarget.GetEntity().GetTileSize().y;
			}
		}
		else
		{
			if( _nextTeleportToSide == TeleportToSide.Right )
			{
				possibleLocation.x += _currentTarget.GetEntity().GetTileSize().x;
			}
			possibleLocation.y += zeroPointyAmount;
		}
		
		return possibleLocation;
	}
	
	protected override TeleportToSide GetSideOfTargetToTeleportTo( TileEntity target )
	{
		TeleportToSide side = TeleportToSide.Left;
		if( target != null )
		{
			Vector2 dif = target.GetEntity().GetFullTilePositionForCentre() - parent.GetFullTilePositionForCentre();
			
			// The dominant axis of the vector to the target picks the near side, with ties going
			// horizontal: a difference of (5,-2) gives Left and (1,-4) gives Above. A null target
			// falls back to a random side.
			if( Math.Abs( dif.x ) >= Math.Abs( dif.y ) )
			{
				if( dif.x >= 0 )
				{
					side = TeleportToSide.Left;
				}
				else
				{
					side = TeleportToSide.Right;
				}
			}
			else
			{
				if( dif.y >= 0 )
				{
					side = TeleportToSide.Bellow;
				}
				else
				{
					side = TeleportToSide.Above;
				}
			}
		}
		else
		{
			side = base.GetSideOfTargetToTeleportTo(target);
		}
		return side;
	}
	
	//---------------------------------------------------------------------------------------
	
	private class DistanceFromEntitySorter : IComparer<TileEntity>
	{
		/// <summary>
		/// Stays the zero vector when the sorter is built with a null entity.
		/// </summary>
		private Vector2	_start;
		
		public DistanceFromEntitySorter( TileEntity entity )
		{
			if( entity != null )
			{
				_start = entity.GetFullTilePositionForCentre();
			}
		}
		
		public int Compare(TileEntity a, TileEntity b)
		{
			Vector2 vecA = a.GetFullTilePositionForCentre() - _start;
			Vector2 vecB = b.GetFullTilePositionForCentre() - _start;
			
			return vecA.sqrMagnitude.CompareTo( vecB.sqrMagnitude );
		}
	}
	
}
