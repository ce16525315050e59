/*
 * Lets a troop buff nearby allies on a repeating cycle. Init reads range, delay, cooldown, buff
 * id, duration, cap and self-buff settings from the parent's troop parameters. Each Update runs
 * one of three phases: casting, where a delay counts down to DoCast; cooling, where a cooldown
 * counts down; or idle, where a radius check may start a new cast. An optional stop timer runs
 * alongside these phases and holds the parent in the casting state. buffsApplied counts live buffs
 * on allies against buffCap. It goes up in DoCast and down through destroy and buff-removed events
 * that DoCast subscribes on each buffed ally.
 */
using System.Collections.Generic;
using UnityEngine;

  public class AllyBuffTileEntityComponent :
    TileEntityComponent
  {
    /// <summary>
    /// The fields ending in "Timer" hold configured durations, and the matching "Time" fields are
    /// the countdowns started from them.
    /// </summary>
    private float cooldownTimer;
    private float delayTimer;
    private float range;
    private float sqrRange;
    private float buffTime;
    private string buffId;
    private int buffCap;
    private float castBuffStopTime;
    private bool includeSelf;
    private float cooldownTime;
    private float delayTime;
    private bool isCasting;
    private bool isCooling;
    private bool isStoppedToCast;
    private float castStopTime;
    public int buffsApplied;

    public override void Init()
    {
      // For a non-troop template every setting stays at zero. With sqrRange 0, the strict distance
      // test never passes, so no cast ever starts.
      TroopTemplate template = this.parent.template as TroopTemplate;
      if (template == null)
        return;
      TroopEntityParameters troopParameters = this.parent.TroopParameters;
      this.cooldownTimer = troopParameters.allyBuffCooldown;
      this.delayTimer = troopParameters.allyBuffDelay;
      this.range = troopParameters.allyBuffRange;
      this.buffTime = troopParameters.allyBuffTime;
      this.buffId = troopParameters.allyBuffType;
      this.buffCap = troopParameters.allyBuffCap;
      // The range is squared once so that distance tests can compare squared magnitudes and skip a
      // square root.
      this.sqrRange = this.range * this.range;
      this.castBuffStopTime = troopParameters.allyBuffCastStopTime;
      this.includeSelf = troopParameters.allyBuffIncludeSelf;
    }

    public override void Update(float timeDelta)
    {
      if (!this.parent.IsAlive())
        return;
      // The stop countdown runs separately from the cast and cooldown branches below. When it
      // expires, the parent is told DoneAttacking so it can leave the casting state.
      if (this.isStoppedToCast)
      {
        this.castStopTime -= timeDelta;
        if ((double) this.castStopTime <= 0.0)
        {
          this.parent.HandleMessage(TileEntityMessageType.DoneAttacking, (object) null);
          this.isStoppedToCast = false;
        }
      }
      // Casting takes priority over cooling, and cooling over looking for targets. DoCast clears
      // isCasting and may set isCooling, so the phases follow each other from frame to frame.
      if (this.isCasting)
      {
        this.delayTime -= timeDelta;
        if ((double) this.delayTime > 0.0)
          return;
        this.DoCast();
      }
      else if (this.isCooling)
      {
        this.cooldownTime -= timeDelta;
        if ((double) this.cooldownTime > 0.0)
          return;
        this.isCooling = false;
      }
      else
      {
        // A buffCap of 0 means no limit. For example, with cap 3 and 3 live buffs, no new radius
        // check happens until an event lowers the count.
        if (this.buffsApplied >= this.buffCap && this.buffCap != 0)
          return;
        this.DoRadiusCheck();
      }
    }

    private void DoRadiusCheck()
    {
      List<TileEntity> alliesInRadius = this.CheckForAlliesInRadius();
      if (alliesInRadius.Count <= 0)
        return;
      bool anyCanTake = false;
      foreach (TileEntity tileEntity in alliesInRadius)
      {
        if (tileEntity.CanApplyBuff(this.buffId))
          anyCanTake = true;
      }
      // A cast only starts if at least one ally in range can take this buff id. Allies that
      // already have it do not start one.
      if (!anyCanTake)
        return;
      this.StartCasting();
    }

    private List<TileEntity> CheckForAlliesInRadius()
    {
      Vector2 positionForCentre = this.parent.GetFullTilePositionForCentre();
      List<TileEntity> entitiesForEntityWithRange = this.parent.parentTileMap.GetPotentialAlliesForEntityWithRange(this.parent, this.range);
      List<TileEntity> alliesInRange = new List<TileEntity>();
      foreach (TileEntity tileEntity in entitiesForEntityWithRange)
      {
        // The parent itself is skipped, and the comparison is strictly less than. For example,
        // with range 3 (sqrRange 9), an ally at offset (2,2) has distance 8 and counts, while one
        // at (3,0) has distance 9 and does not.
        if ((object) tileEntity != (object) this.parent && (double) (positionForCentre - tileEntity.GetFullTilePosition()).SqrMagnitude() < (double) this.sqrRange)
          alliesInRange.Add(tileEntity);
      }
      return alliesInRange;
    }

    public void StartCasting()
    {
      // The parent is stopped in the casting state only if a stop time is configured. The delay
      // countdown starts either way.
      if ((double) this.castBuffStopTime > 0.0)
      {
        this.castStopTime = this.castBuffStopTime;
        this.parent.SetState(TileEntityStateType.TileEntityState_Casting);
        this.isStoppedToCast = true;
      }
      this.isCasting = true;
      this.delayTime = this.delayTimer;
    }

    public void DoCast()
    {
      this.isCasting = false;
      // Allies are looked up again because they may have moved or died during the delay. If none
      // remain, no cooldown is set and the radius check runs again on the next frame.
      List<TileEntity> alliesInRadius = this.CheckForAlliesInRadius();
      if (alliesInRadius.Count > 0)
      {
        this.isCooling = true;
        this.cooldownTime = this.cooldownTimer;
        foreach (TileEntity tileEntity in alliesInRadius)
        {
          // The cap is checked per ally inside the loop, so a single cast never pushes
          // buffsApplied past a non-zero cap.
          if (this.buffsApplied < this.buffCap || this.buffCap == 0)
          {
            if (tileEntity.ApplyBuff(this.buffId, this.buffTime, false, this.parent))
            {
              ++this.buffsApplied;
              tileEntity.onDestroy += new TileEntityEvent(this.OnBuffTargetDestroyed);
              // The buff-removed listener is attached only when the parent has a template without
              // the noBuffLostFix tag. Otherwise, in the shown code, only the ally's destruction
              // lowers the count.
              if (this.parent.template != null && !this.parent.template.HasTag(EntityTemplateTags.noBuffLostFix))
                tileEntity.OnBuffRemoved += new TileEntityOnBuffRemoved(this.OnBuffRemoved);
            }
          }
        }
      }
      // The self-buff is applied even when no ally was buffed, only if it is not already active,
      // and it is never counted in buffsApplied.
      if (!this.includeSelf || this.parent.IsBuffActive(this.buffId))
        return;
      this.parent.ApplyBuff(this.buffId, this.buffTime, true, this.parent);
    }

    private void OnBuffTargetDestroyed(TileEntity entity)
    {
      --this.buffsApplied;
      if (this.buffsApplied >= 0)
        return;
      Logger.WarnCh("Sim", (object) "Removed more buffs than added.");
    }

    private void OnBuffRemoved(TileEntity entity, string removedBuffId)
    {
      // Removals of other buffs are ignored.
      if (string.IsNullOrEmpty(removedBuffId) || removedBuffId != this.buffId)
        return;
      // Both listeners are detached so that later destruction of the same ally cannot lower the
      // count a second time.
      entity.onDestroy -= new TileEntityEvent(this.OnBuffTargetDestroyed);
      entity.OnBuffRemoved -= new TileEntityOnBuffRemoved(this.OnBuffRemoved);
      --this.buffsApplied;
      if (this.buffsApplied >= 0)
        return;
      Logger.WarnCh("Sim", (object) "Removed more buffs than added.");
    }

    public override void HandleMessage(TileEntityMessageType msg, object payload)
    {
    }
  }
