/*
 * Drives a canvas unit that picks a random villager, walks to it, knocks it over on arrival and
 * then waits before picking another. Timing uses the non-battle random generator. The parent
 * switches between the Idle and Walking states, and targetPos is kept in step with the target's
 * position.
 */
using UnityEngine;

  public class CanvasLionComponent : CanvasUnitEntityComponent
  {
    private float timeSinceRecalc;
    private float timeSinceReachedDestination;

    public override void Init()
    {
      base.Init();
      // Searches need the timer above 2, so a start value of 1 to 2 makes the first search happen
      // within one second.
      this.timeSinceRecalc = NonBattleRandomGenerator.GetInstance().Range(1f, 2f);
    }

    protected override void DoUpdate(float timeDelta)
    {
      if (this.currentTarget == null || !this.currentTarget.IsAlive())
      {
        this.timeSinceRecalc += timeDelta;
        if ((double) this.timeSinceRecalc <= 2.0)
          return;
        // After each search, the timer restarts somewhere between 0 and congaSpeed, which sets how
        // long the next retry waits.
        this.timeSinceRecalc = NonBattleRandomGenerator.GetInstance().Range(0.0f, CanvasUnitEntityComponent.congaSpeed);
        this.GetNewTarget();
        if (this.currentTarget == null)
        {
          this.parent.SetState(TileEntityStateType.TileEntityState_Idle);
          this.parent.velocity = Vector2.zero;
        }
        else
          this.parent.SetState(TileEntityStateType.TileEntityState_Walking);
      }
      else
      {
        this.targetPos = this.currentTarget.GetPositionForTargetting();
        // congaSpeed is compared directly against the squared distance, so it serves as the
        // squared arrival radius.
        if ((double) (this.targetPos - this.parent.GetFullTilePosition()).sqrMagnitude <= (double) CanvasUnitEntityComponent.congaSpeed)
        {
          this.parent.velocity = Vector2.zero;
          this.parent.SetState(TileEntityStateType.TileEntityState_Idle);
          this.timeSinceReachedDestination = 0.0f;
          if (this.currentTarget != null && this.currentTarget.GetEntity() != null)
          {
            // Only targets with a villager component are knocked over. The target is cleared
            // either way, so the next frame goes back to searching, continuing from whatever timer
            // value the last search left.
            VillagerEntityComponent component = this.currentTarget.GetEntity().FindComponentType<VillagerEntityComponent>();
            if (component != null)
              component.GetKnockedOver(this.parent, true);
          }
          this.currentTarget = (ITileEntityTarget) null;
        }
        else
        {
          // SetVelocity is only called while the unit is stationary. While it moves, targetPos is
          // refreshed but the velocity is left as it is.
          if (this.parent.velocity == Vector2.zero)
            this.SetVelocity();
          this.parent.SetState(TileEntityStateType.TileEntityState_Walking);
        }
      }
    }

    public void GetNewTarget()
    {
      this.currentTarget = this.parent.parentTileMap.FindRandomVillager();
      if (this.currentTarget == null)
        return;
      this.targetPos = this.currentTarget.GetPositionForTargetting();
      this.SetVelocity();
    }

    public override void Destroy()
    {
    }

    public override void HandleMessage(TileEntityMessageType msg, object payload)
    {
      // The base class handles every message first. DoneAttacking then also returns this unit to
      // Idle.
      base.HandleMessage(msg, payload);
      if (msg != TileEntityMessageType.DoneAttacking)
        return;
      this.parent.SetState(TileEntityStateType.TileEntityState_Idle);
    }

    public override bool IsPostedAtCamp(TileEntity camp)
    {
      // This unit never counts as posted at any camp.
      return false;
    }

    protected override TileEntityStateType GetCongaState()
    {
      return TileEntityStateType.TileEntityState_Celebrate;
    }
  }
