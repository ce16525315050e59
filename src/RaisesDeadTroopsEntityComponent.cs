/*
 * Brings dead troops back as new troops near where they fell, one at a time. Callers use
 * AddTroopToSpawn to queue a death that carries the canResurrect tag; Update then spawns the
 * queued entries in order, waiting two seconds after each. Every spawned troop counts toward a cap
 * until its onDestroy event fires. CanRessurectTroops adds living and queued troops together, so
 * callers can check it before queueing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Records what is needed to respawn: the position is copied into a new TilePosition and the owner
/// is read at death, so the dead entity is not needed later.
/// </summary>
public class TroopToResurrect
{
    public TilePosition SpawnPos;
    public OwnerType SpawnedUnitOwner;
    public string TroopId;

    public TroopToResurrect(string troopToSpawn, TileEntity deadTroop)
    {
        TroopId = troopToSpawn;
        TilePosition pos = deadTroop.GetTilePos();
        SpawnPos = new TilePosition(pos.x, pos.y);
        SpawnedUnitOwner = deadTroop.owner;
    }
}

public class RaisesDeadTroopsEntityComponent : TileEntityComponent
{
    /// <summary>
    /// Queue handled first in, first out: Update always takes entry 0.
    /// </summary>
    private List<TroopToResurrect> troopsToResurrect = new List<TroopToResurrect>();
    private int troopCap = 5;
    private float radius = 5.0f;

    private string troopToSpawn;
    /// <summary>
    /// Raised when a spawn succeeds and lowered by TroopWasDestroyed.
    /// </summary>
    private int troopsAlive = 0;

    public ResurrectDeadEvent OnResurrectDead;

    bool isCooling = false;
    float cooldownTime = 0.0f;

    public RaisesDeadTroopsEntityComponent(TroopEntityParameters parameters)
    {
        troopToSpawn = parameters.resurrectTroopId;
        radius = parameters.resurrectTroopTileRange;
        troopCap = parameters.resurrectTroopCap;
    }

    public int TroopCap { get { return troopCap; } }
    public float RangeTiles { get { return radius; } }
    public string TroopToSpawn { get { return troopToSpawn; } }

    public override void Init()
    {
        base.Init();
        Logger.DebugCh("battle", "Dead troop resurrector init");
    }

    public override void Update(float timeDelta)
    {
        if (isCooling == true)
        {
            cooldownTime -= timeDelta;

            if (cooldownTime <= 0.0f)
            {
                isCooling = false;
            }
        }
        else if (troopsToResurrect.Count > 0)
        {
            // Starts a 2 second pause, so resurrections are spaced at least two seconds apart no
            // matter how many are queued.
            cooldownTime = 2;
            isCooling = true;
            TroopToResurrect troop = troopsToResurrect[0];
            SpawnTroop(troop);
            // The entry is removed even when SpawnTroop fails, so a missing template drops it
            // instead of retrying.
            troopsToResurrect.Remove(troop);
        }
    }

    public override void Destroy()
    {
    }

    public override void HandleMessage(TileEntityMessageType msg, object payload)
    {
    }

    public bool CanRessurectTroops()
    {
        // Example: with a cap of 5, 3 alive and 2 queued give 5, which is not below 5, so no more
        // may be queued.
        return troopsAlive + troopsToResurrect.Count < TroopCap;
    }

    public bool AddTroopToSpawn(TileEntity deadEntity)
    {
        // Only the tag is checked here, not the cap. The new troop always uses this component's
        // TroopToSpawn, not the dead troop's own type.
        if (deadEntity != null && deadEntity.template.HasTag(EntityTemplateTags.canResurrect))
        {
            troopsToResurrect.Add(new TroopToResurrect(TroopToSpawn, deadEntity));
            return true;
        }

        return false;
    }

    void TroopWasDestroyed(TileEntity entity)
    {
        // Unsubscribing first keeps each spawned troop from being counted down more than once.
        entity.onDestroy -= TroopWasDestroyed;
        troopsAlive--;
    }

    TileEntity SpawnTroop(TroopToResurrect resurrect)
    {
        TroopTemplate troopTemp = GameManager.instance.gameConfig.getTroopTemplate(resurrect.TroopId);
        if (troopTemp != null)
        {
            // The owner is the dead troop's owner, not this component's parent.
            TileEntity entity = troopTemp.createEntity(resurrect.SpawnedUnitOwner, parent.parentTileMap.ownerWorld.mode, false);
            if (entity != null)
            {
                troopsAlive++;
                entity.SetInitialTilePosition(parent.parentTileMap, resurrect.SpawnPos);
                // The new troop is queued on the owner world rather than added at once.
                parent.parentTileMap.ownerWorld.QueueForAdd(entity);
                entity.onDestroy += TroopWasDestroyed;

                if (OnResurrectDead != null)
                {
                    OnResurrectDead();
                }

                entity.TriggerResurrected();
            }
            return entity;

        }
        else
        {
            Logger.WarnCh("battle", "Couldn't find troop template to spawn for id " + resurrect.TroopId);
        }

        return null;
    }

}
