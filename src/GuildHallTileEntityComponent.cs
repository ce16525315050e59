/*
 * Holds a building's defensive units back until a battle starts, then releases them one at a time
 * once an enemy is within the building's attack range. Update drives this: the first battle frame
 * loads the unit list, StartBattle turns on scanning, a found target switches to deploying, and
 * Deploy spends banked time to spawn units at the global spawn rate until the list is empty. In
 * friendly mode only the countdown started by SetActiveOnCanvas runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class GuildHallTileEntityComponent : TileEntityComponent {
	private bool active;
	private bool scanning;
	private bool deploying;
	private List<TroopTemplate> entities;
	private float deployTimer;
	private bool first;
	private float deactivateTimer;
	public GuildHallTileEntityComponent() : base() {
	}
	public override void  Init() {
		first = true;
	}
	public override void  Update(float timeDelta) {
		// Friendly mode returns early, so no units are ever loaded or spawned there.
		if(parent.parentTileMap.ownerWorld.IsFriendlyMode)
		{
			if(deactivateTimer > 0.0f)
			{
				deactivateTimer -= timeDelta;
				if(deactivateTimer <= 0.0f)
				{
					parent.SetState(TileEntityStateType.TileEntityState_Idle);
				}
			}
			return;
		}
		if(first)
		{
			entities = parent.GetDefensiveUnitsToBeSpawned();
			// With nothing to spawn, the building stays inactive for the whole battle.
			active = entities.Count>0;
			deployTimer = 0.0f;
			first = false;
		}
		if(parent.State != TileEntityStateType.TileEntityState_Underconstruction && active)
		{
			if(scanning)
			{
				if(FindTarget())
				{
					SpawnUnits();
					deploying = true;
					scanning = false;
				}
			}
			else
			{
				if(deploying)
				{
					deployTimer += timeDelta;
					Deploy(timeDelta);
				}
			}
		}
	}
	public override void  StartBattle() {
		scanning = true;
	}
	private void  SpawnUnits() {
		if(parent.State != TileEntityStateType.TileEntityState_Underconstruction)
		{
			deploying = true;
			parent.SetState(TileEntityStateType.TileEntityState_Active);
		}
	}
	private void  Deploy(float timeDelta) {
		float refreshRate = GameManager.instance.gameConfig.globalSettings.portalSpawnRate;
		// Several units can spawn in one frame: with a rate of 0.5 and 1.2 seconds banked, two
		// spawn and 0.2 carries over to the next frame.
		while(deployTimer > refreshRate && deploying)
		{
			deployTimer -= refreshRate;
			if(! SpawnNextUnit())
			{
				deploying = false;
			}
		}
	}
	private bool  SpawnNextUnit() {
		if(entities.Count > 0)
		{
			int index = BattleRandomGenerator.GetInstance().Range(0,entities.Count-1);
			TroopTemplate entityTemplate = entities[index];
			// The chosen template is removed, so each listed unit spawns once.
			entities.Remove(entityTemplate);
			parent.parentTileMap.SpawnDefensiveUnitAtEntity(parent,entityTemplate);
			return true;
		}
		return false;
	}
	public bool  FindTarget() {
		List<TileEntity> targets = parent.parentTileMap.GetPotentialTargetsForEntityWithRange(parent,parent.template.attackRangeTiles);
		return targets.Count > 0;
	}
	public override void  Destroy() {
	}
	public override void  HandleMessage(TileEntityMessageType msg,object payload) {
	}
	public void  SetActiveOnCanvas() {
		if(parent.State != TileEntityStateType.TileEntityState_Underconstruction)
		{
			deactivateTimer = 5.0f;
			parent.SetState(TileEntityStateType.TileEntityState_Active);
		}
	}
}
