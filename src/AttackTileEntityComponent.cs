/*
 * Runs the attack loop of an entity. HandleMessage with Attack or AttackDefensiveBlocker sets the
 * target and picks an attacking state. Update counts the hit timer down, scaled by the attack
 * speed multiplier. When the timer is due, it calls InformTargetOfAttack and then DoAttack, both
 * virtual hooks, so subclasses can change the hit. After a hit, salvo and delay settings may move
 * the parent into AttackCooldown. When the cooldown ends, the entity either resends Attack to
 * itself with the same target or reports DoneAttacking. A dead target leads to a random cooldown
 * or, when fighting defensive units, a search for the next nearby unit.
 */
using System.Collections.Generic;
using UnityEngine;

  public class AttackTileEntityComponent : 
    TileEntityComponent,
    ITargetingEntity
  {
    private float timeToNextHit;
    protected ITileEntityTarget target;
    private float attackCooldownTimer;
    private int salvoAttacksCounter;
    private float _attackDuration;
    private const float AttackRangeFudgeDistance = 1f;

    public ITileEntityTarget CurrentTarget
    {
      get
      {
        return this.target;
      }
    }

    public override void Init()
    {
    }

    /// <summary>
    /// Both range checks add one tile to attackRangeTiles. For example, a range of 2 is tested as
    /// 3.
    /// </summary>
    private bool IsAnyPartOfTargetInRange()
    {
      return DistanceUtils.IsAnyPartInRange(this.parent, this.parent.Parameters.attackRangeTiles + 1f, this.target);
    }

    private bool IsTargetInRoughRange()
    {
      return DistanceUtils.IsInRange(this.parent, this.parent.Parameters.attackRangeTiles + 1f, this.target);
    }

    private bool NeedToReAquireTarget()
    {
      // A missing, entity-less or dead target always needs reacquiring. A living one needs it only
      // when no part of it is within the padded range.
      if (this.CurrentTarget != null && this.CurrentTarget.GetEntity() != null && this.CurrentTarget.GetEntity().IsAlive())
        return !this.IsAnyPartOfTargetInRange();
      return true;
    }

    public override void Update(float timeDelta)
    {
      // Scaling the delta speeds up hits, cooldowns and attack duration alike. For example, with
      // secondsPerAttack 1 and a multiplier of 2, hits come every 0.5 real seconds.
      timeDelta *= this.parent.GetAttackSpeedMultiplier();
      // The hit timer only counts down while it is positive, and it keeps running during cooldown,
      // so it can end slightly below zero.
      if ((double) this.timeToNextHit > 0.0)
        this.timeToNextHit -= timeDelta;
      if (this.parent.State == TileEntityStateType.TileEntityState_AttackCooldown)
      {
        this.attackCooldownTimer -= timeDelta;
        if ((double) this.attackCooldownTimer > 0.0)
          return;
        // Resending Attack with the current target leaves timeToNextHit unchanged, because the
        // reset in HandleMessage only applies to a different target.
        if (this.NeedToReAquireTarget())
          this.TriggerDoneAttacking();
        else
          this.HandleMessage(TileEntityMessageType.Attack, (object) this.CurrentTarget);
      }
      else
      {
        if (!this.parent.IsAttacking())
          return;
        this._attackDuration += timeDelta;
        if (this.target == null)
        {
          this.OnTargetDestroyed();
        }
        else
        {
          if (!this.target.IsAlive())
          {
            float minimumAttackDuration = this.GetMinimumAttackDuration();
            // A zero minimum duration, tested against the smallest positive float, ends the attack
            // at once. Otherwise the unit stays in its attacking state without hitting until that
            // duration has passed.
            if ((double) Mathf.Abs(minimumAttackDuration) < 1.40129846432482E-45)
              this.OnTargetDestroyed();
            else if ((double) this._attackDuration >= (double) minimumAttackDuration)
              this.OnTargetDestroyed();
            return;
          }
          // Only unit targets are checked for leaving range here. Other entity types are attacked
          // until they die or the state changes.
          if (this.target.GetEntityType() == EntityType.EntityType_Unit && !this.IsTargetInRoughRange())
          {
            this.TriggerDoneAttacking();
          }
          else
          {
            if ((double) this.timeToNextHit > 0.0)
              return;
            this.InformTargetOfAttack();
            this.DoAttack();
            // The timer is reset rather than added to, so any overshoot below zero is dropped.
            this.timeToNextHit = this.parent.Parameters.secondsPerAttack;
            if (this.parent.TroopParameters == null)
              return;
            float time = 0.0f;
            // For example, with salvoAttacksCount 3, salvoCooldown 2 and delayBetweenAttacks 0.5,
            // hits 1 and 2 are followed by 0.5 seconds of cooldown, and hit 3 by 2.5 seconds,
            // after which the counter restarts.
            if ((double) this.parent.TroopParameters.salvoAttacksCount > 0.0)
            {
              ++this.salvoAttacksCounter;
              if ((float) this.salvoAttacksCounter >= this.parent.TroopParameters.salvoAttacksCount)
              {
                this.salvoAttacksCounter = 0;
                time += this.parent.TroopParameters.salvoCooldown;
              }
            }
            if (this.parent.TroopParameters.delayBetweenAttacks > Mathf.Epsilon)
              time += this.parent.TroopParameters.delayBetweenAttacks;
            if (time <= Mathf.Epsilon)
              return;
            this.DoCooldown(time);
          }
        }
      }
    }

    private float GetMinimumAttackDuration()
    {
      float duration = 0.0f;
      TroopTemplate template = this.parent.template as TroopTemplate;
      if (template != null)
        duration = template.MinimumAttackDuration;
      return duration;
    }

    private void DoCooldown(float time)
    {
      this.parent.SetState(TileEntityStateType.TileEntityState_AttackCooldown);
      // The state always switches to cooldown, but the timer is only lengthened, never shortened.
      // When it is lengthened, the next hit is pushed back by the same amount.
      if ((double) time <= (double) this.attackCooldownTimer)
        return;
      this.attackCooldownTimer = time;
      this.timeToNextHit += time;
    }

    private void TriggerDoneAttacking()
    {
      // While fighting defensive units, the entity first tries to switch to another unit nearby.
      // It reports DoneAttacking only if none is found.
      if (this.parent.State != TileEntityStateType.TileEntityState_AttackDefensiveUnit)
      {
        this.parent.HandleMessage(TileEntityMessageType.DoneAttacking, (object) null);
      }
      else
      {
        if (this.FindDefensiveUnitToAttack() != null)
          return;
        this.parent.HandleMessage(TileEntityMessageType.DoneAttacking, (object) null);
      }
    }

    private static bool IsValidDefensiveUnitToAttack(TileEntity target)
    {
      bool valid = false;
      if (target != null && target.entityType == EntityType.EntityType_Unit)
        valid = target.IsAlive();
      return valid;
    }

    private TileEntity FindDefensiveUnitToAttack()
    {
      TileEntity chosen = (TileEntity) null;
      // The search radius is fixed at 5 tiles, regardless of the entity's attack range.
      List<TileEntity> potentialTargets = this.parent.parentTileMap.GetPotentialTargetsForEntityWithRange(this.parent, 5f);
      if (potentialTargets != null)
      {
        TileEntity firstValid = (TileEntity) null;
        TileEntity hunted = (TileEntity) null;
        int index = 0;
        for (int count = potentialTargets.Count; index < count; ++index)
        {
          TileEntity target = potentialTargets[index];
          if (AttackTileEntityComponent.IsValidDefensiveUnitToAttack(target))
          {
            if (this.parent.IsHuntedTarget(target))
            {
              hunted = target;
              break;
            }
            firstValid = target;
            // With no hunt tags, the first living unit wins. With hunt tags, the first hunted unit
            // wins; failing that, the last valid unit in the list is chosen, because each valid
            // unit overwrites the earlier one.
            if (this.parent.Parameters.HuntTargetsWithHuntTags.Length == 0)
              break;
          }
        }
        chosen = hunted;
        if (chosen == null)
          chosen = firstValid;
      }
      if (chosen != null)
      {
        // The switch goes through AttackDonePreCooldown and the cooldown state before the new
        // AttackDefensiveUnit message carries the chosen entity.
        this.parent.HandleMessage(TileEntityMessageType.AttackDonePreCooldown, (object) null);
        this.parent.SetState(TileEntityStateType.TileEntityState_AttackCooldown);
        this.parent.HandleMessage(TileEntityMessageType.AttackDefensiveUnit, (object) chosen);
      }
      return chosen;
    }

    private void OnTargetDestroyed()
    {
      this.parent.HandleMessage(TileEntityMessageType.AttackDonePreCooldown, (object) null);
      if (this.parent.State != TileEntityStateType.TileEntityState_AttackDefensiveUnit)
      {
        // Clearing the target means that, once the random global cooldown ends, reacquiring is
        // needed and DoneAttacking is sent.
        this.target = (ITileEntityTarget) null;
        this.DoCooldown(BattleRandomGenerator.GetInstance().Range(GameManager.instance.gameConfig.globalSettings.attackCooldownLow, GameManager.instance.gameConfig.globalSettings.attackCooldownHigh));
      }
      else
      {
        this.target = (ITileEntityTarget) null;
        this.TriggerDoneAttacking();
      }
    }

    public void DoAttackDamage()
    {
      // Listeners are told about the hit before damage is applied. This needs a non-null target,
      // which Update checks before calling DoAttack.
      this.parent.HandleMessage(TileEntityMessageType.DoingAttack, (object) this.target.GetEntity());
      this.parent.DoDamageToEntity(this.target.GetEntity());
    }

    public override void Destroy()
    {
    }

    public override void HandleMessage(TileEntityMessageType msg, object payload)
    {
      if (msg != TileEntityMessageType.Attack)
      {
        if (msg != TileEntityMessageType.AttackDefensiveBlocker)
          return;
      }
      ITileEntityTarget tileEntityTarget = (ITileEntityTarget) payload;
      // A null payload is ignored, and state and target stay as they were.
      if (tileEntityTarget == null)
        return;
      // Switching to a new target makes the next hit wait at least a full attack interval. For
      // example, with secondsPerAttack 1.5 and 0.2 seconds left, the timer becomes 1.5.
      if (tileEntityTarget != this.CurrentTarget && (double) this.parent.Parameters.secondsPerAttack > (double) this.timeToNextHit)
        this.timeToNextHit = this.parent.Parameters.secondsPerAttack;
      this.target = tileEntityTarget;
      // Blocker messages always use the blocker state. Unit targets attacked by the offence owner
      // use the defensive-unit state. All other targets use plain Attacking.
      if (msg == TileEntityMessageType.AttackDefensiveBlocker)
        this.parent.SetState(TileEntityStateType.TileEntityState_AttackDefensiveBlocker);
      else if (this.target.GetEntityType() == EntityType.EntityType_Unit && this.parent.owner == OwnerType.Owner_Offence)
      {
        this.parent.SetState(TileEntityStateType.TileEntityState_AttackDefensiveUnit);
      }
      else
      {
        this.parent.SetState(TileEntityStateType.TileEntityState_Attacking);
      }
      // The duration restarts for each new Attack message, including the resends after a cooldown.
      this._attackDuration = 0.0f;
    }

    public float TimeToAttack()
    {
      // This is the raw remaining countdown, so it may be zero or slightly negative when a hit is
      // due.
      return this.timeToNextHit;
    }

    public virtual void DoAttack()
    {
      this.DoAttackDamage();
    }

    /// <summary>
    /// This empty hook runs just before each DoAttack. Subclasses can override it to react before
    /// damage.
    /// </summary>
    public virtual void InformTargetOfAttack()
    {
    }
  }
