/// <summary>
/// Holds fixed settings for an offline test world: player name, reward building and token
/// identifiers, building types, tutorial and map-node switches, and extra resource amounts.
/// </summary>
public class TestWorldSettings {

	public const string USERNAME = "Offline player";

	public static string[] BUILDING_REWARDS = new string[] {
		"PRIZE_blizzardTower_small",
		"BLD_onyxConverter_1"
	};

	public static string[] REWARD_TOKENS = new string[] {
		"token_ninja",
		"token_commander",
		"token_ram",
		"token_archer",
		"tk_hea",
		"tk_oni",
		"tk_mas",
		"tk_archertower",
		"tk_archerRicochet"
	};

	/// <summary>
	/// "troopcamp" appears twice, so code iterating this list meets that type two times.
	/// </summary>
	public static string[] BUILDINGS = new string[] {
		"wall",
		"solidmine",
		"liquidmine",
		"solidstorage",
		"liquidstorage",
		"castle",
		"troopcamp",
		"barracks",
		"archerTower",
		"guildhall",
		"blacksmith",
		"carpenter",
		"troopcamp",
		"xmasTree",
		"cannon"
	};

	public const bool SKIP_TUTORIALS = true;

	public const bool UNLOCK_ALL_MAP_NODES = true;

	/// <summary>
	/// Only gas gets an extra amount; the premium, liquid and solid extras are zero.
	/// </summary>
	public const int GAS_ADDITIONAL_AMOUNT = 10000;

	public const int PREMIUM_ADDITIONAL_AMOUNT = 0;

	public const int LIQUID_ADDITIONAL_AMOUNT = 0;

	public const int SOLID_ADDITIONAL_AMOUNT = 0;
}
