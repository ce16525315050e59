/*
 * Messages sent to tile entities about attacks, movement, knockback, death, teleporting, freezing,
 * jumps and stuns, numbered in declared order from 0.
 */
using UnityEngine;

public enum TileEntityMessageType
{
	Attack,
	ArrivedAtTile,
	TargetNodeSelected,
	DoneAttacking,
	AttackedByDefensiveUnit,
	AttackDefensiveUnit,
	KnockedBack,
	Death,
	FallOver,
	TeleportOut,
	TeleportIn,
	Freeze,
	Thaw,
	AttackDonePreCooldown,
	RanOutOfBounds,
	JumpStart,
	JumpMiddle,
	JumpEnd,
	StunStart,
	StunEnd,
	DoingAttack,
	AttackDefensiveBlocker,
	DoneKnockedBack
}
