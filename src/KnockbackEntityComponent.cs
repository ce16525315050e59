/*
 * Pushes an entity away from whoever hit it. A KnockedBack message starts a timed state with an
 * initial velocity, and Update eases that velocity down to zero and then returns the entity to
 * Idle.
 */
using System;
using UnityEngine;
public class KnockbackEntityComponent : TileEntityComponent {
	private Vector2 velocity;
	private float knockbackTime;
	private float startKnockbackTime;
	private float knockbackNoMoveTime;
	public KnockbackEntityComponent() : base() {
	}
	public override void  Init() {
	}
	public override void  Update(float timeDelta) {
		if(parent.State == TileEntityStateType.TileEntityState_BeingKnockedBack)
		{
			knockbackTime -= timeDelta;
			if(knockbackTime <= 0)
			{
				parent.SetState(TileEntityStateType.TileEntityState_Idle);
				parent.HandleMessage(TileEntityMessageType.DoneAttacking,null);
				parent.HandleMessage(TileEntityMessageType.DoneKnockedBack,null);
			}
			else
			{
				if(knockbackTime <= knockbackNoMoveTime)
				{
					parent.velocity = Vector2.zero;
				}
				else
				{
					// Velocity falls linearly to zero at the no-move time and stays zero after
					// that. With a start of 1.0, a no-move time of 0.2 and 0.6 remaining, the
					// factor is (0.6-0.2)/(1.0-0.2)=0.5.
					parent.velocity = velocity*(knockbackTime-knockbackNoMoveTime)/(startKnockbackTime - knockbackNoMoveTime);
				}
			}
		}
	}
	public override void  Destroy() {
	}
	public override void  HandleMessage(TileEntityMessageType msg,object payload) {
		if(msg == TileEntityMessageType.KnockedBack)
		{
			// Entities pursuing or attacking a defensive unit ignore knockback; the payload is the
			// attacking entity.
			if(parent.State != TileEntityStateType.TileEntityState_PursuingUnit && parent.State != TileEntityStateType.TileEntityState_AttackDefensiveUnit)
			{
				TileEntity target = payload as TileEntity;
				StartBeingKnockedBack(target);
			}
		}
		else
		{
			if(msg == TileEntityMessageType.ArrivedAtTile && parent.State == TileEntityStateType.TileEntityState_BeingKnockedBack)
			{
				if(payload != null && payload is TileEntityMoveResult)
				{
					// A failed move reverses the velocity, so the entity bounces back off the
					// blocked tile.
					if(! ((TileEntityMoveResult)payload).success)
					{
						velocity = velocity*-1;
					}
				}
			}
		}
	}
	private bool  StartBeingKnockedBack(TileEntity target) {
		foreach(Buff existingBuff in parent.activeBuffs)
		{
			// Any active buff whose action time is effectively zero blocks the knockback.
			if(existingBuff.GetActionTime() <= Mathf.Epsilon)
			{
				return false;
			}
		}
		Vector2 direction = parent.GetPositionForTargetting() - target.GetPositionForTargetting();
		// Force and duration come from the attacker, are each varied by up to ten percent and are
		// scaled by the troop's multiplier. If both entities share a position, nothing happens.
		if(direction != Vector2.zero)
		{
			velocity = direction.normalized*target.Parameters.knockbackForce;
			knockbackTime = target.Parameters.knockbackTime;
			velocity = velocity*BattleRandomGenerator.GetInstance().Range(0.9f,1.1f);
			knockbackTime = knockbackTime*BattleRandomGenerator.GetInstance().Range(0.9f,1.1f);
			TroopTemplate template = parent.template as TroopTemplate;
			if(template != null)
			{
				velocity = velocity*template.knockbackMultiplier;
				knockbackTime = knockbackTime*template.knockbackMultiplier;
			}
			if(velocity.sqrMagnitude > 0 && knockbackTime > 0)
			{
				startKnockbackTime = knockbackTime;
				knockbackNoMoveTime = knockbackTime*GameManager.instance.gameConfig.globalSettings.knockbackNoMoveRatio;
				parent.SetState(TileEntityStateType.TileEntityState_BeingKnockedBack);
				return true;
			}
		}
		return false;
	}
}
