/*
 * Perk category: the perk applies to troops or to buildings.
 */
using UnityEngine;

public enum PerkGroup
{
	troop,
	building
}
