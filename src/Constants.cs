using System;
using UnityEngine;

public class Constants : MonoBehaviour 
{
    public const int MIN_USERNAME = 2;
    public const int TRUE = 1;
    /// <summary>
    /// This starts switched on for every run unless code assigns false.
    /// </summary>
    public static bool TestMode = true;

    // Server Configs
    public const string CONFIG_URL = "https://config.gamestudio.example/gamecontent/int/Current-Config.json";
    /// <summary>
    /// Both dev endpoints point at the local machine.
    /// </summary>
    public const string SERVER_PATH_DEV = "localhost";
    public const string SERVER_PATH_DEV_REST = "localhost";
    public const string SERVER_PATH_INT = "gw-int-panda.gamestudio.example";
    public const string SERVER_PATH_INT_REST = "int-panda-1.use1a.gamestudio.example";
    public const string SERVER_PATH_STAGING = "gw-staging-panda.gamestudio.example";
    public const string SERVER_PATH_STAGING_REST = "staging-panda-1.use1a.gamestudio.example";
    public const string SERVER_PATH_BUBBLES = "gw-bubbles-panda.gamestudio.example";
    public const string SERVER_PATH_BRICK = "gw-brick-panda.gamestudio.example";
    public const string SERVER_PATH_SPONGE = "gw-sponge-panda.gamestudio.example";
    public const string SERVER_PATH_SANDBOX = "gw-sandbox-panda.gamestudio.example";
    public const string SERVER_PATH_REVIEW = "gw-review-panda.gamestudio.example";
    public const string SERVER_PATH_PROD = "siege-socket.gamegrid.example";
    public const string SERVER_PATH_PREPROD = "gw-preprod-panda.gamestudio.example";
    public const string SERVER_PATH_PROD_CHINA = "prod-china-socket.gamestudio.example";//China Prod
    public const string SERVER_PATH_WONGA = "gw-wonga-panda.gamestudio.example";


    public const string SERVER_OFFLINE = "offlinemode";
    public const string VILLAGE_EDITOR = "villageEditorMode";

    // PlayerPrefs keys
    public const string PREF_USERNAME = "pref.dev.username";
    public const string PREF_SERVER = "pref.dev.server";
    public const string PREF_MUSIC = "pref.music";
    public const string PREF_SFX = "pref.sfx";
    public const string PREF_ROOSTER_PREFIX = "pref.rooster";
    /// <summary>
    /// This key begins with the same text as PREF_ROOSTER_PREFIX, so any key built from the count
    /// prefix also starts with "pref.rooster".
    /// </summary>
    public const string PREF_ROOSTER_COUNT_PREFIX = "pref.roosterC";
    public const string PREF_LOGIN_MODE = "pref.loginMode";
    public const string PREF_STORED_DEVICE_ID = "pref.deviceid";
    public const string PREF_STORED_DEVICE_ID_NEW = "pref.deviceidnew";
    public const string PREF_VALIDATION_CODE = "pref.validationCode";
    public const string PREF_TRIGGERS_DISABLED = "pref.triggersDisabled";
    public const string PREF_ANALYTICS_DISABLED = "pref.analyticsDisabled";
    public const string PREF_VILLAGE_EDITOR = "pref.villageEditorVillage";
    public const string PREF_FB_FRIENDS = "pref.cachedFriendProfiles";
    public const string PREF_ACHIEVEMENTS = "pref.achievements";
    public const string PREF_LANG = "pref.lang";
    public const string PREF_LANG_DEBUG = "pref.dev.langdebug";
    public const string PREF_GLOBAL_TROOPTRAIN_DEBUG = "pref.dev.useGlobalTroopTrain";
    public const string PREF_CACHED_GAMECONFIG_APP_VERSION = "pref.cachedGameConfigAppVersion";

