/*
 * Handler given attacker, target, attack type and cone damage settings.
 */
using UnityEngine;

public delegate void TileEntityOnConeDamage(TileEntity entity, TileEntity target, AttackType attackType, ConeDamageSettings settings);
