/*
 * Animates an entity being knocked back, either while dying or when only falling over. A hit sets
 * a horizontal velocity away from the attacker, a knockback timer and random tilt settings. Each
 * Update then slides the entity, tilts its render rotation and moves it along a vertical arc until
 * the timer runs out. A dying entity then goes through ConsiderDeath, which hands it to the
 * nearest allied raiser of dead troops within range and then destroys it. A falling entity lies
 * for a while, rotates back upright and resumes walking by sending itself ArrivedAtTile.
 */
using System.Collections.Generic;
using UnityEngine;

public class DyingEntityComponent : TileEntityComponent
{
	/// <summary>
	/// The component's own knockback velocity; it is copied to the parent each frame and then
	/// damped.
	/// </summary>
	Vector2 velocity;
	float vertVelocity;
	/// <summary>
	/// Counts down; the slide lasts while it is above zero.
	/// </summary>
	float knockbackTime;
	/// <summary>
	/// The scaled starting duration, kept for the vertical-arc formula.
	/// </summary>
	float startKnockbackTime;
	/// <summary>
	/// Time spent getting up; this phase ends at 0.8.
	/// </summary>
	float getUpTime;
	/// <summary>
	/// Time spent lying down; this phase ends at 0.5, before getting up begins.
	/// </summary>
	float lieTime;
	protected TileEntity KilledByTarget;

    bool resurrected;

    public DyingEntityComponent()
    {
    	System.Console.WriteLine("Dying");
    }
    public override void Init()
    {
    }

    public override void Update(float timeDelta)
    {
        // Nothing happens unless the parent is dying or falling over.
        if (parent.State == TileEntityStateType.TileEntityState_Dying || parent.IsFallingOver())
        {
            knockbackTime -= timeDelta;

            if (knockbackTime <= 0f)
            {
                if (parent.State == TileEntityStateType.TileEntityState_Dying)
                {
                    ConsiderDeath();
                }
                else
                {
                    // Knockdown speeds the recovery fourfold: lying takes 0.125 seconds instead of
                    // 0.5, and getting up 0.2 instead of 0.8.
                    float timeMultiplier = parent.HasStatus(BuffStatusFlags.knockdown) ? 4f : 1f;

                    parent.velocity = Vector2.zero;
                    parent.verticalVelocity = 0f;

                    if (lieTime < 0.5f)
                    {
                        lieTime += timeDelta * timeMultiplier;
                    }
                    else if (getUpTime < 0.8f)
                    {
                        if (parent.State != TileEntityStateType.TileEntityState_GettingUp)
                        {
                            parent.SetState(TileEntityStateType.TileEntityState_GettingUp);
                        }
                        getUpTime += timeDelta * timeMultiplier;
                        // Turns back toward upright at 900 degrees per second, clamping at zero so
                        // it does not swing past; for example, -90 takes 0.1 seconds.
                        if (parent.renderRot.z < 0f)
                        {
                            parent.renderRot.z += timeDelta * 900f;
                            if (parent.renderRot.z > 0f)
                            {
                                parent.renderRot.z = 0f;
                            }
                        }
                        else if (parent.renderRot.z > 0f)
                        {
                            parent.renderRot.z -= timeDelta * 900f;
                            if (parent.renderRot.z < 0f)
                            {
                                parent.renderRot.z = 0f;
                            }
                        }
                    }
                    else
                    {
                        // Timers are reset for the next fall. The successful ArrivedAtTile lets
                        // movement resume; the defensive unit component, for example, re-steers on
                        // it.
                        getUpTime = 0f;
                        lieTime = 0f;
                        parent.renderRot.z = 0f;
                        parent.SetState(TileEntityStateType.TileEntityState_Walking);
                        TileEntityMoveResult moveInfo;
                        moveInfo = new TileEntityMoveResult();
                        moveInfo.success = true;
                        moveInfo.newTile = parent.GetTilePos();
                        moveInfo.stuck = false;
                        parent.HandleMessage(TileEntityMessageType.ArrivedAtTile, moveInfo);
                    }
                }
            }
            else
            {
                // Tilts toward positive endRot when moving in negative x, or in negative y with no
                // x motion, and toward negative endRot otherwise. The last step can go past the
                // limit by one frame's worth.
                if (velocity.x == 0f)
                {
                    if (velocity.y < 0f)
                    {
                        if (parent.renderRot.z < endRot)
                        {
                            parent.renderRot.z += timeDelta * fallOverRate;
                        }
                    }
                    else
                    {
                        if (parent.renderRot.z > -endRot)
                        {
                            parent.renderRot.z -= timeDelta * fallOverRate;
                        }
                    }
                }
                else if (velocity.x < 0f)
                {
                    if (parent.renderRot.z < endRot)
                    {
                        parent.renderRot.z += timeDelta * fallOverRate;
                    }
                }
                else
                {
                    if (parent.renderRot.z > -endRot)
                    {
                        parent.renderRot.z -= timeDelta * fallOverRate;
                    }
                }
                parent.velocity = velocity;
                // Damping is applied per frame, not scaled by time: at 0.9, ten frames leave about
                // 35% of the starting speed.
                velocity *= retardationRate;
                // Works out to -0.5D + D·k/(start·(1+S)), with D the deathVertVel setting, S the
                // deathVertStop setting and k the remaining time. For example, with D 4 and S 0 it
                // starts at +2, reaches 0 halfway through and ends at -2.
                vertVelocity = -GameManager.instance.gameConfig.globalSettings.deathVertVel * 0.5f - -GameManager.instance.gameConfig.globalSettings.deathVertVel * knockbackTime / (startKnockbackTime * (1f + GameManager.instance.gameConfig.globalSettings.deathVertStop));
                parent.verticalHeight += vertVelocity * timeDelta;
                // Height never goes below the ground; on reaching it, vertical velocity is zeroed.
                if (parent.verticalHeight < 0.0f)
                {
                    parent.verticalHeight = 0f;
                    parent.verticalVelocity = 0.0f;
                }
                else
                {
                    parent.verticalVelocity = vertVelocity;
                }
            }
        }
    }

