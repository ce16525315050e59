/// <summary>
/// Sixteen achievement id constants for Google Play Games, one per achievement, each named
/// achievement_ followed by that achievement's name. Because they are const, each value is compiled
/// into every call site that reads it, so changing an id means rebuilding those callers as well as
/// this class. Nothing in this class reads them; callers pass them wherever an achievement id
/// string is expected.
/// </summary>
public static class GPGSIds {
	public const string achievement_rock_and_troll = "YOUR_ACHIEVEMENT_ID_ROCK_AND_TROLL";
	public const string achievement_shocker = "YOUR_ACHIEVEMENT_ID_SHOCKER";
	public const string achievement_medic = "YOUR_ACHIEVEMENT_ID_MEDIC";
	public const string achievement_pool_of_essence = "YOUR_ACHIEVEMENT_ID_POOL_OF_ESSENCE";
	public const string achievement_beat_a_real_player = "YOUR_ACHIEVEMENT_ID_BEAT_A_REAL_PLAYER";
	public const string achievement_make_them_quiver = "YOUR_ACHIEVEMENT_ID_MAKE_THEM_QUIVER";
	public const string achievement_saver = "YOUR_ACHIEVEMENT_ID_SAVER";
	public const string achievement_sea_of_essence = "YOUR_ACHIEVEMENT_ID_SEA_OF_ESSENCE";
	public const string achievement_rampage = "YOUR_ACHIEVEMENT_ID_RAMPAGE";
	public const string achievement_in_command = "YOUR_ACHIEVEMENT_ID_IN_COMMAND";
	public const string achievement_freeze = "YOUR_ACHIEVEMENT_ID_FREEZE";
	public const string achievement_boom = "YOUR_ACHIEVEMENT_ID_BOOM";
	public const string achievement_ninja_army = "YOUR_ACHIEVEMENT_ID_NINJA_ARMY";
	public const string achievement_lake_of_essence = "YOUR_ACHIEVEMENT_ID_LAKE_OF_ESSENCE";
	public const string achievement_banker = "YOUR_ACHIEVEMENT_ID_BANKER";
	public const string achievement_investor = "YOUR_ACHIEVEMENT_ID_INVESTOR";
}
