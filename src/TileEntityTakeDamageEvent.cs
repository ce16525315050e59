/*
 * Handler given the damaged entity, damage amount, damage flags and attacker.
 */
using UnityEngine;

public delegate void TileEntityTakeDamageEvent(TileEntity entity, float amount, DamageFlags damageFlags, TileEntity attacker);
