/*
 * States a tile entity can be in, from idle and walking through attack phases, construction,
 * knockback, dying, celebrating and battle outcomes to stunned. Values follow declared order, so
 * Idle is 0 and Stunned 19.
 */
using UnityEngine;

public enum TileEntityStateType
{
	TileEntityState_Idle,
	TileEntityState_Walking,
	TileEntityState_Attacking,
	TileEntityState_AttackDefensiveUnit,
	TileEntityState_Underconstruction,
	TileEntityState_PostBattle,
	TileEntityState_Active,
	TileEntityState_Casting,
	TileEntityState_AttackCooldown,
	TileEntityState_PursuingUnit,
	TileEntityState_BeingKnockedBack,
	TileEntityState_Dying,
	TileEntityState_FallingOver,
	TileEntityState_Celebrate,
	TileEntityState_BattleLost,
	TileEntityState_BattleWon,
	TileEntityState_GettingUp,
	TileEntityState_SeasonalAnimation,
	TileEntityState_AttackDefensiveBlocker,
	TileEntityState_Stunned
}
