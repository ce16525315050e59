/*
 * Fires projectiles on a timer at a jittered point around a target position shared by every
 * instance. Update adds elapsed time and, once it reaches secondsPerAttack, picks a new aim point
 * and fires. The timer then resets to a small random value, so instances drift out of step.
 */
using System;
using UnityEngine;
public class RangedSiegeTileEntityComponent : TileEntityComponent, ITargetingEntity
{
    /// <summary>
    /// A static position shared by all instances. SpellEntityComponent's siege_target effect
    /// replaces it, which moves the aim of every siege unit at once.
    /// </summary>
    public static ITileEntityTarget sharedTargetPos = new PositionTarget(new Vector2(20, 20), 0.3f);

    private float attackTime = 0.0f;
    private float timeSinceLastHit = 0.0f;
    private ITileEntityTarget targetPos;

    public RangedSiegeTileEntityComponent()
    {
    }

    public override void Init()
    {
        attackTime = parent.Parameters.secondsPerAttack;
        // A random start between -0.5 and 0.5 staggers the first shot. Example: attackTime 3 with
        // a start of -0.4 fires after 3.4 seconds.
        timeSinceLastHit = BattleRandomGenerator.GetInstance().Range(-0.5f, 0.5f);
    }

    public override void Update(float timeDelta)
    {
        timeSinceLastHit += timeDelta;

        if (timeSinceLastHit >= attackTime)
        {
            CalcTargetPos();

            DoAttack();

            timeSinceLastHit = BattleRandomGenerator.GetInstance().Range(-0.5f, 0.5f);
        }
    }

    public override void Destroy()
    {

    }

    public override void InitFromData(string data)
    {
    }

    private void CalcTargetPos()
    {
        Vector2 pos = sharedTargetPos.GetPositionForTargetting();

        // Each shot lands up to 1.5 tiles off the shared point on each axis.
        float randomX = BattleRandomGenerator.GetInstance().Range(-1.5f, 1.5f);
        float randomY = BattleRandomGenerator.GetInstance().Range(-1.5f, 1.5f);

        pos.x += randomX;
        pos.y += randomY;

        // Each aim point gets its own random lifetime between 0 and 0.4.
        float lifeTime = BattleRandomGenerator.GetInstance().Range(0.0f, 0.4f);

        targetPos = new PositionTarget(pos, lifeTime);
    }

    public ITileEntityTarget CurrentTarget
    {
        get { return targetPos; }
    }
        
    public float TimeToAttack()
    {
        // Seconds left before the next shot.
        return attackTime - timeSinceLastHit;
    }

    public virtual void DoAttack()
    {
        TroopTemplate parentTemp = parent.template as TroopTemplate;
        ProjectileTemplate pt = GameManager.instance.gameConfig.getProjectileTemplate(parent.TroopParameters.projectileUsed);
        // Damage and buff come from the parent template, splash is fixed at 2 tiles, and the
        // projectile id is the troop parameters' projectileUsed.
        TileEntity proj = pt.createEntity(parent.owner, parent.template.damagePerHit, 2.0f, parent.template.buffAppliedOnAttack,parent.template.buffApplyTime, parent.template.projectileHeight, parent, 1);			

        proj.HandleMessage(TileEntityMessageType.Attack, targetPos);
        parent.SetPositionOfSpawnedEntity(proj, 0);
        parent.parentTileMap.QueueForAdd(proj);
        parent.DispatchAttackToTargetEvent(null/*this troop should not attract attention to its center pos*/);
    }
}
