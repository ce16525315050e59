/*
 * Villager behaviour states: wandering, fleeing battle, building, celebrating, on fire or
 * seasonal.
 */
using UnityEngine;

internal enum VillagerState
{
	Wandering,
	FleeingFromBattle,
	Building,
	Celebrating,
	OnFire,
	Seasonal
}