    /// <summary>
    /// Unlike the const keys above, these are mutable static fields, and any code can reassign them
    /// at runtime.
    /// </summary>
    public static string PREF_CACHED_CLIDE = "pref.cachedClide";
    public static string PREF_DEBUG_ANALYTICS = "pref.debugAnalytics";
    public static string PREF_MULTIPLAYER_UP = "pref.shouldShowMultiplayerPanelUp";
    public static string PREF_LAST_TROOPS = "Pref.LastTroopsUsed";

	// 3d troops hack
	public static bool Test3DTroops = false;


    // Server config persistence
    public const string PREF_LOADED_HOST_CONFIG_URL = "pref.loadedHostConfigUrl"; // CONFIG_URL + host
    public const string PREF_SERVER_HOST = "pref.host";



    public const string PREF_ASSET_BUNDLE_MANIFEST_URL = "pref.cachedAssetBundleManifestUrl";
    public const string PREF_ASSET_BUNDLE_MANIFEST_CONTENT = "pref.cachedAssetBundleManifestContent";

    // Timeouts etc
    public const float LOGIN_TIMEOUT_SECS = 15;

    // Keys
    public const string PVP_ENABLED_BUTTON_FLAG = "pvpenabled";
    public const string BEEN_ATTACKED_FLAG = "attacked";

	// Object type names
	public static string FlagBuildingName = "flag";
	public static string ClanFlagBuildingName = "flagClan";
    // Achievement event of a won battle, and the analytics parameter and values of a collectable won in one.
    public const string WIN_BATTLE = "winBattle";
    public const string COLLECTION_TYPE = "collection_type";
    public const string COLLECTION_WHICH_STOLEN = "stolen";
    public const string COLLECTION_WHICH_RANDOM = "random";

    public const string CastleBuildingTypeName = "castle";
    public const string GuildHallBuildingTypeName = "guildhall";
    public const string DojoBuildingTypeName = "barracks";
    public const string SpellBuildingTypeName = "scroll";
    public const string SmithBuildingTypeName = "blacksmith";
    public const string CarpenterTypeName = "carpenter";
    public const string ArcherTypeName = "archer";
    public const string RamCrewTypeName = "ramcrew";
    public const string SamuraiTypeName = "swordsman";
    public const string VILLAGER_ID = "villager";

	public const string RESOURCE_CARRIER_ID = "resourceCarrier";

    // Homeland definitions
    public const string DEFAULT_HOMELAND_ID = "default";

    // City stuff
    public const string HeroPlinthBuildingTypeName = "heroPlinth";
    // Don't change these w/out checking every location where Vector3 and legacy tile positions are multiplied.
    // That said, you're now able to change TK2D_ORTH_SIZE and this'll cascade to FOV (and other
    // dependent calculations) -- just be aware that you'll need to retweak some offsets in worldgrid even so.
    public const float TK2D_ORTH_SIZE = 1;
    /// <summary>
    /// Together with the ratios below, this fixes the tile pixel size. At height 138 the width
    /// comes out at 184.
    /// </summary>
    public const float PIXELS_PER_TILE_HEIGHT = 138;
    public const float PIXELS_TILE_H_W_RATIO = 0.75f;
    /// <summary>
    /// Keep this the exact reciprocal of PIXELS_TILE_H_W_RATIO, since 0.75 × 4/3 = 1. With a 138 px
    /// tile height, the width is 138 × 4/3 = 184 px.
    /// </summary>
    public const float PIXELS_TILE_W_H_RATIO = 4f / 3f;
    /// <summary>
    /// A world length of 100 maps to 26.5 UI units.
    /// </summary>
    public const float WORLD_TO_UI_SCALE = 0.265f;

    /// <summary>
    /// This is a 42 × 42 legacy tile grid.
    /// </summary>
    public static readonly TilePosition LegacyTileWorldSize = new TilePosition(42, 42);

    // This determines whether we draw grass tiles, which need to be replaced with art or somehow removed if
    // we're drawing the 3d terrain. Note that these are different from "terrain" grass
    // tiles, which are handled separately by the TileTerrainRenderer.
    public static bool RENDER_GRASS_TILES = true;

