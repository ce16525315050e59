/*
 * Gives a troop a limited number of secondary projectile shots that it fires alongside its normal
 * unit behaviour. Each Update passes to updateForBattle, which does nothing once the shot count
 * reaches the template's numberOfSecondaryProjectiles. Otherwise it either runs down the current
 * shot's wind-up timer or picks a target and starts a new wind-up when the primary target is in
 * range. The first shot aims at the path selector's next target, which also becomes the primary
 * target. Later shots go to a random non-wall opponent near that primary target.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

// This TileEntityComponent is used for entities that can shoot projectiles at opponent entities but who also behave
// like units. An archer in the barracks would fit this description.
public class ProjectileSecondaryAttackTileEntityComponent : TileEntityComponent
{
	/// <summary>
	/// Shots fired so far, raised only in doAttack. HaveAmmo compares it with the template's
	/// projectile count, and ShouldChooseNearbyTarget uses it to tell the first shot from later
	/// ones.
	/// </summary>
	int _currentProjectileNumber;
	float _timeUntilNextAttack;
	PathSelectorTileEntityComponent _pathSelectorComponent;
	/// <summary>
	/// Anchor for spread targeting. It is replaced only when missing or dead, so later shots keep
	/// clustering around the same entity even after _target is cleared.
	/// </summary>
	TileEntity _primaryTarget;
	TileEntity _target;
	ProjectileTemplate _projectileTemplate;
	TroopTemplate _parentTroopTemplate;
	
	public ProjectileSecondaryAttackTileEntityComponent(TileWorldMode mode) {}
	
	public override void Init ()
	{
		base.Init ();
		
		_pathSelectorComponent = parent.FindComponentType <PathSelectorTileEntityComponent>();
		_parentTroopTemplate = parent.template as TroopTemplate;
		// Must run after _parentTroopTemplate is assigned, because GetProjectileTemplate reads it.
		// A null result disables the component, since Update skips everything without a projectile
		// template.
		_projectileTemplate = GetProjectileTemplate();
	}
	
	int GetNumberOfProjectiles ()
	{
		int numProjectiles = 0;
		
		// A parent whose template is not a TroopTemplate gets 0 projectiles, so HaveAmmo is false
		// from the start.
		if (_parentTroopTemplate != null)
		{
			numProjectiles = _parentTroopTemplate.numberOfSecondaryProjectiles;
		}
		
		return numProjectiles;
	}
	
	ProjectileTemplate GetProjectileTemplate ()
	{
		ProjectileTemplate result = null;
		
		if (parent != null && _parentTroopTemplate != null)
		{
			result = GameManager.instance.gameConfig.getProjectileTemplate(_parentTroopTemplate.secondaryAttackProjectile, true);
		}
		
		return result;
	}
	
	public override void Update (float timeDelta)
	{
		base.Update (timeDelta);
		
		if (_projectileTemplate != null)
		{
			updateForBattle(timeDelta);
		}
	}
	
	bool HaveAmmo ()
	{
		// Example: with numberOfSecondaryProjectiles 3, the third doAttack raises the counter to
		// 3, this returns false, and the component stops acting.
		return _currentProjectileNumber < GetNumberOfProjectiles();
	}
	
	void updateForBattle (float timeDelta)
	{
		if (HaveAmmo())
		{
			if (IsAttacking() == true)
			{
				updateAttacking (timeDelta);
			}
			else
			{
				// Target selection runs first so that the range check below sees a primary target
				// set in the same frame.
				checkForTarget();
				checkForStartAttacking();
			}
		}
	}
	
	bool IsAttacking ()
	{
		return (_timeUntilNextAttack > 0.0f && _target != null);
	}
	
	void checkForTarget ()
	{ 
		// Time to update target
		if (ShouldChooseNewTarget())
		{
			UpdateTarget();
			
			// With the counter at 0, the path selector's target is used as is. From the second
			// shot on, it is replaced by a random opponent around the primary target.
			if (HavePrimaryTarget () && ShouldChooseNearbyTarget() && HaveProjectileConfig())
			{
				_target = ChooseNearbyTarget();
			}
		}
	}
	
	TileEntity ChooseNearbyTarget()
	{
		TileEntity target = null;
		
		// Gathers opponents within attackSpreadTiles of the primary target rather than of this
		// troop.
		List <TileEntity> potentialTargets = parent.parentTileMap.GetAllOpponentsForEntityWithinExactRange(parent, _projectileTemplate.attackSpreadTiles, _primaryTarget.GetTilePos(), _primaryTarget.GetFullTilePositionForCentre());
		
		// This component only wants to target things that can be attacked outside the walls, so we remove any walls from the list
		potentialTargets.RemoveAll(obj => (obj.entityType == EntityType.EntityType_Wall));
		
		if (potentialTargets.Count > 0)
		{
			// A random entry from the non-wall candidates. An empty list leaves the target null,
			// so ShouldChooseNewTarget asks again on the next pass.
			target = potentialTargets[BattleRandomGenerator.GetInstance().Range(0, potentialTargets.Count)];
		}
		
		return target;
	}
	
	void UpdateTarget ()
	{
		if (_pathSelectorComponent != null)
		{
			// Without a path selector component, no target is ever chosen.
			_target = _pathSelectorComponent.NextTarget;
			
			if (_primaryTarget == null || _primaryTarget.IsAlive() == false)
			{
				_primaryTarget = _target;
			}
		}
	}
	
	bool ShouldChooseNewTarget ()
	{
		return _target == null || _target.IsAlive() == false;
	}
	
	bool HaveProjectileConfig ()
	{
		return _projectileTemplate != null;
	}
	
	bool HavePrimaryTarget ()
	{
		return _primaryTarget != null;
	}
	
	bool ShouldChooseNearbyTarget ()
	{
		return (_currentProjectileNumber > 0);
	}
	
	void checkForStartAttacking ()
	{
		// Starting at float.MaxValue means no primary target can never pass the range test.
		float dist = float.MaxValue;
		
		if(_primaryTarget != null)
		{
			// Squared distances avoid a square root. Example: attackRangeTiles 4 gives a limit of
			// 16; an offset of (3, 2) gives 13, so the attack starts.
			dist = (_primaryTarget.GetPositionForTargetting() - parent.GetPositionForTargetting()).sqrMagnitude;		
		}
		
		if (dist <= Mathf.Pow(_projectileTemplate.attackRangeTiles, 2.0f))
		{
			startAttacking();
		}
	}
		
	void startAttacking ()
	{
		if (_projectileTemplate != null)
		{
			// The timer is a wind-up: the shot fires secondsPerAttack after this call, not at
			// once.
			_timeUntilNextAttack = _projectileTemplate.secondsPerAttack;
		}
	}
	
	void updateAttacking (float timeDelta)
	{
		if (_timeUntilNextAttack > 0.0f)
		{
			_timeUntilNextAttack -= timeDelta;
			// Do attack
			if (_timeUntilNextAttack <= 0.0f)
			{				
				// Firing, then zeroing the timer and clearing _target, ends the attack. The next
				// frame goes back to choosing a target, using the spread rule from here on.
				doAttack ();
				_timeUntilNextAttack = 0.0f;
				_target = null;
			}
		}
	}
	
	void doAttack ()
	{
		spawnProjectile ();
		_currentProjectileNumber++;
	}

	void spawnProjectile ()
	{
		if (_projectileTemplate != null)
		{
			TileEntity proj = _projectileTemplate.createEntity(parent.owner, _projectileTemplate.damagePerHit, _projectileTemplate.splashDamageTiles, string.Empty, 0f, _projectileTemplate.projectileHeight, parent, 1);			
	
			proj.HandleMessage(TileEntityMessageType.Attack, _target);
			
			parent.SetPositionOfSpawnedEntity(proj, 0);
			// Replaces the projectile's height with the parent template's projectileHeight.
			proj.verticalHeight = parent.template.projectileHeight;
			// The projectile is queued on the tile map instead of being added at once, so it joins
			// the map later.
			parent.parentTileMap.QueueForAdd(proj);
			parent.DispatchAttackToTargetEvent(null/*this troop should not attract attention to its center pos*/, AttackType.SecondaryAttack);
		}
	}
}
