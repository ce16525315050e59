/*
 * Casts a configured buff on nearby entities in a cycle of checking, casting and cooling down.
 * Update waits for the health threshold and for room under the cap, DoRadiusCheck starts a cast
 * when some target can take the buff, and DoCast applies the buff after the delay and starts the
 * cooldown. buffsApplied is lowered when a buffed target is destroyed or loses the buff, so the
 * cap limits how many are active.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class PassiveBuffEntityComponent : TileEntityComponent {
	public OnPassiveBuffCastDelegate OnPassiveBuffCast;
	private EntityParameters parameters;
	private float buffTime;
	private float cooldownTime;
	private float delayTime;
	private bool isCasting;
	private bool isCooling;
	private bool isStoppedToCast;
	private float castStopTime;
	private int buffsApplied;
	private bool meetsHealthThreshold;
	public delegate void CreateBuffDelegate(Buff createdBuff);
	public PassiveBuffEntityComponent() : base() {
	}
	public override void  Init() {
		parameters = parent.Parameters;
	}
	private bool  HaveUnlimitedCap {
		get {
			// A cap of 0 means no limit.
			return parameters.passiveBuffCap == 0;
		}
	}
	public override void  Update(float timeDelta) {
		if(parameters != null && !string.IsNullOrEmpty(parameters.passiveBuffId) && parent.IsAlive())
		{
			// The cast stop counts down alongside the cast delay and sends DoneAttacking when it
			// ends.
			if(isStoppedToCast)
			{
				castStopTime -= timeDelta;
				if(castStopTime <= 0)
				{
					parent.HandleMessage(TileEntityMessageType.DoneAttacking,null);
					isStoppedToCast = false;
				}
			}
			if(isCasting)
			{
				delayTime -= timeDelta;
				if(delayTime <= 0)
				{
					DoCast();
				}
			}
			else
			{
				if(isCooling)
				{
					cooldownTime -= timeDelta;
					if(cooldownTime <= 0)
					{
						isCooling = false;
					}
				}
				else
				{
					if(HasHitHealthThreshold() && (buffsApplied < parameters.passiveBuffCap || HaveUnlimitedCap))
					{
						DoRadiusCheck();
					}
				}
			}
		}
	}
	private bool  HasHitHealthThreshold() {
		// Once met, this stays true even after healing. With HP 1000 and a threshold of 0.5 it
		// triggers below 500, and a threshold of 0 is met at once.
		if(!meetsHealthThreshold && parameters != null)
		{
			if(parameters.passiveBuffHealthThreshold == 0)
			{
				meetsHealthThreshold = true;
			}
			else
			{
				if(parent.GetHealth() < parent.Parameters.HP*parameters.passiveBuffHealthThreshold)
				{
					meetsHealthThreshold = true;
				}
			}
		}
		return meetsHealthThreshold;
	}
	private void  DoRadiusCheck() {
		List<TileEntity> targets = CheckForTargetsInRange();
		if(targets != null && targets.Count > 0)
		{
			bool applyBuff = false;
			foreach(TileEntity te in targets)
			{
				if(te.CanApplyBuff(parameters.passiveBuffId))
				{
					applyBuff = true;
				}
			}
			if(applyBuff)
			{
				StartCasting();
			}
		}
	}
	private List<TileEntity> CheckForTargetsInRange()
	{
		Vector2 centrePos = this.parent.GetFullTilePositionForCentre();
		List<TileEntity> targets = null;
		// Any target type other than all, ally, allyAndSelf, enemy or self yields null, so no cast
		// happens.
		if(parameters.passiveBuffTargetType == "all")
		{
			// The all type uses the troop range from TroopParameters and removes the caster itself
			// from the list.
			targets = parent.parentTileMap.GetAllEntitiesWithinExactRange(parent, parent.TroopParameters.passiveBuffRange, parent.GetTilePos(), centrePos);
			if(targets != null)
			{
				targets.Remove(parent);
			}
		}
		else
		{
			if(parameters.passiveBuffTargetType == "ally" || parameters.passiveBuffTargetType == "allyAndSelf")
			{
				targets = parent.parentTileMap.GetPotentialAlliesForEntityWithRange(parent,parameters.passiveBuffRange);
				if(parameters.passiveBuffTargetType == "ally" && targets.Contains(this.parent))
				{
					targets.Remove(parent);
				}
			}
			else
			{
				if(parameters.passiveBuffTargetType == "enemy")
				{
					targets = parent.parentTileMap.GetPotentialTargetsForEntityWithRange(parent,parameters.passiveBuffRange);
				}
				else
				{
					if(parameters.passiveBuffTargetType == "self")
					{
						targets = new List<TileEntity>();
						targets.Add(this.parent);
					}
				}
			}
		}
		return targets;
	}
	public void  StartCasting() {
		if(parameters.passiveBuffCastStopTime > 0)
		{
			castStopTime = parameters.passiveBuffCastStopTime;
			parent.SetState(TileEntityStateType.TileEntityState_Casting);
			isStoppedToCast = true;
		}
		isCasting = true;
		delayTime = parameters.passiveBuffDelay;
	}
	public void  DoCast() {
		isCasting = false;
		// Targets are fetched again because they may have moved during the delay; if none remain,
		// no cooldown starts and checking resumes next frame.
		List<TileEntity> targets = CheckForTargetsInRange();
		if(targets != null && targets.Count > 0)
		{
			isCooling = true;
			cooldownTime = parameters.passiveBuffCooldown;
			if(OnPassiveBuffCast != null)
			{
				OnPassiveBuffCast();
			}
			foreach(TileEntity te in targets)
			{
				// The cap is checked per target, so once it is reached, later targets in this cast
				// get no buff.
				bool addBuff = HaveUnlimitedCap || buffsApplied < parameters.passiveBuffCap;
				if(addBuff && te.ApplyBuff(parameters.passiveBuffId,parameters.passiveBuffTime,false,this.parent))
				{
					buffsApplied++;
					// Each applied buff is tracked through the target's destroy event and, unless
					// the caster's template has the noBuffLostFix tag, through its buff-removed
					// event.
					te.onDestroy += new TileEntityEvent(this.OnBuffTargetDestroyed);
					if(parent.template != null && !parent.template.HasTag(EntityTemplateTags.noBuffLostFix))
					{
						te.OnBuffRemoved += new TileEntityOnBuffRemoved(OnBuffRemoved);
					}
				}
			}
		}
	}
	private void OnBuffTargetDestroyed(TileEntity entity)
	{
		buffsApplied--;
		if (buffsApplied < 0)
		{
			Logger.WarnCh("Sim", "Removed more buffs than added.");
		}
	}
	private void OnBuffRemoved(TileEntity entity, string removedBuffId)
	{
		// This overload passes a null buff, so it never changes the count.
		OnBuffRemoved(entity,removedBuffId,null);
	}
	private void OnBuffRemoved(TileEntity entity, string removedBuffId, Buff buff)
	{
		// Only removal of this caster's buff id with a buff object lowers the count; a negative
		// count is logged as a warning.
		if(!string.IsNullOrEmpty(removedBuffId) && removedBuffId == parameters.passiveBuffId && buff != null)
		{
			buffsApplied--;
			if(buffsApplied < 0)
			{
				Logger.WarnCh("Sim", "Removed more buffs than added.");
			}
		}
	}
	public override void  Destroy() {
	}
	public override void  HandleMessage(TileEntityMessageType msg,object payload) {
	}
}
