/// <summary>
/// The order is used by comparisons: every building type is at or below
/// EntityType_AnyNonWallBuilding, walls are next, and EntityType_AnyBuilding covers both.
/// Values up to EntityType_AnyBuilding index the walk maps (WalkCostNode.numDistances).
/// Resource_Mine and PermanentResourceStorage are the limits of the secondary and tertiary
/// target priorities. EntityType_DefensiveBuilding is the last building type: the tile map takes
/// every type at or below it as a building that stands on its tiles (placement, layout changes).
/// </summary>
public enum EntityType
{
	EntityType_ResourceBuilding,
	EntityType_Resource_Mine = EntityType_ResourceBuilding,
	EntityType_TroopGenerator,
	EntityType_TrainingBuilding,
	EntityType_OtherBuilding,
	EntityType_PermanentResourceStorage = EntityType_OtherBuilding,
	EntityType_DefensiveBuilding,
	EntityType_AnyNonWallBuilding,
	EntityType_Wall,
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