    public override void Destroy()
    {
    }
    public override void HandleMessage(TileEntityMessageType msg, object payload)
    {
        if (msg == TileEntityMessageType.Death)
        {
            KilledByTarget = payload as TileEntity;
            // These tags skip the knockback and go straight to the death check.
            if(parent.template.HasTag(EntityTemplateTags.diesInstantly) || parent.template.HasTag(EntityTemplateTags.stunOnDeath))
            {
                ConsiderDeath();
                return;
            }
            else
            {
                StartBeingKnockedBack(KilledByTarget);
            }
        }
        else if (msg == TileEntityMessageType.ArrivedAtTile)
        {
            if (parent.State == TileEntityStateType.TileEntityState_Dying && payload != null && payload is TileEntityMoveResult)
            {
                if (!((TileEntityMoveResult)payload).success)
                {
                    // A failed move during dying zeroes the slide so the body stops where it is.
                    velocity = Vector2.zero;
                }
            }
        }
        else if (msg == TileEntityMessageType.FallOver)
        {
            TileEntity targ = payload as TileEntity;
            if (targ != null)
            {
                // The non-dying path leaves the entity falling over, using the stronger damping
                // range.
                StartBeingKnockedBack(targ, false);
            }
        }
    }

    /// <summary>
    /// These defaults are replaced on every knockback by randomised values.
    /// </summary>
    float endRot = 90f;
    float fallOverRate = 300f;

    float retardationRate = 0.9f;

