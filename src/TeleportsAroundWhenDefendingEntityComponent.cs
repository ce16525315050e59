/*
 * Makes a teleporting defender that hunts only valid enemy units and attacks every frame while in
 * range. Each attack also tells the victim it was hit by a defensive unit. The landing side is
 * chosen at random by the base class.
 */
using UnityEngine;
using System;

public class TeleportsAroundWhenDefendingEntityComponent : TeleportsAroundBaseEntityComponent 
{
	protected override TileEntity FindTarget()
	{
		TileEntity target = null;
		if( target == null )
		{
			target = FindClosestUnit();
		}
		
		return target;
	}
	
	private TileEntity FindClosestUnit()
	{
		TileEntity target = null;
		TileEntity potTarget = parent.parentTileMap.GetClosestOpponentToEntity( parent, BattleRandomGenerator.GetInstance().Range(0, 10) );
		
		if( potTarget != null && potTarget.GetEntityType() == EntityType.EntityType_Unit && IsTargetValid( potTarget ) )
		{
			target = potTarget;
		}
		return target;
	}
	
	protected override void DoSomethingAtTarget (float deltaTime)
	{
		AttackTarget();
	}
	
	protected override void AttackTarget ()
	{
		base.AttackTarget ();
		
		if(GetTargetEntity() != null)
		{
			// The payload is this defender's parent entity.
			GetTargetEntity().HandleMessage( TileEntityMessageType.AttackedByDefensiveUnit, parent );
		}
	}
	
	protected override Vector2 GetTargetTeleportPosition( TileEntity target, TeleportToSide sideToTeleport )
	{
		Vector2 possibleLocation = target.GetFullTilePosition();
		
		float zeroPointxSize = System.Math.Max(0.0f, _currentTarget.GetEntity().GetTileSize().x-1.0f);
		
		float zeroPointySize = System.Math.Max(0.0f, _currentTarget.GetEntity().GetTileSize().y-1.0f);
		
		// Above lands just past the footprint's top edge at a random x; every other side lands on
		// the origin column at a random y within the height.
		if( _nextTeleportToSide == TeleportToSide.Above )
		{
			possibleLocation.x += BattleRandomGenerator.GetInstance().Range(0, zeroPointxSize);
			possibleLocation.y += _currentTarget.GetEntity().GetTileSize().y;
		}
		else
		{
			possibleLocation.y += BattleRandomGenerator.GetInstance().Range(0, zeroPointySize);
		}
		
		return possibleLocation;
	}
}
