/*
 * Stats a perk can modify, covering troop combat, movement, cost, buffs and spell effects.
 */
using UnityEngine;

public enum PerkProperty
{
	damagePerHit,
	hp,
	campSpaceGiven,
	purchasePrice,
	moveTilePerSec,
	buffApplyTime,
	attackRangeTiles,
	coneDamage,
	splashDamageTiles,
	secondsPerAttack,
	healthOnApply,
	allyBuffCap,
	spellEffectDuration,
	spellEffectRadius
}
