/*
 * Handler given an attacking entity, its target and the attack type.
 */
using UnityEngine;

public delegate void TileEntityDoAttackEvent(TileEntity entity, TileEntity target, AttackType attackType);