    /// <summary>
    /// This is on by default.
    /// </summary>
    public static bool DEBUG_DRAW_BATTLE_LINES = true;

    /// <summary>
    /// These const flags are fixed when the code is compiled, so changing them needs a rebuild. The
    /// static bool switches can be flipped while running.
    /// </summary>
    public const bool SCALE_SHADOWS = true;
    public const bool RENDER_BASE_UNDER_WALLS = false;
    public const bool RENDER_NO_DEPLOY_UNDER_BUILDINGS = false; // Not sure this is working. If it is, hide instead of changing color.
    public const int RENDER_DEPLOY_TILES_DISTANCE = 0;
    public const bool BATTLE_AUTO_SELECT_TROOP = true;

    // Login configs
    public const bool DONT_ASK_FOR_NAME_AT_LOGIN = true;

    // Store Categories
    public const string PREMIUM_SHOP_CATEGORY = "catPrem";
    /// <summary>
    /// This has the same value as DECORATION_SHOP_CATEGORY, so the default category and the
    /// decoration category are one category. Changing either one alone splits them.
    /// </summary>
    public const string DEFAULT_SHOP_CATEGORY = "catDeco";
    public const string SHIELD_SHOP_CATEGORY = "catShield";
    public const string VIRALITY_SHOP_CATEGORY = "catViral";
    public const string BLACK_MARKET_SHOP_CATEGORY = "catBlack";
    public const string DECORATION_SHOP_CATEGORY = "catDeco";

    // Sprite Paths
    public const string DONATED_TROOP_ICON_PATH = "PandaUICharactersArt.Donated_S";
    public const string BONUS_TROOP_ICON_PATH = "PandaUICharactersArt.Camp_S";

    // Delayed trigger checking
    public const float TRIGGER_QUEUE_DELAY = 0.3f;

    // Fixed Update rates
    public const float DEFAULT_FIXED_UPDATE = 0.05f;
    public const float CANVAS_FIXED_UPDATE = 0.1f;

    // Map node cord scale
    public const float MAP_NODE_CORD_SCALE = 100;

    // Battle Range Radius
    public const float RANGE_RADIUS_SCALE_MULTI = 0.66667f;
    public const float RANGE_RADIUS_MIN_SCALE_MULTI = 0.75f;

    public const string BATTLE_CLIENT_VERSION = "15";
    public const int ENTITY_PARAM_VERSION = 3;

    public const string CLIENT_SALT = "CLIENT_SALT_PLACEHOLDER";

    /// <summary>
    /// Five minutes is 300 seconds.
    /// </summary>
    public const int RECOMMENDED_CLANS_LOAD_EXPIRE_MINS = 5;

    /// <summary>
    /// Battle-end delays lie between 0 and 1.5 seconds, and the minimum must stay at or below the
    /// maximum.
    /// </summary>
    public const float TROOP_BATTLEEND_MIN_DELAY = 0;
    public const float TROOP_BATTLEEND_MAX_DELAY = 1.5f;
    public const float TROOP_BATTLEEND_DESTROY_DELAY = 1.5f;

    public const bool CHAINS_AVOID_WALLS = true;
    /// <summary>
    /// Keep the depth order HUD 120, prompt backlay 50, dialog background 40, prompt overlay -50.
    /// Moving one past another changes which layer draws in front.
    /// </summary>
    public const float HUD_POSITION_Z = 120f;
    public const float BASIC_PROMPT_BACKLAY_Z = 50.0f;
    public const float BASIC_PROMPT_OVERLAY_Z = -50.0f;
    public const float DIALOG_BACKGROUND_OVERLAY_Z = 40.0f;

	public static bool USE_NIGHT_MODE_FOR_BATTLES = false;
    public static int QUANTITY_COLLECTABLES_PER_GROUP = 6;

    public const float MIN_TABLET_SCREEN_WIDTH_INCHES = 4.5f;

    public static bool CommsTestUnderMaintaince = false;
    public static bool CommsTestUnderAttack = false;
}
