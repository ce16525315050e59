/*
 * Gives a finished building on the home canvas a rare chance to spawn its transported units once,
 * after a random delay.
 */
using System;
using UnityEngine;
public class JadeLionBuildingEntityComponent : TileEntityComponent {
	private float spawnTimer;
	public bool hasSpawned;
	public JadeLionBuildingEntityComponent() : base() {
	}
	public override void  Init() {
		// A value of -1 keeps the timer disabled; otherwise it starts between 5 and 30 seconds.
		spawnTimer = -1;
		if(ShouldDoSpawn())
		{
			spawnTimer = NonBattleRandomGenerator.GetInstance().Range(5.0f,30.0f);
		}
	}
	private bool  ShouldDoSpawn() {
		StructureTileEntityComponent structureComp = this.parent.FindComponentType<StructureTileEntityComponent>();
		if(structureComp != null)
		{
			if(structureComp.isBeingConstructed || structureComp.IsUpgrading)
			{
				return false;
			}
		}
		if(parent.parentTileMap.ownerWorld.mode == TileWorldMode.Canvas)
		{
			// Debug users always get the spawn; others get it only when a single random draw lands
			// on 50.
			if(GameManager.instance.debugUser)
			{
				return true;
			}
			if(NonBattleRandomGenerator.GetInstance().Range(0,100) == 50)
			{
				return true;
			}
		}
		return false;
	}
	public override void  Update(float timeDelta) {
		if(spawnTimer > 0)
		{
			spawnTimer -= timeDelta;
			// hasSpawned limits this component to one spawn.
			if(spawnTimer <= 0 && parent.parentTileMap.ownerWorld.mode == TileWorldMode.Canvas && !hasSpawned)
			{
				hasSpawned = true;
				Spawn();
			}
		}
	}
	private void  Spawn() {
		parent.SpawnTransportedUnits(true,null);
	}
	public override void  Destroy() {
	}
	public override void  HandleMessage(TileEntityMessageType msg,object payload) {
	}
}