    protected void StartBeingKnockedBack(TileEntity target, bool dying = true)
    {
    	if(target != null)
    	{
	        if (dying)
	        {
	            // Dying bodies are damped less, at 0.88 to 0.92 per frame, than falling ones at
	            // 0.7 to 0.85, so they slide further.
	            retardationRate = BattleRandomGenerator.GetInstance().Range(0.88f, 0.92f);
	        }
	        else
	        {
	            retardationRate = BattleRandomGenerator.GetInstance().Range(0.7f, 0.85f);
	        }
	
	        fallOverRate = BattleRandomGenerator.GetInstance().Range(280, 320);
	        endRot = BattleRandomGenerator.GetInstance().Range(75f, 91f);
	
	        // Points from the attacker to this entity. When the two positions match, the current
	        // velocity is used instead.
	        Vector2 attackDiff = parent.GetPositionForTargetting() - target.GetPositionForTargetting();
	        
	        if (attackDiff == Vector2.zero)
	        {
	            attackDiff = parent.velocity;
	        }

            // do not allow diagonals!
            if (attackDiff.x * attackDiff.y != 0)
            {
                // Keeps only the larger axis: (3,-1) becomes (3,0), and a tie such as (2,2)
                // becomes (0,2).
                if (Mathf.Abs(attackDiff.x) > Mathf.Abs(attackDiff.y))
                {
                    attackDiff.y *= 0;
                }
                else
                {
                    attackDiff.x *= 0;
                }
            }

	        if (parent.HasStatus(BuffStatusFlags.knockdown))
	        {
	            // Under knockdown each axis may be flipped at random, so the body can fly toward
	            // the attacker.
	            if (BattleRandomGenerator.GetInstance().Range(0, 2) == 0)
	            {
	                attackDiff.x = -attackDiff.x;
	            }
	            if (BattleRandomGenerator.GetInstance().Range(0, 2) == 0)
	            {
	                attackDiff.y = -attackDiff.y;
	            }
	        }
	
	        // Speed is the attacker's knockbackForce plus the global death force. Speed and
	        // duration are each jittered by ±10% and then scaled by the troop's
	        // knockbackMultiplier.
	        velocity = attackDiff.normalized * (target.Parameters.knockbackForce + GameManager.instance.gameConfig.globalSettings.deathKnockbackForce);
	        knockbackTime = GameManager.instance.gameConfig.globalSettings.deathKnockbackTime;
	
	        velocity *= BattleRandomGenerator.GetInstance().Range(0.9f, 1.1f);
	        knockbackTime *= BattleRandomGenerator.GetInstance().Range(0.9f, 1.1f);
	
	        TroopTemplate troopTemplate = parent.template as TroopTemplate;
	        if (troopTemplate != null)
	        {
	        	// small units (aka skelly) need to be knocked back further
		        velocity *= troopTemplate.knockbackMultiplier;
		        knockbackTime *= troopTemplate.knockbackMultiplier;
	        }
	
	        // Captured after all scaling, so the arc always starts at its peak upward speed
	        // whatever the final duration.
	        startKnockbackTime = knockbackTime;
	        vertVelocity = 0f;
	
	        if (dying)
	        {
	            parent.SetState(TileEntityStateType.TileEntityState_Dying);
	        }
	        else
	        {
	            parent.SetState(TileEntityStateType.TileEntityState_FallingOver);
	        }
	    }
    }

    protected void ConsiderDeath()
    {
        // Check if we have a resurrector in range.
        // Give preference to the building with the shortest distance between it and us.
        if (!parent.template.HasTag(EntityTemplateTags.stunOnDeath))
        {
            List<TileEntity> resurrectors = new List<TileEntity>();
            // Gathers allied entities that have a raising component, then keeps those able to
            // resurrect with any part of this entity within their range.
            List<TileEntity> teams = parent.parentTileMap.FindAllAlliesWithComponent<RaisesDeadTroopsEntityComponent>(parent);
            for (int i = 0; i < teams.Count; i++)
            {
                TileEntity otherEntity = teams[i];
                RaisesDeadTroopsEntityComponent raiser = otherEntity.FindComponentType<RaisesDeadTroopsEntityComponent>();    
                if (raiser.CanRessurectTroops() && DistanceUtils.IsAnyPartInRange(parent, raiser.RangeTiles, otherEntity))
                {
                    resurrectors.Add(otherEntity);
                }
            }

            // make sure the closest one is first in the queue
            TileEntity closestResurrector = null;
            float minDist = float.MaxValue;

            for (int i = 0; i < resurrectors.Count; i++)
            {
                TileEntity entity = resurrectors[i];
                // Picks the nearest by rough distance; on a tie, the first in list order wins.
                float dist = TileMap.GetRoughDistance(parent, entity);

                if (dist < minDist)
                {
                    minDist = dist;
                    closestResurrector = entity;
                }
            }

            if (closestResurrector != null)
            {
                RaisesDeadTroopsEntityComponent comp = closestResurrector.FindComponentType<RaisesDeadTroopsEntityComponent>();

                // Records whether the raiser accepted this troop; WasResurrected reports it
                // afterwards.
                resurrected = comp.AddTroopToSpawn(parent);
            }
        }

        // The entity is destroyed in every case, whether or not it was accepted for resurrection.
        parent.Destroy();
    }

    public bool WasResurrected()
    {
        return resurrected;
    }
}
