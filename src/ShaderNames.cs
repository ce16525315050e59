/*
 * Names the shaders that config data refers to by number; SHADER_NAMES turns such an index into a
 * shader name string. The constants give each name a single place to be spelled, and the list
 * fixes which number each name gets.
 */
using System.Collections.Generic;

// Since shader names must be hardcoded in place anyways, just create a static class to reference our shader names.
public static class ShaderNames {
	// The ORDER MUST BE PRESERVED so that definitions in CMS that use the indexes can still be accurate!
	public const string NONE = "none";
	public const string GHOST_SHADER = "GhostShader";
	public const string ICE_SHADER = "IceShader";
	public const string ICE_ASSASSIN_SHADER = "IceAssassinShader";
	public const string BLACK_ONI_SHADER = "BlackOniShader";
	public const string RED_ONI_SHADER = "RedOniShader";
	public const string GREEN_ONI_SHADER = "GreenOniShader";
	public const string ORANGE_ONI_SHADER = "OrangeOniShader";
	public const string YELLOW_NINJA_SHADER = "YellowNinjaShader";
	public const string BLUE_NINJA_SHADER = "BlueNinjaShader";
	public const string GREEN_NINJA_SHADER = "GreenNinjaShader";
	public const string BLACK_NINJA_SHADER = "BlackNinjaShader";
	public const string DARK_ASSASSIN_SHADER = "DarkAssassinShader";
	public const string RAINBOW_DRAGON_SHADER = "RainbowDragonShader";
	public const string RAINBOW_ONI_SHADER = "RainbowOniShader";
	public const string DARKNESS_SHADER = "DarknessShader";
	public const string RED_GHOST_SHADER = "RedGhostShader";
	public const string BLUE_GHOST_SHADER = "BlueGhostShader";
	public const string YELLOW_GHOST_SHADER = "YellowGhostShader";
	public const string WHITE_ONI_SHADER = "WhiteOniShader";
	public const string WHITE_YELLOW_ONI_SHADER = "WhiteYellowOniShader";
	public const string TEAL_ONI_SHADER = "TealOniShader";
	public const string PURPLE_ONI_SHADER = "PurpleOniShader";
	public const string CLAYBLUE_ONI_SHADER = "ClayBlueOniShader";
	public const string INDIGO_ONI_SHADER = "IndigoOniShader";
	public const string LIMEBLUE_ONI_SHADER = "LimeBlueOniShader";
	public const string LIMEORANGE_ONI_SHADER = "LimeOrangeOniShader";

        //Carts
        public const string ESSENCE_CART_SHADER = "EssenceCartShader";
        /// <summary>
        /// In SHADER_NAMES the carts take indexes 27 to 30 in the order essence, onyx, diamond,
        /// ingot, so this ingot constant is index 30 even though it is declared second.
        /// </summary>
        public const string INGOT_CART_SHADER = "IngotCartShader";
        public const string ONYX_CART_SHADER = "OnyxCartShader";
        public const string DIAMOND_CART_SHADER = "DiamondCartShader";

	/// <summary>
	/// An index is a position in this list, not in the constant declarations above: 0 is NONE, 1 is
	/// GHOST_SHADER, and ONYX_CART_SHADER sits before INGOT_CART_SHADER. Adding a name anywhere but
	/// the end shifts the index of every later entry, while appending keeps all existing indexes.
	/// </summary>
	public static List<string> SHADER_NAMES = new List<string>() {
		NONE,
		GHOST_SHADER,
		ICE_SHADER,
		ICE_ASSASSIN_SHADER,
		BLACK_ONI_SHADER,
		RED_ONI_SHADER,
		GREEN_ONI_SHADER,
		ORANGE_ONI_SHADER,
		YELLOW_NINJA_SHADER,
		BLUE_NINJA_SHADER,
		GREEN_NINJA_SHADER,
		BLACK_NINJA_SHADER,
		DARK_ASSASSIN_SHADER,
		RAINBOW_DRAGON_SHADER,
		RAINBOW_ONI_SHADER,
		DARKNESS_SHADER,
		RED_GHOST_SHADER,
		BLUE_GHOST_SHADER,
		YELLOW_GHOST_SHADER,
		WHITE_ONI_SHADER,
		WHITE_YELLOW_ONI_SHADER,
		TEAL_ONI_SHADER,
		PURPLE_ONI_SHADER,
		CLAYBLUE_ONI_SHADER,
		INDIGO_ONI_SHADER,
		LIMEBLUE_ONI_SHADER,
        LIMEORANGE_ONI_SHADER,
        ESSENCE_CART_SHADER,
        ONYX_CART_SHADER,
        DIAMOND_CART_SHADER,
        INGOT_CART_SHADER
	};
}
