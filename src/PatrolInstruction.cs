/*
 * One patrol step: its type, a time value and a target tile.
 */
using UnityEngine;
using com.torvinex.panda.proto;

internal struct PatrolInstruction
{
	public PatrolType type;

	public float time;

	public TilePosition target;
}
