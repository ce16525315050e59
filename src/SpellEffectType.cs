/*
 * Spell effect kinds: siege target or spell damage effect.
 */
using UnityEngine;

public enum SpellEffectType
{
	siege_target,
	spell_damage_effect
}
