/*
 * Sends gameplay analytics events through a lazily created singleton. The event is forwarded to
 * AnalyticsLoggerManager only while a session is running. Static TrackEvent overloads and the
 * helper trackers all pass through DoTrackEvent. DoTrackEvent checks the session state, then
 * applies first-occurrence bookkeeping kept in PlayerPrefs, then calls DoLogEvent. DoLogEvent
 * merges standard profile parameters into the caller's dictionary before logging. StartSession,
 * FlushSession and EndSession move the instance's SessionState between Unstarted, Started, Flushed
 * and Ended, and only Started lets events through. SetInstance can install a subclass that
 * overrides the protected virtual Do methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Analytics : object
{
	// Analytics events constants
	private const string FIKSU_REGSTRATION = "Fiksu_Register";
	
	public const string OPEN_EVENT = "Open";
	public const string OPEN_PREVIOUS_CRASH_EVENT = "OpenPreviousCrash";
	public const string PLATFORM_ANDROID_EVENT = "user_platform_android";
	public const string PLATFORM_IOS_EVENT = "user_platform_iOS";
	public const string DEVICE_EVENT = "user_device";
	public const string DEVICE_EVENT_PARAM = "model";
	public const string PVP_OPENED_EVENT = "PVP.Opened";
	public const string PVP_STARTED_EVENT = "PVP.Started";
	public const string PVP_VICTORY_EVENT = "PVP.Victory";
	public const string PVP_LOST_EVENT = "PVP.Lost";
	public const string PVP_HONOUR_DOWN_EVENT = "PVP.HonourDownLost";
	public const string PVP_NEXT_EVENT = "PVP.Next";
	public const string PVP_REVENGE = "PvP_revenge";
	public const string PVE_STARTED_EVENT = "PVE.Started";
	public const string PVE_VICTORY_EVENT = "PVE.Victory";
	public const string PVE_LOSS_EVENT = "PVE.Lost";
	public const string PVE_NODE_FIRST_COMPLETE_EVENT = "PVE.NodeComplete";
	public const string PVE_NODE_COMPLETE_EVENT_PREFIX = "PvE_";		// Note: we need a friendlier, non PVE.NodeComplete format for rendering in Kontagent
	public const string PVE_NODE_SUBSEQUENT_COMPLETE_EVENT = "PVE.NodeSubsequentAgain";
	public const string CLAN_JOINED_EVENT = "Clan.Joined";
	public const string CLAN_CREATED_EVENT = "Clan.Created";
	public const string CLAN_TROOP_DONATED_EVENT = "Clan.TroopDonated";
	public const string CLAN_TROOP_REQUESTED_EVENT = "Clan.TroopRequested";
	public const string COLLECTION_ITEM_GAINED_EVENT = "Collection.ItemGained";
	public const string COLLECTION_REDEEMED_EVENT = "Collection.Redeemed";
	public const string COLLECTION_COMPLETE_EVENT = "Collection.Complete";
	public const string TOWNHALL_LEVEL_UP_EVENT = "TownHallLevelUp";
	public const string WORLDMAP_OPENED_EVENT = "WorldMapOpened";
	public const string LOGIN_EVENT = "LoggedIn";
	public const string WON_BATTLE_EVENT = "WonBattle";
	public const string LEVEL_UP_EVENT = "UserPropChange.Level";
	public const string USER_LEVEL_UP_EVENT_PREFIX = "user_level_";
	public const string LOST_BATTLE_EVENT = "LostBattle";
	public const string FIND_BATTLE_EVENT = "SearchedForBattle";
	public const string BUY_BUILDING_EVENT = "BuildingStarted";
	public const string SELL_BUILDING_EVENT = "BuildingSold";
	/// <summary>
	/// Has the same string as BUY_BUILDING_EVENT, so the two cannot be told apart by name and share
	/// one first-occurrence PlayerPrefs flag.
	/// </summary>
	public const string UPGRADE_BUILDING_EVENT = "BuildingStarted";
	public const string UPGRADE_CANVAS_EVENT = "UpgradeCanvas";
	public const string SPECIFIC_UPGRADE_BUILDING_EVENT = "UpgradeBuilding";
	public const string UPGRADE_BUILDING_VARIATION_EVENT = "BuildingVariationStarted";
	public const string PAY_TO_SKIP_BUILDING_EVENT = "PayToSkipBuilding";
	public const string BUILDING_COMPLETE_EVENT = "BuildingComplete";
	public const string PAY_TO_SKIP_PRODUCTION_QUEUE_EVENT = "PayToSkipProductionQueue";
	public const string PAY_TO_SKIP_SHARED_PRODUCTION_QUEUE_EVENT ="PayToSkipSharedProductionQueue";
	public const string TRAIN_TROOPS_EVENT = "TrainTroops";
	public const string PURCHASE_SHOP_OPENED = "Premium.PurchaseShopOpened";
	public const string PURCHASE_ATTEMPT = "Premium.PurchaseAttempt"; // used to record that user attempted to purchase an item. No expense is recorded
	public const string PURCHASE_PREMIUM_COMPLETE_EVENT = "Premium.PurchaseComplete";
	public const string PURCHASE_PREMIUM_COMPLETE_EVENT_ANDROID_LOCAL = "Premium.AndroidLocalPurchaseComplete";
	public const string PURCHASE_GAS_COMPLETE_EVENT = "Gas.PurchaseComplete";
	public const string UPGRADE_TROOP_EVENT = "UpgradeTroop";
	public const string UPGRADE_TROOP_VARIATION_EVENT = "UpgradeTroopVariation";
	public const string STEAL_RESOURCES_EVENT = "StealResources";
	public const string RESOURCE_COLLECT_EVENT = "ResourceCollect";
	public const string BATTLE_TROOP_CONSUMED_EVENT = "BattleTroopConsumed";
	public const string DEEP_LINK_LAUNCH_EVENT = "DeepLinkLaunch";
	public const string BOOST_BUILDING_EVENT = "BuildingBoosted";
	public const string PERF_TOTAL_LOGIN_EVENT = "Perf.LoadProfile";
	public const string PERF_RPC_FIND_PLAYER_TO_ATTACK_EVENT = "Perf.RPC.FindPlayerToAttack";
	public const string PERF_TOTAL_PLAYER_TO_ATTACK_EVENT = "Perf.PlayerToAttack";
	public const string SWITCH_BUILDING_VARIATION_EVENT = "SwitchBuildingVariation";
	public const string SWITCH_TROOP_VARIATION_EVENT = "SwitchTroopVariation";
	public const string PERF_RPC_LOAD_PROFILE_EVENT = "Perf.RPC.LoadProfile";
	public const string PERF_GC_LOGIN_EVENT = "Perf.ConnectToGC";
	public const string PERF_LOGIN = "Perf.LoginToGame";
	public const string PERF_FPS = "Perf.Fps";
	public const string RESOURCE_GIVEN_IN_GAME_EVENT = "ResourceGivenInGame";
	public const string ADVANCEDMODE_ON_EVENT = "AdvancedModeOn";
	public const string ADVANCEDMODE_OFF_EVENT = "AdvancedModeOff";
	public const string ADVANCED_TRAIN_OPEN_EVENT = "AdvancedTrainOpen";
	public const string ADVANCED_TRAIN_SKIP_EVENT = "AdvancedTrainSkip";
	public const string TRAIN_TROOP_OPEN_EVENT = "TrainTroopOpen";
	public const string CAMPSPLITTING_ON_EVENT = "CampSplittingOn";
	public const string CAMPSPLITTING_OFF_EVENT = "CampSplittingOff";
	public const string HIDE_GLOBAL_CHAT_ROOSTER_ON_EVENT = "HideGlobalChatRoosterOn";
	public const string HIDE_GLOBAL_CHAT_ROOSTER_OFF_EVENT = "HideGlobalChatRoosterOff";
	public const string HOMELAND_OPEN = "HomelandPanelOpen";
	public const string HOMELAND_CHANGED = "HomelandChanged";
	public const string ENERGYSAVING_ON_EVENT = "EnergySavingOn";
	public const string ENERGYSAVING_OFF_EVENT = "EnergySavingOff";
	public const string IAP_APP_STORE_START = "IAP.AttemptAppStorePurchase";
	public const string IAP_APP_STORE_COMPLETE = "IAP.SucceesAppStorePurchase";
	public const string IAP_APP_STORE_CANCEL = "IAP.CancelAppStorePurchase";
	public const string IAP_APP_STORE_ERROR = "IAP.FailAppStorePurchase";
	public const string IAP_PURCHASE_ID_PARAM = "purchase_id";
	public const string CARPENTER_LEVEL_EVENT_PREFIX = "carpenter_level";
	public const string CLAN_WAR_DECLARED_WAR = "war_declared";
	public const string CLAN_WAR_STARTED = "war_started";
	public const string CLAN_WAR_ENDED = "war_ended";
	public const string SEND_CHAT_EVENT = "SendChat";
	public const string SEND_GLOBAL_CHAT_EVENT = "SendGlobalChat";
	public const string PVE_EVENT = "PvE";
	public const string PVP_EVENT = "PvP";
	public const string REFERRER_USER_PROP = "UserPropChange.Referrer";
	public const string PLATFORM_USER_PROP = "UserPropChange.Platform";
	public const string LOCALE_USER_PROP = "UserPropChange.Language";		// note: this is a bug - we're tracking language as locale
	public const string LANGUAGE_USER_PROP = "UserPropChange.Locale";		//       and locale as language.  Cant change it just yet because
																					//		 kontagent supports it and other product folks may be using it
	// common analytics event param names
	public const string ITEM_ID_PARAM = "item_id"; // note: common across spent and purchase
	public const string CURRENCY_PARAM = "currency"; // note: common across spent, purchase and received
	public const string COST_PARAM = "cost";
	public const string AMOUNT_PARAM = "amount";
	public const string QUANTITY_PARAM = "quantity"; // note: common across multiple item purchases
	public const string PURCHASE_CATEGORY_PARAM = "purchase_category";
	public const string PURCHASE_CONTEXT_PARAM = "purchase_context";
	public const string PURCHASE_ITEM_PARAM = "purchase_item";
	public const string CURRENCY_GIVEN_CATEGORY_PARAM = "currency_given_category";
	public const string PAYMENT_PROVIDER_PARAM = "payment_provider";
	public const string LOCAL_AMOUNT_PARAM = "local_amount";
	public const string LOCAL_CURRENCY_PARAM = "local_currency";
	
	// event param names
	public const string PVE_NODE_PARAM = "pve_node"; // value is int
	public const string PVE_NODESEQ_PARAM = "pve_seq"; // value is int
	public const string PVE_NODE_PREVIOUSLY_COMPLETED = "pve_node_has_been_completed_before"; // value is a bool for each time a PvE.Victory event has been received for the same, specific node.  This flag is irrespective of first time player clide/user id combination
	public const string TOWN_HALL_LEVEL_PARAM = "castle_level"; // value is int
	public const string PLAYER_LEVEL_PARAM = "level"; // value is int
	public const string NODES_COMPLETE_PARAM = "nodes_complete"; // value is int
	public const string COHORT_PARAM = "cohort"; // value is string ("old" or "new")
	public const string TYPE_PARAM = "type";
	public const string BUNDLE_PARAM = "bundle"; // Starter pack bundle param.
	public const string PERF_SECONDS_PARAM = "timing_seconds";
	public const string OPPONENT_CASTLE_PARAM = "opponent_castle_level";
	public const string TROOPS_DEPLOYED_PARAM = "troops_deployed";
	public const string STARS_PARAM = "stars"; // number of stars earned in battle, 0-3
	public const string DAMAGE_PARAM = "damage_percentage"; // percentage of damage earned in battle, 0-100%
	public const string BATTLE_ROI = "return_on_investment"; // amount of rss earned by attacker as a result of the attack minus estimated upkeep cost of deployed troops

	public const string PLAYER_HONOR_PARAM = "player_honor"; // value is int
	public const string CLAN_CLIDE_PARAM = "alliance_id"; // value is string
	public const string OPPONENT_HONOR_PARAM = "opponent_honor"; // value is int
	public const string OPPONENT_CLIDE_PARAM = "opponent_clide"; // value is string
	public const string BATTLE_TIME = "battle_time"; // value is string
	public const string HONOR_CHANGE_PARAM = "honor_change"; // value is int
	public const string WARPOINT_CHANGE_PARAM = "pvp_war_pts"; // value is int
	public const string JADE_LOOTED_PARAM = "jade_looted"; // value is int
	public const string ESSENCE_LOOTED_PARAM = "essence_looted"; // value is int
	public const string HIGHEST_NODE_PARAM = "highest_node"; // value is int
	
	public const string PLATFORM_PARAM = "platform";
	public const string DEVICE_PARAM = "device";
	public const string LANGUAGE_PARAM = "language";
	public const string LOCALE_PARAM = "locale";
	public const string OS_PARAM = "os";
	public const string INSTALL_DATE_PARAM = "install_date";
	public const string DIAMOND_BALANCE_PARAM = "diamond_balance";
	public const string ESSENCE_BALANCE_PARAM = "ige_essence_balance";
	public const string JADE_BALANCE_PARAM = "ige_jade_balance";
	public const string ONYX_PARAM = "ige_gas_balance";
	public const string GOLD_PARAM = "ige_gold_balance";
	public const string CLAN_ID_PARAM = "clan_id";
	/// <summary>
	/// Has the same string as CONQUEST_CLAN_IDS, so either name sets the same parameter key.
	/// </summary>
	public const string CLAN_IDS_IN_WAR_PARAM = "clan_ids_in_war";
	public const string ALLIANCE_HONOR_PARAM = "alliance_honor";
	public const string CONTEST_PARAM = "contest_param";
	public const string VARIATION_PARAM = "variation_param";
	public const string LOG_EVENT_PARAM = "log_event_param";
	
	public const string PROMPT_EVENT = "Prompt";								// Event used for log push notif permission prompt shown to user
	public const string ONBOARDING_FLAG_EVENT = "OnboardingFlag";				// Event used for first time sessions
	public const string DEVICE_SESSION_START_EVENT = "SessionStart.Android";	// Session start event for device

	/// <summary>
	/// From here on many names are static fields rather than const, so they are read at run time
	/// and can be reassigned, and they cannot appear in switch case labels.
	/// </summary>
	public static string PUSH_NOTIFICATION_PERMISSIONS 		= "tutorial_pushnotification_triggered";
	public static string GAMECENTRE_LOGIN					= "tutorial_first_gamecenter";
	public static string GOOGLEPLAY_LOGIN					= "tutorial_first_googleplay";
	public static string PROFILE_LOGIN						= "tutorial_first_syncprofile";
	public static string CONFIG_LOGIN						= "tutorial_first_getconfig";

	/// <summary>
	/// TrackLogin uses this value as a parameter key as it stands, with nothing appended.
	/// </summary>
	public static string TUTORIAL_ABGROUP_PREFIX		= "tutorial_group_setup_";				// value is {A,B,C...}
	public static string NODE_ABGROUP_PREFIX			= "node_group_setup_";

	public static string PVE_TYPE_PARAM 				= "pve_type"; 
	public static string PVE_NODE_TYPE_PARAM 			= "node_type";
	public static string PVP_TYPE_PARAM 				= "pvp_type";

	public static string COLLECTION_SEARCH_COST_PARAM 	= "collection_diamonds_tosearch";
	public static string COLLECTION_SEARCH_EVENT 		= "collection_search"; 

	public static string UNDER_ATTACK_EVENT				= "login_underattack";
	public static string PVP_NO_PLAYER_TO_ATTACK_EVENT	= "PVP.NoPlayers";
	public static string LOGIN_FAIL_EVENT				= "login_error";

	public static string TROOP_SPACE					= "troop_space"; // param for 'train undisturbed' event
	public static string PARAM_CLAN_JOINED_TYPE			= "alliance_join_type";		// param for 'alliance joined' event	


	public static string OTHER_GC_PROMPT				= "gc_prompt";
	public static string OTHER_GC_SWAP					= "gc_village_swap";
	public static string OTHER_GC_KEEP					= "gc_village_keep";

	public static string SHARE_REPLAY_EVENT				= "share_replay";

	public static string BUY_SHIELD_EVENT				= "BuyShield";

	public static string SKIP_TROOP_REQUEST_EVENT		= "SkipTroopRequest";

	public static string BUY_RESOURCE_EVENT				= "BuyResource";

	public static string OPEN_NEWS_FEED_PANEL = "OpenNewsFeed";

	public static string OPEN_EVENT_INDICATOR_PANEL = "OpenEventIndicator";
	public static string SHOWN_EVENT_INDICATOR_PANEL = "ShownEventIndicator";
	
	public static string NEWS_FEED_PINNED = "PinnedStory";
	public static string NEWS_FEED_ROOSTER = "RoosterCount";
	public static string VIEW_NEWS_STORY = "ViewNewsStory";
	public static string STORY_ID = "StoryId";
	public static string CLICK_NEWS_STORY = "ClickNewsStoryCTA";
	
	public static string ALLIANCE_CONTEST_STARTED		= "alliance_contest_started";
	public static string ALLIANCE_CONTEST_REWARD_WON	= "alliance_contest_reward_won";
	public static string ALLIANCE_CONTEST_ENROLLED 		= "alliance_contest_enrolled";

	// STARTER PACK
	public static string STARTER_PACK_ID 						= "starter_pack_id";
	public static string UNLOCK_STARTER_PACK 					= "starter_pack_unlocked";
	public static string STARTER_PACK_CLICKED 					= "starter_pack_opened";
	public static string STARTER_PACK_PURCHASE_CLICK 			= "starter_pack_buy_start";
	public static string STARTER_PACK_PURCHASE_CANCEL 			= "starter_pack_buy_cancel";
	public static string STARTER_PACK_PURCHASE_COMPLETE 		= "starter_pack_buy_complete"; // For only android, pay with a local sdk. Not used for any Event.
	public static string STARTER_PACK_SHOWN					= "starter_pack_seen_on_hud";
	public static string STARTER_PACK_TRIGGERED				= "IAP.BundleTriggered";

	public static string PERSONAL_TOURNAMENT_JOINED_ROOM 		= "personal_tournament_joined";
	public static string PERSONAL_TOURNAMENT_ID_PARAM 			= "personal_tournament_id_param";
	public static string CLAIM_REWARD 							= "claim_reward";
	public static string REWARD_ID_PARAM 						= "reward_id_param"; 

	public static string CONTEST_REWARD_ID_PARAM = "contest_reward_id_param";
	public static string CONTEST_REWARD_TYPE_PARAM = "contest_reward_type_param";

	public static string CLAIM_VIRAL_EVENT = "claim_viral_reward";

    public static string LOTTERY_PACK_PURCHASE_CLICK   = "lottery_pack_buy_start";
    public static string LOTTERY_PACK_PURCHASE_CANCEL  = "lottery_pack_buy_cancel";
    public static string LOTTERY_PACK_PURCHASE_COMPLETE = "lottery_pack_buy_complete";

	public static string PLUS_RESOURCE_CLICKED = "plus_resource_clicked";
	
	/// <summary>
	/// AddStandardParameters writes this value for CLAN_CLIDE_PARAM when the profile has no clan.
	/// </summary>
	public static string CLAN_CLIDE_PARAM_NO_CLAN_DEFAULT = "NoClan";

	// Clan Wars events
	public static string WAR_CHEST_DONATE = "Clan.WarChestDonated"; // war chest donated

	public static string ALLIANCE_LEVEL_PARAM = "alliance_level";
	public static string ENERGY_PARAM = "energy_balance";
	
	public static string WARCHEST_SOLID_PARAM = "warchest_solid_balance";
	public static string WARCHEST_LIQUID_PARAM = "warchest_liquid_balance";

	public static string CONQUEST_NODE_PARAM = "conquest_node";
	public static string CONQUEST_NODE_CONTESTED_PARAM = "node_contested"; // 1 if it was contested, 0 if not

	public static string CLAN_ITEM_USED = "Clan.ItemUsed";
	public static string CLAN_ITEM_CANCELLED = "Clan.ItemCancelled";

	public static string CONQUEST_START_TIME = "start_time";
	public static string CONQUEST_CLAN_IDS = "clan_ids_in_war";
	public static string CONQUEST_CLAN_SCORES = "scores";

	public static string CONQUEST_STARTED = "conquest_started";
	public static string CONQUEST_ENDED = "conquest_ended";
	public static string GAS_EARNED = "pv_gas_earnt";
	public static string END_TIME = "end_time";

	public static string CONQUEST_RESULT = "clan_war_result";

	public static string CONQUEST_NODE_WON = "conquest_node_won";
	public static string CONQUEST_NODE_LOST = "conquest_node_lost";
	
	/// <summary>
	/// Combined with the event name to form a PlayerPrefs int key, e.g. "LoggedAnalyticEvent" +
	/// "LoggedIn". A value of 1 means the event has already passed the session check once. A
	/// missing key reads as 0, meaning the event has not yet been seen.
	/// </summary>
	const string EVENT_PLAYERPREFS_PREFIX = "LoggedAnalyticEvent"; // used to track first time event analytics
	
	// datastructure for tracking retention stats
	const string LAST_RETENTION_TIME_KEY = "LastRetentionTime";
	/// <summary>
	/// Holds the accumulated retention day count across launches. It has the same string as
	/// RETENTION_EVENT_PREFIX, but one is used as a PlayerPrefs key and the other as an event name
	/// prefix.
	/// </summary>
	const string PREV_RETENTION_DAYS_KEY = "RetentionDays";
	
	/// <summary>
	/// DoTrackRetention clamps the accumulated count to this value and stops tracking once the
	/// stored count reaches it.
	/// </summary>
	const int RETENTION_CAP = 10; // max number of days we track retention for
	const string RETENTION_EVENT_PREFIX = "RetentionDays";
	
	public const string APP_VERSION					= "app_version";

	/// <summary>
	/// Expected order is Unstarted → Started → Flushed → Ended, and then Started again after a
	/// restart. Only Started allows events to be sent. The Do*Session methods warn on unexpected
	/// transitions but still make them.
	/// </summary>
	public enum AnalyticsSessionState
	{
		Unstarted = 0,
		Started	= 1,
		Flushed	= 2,
		Ended	= 3,
	}

	/// <summary>
	/// Created on first use by GetInstance, or replaced through SetInstance. FirstTimeUserAnalytics
	/// reads this field directly.
	/// </summary>
	static Analytics instance = null;
	
	/// <summary>
	/// Kept per instance, so a replacement passed to SetInstance brings its own state. A freshly
	/// constructed instance starts Unstarted.
	/// </summary>
	AnalyticsSessionState SessionState = AnalyticsSessionState.Unstarted;

	public static string BUY_TOKEN_EVENT = "BuyToken";

	public const string CONQUEST_DECLARED_WAR = "conquest_declared";

	// League/Individual contest analytics

	public const string LEAGUE_START_PARAM = "pv_contest_start_ts"; 			// int32 - start time of the league in seconds from epoch
	public const string LEAGUE_END_PARAM = "pv_contest_end_ts"; 				//	int32 - end time of the league in seconds from epoch
	public const string LEAGUE_RANK_PARAM = "pv_contest_rank"; 				//	int - the rank that the player got for the league
	public const string LEAGUE_SCORE_PARAM = "pv_contest_score"; 				//	int - the score that the player got for the league
	public const string LEAGUE_ID_PARAM = "pv_league_level";						//	int - the current pvp league level of the player


	public const string LEAGUE_START_EVENT = "indiv_league.start";
	public const string LEAGUE_END_EVENT = "indiv_league.end";				// When the contest reward panel activates
	public const string LEAGUE_REWARD_EVENT = "indiv_league.reward";			// When claim reward is pushed
	public const string LEAGUE_CLICKED = "indiv_league.clicked";				// When the league button on war mode panel is clicked. 

	public const string START_HERO_UPGRADE_EVENT = "Hero.Upgrade";
	public const string PAY_TO_SKIP_HERO_UPGRADE_EVENT = "Hero.SkipUpgrade";

	public const string START_CONVERSION = "ConvertStarted";
	public const string PURCHASE_CATEGORY_CONVERT = "Convert";
	public const string PURCHASE_CATEGORY_PAY_TO_SKIP = "PayToSkip";
	public const string PURCHASE_CATEGORY_UPGRADE_HERO = "UpgradeHero";
	public const string PREMIUM = "premium"; // currency value for premium spends
	public const string BATTLE_VALUE_BATTLE = "battle"; // node type value for a battle node
	public const string VICTORY = "victory"; // outcome value of a won battle (a lost one is "loss")

	public const string GACHA_CLAIM = "PrizeCollect";
	public const string CLAN_TOURNAMENT_END = "Contest.End";

	public const string VIDEO_AD_STARTED = "VideoAd.Started";
	public const string VIDEO_AD_INCOMPLETE = "VideoAd.Incomplete";
	public const string VIDEO_AD_COMPLETE = "VideoAd.Complete";

	public const string CROSS_PROMOTION = "Cross_Promotion";

	public const string REFILL_ALL_CAMPS = "RefillAllCamp";
	public const string SKIP_BUILDING_RECHARGE = "PayToSkipBuildingRecharge";
	public const string BATTLE_BONUS_TROOP_CONSUMED = "BonusBattleTroopConsumed";

	public const string SEARCHED_FOR_ALLIANCE_EVENT = "Clan.Search";				// Event triggered when player enters a valid search term in text field	
	public const string VIEWED_RECOMMENDED_ALLIANCE_EVENT = "Clan.MoreRecommended";// Event triggered when player clicks the 'more' button in 'recommended alliances' section
	public const string VIEWED_ALLIANCE_PROFILE_EVENT = "Clan.Profile";			// Event triggered when player looks at a specific clan's profile

	// GROWTH TARGET
	public const string SKILL_UPGRADE_EVENT = "skill.upgrade";
	public const string SKILL_RESET_EVENT = "skill.reset";
	public const string SKILL_XP_EARNED = "pvp_xp_earnt";
	public const string SKILL_XP_REQUIRED = "xp_remain";
	public const string SKILL_POINTS_TOTAL = "skill_level";
	public const string SKILL_POINTS_AVAILABLE = "skill_balance";

	public const string APP_VIEW = "app.view";
	public const string APP_FUNNEL_PAGE = "app_funnel_page";
	public const string KAMI_HOME_SCREEN = "kami_home_screen";

	// VIDEO TARGET
	public const string VIDEO_WATCHED = "Video.VideoWatched";
	public const string VIDEO_CANCEL = "Video.VideoCancel";
	public const string VIDEO_ERROR = "Video.VideoError";
	public const string VIDEO_GACHA_CLAIM = "Video.VideoGachaClaim";
	public const string VIDDEO_AB_GROUP = "Video.ABGroup";

	public const string VIDEO_ON_EVENT = "Video.VideoAdsSettingsOn";
	public const string VIDEO_OFF_EVENT = "Video.VideoAdsSettingsOff";

	// kami_attack additional parameters
	public const string PVP_OPP_ALLIANCE_ID = "pvp_opp_alliance_id";
	public const string PVP_GHOST_FLAG = "pvp_ghost_flag";
	
	/// <summary>
	/// The quantity is sent as a string, e.g. 5 becomes "5", not as a number.
	/// </summary>
	public static void TrackEvent(string eventName, int quantity)
	{
		Dictionary<string, object> parameters = new Dictionary<string, object>()
			{
				{ QUANTITY_PARAM, "" + quantity }
			};
		GetInstance().DoTrackEvent(eventName, parameters, false);
	}

	/// <summary>
	/// Same as the quantity overload, but with firstTimeOnly the event is logged only if its
	/// PlayerPrefs flag is still 0.
	/// </summary>
	public static void TrackEvent(string eventName, bool firstTimeOnly, int quantity)
	{

		Dictionary<string, object> parameters = new Dictionary<string, object>
		{
            { QUANTITY_PARAM, "" + quantity }
		};

        GetInstance().DoTrackEvent(eventName, parameters, firstTimeOnly);
	}

	public static void TrackEvent(string eventName)
	{
		GetInstance().DoTrackEvent(eventName, null, false);
	}
	
	/// <summary>
	/// The dictionary is not copied. DoLogEvent adds the standard parameters into this same object,
	/// so the caller sees those keys afterwards.
	/// </summary>
	public static void TrackEvent(string eventName, Dictionary<string,  object> parameters)
	{
		GetInstance().DoTrackEvent(eventName, parameters, false);
	}
	
	public static void TrackEvent(string eventName, bool firstTimeOnly)
	{
		GetInstance().DoTrackEvent(eventName, null, firstTimeOnly);
	}
	
	public static void TrackEvent(string eventName, Dictionary<string,  object> parameters, bool firstTimeOnly)
	{
		GetInstance().DoTrackEvent(eventName, parameters, firstTimeOnly);
	}
	
	public static void TrackRetention()
	{
	}

	public static void FirstTimeUserAnalytics()
	{
		// Uses the field without GetInstance, so an instance must already exist through a prior
		// static call or SetInstance.
		instance.DoFirstTimeUserAnalytics();
	}

	public static void Initialize()
	{
	}
	
	/// <summary>
	/// Reached directly or through Disable. DoEndSession moves the state to Ended, after which
	/// events are refused until a new StartSession.
	/// </summary>
	public static void EndSession()
	{
		GetInstance().DoEndSession();
	}

	/// <summary>
	/// Notifications are flushed before the state leaves Started, so any event they send through
	/// this class still passes the session check.
	/// </summary>
	public static void FlushSession()
	{
		Notifications.FlushOpenedNotifications();
		GetInstance().DoFlushSession();
	}

	/// <summary>
	/// Started and Flushed are the expected prior states. Any other state is logged and then
	/// overridden with Ended. This is the only Do method that tolerates a missing
	/// AnalyticsLoggerManager instance.
	/// </summary>
	protected virtual void DoEndSession()
	{
		if (SessionState != AnalyticsSessionState.Started && SessionState != AnalyticsSessionState.Flushed)
			Logger.WarnCh("Analytics", $"Ending session from unexpected state '{SessionState}'.");
		
		SessionState = AnalyticsSessionState.Ended;
		if (AnalyticsLoggerManager.instance != null)
			AnalyticsLoggerManager.instance.EndSession();
	}

	protected virtual void DoFlushSession()
	{
		// Only Started is expected. From any other state a warning is logged, but the state still
		// becomes Flushed, and all later events are refused.
		if (SessionState != AnalyticsSessionState.Started)
			Logger.WarnCh("Analytics", $"Ending session from unexpected state '{SessionState}'.");

		SessionState = AnalyticsSessionState.Flushed;
		AnalyticsLoggerManager.instance.FlushSession();
	}

	/// <summary>
	/// IsEnabled always returns true, so the session is always started. The session-start event is
	/// tracked after DoStartSession, because before that the state is not Started and
	/// CanSendEventInSessionState would drop it. The notification flush runs whether or not the
	/// branch is taken.
	/// </summary>
	public static void StartSession()
	{
		if (IsEnabled)
		{
			GetInstance().DoStartSession();
	
			//track device session start ( this is moved here from Analytics.EnabledDevice)
			TrackEvent(DEVICE_SESSION_START_EVENT);
		}
				
		Logger.InfoCh("DeviceNotifications", "Fetching device notifications opened");

		// Send device notifications
		Notifications.FlushOpenedNotifications();
	}

	/// <summary>
	/// Parses a JSON object of string pairs and keeps only entries whose key and value are both
	/// non-empty, prefixing each key with "notif_". For example, {"id":"42","msg":""} becomes
	/// {"notif_id":"42"}. A null string, a failed parse, or no surviving entries means no event is
	/// sent. The event still goes through DoTrackEvent and its session check.
	/// </summary>
	public static void TrackNotificationOpenedString(string notificationJson) 
	{
		Dictionary<string, string> notification = null;
		if (notificationJson != null) {
			notification = JsonWrapper.Deserialize<Dictionary<string,string>>(notificationJson, true);
		}

		Dictionary<string, object> notificationParams = null;
		if (notification != null) {
			foreach(KeyValuePair<string, string> kvp in notification) {
				if (!String.IsNullOrEmpty(kvp.Key) && !String.IsNullOrEmpty(kvp.Value)) {
					if (notificationParams == null) {
						notificationParams = new Dictionary<string, object>();
					}
					notificationParams["notif_" + kvp.Key] = kvp.Value;
				}
			}
		}

		if (IsEnabled && notificationParams != null) {
			GetInstance().DoTrackEvent("localNotificationOpened", notificationParams, false);
		}
	}

	public static void OnLoggedIn()
	{
		GetInstance().DoOnLoggedIn();
	}

	/// <summary>
	/// Unstarted and Ended are the expected prior states, so a session can be restarted after
	/// EndSession. Started or Flushed only logs a warning before the state is reset to Started.
	/// </summary>
	protected virtual void DoStartSession()
	{
		if ( SessionState != AnalyticsSessionState.Unstarted && SessionState != AnalyticsSessionState.Ended)
			Logger.WarnCh("Analytics", $"Starting session from unexpected state '{SessionState}'.");

		SessionState = AnalyticsSessionState.Started;
		AnalyticsLoggerManager.instance.StartSession();
	}

	protected virtual void DoOnLoggedIn()
	{
		AnalyticsLoggerManager.instance.OnLoggedIn();
	}

	/// <summary>
	/// Stores 0 under the disabled preference and then starts a session. IsEnabled does not read
	/// this preference.
	/// </summary>
	public static void Enable()
	{
		PlayerPrefs.SetInt("pref.analyticsDisabled", 0);
		Analytics.StartSession();
	}
	
	/// <summary>
	/// Stores 1 under the disabled preference and ends the session, so later events are refused by
	/// the session check.
	/// </summary>
	public static void Disable()
	{
		PlayerPrefs.SetInt("pref.analyticsDisabled", 1);
		Analytics.EndSession();
	}
	
	/// <summary>
	/// Returns a constant, so every IsEnabled check in this class passes.
	/// </summary>
	public static bool IsEnabled
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// True only in Started, and Flushed counts as not started. Calling it creates the instance if
	/// none exists.
	/// </summary>
	public static bool IsStarted
	{
		get
		{
			return GetInstance().SessionState == AnalyticsSessionState.Started;
		}
	}

	
	/// <summary>
	/// Creates a base Analytics on first call. After SetInstance(null), the next call creates a
	/// fresh one in the Unstarted state.
	/// </summary>
	static Analytics GetInstance()
	{
		if(instance == null)
		{
			instance = new Analytics();
		}
		return instance;
	}

	public static void SetInstance(Analytics analytics)
	{
		instance = analytics;
	}

	/// <summary>
	/// Stores the last visit as a DateTime.ToBinary string and keeps a running total of elapsed
	/// days, capped at RETENTION_CAP. Traced: the first run has no stored time, so it sends
	/// "RetentionDays0". Two days later, 2 + 0 gives "RetentionDays2". Three days after that, 3 + 2
	/// gives "RetentionDays5". A total of 9 plus a gap of 3 is clamped to 10. Each event is
	/// firstTimeOnly, so a repeated total is not resent.
	/// </summary>
	protected virtual void DoTrackRetention()
	{
		int retentionDays = 0; // default value
		DateTime currentDate = ServerTime.GetInstance().GetCurrentTime();
			
		// Unity returns an empty string for a missing key. A stored value that is not numeric
		// makes Convert.ToInt64 throw.
		string lastRetentionTimeString = PlayerPrefs.GetString(LAST_RETENTION_TIME_KEY);
		if(lastRetentionTimeString != null && !lastRetentionTimeString.Equals(""))
		{
			long lastRetentionLong = Convert.ToInt64(lastRetentionTimeString);
			// A stored 0 is treated like a missing time, so the count restarts from 0.
			if(lastRetentionLong != 0)
			{
			    DateTime lastRetentionDate = DateTime.FromBinary(lastRetentionLong);
				retentionDays = GetDaysBetween(lastRetentionDate, currentDate);
					
				// if we have another retention day event for today?
				if(retentionDays == 0)
				{
					PlayerPrefs.SetString(LAST_RETENTION_TIME_KEY, currentDate.ToBinary().ToString());
					return;
				}
					
				int prevRetentionDays = PlayerPrefs.GetInt(PREV_RETENTION_DAYS_KEY);
				// Once the cap is reached, the method returns without updating the stored time or
				// total.
				if(prevRetentionDays >= RETENTION_CAP)
				{
						return; // no more to track
				}
					
				retentionDays += prevRetentionDays;
				if(retentionDays > RETENTION_CAP)
				{
					retentionDays = RETENTION_CAP;
				}
			}
		}
		PlayerPrefs.SetString(LAST_RETENTION_TIME_KEY, currentDate.ToBinary().ToString());
	    PlayerPrefs.SetInt(PREV_RETENTION_DAYS_KEY, retentionDays);
		string eventName = RETENTION_EVENT_PREFIX + retentionDays;
		TrackEvent(eventName, true);
	}
	
	/// <summary>
	/// TimeSpan.Days truncates to whole days, e.g. 47 hours gives 1. A current time earlier than
	/// lastDate gives a negative count, which the caller adds to the stored total.
	/// </summary>
	int GetDaysBetween(DateTime lastDate, DateTime currentDate)
	{
		TimeSpan timeSinceLastActive = currentDate - lastDate;
			
		int timeSinceInDays =  timeSinceLastActive.Days;
		return timeSinceInDays;
	}

	/// <summary>
	/// The first flag enables "First_" events for every name. The second enables them only for
	/// LOGIN_EVENT. Both depend on GameManager.instance.gameConfig being set.
	/// </summary>
	bool ShouldSendFirstEvent(string eventName)
	{
		// check if event should FirstOf staus should be sent
		return GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.SendFirstTimeAnalyticEvent)
			 || (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.SendFirstTimeAnalyticEventForLoggin) && eventName == LOGIN_EVENT);
	}

	/// <summary>
	/// Only Started returns true. Unstarted is logged as an error, Flushed and Ended as a warning,
	/// and any other value as an error.
	/// </summary>
	bool CanSendEventInSessionState(string eventName)
	{
		bool result = false;

		switch (SessionState)
		{
			case AnalyticsSessionState.Unstarted:
				Logger.ErrorCh("Analytics", ErrorCode.ANALYTIC_ERROR, $"Attempting to send analytic event {eventName} before analytics session has been started.");
				break;

			case AnalyticsSessionState.Started:
				result = true;
				break;

			case AnalyticsSessionState.Flushed:
			case AnalyticsSessionState.Ended:
				Logger.WarnCh("Analytics", ErrorCode.ANALYTIC_ERROR, $"Attempting to send analytic event {eventName} after analytics session has been flushed or ended.");
				break;

			default:
				Logger.ErrorCh("Analytics", ErrorCode.ANALYTIC_ERROR, $"Attempting to send analytic event {eventName} but analytics session is in unexpeted state '{SessionState}'.");
				break;
		}

		return result;
	}

	/// <summary>
	/// The session check runs before the name check, so an empty name in a wrong state logs twice.
	/// With firstTimeOnly, the event is logged only while its flag is 0. Otherwise it is always
	/// logged, preceded by a "First_" copy when the feature flag allows it and the flag is 0. For
	/// example, the first "LoggedIn" may send "First_LoggedIn" and then "LoggedIn".
	/// </summary>
	protected virtual void DoTrackEvent(string eventName, Dictionary<string,  object> parameters, bool firstTimeOnly)
	{
		bool shouldSendEvent = CanSendEventInSessionState(eventName);

		if (string.IsNullOrEmpty(eventName))
		{
			Logger.Warn("Trying to track an event with no names, ignoring");
		}
		else if ( shouldSendEvent)
		{
			if (parameters == null)
			{
				// Replaces a null dictionary so that AddStandardParameters always has an object to
				// fill.
				parameters = new Dictionary<string,  object>();
			}
				
			// PlayerPrefs.GetInt returns 0 for a missing key, so an event never seen before counts
			// as a first occurrence.
			bool isFirstOccurance = PlayerPrefs.GetInt(EVENT_PLAYERPREFS_PREFIX + eventName) == 0;
			if(firstTimeOnly)
			{
				if(isFirstOccurance)
				{
					DoLogEvent(eventName, parameters);
				}
			}
			else
			{
					
				if(ShouldSendFirstEvent(eventName) && isFirstOccurance)
				{
					// The same dictionary is passed to both calls, so the standard parameters are
					// written twice. CONTEST_PARAM keeps the value set by the first call.
					DoLogEvent("First_" + eventName, parameters);
				}
				DoLogEvent(eventName, parameters);
			}
			// The flag is set even when a firstTimeOnly event was suppressed. It is not set when
			// the session check failed, so a dropped first-time event can still be sent later.
			PlayerPrefs.SetInt(EVENT_PLAYERPREFS_PREFIX + eventName, 1);
		}
	}
	
	/// <summary>
	/// Reads GameManager.instance.profile, not any profile a caller passed in, and does nothing
	/// under mocked comms or without a profile. Every key it sets overwrites a caller-supplied
	/// value, except CONTEST_PARAM, which is written only when absent.
	/// </summary>
	protected void AddStandardParameters(Dictionary<string,  object> parameters)
	{
		
		// add the standard set of parameters we want to pass to all events
		if (!GameManager.instance.mockedComms&&GameManager.instance.profile!=null)
		{
			UserProfile userProfile = GameManager.instance.profile;
					
			parameters[TOWN_HALL_LEVEL_PARAM] = userProfile.GetCommandCenterLevel();
			parameters[PLAYER_LEVEL_PARAM] = userProfile.Level.Level;
			parameters[COHORT_PARAM] = userProfile.GetCohort();
			parameters[NODES_COMPLETE_PARAM] = userProfile.GetNumNodesCompleted();
			parameters[HIGHEST_NODE_PARAM] = userProfile.GetHighestNodeCompleted ();
			parameters[DEVICE_PARAM] = GetDevice();
			parameters[OS_PARAM] = GetOS();
			parameters[INSTALL_DATE_PARAM] = userProfile.GetCreationTime(); 
			parameters[DIAMOND_BALANCE_PARAM] = userProfile.GetPremiumResourceAmount();
			parameters[CLAN_CLIDE_PARAM] = userProfile.GetClan() != null ? userProfile.GetClan().clanId : CLAN_CLIDE_PARAM_NO_CLAN_DEFAULT;

			// Stays empty when the player has no clan or none of the contest or war cases apply.
			string contest = "";
			
			Clan clan = userProfile.GetClan();
			if (clan != null)
			{
				ContestHelper contestHelper = null;

				// A clan in an active contest never falls back to the personal contest, even if
				// the alliance contest is not in progress. A personal contest is only considered
				// when the player has a clan.
				if (clan.IsInActiveContest)
				{
					ActiveAllianceContest alliance = clan.ActiveContest;
					if (alliance != null && alliance.IsInProgress())
					{
						contestHelper = alliance.helper;
					}
				}
				else if (userProfile != null && userProfile.activePersonalContest != null && userProfile.activePersonalContest.IsInProgress())
				{
					contestHelper = userProfile.activePersonalContest.helper;
				}

				// A war-dependent contest is reported only while the clan is in a clan war.
				// Otherwise territory war wins over clan war, giving "conquest" before "WAR".
				if (contestHelper != null && (!contestHelper.IsWarDependentContest() || clan.IsInClanWar))
				{
					contest = contestHelper.template.id;
				}
				else if (clan.IsInTerritoryWar)
				{
					contest = "conquest";
				}
				else if (clan.IsInClanWar)
				{
					contest = "WAR";
				}
			}

			if (!parameters.ContainsKey(CONTEST_PARAM))
			{
				parameters[CONTEST_PARAM] = contest;
			}

		}
	}


	/// <summary>
	/// Requires a non-null profile. The currency is the lower-cased enum name, e.g.
	/// ResourceTypes.Gas gives "gas", and the amount is sent as a double. Balances are read at call
	/// time, so whether they include this amount depends on whether the caller applied it first.
	/// Standard parameters are added later by DoLogEvent.
	/// </summary>
	public static void TrackResourceReward(ResourceTypes resourceType, int amount, string source)
	{
		UserProfile profile = GameManager.instance.profile;


		// Query remaining amount player has so we can report a balance (the amount given is the Delta)
		int essence = profile.GetResource (ResourceTypes.Liquid);
		int jade = profile.GetResource (ResourceTypes.Solid);

		Dictionary<string, object> parameters = new Dictionary<string, object>
		{
			{ CURRENCY_PARAM, resourceType.ToString().ToLower() },
			{ AMOUNT_PARAM, (double) amount },
			{ CURRENCY_GIVEN_CATEGORY_PARAM, source },
			{ ESSENCE_BALANCE_PARAM, essence },
			{ JADE_BALANCE_PARAM, jade },
			{ ONYX_PARAM, profile.GetResource (ResourceTypes.Gas) },
			{ GOLD_PARAM, profile.GetResource (ResourceTypes.Gold) }
		};
		

		
		Analytics.TrackEvent(RESOURCE_GIVEN_IN_GAME_EVENT, parameters);
	}

	// ----- 
	static string GetLocale()
	{
		// Reports the device country code as the locale value.
		return new DeviceHelper().GetCountryCode();
	}

	/// <summary>
	/// Any exception from SystemInfo is swallowed and reported as "unknown". GetOS below follows
	/// the same pattern.
	/// </summary>
	static string GetDevice()
	{
		try
		{
			return SystemInfo.deviceModel;
		}
		catch
		{
		}
				
		return "unknown";
	}

	static string GetOS()
	{
		try
		{
			return SystemInfo.operatingSystem;
		}
		catch
		{
		}
				
		return "unknown";
	}

	/// <summary>
	/// Returns a constant. DoFirstTimeUserAnalytics writes the same literal directly.
	/// </summary>
	static string GetPlatform()
	{
		return "android";
	}

	/// <summary>
	/// The override point for logging. It mutates the passed dictionary with the standard
	/// parameters before handing it to AnalyticsLoggerManager.
	/// </summary>
	protected virtual void DoLogEvent(string eventName, Dictionary<string,  object> parameters)
	{
		AddStandardParameters(parameters);
		AnalyticsLoggerManager.instance.LogEvent(eventName, parameters);
	}
	
	/// <summary>
	/// Sends three firstTimeOnly user-property events, each with its own PlayerPrefs flag, so each
	/// is sent at most once per device once a session is Started. The language value is a
	/// SystemLanguage enum boxed as an object, not a string.
	/// </summary>
	void DoFirstTimeUserAnalytics()
	{
		
		// log user platform
		string eventName = PLATFORM_USER_PROP;
		Dictionary<string, object> parameters = new Dictionary<string, object>
		{
			{ Analytics.PLATFORM_PARAM, "android" }
		};
		TrackEvent(eventName, parameters, true);
		
		// log user language
		eventName = LANGUAGE_USER_PROP;
		parameters = new Dictionary<string, object>
		{
			{ Analytics.LANGUAGE_PARAM, Application.systemLanguage }
		};
		TrackEvent(eventName, parameters, true);
		
		// log user locale
		DeviceHelper deviceHelper = new DeviceHelper();
		eventName = LOCALE_USER_PROP;
		parameters = new Dictionary<string, object>
		{
			{ Analytics.LOCALE_PARAM, deviceHelper.GetCountryCode() }
		};
		TrackEvent(eventName, parameters, true);
	}

	/// <summary>
	/// Builds device, app and profile parameters for LOGIN_EVENT. Without a profile only the
	/// device-level keys are sent. DoLogEvent later overwrites CLAN_CLIDE_PARAM and
	/// DIAMOND_BALANCE_PARAM from GameManager.instance.profile, which gives "NoClan" when there is
	/// no clan. LOGIN_EVENT can also produce a "First_" event through its own feature flag.
	/// </summary>
	public static void TrackLogin(UserProfile profile)
	{
		Dictionary<string, object> parameters = new Dictionary<string, object>();


		// information available to us directly from Analytics manager
		VersionInfo version = LoadVersionConfigCommand.LoadLocalVersionInfo();
		// Falls back to "unknown" when no local version info loads, so the key is always present.
		if (version != null)
		{
			parameters[Analytics.APP_VERSION] = version.version;
		}
		else
		{
			parameters[Analytics.APP_VERSION] = "unknown";
		}
		parameters[Analytics.PLATFORM_PARAM] = GetPlatform();
		parameters[Analytics.OS_PARAM] = GetOS();
		parameters[Analytics.DEVICE_PARAM] = GetDevice();
		parameters[Analytics.LANGUAGE_PARAM] = Application.systemLanguage;
		parameters[Analytics.LOCALE_PARAM] = GetLocale();
		
		// information available through the user profile
		if (profile != null)
		{
            parameters[Analytics.PLAYER_HONOR_PARAM] = profile.honour;
			// This prefix string serves as the key here, with the group value taken from the
			// profile.
			parameters[Analytics.TUTORIAL_ABGROUP_PREFIX] = profile.tutorialABGroup;
            if (profile.GetClan() != null)
            {
                parameters[Analytics.CLAN_CLIDE_PARAM] = profile.GetClan().GetId();
            }

            parameters[Analytics.DIAMOND_BALANCE_PARAM] = profile.GetResource(ResourceTypes.Premium);
            parameters[Analytics.ESSENCE_BALANCE_PARAM] = profile.GetResource(ResourceTypes.Liquid);
            parameters[Analytics.JADE_BALANCE_PARAM] = profile.GetResource(ResourceTypes.Solid);
            parameters[Analytics.ONYX_PARAM] = profile.GetResource(ResourceTypes.Gas);
            parameters[Analytics.GOLD_PARAM] = profile.GetResource(ResourceTypes.Gold);

        }



		Analytics.TrackEvent(LOGIN_EVENT, parameters);

	}

}
