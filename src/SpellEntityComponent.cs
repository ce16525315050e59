/*
 * Runs a deployed spell as a set of timed pulses and then destroys the spell entity. Init reads
 * the repetitions, delay, repeat time, comma-separated effect list, duration, radius and target
 * kind from the troop template and parameters. It logs an error when these fall outside fixed
 * bounds. Update applies the first pulse once the delay has passed and later pulses every repTime.
 * Each pulse either retargets the shared siege aim point, damages targets in range, or applies
 * buffs named by the effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpellEntityComponent : TileEntityComponent
{
    /// <summary>
    /// Bounds for the check at the end of Init: duration up to 20, radius up to 12, repetitions up
    /// to 30, and none negative.
    /// </summary>
    const float HACK_CHECK_RADIUS = 12;
    const float HACK_CHECK_DURATION = 20;
    const int HACK_CHECK_REPETITIONS = 30;

    float timeSinceDeploy;
    float timeSinceAppliedEffect;
    int numTimesEffectApplied;
    int reps;
    float delay;
    float repTime;
    String[] effects;
    float effectDuration;
    float effectRadius;
    float sqrEffectRadius;

    SpellTargetType targetType;

    public SpellEntityComponent()
    {
    }

    public override void Init()
    {       
        TroopTemplate temp = parent.template as TroopTemplate;
        reps = temp.spellEffectRepetitions;
        delay = temp.spellEffectDelay;
        repTime = temp.spellEffectRepeatTime;
        effects = StringUtils.SplitByComma(temp.spellEffect);
        effectDuration = parent.TroopParameters.spellEffectDuration;
        effectRadius = parent.TroopParameters.attackRangeTiles;
        sqrEffectRadius = effectRadius * effectRadius;
        // Only "self" and "allies" are recognised. Any other value, including null, means enemies.
        if(temp.spellTargetType == "self")
        {
            targetType = SpellTargetType.Self;
        }
        else if(temp.spellTargetType == "allies")
        {
            targetType = SpellTargetType.Allies;
        }
        else
        {
            targetType = SpellTargetType.Enemies;
        }
        if (effectDuration > HACK_CHECK_DURATION || effectRadius > HACK_CHECK_RADIUS || reps > HACK_CHECK_REPETITIONS || effectDuration < 0 || effectRadius < 0 || reps < 0)
        {
            // Only logs; the spell still runs with the values read.
            Logger.ErrorCh("battle", ErrorCode.SPELL_HACK_DETECTED, "Spell duration/radius hacking detected: " + temp.id + " dur: " + effectDuration + " rad: " + effectRadius + " rep: " + reps);
        }
    }

    public override void Update(float timeDelta)
    {
        timeSinceDeploy += timeDelta;

        if (numTimesEffectApplied == 0)
        {
            if (timeSinceDeploy >= delay)
            {
                ApplyEffect();
            }
        }
        else
        {
            // The repeat timer runs only after the first pulse, so pulses are spaced by repTime
            // measured from the previous pulse.
            timeSinceAppliedEffect += timeDelta;
            if (timeSinceAppliedEffect >= repTime)
            {
                ApplyEffect();
            }
        }
    }

    private void ApplyEffect()
    {
        timeSinceAppliedEffect = 0;
        numTimesEffectApplied++;
        DoEffect();

        // Destruction happens once the count exceeds reps, so there are reps + 1 pulses in all.
        // Example: reps 2 destroys the entity after the third pulse.
        if(numTimesEffectApplied > reps)
        {
            parent.Destroy();
        }
    }

    private void DoEffect()
    {
        foreach (String effect in effects)
        {
            if (effect == SpellEffectType.siege_target.ToString())
            {
                // Moves the aim of every RangedSiegeTileEntityComponent to this spell's position,
                // with a lifetime of 0.2.
                RangedSiegeTileEntityComponent.sharedTargetPos = new PositionTarget(parent.GetPositionForTargetting(), 0.2f);
            }
            else if(effect == SpellEffectType.spell_damage_effect.ToString())
            {
                List<TileEntity> enemies = CheckForTargetsInRadius();
                foreach (TileEntity enemy in enemies)
                {
                    // Damage is applied on every pulse, even with the spellEffectsBuffOnlyOnce
                    // tag.
                    parent.DoDamageToEntity(enemy);
                }
            }
            else if(parent.template.HasTag(EntityTemplateTags.spellEffectsBuffOnlyOnce)==false || numTimesEffectApplied==1)
            {
                List<TileEntity> entities = CheckForTargetsInRadius();
                
                foreach (TileEntity entity in entities)
                {
                    entity.ApplyBuff(effect, effectDuration, false, parent);
                }
            }
        }
    }

    private List<TileEntity> CheckForTargetsInRadius()
    {
        Vector2 pos = parent.GetFullTilePositionForCentre();
        List<TileEntity> candidates = null;
        if (targetType == SpellTargetType.Allies)
        {
            candidates = parent.parentTileMap.GetPotentialAlliesForEntityWithRange(parent, effectRadius);
        }
        else if (targetType == SpellTargetType.Enemies)
        {
            candidates = parent.parentTileMap.GetPotentialTargetsForEntityWithRange(parent, effectRadius);
        }
        else
        {
            candidates = new List<TileEntity>();
            candidates.Add(parent);

            // For self-targeted spells, the parent is returned directly without a distance check.
            return candidates;
        }

        List<TileEntity> enemies = new List<TileEntity>();
        foreach (TileEntity candidate in candidates)
        {
			if(candidate!=parent)
			{
				Vector2 candidatePos = candidate.GetFullTilePosition();
				float dist = (pos - candidatePos).SqrMagnitude();
				// A strict comparison against each candidate's full tile position. Example: a
				// radius of 3 gives 9, so a candidate exactly 3 tiles away is left out.
				if (dist < sqrEffectRadius)
				{
					enemies.Add(candidate);
				}
			}
        }
        return enemies;
    }

    public override void Destroy()
    {
    }
}
