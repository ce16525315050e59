/// <summary>
/// The order is used by comparisons: the building types come first and end with walls and
/// EntityType_DefensiveBuilding (the tile map takes every type at or below it as a building that stands
/// on its tiles: placement, layout changes; TrainingBuilding and AnyNonWallBuilding name that same end,
/// so their tests take walls in too), EntityType_AnyBuilding covers them all. Resource_Mine and
/// PermanentResourceStorage are the limits of the secondary and tertiary target priorities.
/// Values up to EntityType_AnyBuilding index the walk maps (WalkCostNode.numDistances = 6): the wall
/// index and index 5 (AnyBuilding, the catch-all) count every occupant at or below them.
/// </summary>
public enum EntityType
{
	EntityType_ResourceBuilding,
	EntityType_Resource_Mine = EntityType_ResourceBuilding,
	EntityType_TroopGenerator,
	EntityType_OtherBuilding,
	EntityType_PermanentResourceStorage = EntityType_OtherBuilding,
	EntityType_Wall,
	EntityType_DefensiveBuilding,
	EntityType_TrainingBuilding = EntityType_DefensiveBuilding,
	EntityType_AnyNonWallBuilding = EntityType_DefensiveBuilding,
	EntityType_AnyBuilding,
	EntityType_BuildingIgnoredByAttackers,
	EntityType_Decoration,
	EntityType_FakeDecoration,
	EntityType_Route,
	EntityType_Obstacle,
	EntityType_Trap,
	EntityType_Projectile,
	EntityType_Unit,
	EntityType_Villager,
	EntityType_Spell
}
