/*
 * Spawns troops from the parent tile entity on a timer while active, up to SpawnCap alive at once.
 * In battle or replay it also spawns one troop at Init when the parent's destroy flag is a
 * three-part "patrol" entry. SpawnTroop resets the timer and uses a patroller entity built from
 * that flag, or else a plain entity from the template. It centres the unit on the parent, queues
 * it into the world and listens for its destruction. troopsAlive rises on each spawn and falls in
 * TroopWasDestroyed, which can spawn a replacement at once.
 */
using System;

public class TroopSpawningEntityComponent : TileEntityComponent {
	private bool active;

	public float SpawnDelay = 1f;
	public int SpawnCap = 10;
	public string SpawnedUnitId = "TRP_swordsman_1";
	public OwnerType SpawnedUnitOwner = OwnerType.Owner_Offence;

	private float timeSinceSpawn;
	/// <summary>
	/// Counts spawned units whose onDestroy has not fired yet, including the one spawned at Init.
	/// </summary>
	private int troopsAlive;

	public TroopSpawningEntityComponent () {
	}

	public override void Init() {
		base.Init();
		Logger.DebugCh("battle", "Troop spawner init");
		if (parent.parentTileMap.ownerWorld.mode == TileWorldMode.Battle ||
			parent.parentTileMap.ownerWorld.mode == TileWorldMode.Replay) {
			string destroyFlag = parent.GetFlagOnDestroy();
			if (!string.IsNullOrEmpty(destroyFlag)) {
				string[] flags = StringUtils.SplitBySemicolon(destroyFlag);
				if (flags.Length == 3) {
					string type = flags[0];
					if (type.ToLower() == "patrol") {
						// This runs whether or not the spawner is active, and the unit counts
						// toward SpawnCap.
						SpawnTroop();
					}
				}
			}
		}
	}

	public override void StartBattle() {
		//spawning started in SetActive unless this is spawning a troop for destroyed object flag
	}

	public override void Update(float timeDelta) {
		if (!active) {
			return;
		}
		timeSinceSpawn += timeDelta;
		// The timer keeps growing while the cap is reached, so a spawn happens on the first update
		// after a troop dies.
		if (timeSinceSpawn >= SpawnDelay && troopsAlive < SpawnCap) {
			SpawnTroop();
		}
	}

	TileEntity SpawnTroop () {
		timeSinceSpawn = 0;
		TroopTemplate spawnedUnitTemplate = GameManager.instance.gameConfig.getTroopTemplate(SpawnedUnitId, true);
		if (spawnedUnitTemplate != null) {
			// A non-null result means the destroy flag asked for a patroller, and it replaces the
			// template's own entity.
			TileEntity spawnedUnit = GetSpawnedPatrollerEntity(spawnedUnitTemplate);
			if (spawnedUnit == null)
			{
				spawnedUnit = spawnedUnitTemplate.createEntity(SpawnedUnitOwner, parent.parentTileMap.ownerWorld.mode);
			}

			if (spawnedUnit != null) {
				troopsAlive++;

				parent.SetPositionOfCentreSpawnedEntity(spawnedUnit);

				parent.parentTileMap.ownerWorld.QueueForAdd(spawnedUnit);
				// The handler is removed again in TroopWasDestroyed, so each unit decrements the
				// count once.
				spawnedUnit.onDestroy += TroopWasDestroyed;
			}
			return spawnedUnit;
		} else {
			Logger.WarnCh("battle", "Couldn't find troop template to spawn for id "+SpawnedUnitId);
		}
		return null;
	}
	TileEntity GetSpawnedPatrollerEntity (TroopTemplate template)
	{
		string destroyFlag = parent.GetFlagOnDestroy();
		if (!string.IsNullOrEmpty(destroyFlag)) {
			string[] flags = StringUtils.SplitBySemicolon(destroyFlag);
			if (flags.Length == 3) {
				string type = flags[0];
				if (type.ToLower() == "patrol") {
					int coolDownRemaining = 0;
					// An unparsable or zero cooldown leaves the value 0, so no patroller is built
					// and the caller falls back to the template entity.
					int.TryParse(flags[1], out coolDownRemaining);

					if (coolDownRemaining != 0)
					{
						PatrollerEntityComponent comp = new PatrollerEntityComponent(flags[2], coolDownRemaining);
						// The patroller is always owned by defence, whatever SpawnedUnitOwner
						// says.
						TileEntity entity = new TileEntity(template, OwnerType.Owner_Defence);
						entity.AddComponent(comp);
						entity.AddComponent(new TroopTileEntityComponent());
						entity.AddComponent(new DyingEntityComponent());
						entity.entityType = EntityType.EntityType_Unit;
						return entity;
					}
				}
			}
		}
		return null;
	}

	void TroopWasDestroyed(TileEntity entity) {
		entity.onDestroy -= TroopWasDestroyed;
		troopsAlive--;
		if (active) {
			// With SpawnCap 10, a drop from 10 to 9 respawns at once; a drop from 8 to 7 waits for
			// the Update timer.
			if (troopsAlive == SpawnCap - 1) {
				//spawn new troop when under the cap
				SpawnTroop();
			}
		}
	}

	public override void SetActive (bool active) {
		if (this.active == false && active) {
			// Priming the timer to SpawnDelay passes the spawn check on the next Update.
			this.timeSinceSpawn = this.SpawnDelay; //set to spawn troop next frame
		}
		this.active = active;
	}

	public override void Destroy() {
	}

	public override void HandleMessage(TileEntityMessageType msg, object payload) {
	}
}
