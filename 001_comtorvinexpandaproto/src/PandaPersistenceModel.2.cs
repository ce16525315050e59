using global::ProtoBuf;
namespace com.torvinex.panda.proto
{
  /// <summary>
  /// The numeric values, not the member names, are what go over the wire, so an existing value must
  /// never be renumbered or reused. Gaps such as 42, 44, 45 and 47 are unassigned, and a new
  /// request type needs a value that no client or server already reads with another meaning.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqRepType")]
  public enum ReqRepType
  {
    /// <summary>
    /// Zero is the default for an enum field, so a message that never set its type reads back as
    /// UnknownReqRepType rather than as a real request.
    /// </summary>
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"UnknownReqRepType", Value=0)]
    UnknownReqRepType = 0,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"AuditChange", Value=1)]
    AuditChange = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Login", Value=2)]
    Login = 2,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetProfile", Value=3)]
    GetProfile = 3,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"SyncProfile", Value=4)]
    SyncProfile = 4,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"SaveFullName", Value=5)]
    SaveFullName = 5,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"SetLocaleConfig", Value=6)]
    SetLocaleConfig = 6,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"AllInOneLogin", Value=7)]
    AllInOneLogin = 7,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"PlayersToAttack", Value=31)]
    PlayersToAttack = 31,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetLeaderboard", Value=32)]
    GetLeaderboard = 32,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetClanLeaderBoard", Value=33)]
    GetClanLeaderBoard = 33,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"AttackPlayer", Value=34)]
    AttackPlayer = 34,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetFriends", Value=35)]
    GetFriends = 35,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetClidesByFacebook", Value=36)]
    GetClidesByFacebook = 36,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetBattleReplay", Value=37)]
    GetBattleReplay = 37,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetFriendClans", Value=38)]
    GetFriendClans = 38,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetContestLeaderboard", Value=39)]
    GetContestLeaderboard = 39,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"EnrollContest", Value=40)]
    EnrollContest = 40,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetClan", Value=41)]
    GetClan = 41,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"LeaveClan", Value=43)]
    LeaveClan = 43,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"CreateClan", Value=46)]
    CreateClan = 46,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"SearchClan", Value=48)]
    SearchClan = 48,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"RecommendClan", Value=49)]
    RecommendClan = 49,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DonateTroop", Value=50)]
    DonateTroop = 50,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"EnrollTournament", Value=51)]
    EnrollTournament = 51,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetTournamentLeaderboard", Value=52)]
    GetTournamentLeaderboard = 52,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DonateWarChest", Value=53)]
    DonateWarChest = 53,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"PlaceWarWeapon", Value=54)]
    PlaceWarWeapon = 54,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetTerritoryWarLeaderBoard", Value=55)]
    GetTerritoryWarLeaderBoard = 55,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetTerritoryWarNodes", Value=56)]
    GetTerritoryWarNodes = 56,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetClanTournamentLeaderBoard", Value=57)]
    GetClanTournamentLeaderBoard = 57,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetClanTournamentLeaderBoardPosition", Value=58)]
    GetClanTournamentLeaderBoardPosition = 58,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetNotifications", Value=60)]
    GetNotifications = 60,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetNodeProgress", Value=80)]
    GetNodeProgress = 80,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetNodeWorld", Value=81)]
    GetNodeWorld = 81,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetTournamentRoom", Value=82)]
    GetTournamentRoom = 82,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetLeagueRoom", Value=83)]
    GetLeagueRoom = 83,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ClaimGacha", Value=85)]
    ClaimGacha = 85,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ClearPersonalPerks", Value=86)]
    ClearPersonalPerks = 86,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ClaimVideoAdReward", Value=87)]
    ClaimVideoAdReward = 87,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ValidateReceipt", Value=90)]
    ValidateReceipt = 90,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetNewsFeed", Value=100)]
    GetNewsFeed = 100,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"AttachFacebook", Value=200)]
    AttachFacebook = 200,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"AttachGameCenter", Value=201)]
    AttachGameCenter = 201,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"AttachDeviceCintaToken", Value=204)]
    AttachDeviceCintaToken = 204,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"AttachGooglePlay", Value=205)]
    AttachGooglePlay = 205,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"GetIdentity", Value=210)]
    GetIdentity = 210,
    /// <summary>
    /// The debug request types start at 10001, which keeps them apart from the ordinary range below
    /// 10100. They are still ordinary members of the same enum and serialize like any other value.
    /// </summary>
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DebugRemoveCloak", Value=10001)]
    DebugRemoveCloak = 10001,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DebugGameContent", Value=10002)]
    DebugGameContent = 10002,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DebugGameClock", Value=10003)]
    DebugGameClock = 10003,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DebugDeletePlayer", Value=10004)]
    DebugDeletePlayer = 10004,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DebugAddNotification", Value=10005)]
    DebugAddNotification = 10005,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DebugEndClanWar", Value=10006)]
    DebugEndClanWar = 10006,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DebugRemoveShield", Value=10007)]
    DebugRemoveShield = 10007,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DebugTroopRequestOverride", Value=10008)]
    DebugTroopRequestOverride = 10008,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DebugAddCloak", Value=10009)]
    DebugAddCloak = 10009,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DebugAttackPlayer", Value=10010)]
    DebugAttackPlayer = 10010,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DebugGiveBonusBundle", Value=10011)]
    DebugGiveBonusBundle = 10011,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"DebugStartClanWar", Value=10012)]
    DebugStartClanWar = 10012,
    /// <summary>
    /// UnknownType sits at 10100, above the whole debug block starting at 10001, so new debug
    /// request types can take values up to 10099 without meeting it.
    /// </summary>
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"UnknownType", Value=10100)]
    UnknownType = 10100,
    // Other names the serializer and the game use for the same wire values.
    DEBUG_ADD_CLOAK = DebugAddCloak,
    DEBUG_ADD_NOTIFICATION = DebugAddNotification,
    DEBUG_DELETE_PLAYER = DebugDeletePlayer,
    DEBUG_GAME_CLOCK = DebugGameClock,
    DEBUG_REMOVE_CLOAK = DebugRemoveCloak,
    GET_ALL_CLANS = SearchClan,
    LOGIN = Login,
    PERFORM_AUDITCHANGE = AuditChange,
    PLACE_STRONGHOLD = PlaceWarWeapon,
    PLAYERS_TO_ATTACK = PlayersToAttack,
    RECOMMEND_CLAN = RecommendClan,
    REQ_ALL_IN_ONE_LOGIN = AllInOneLogin,
    REQ_ATTACH_DEVICE_CINTA_TOKEN = AttachDeviceCintaToken,
    REQ_ATTACH_FACEBOOK = AttachFacebook,
    REQ_ATTACH_GAME_CENTER = AttachGameCenter,
    REQ_ATTACK_PLAYER = AttackPlayer,
    REQ_CLAIM_GACHA = ClaimGacha,
    REQ_DONATE_TROOP = DonateTroop,
    REQ_DONATE_WARCHEST = DonateWarChest,
    REQ_ENROLL_CONTEST = EnrollContest,
    REQ_ENROLL_TOURNAMENT = EnrollTournament,
    REQ_GET_BATTLE_REPLAY = GetBattleReplay,
    REQ_GET_CLAN = GetClan,
    REQ_GET_CLAN_LEADERBOARD = GetClanLeaderBoard,
    REQ_GET_CLAN_TOURNAMENT_LEADERBOARD = GetClanTournamentLeaderBoard,
    REQ_GET_CLAN_TOURNAMENT_LEADER_BOARD_POSITION = GetClanTournamentLeaderBoardPosition,
    REQ_GET_CLIDES_BY_FACEBOOK = GetClidesByFacebook,
    REQ_GET_CONTEST_LEADERBOARD = GetContestLeaderboard,
    REQ_GET_FRIENDS = GetFriends,
    REQ_GET_FRIEND_CLANS = GetFriendClans,
    REQ_GET_IDENTITY = GetIdentity,
    REQ_GET_LEADERBOARD = GetLeaderboard,
    REQ_GET_LEAGUE_ROOM = GetLeagueRoom,
    REQ_GET_NEWS_FEED = GetNewsFeed,
    REQ_GET_NODE_PROGRESS = GetNodeProgress,
    REQ_GET_NODE_WORLD = GetNodeWorld,
    REQ_GET_NOTIFICATIONS = GetNotifications,
    REQ_GET_PROFILE = GetProfile,
    REQ_GET_TERRITORY_WAR_LEADERBOARD = GetTerritoryWarLeaderBoard,
    REQ_GET_TOURNAMENT_LEADERBOARD = GetTournamentLeaderboard,
    REQ_GET_TOURNAMENT_ROOM = GetTournamentRoom,
    REQ_LEAVE_CLAN = LeaveClan,
    RES_ALL_IN_ONE_LOGIN = AttackPlayer,
    RES_ATTACH_FACEBOOK = AttachDeviceCintaToken,
    RES_ATTACH_GAME_CENTER = AttachGooglePlay,
    RES_ATTACK_PLAYER = GetFriendClans,
    RES_AUDIT_CHANGES = Login,
    RES_CLAIM_GACHA = PlaceWarWeapon,
    RES_CLAIM_VIDEO_AD_REWARD = GetClanTournamentLeaderBoard,
    RES_CLEAR_PERSONAL_PERKS = GetTerritoryWarNodes,
    RES_CREATE_CLAN = GetNodeProgress,
    RES_DBG_ADD_CLOAK = DebugAddCloak,
    RES_DBG_ADD_NOTIFICATION = DebugAddNotification,
    RES_DBG_ATTACK_PLAYER = DebugAttackPlayer,
    RES_DBG_DELETE_PLAYER = DebugDeletePlayer,
    RES_DBG_END_CLAN_WAR = DebugEndClanWar,
    RES_DBG_GAME_CONTENT = DebugGameContent,
    RES_DBG_GAME_TIME = DebugGameClock,
    RES_DBG_GIVE_BONUS_BUNDLE = DebugGiveBonusBundle,
    RES_DBG_LOAD_PLAYER = UnknownType,
    RES_DBG_REMOVE_CLOAK = DebugRemoveCloak,
    RES_DBG_REMOVE_SHIELD = DebugRemoveShield,
    RES_DBG_START_CLAN_WAR = DebugStartClanWar,
    RES_DBG_TROOP_REQUEST_OVERRIDE = DebugTroopRequestOverride,
    RES_DONATE_TROOP = ClaimGacha,
    RES_DONATE_WAR_CHEST = ClearPersonalPerks,
    RES_ENROLL_CONTEST = GetClan,
    RES_ENROLL_LEAGUE = GetTournamentLeaderboard,
    RES_ENROLL_TOURNAMENT = LeaveClan,
    RES_ERROR = AuditChange,
    RES_GET_BATTLE_REPLAY = GetContestLeaderboard,
    RES_GET_CLAN = GetClanTournamentLeaderBoardPosition,
    RES_GET_CLAN_LEADERBOARD = GetBattleReplay,
    RES_GET_CLAN_TOURNAMENT_LEADERBOARD = DonateWarChest,
    RES_GET_CLAN_TOURNAMENT_LEADERBOARD_POSITION = GetTerritoryWarLeaderBoard,
    RES_GET_CLIDES_BY_FACEBOOK = PlayersToAttack,
    RES_GET_CONTEST_LEADERBOARD = EnrollContest,
    RES_GET_FRIENDS = AllInOneLogin,
    RES_GET_FRIEND_CLANS = GetTournamentRoom,
    RES_GET_IDENTITY = GetIdentity,
    RES_GET_LEADERBOARD = GetClidesByFacebook,
    RES_GET_LEAGUE_ROOM = EnrollTournament,
    RES_GET_NEWS_FEED = AttachGameCenter,
    RES_GET_NODE_PROGRESS = ValidateReceipt,
    RES_GET_NODE_WORLD = GetNewsFeed,
    RES_GET_NOTIFICATIONS = SetLocaleConfig,
    RES_GET_PROFILE = SaveFullName,
    RES_GET_TERRITORY_WAR_LEADERBOARD = RecommendClan,
    RES_GET_TERRITORY_WAR_NODES = DonateTroop,
    RES_GET_TOURNAMENT_LEADERBOARD = SearchClan,
    RES_GET_TOURNAMENT_ROOM = CreateClan,
    RES_LEAVE_CLAN = GetNotifications,
    RES_LOGIN = GetProfile,
    RES_PLACE_WAR_WEAPON = ClaimVideoAdReward,
    RES_PLAYERS_TO_ATTACK = GetFriends,
    RES_RECOMMEND_CLAN = GetLeagueRoom,
    RES_SAVE_FULLNAME = GetLeaderboard,
    RES_SEARCH_CLAN = GetNodeWorld,
    RES_SET_LOCALE_CONFIG = GetClanLeaderBoard,
    RES_SYNC_PROFILE = SyncProfile,
    RES_VALIDATE_RECEIPT = AttachFacebook,
    RepGetClanMessages = AttachDeviceCintaToken,
    RepGetUserInfo = AttachGooglePlay,
    RepInitPlayer = AttachFacebook,
    RepPlayersData = AttachGameCenter,
    RepRecommendClan = GetIdentity,
    ReqAttachGooglePlay = AttachGooglePlay,
    ReqAuthFB = AuditChange,
    ReqAuthGC = Login,
    ReqCancelAttack = GetProfile,
    ReqCancelTraining = ClaimGacha,
    ReqClearHomeLocation = SyncProfile,
    ReqCompleteBuild = ClaimVideoAdReward,
    ReqCompleteTroopProduction = ClearPersonalPerks,
    ReqDonateTroops = AllInOneLogin,
    ReqGetClanMessages = GetClanLeaderBoard,
    ReqGetLeaderBoard = GetLeaderboard,
    ReqGetNearbyPlayers = AttackPlayer,
    ReqGetNearbyTerritories = GetFriends,
    ReqGetPlayersToAttack = GetClidesByFacebook,
    ReqGetTerritoryNeighbors = GetBattleReplay,
    ReqGetUserInfo = GetFriendClans,
    ReqIntroPlayers = GetContestLeaderboard,
    ReqLandTroops = EnrollContest,
    ReqLeaveClan = LeaveClan,
    ReqLocalNotificationExpired = GetNewsFeed,
    ReqMoveTroops = GetClan,
    ReqPickupBuilding = GetTournamentRoom,
    ReqPlaceAttackers = CreateClan,
    ReqPlayerChangeDetails = DonateTroop,
    ReqPlayersToAttack = PlayersToAttack,
    ReqRecommendClan = RecommendClan,
    ReqRepairDamage = EnrollTournament,
    ReqRequestClanMembership = GetTournamentLeaderboard,
    ReqRespondClanInvite = DonateWarChest,
    ReqRespondClanRequest = PlaceWarWeapon,
    ReqReturnTroops = GetTerritoryWarLeaderBoard,
    ReqSaveAppSettings = GetTerritoryWarNodes,
    ReqSaveFullName = SaveFullName,
    ReqSaveIcon = GetClanTournamentLeaderBoard,
    ReqSearchClan = SearchClan,
    ReqSetLocaleConfig = SetLocaleConfig,
    ReqSetShieldConfig = GetClanTournamentLeaderBoardPosition,
    ReqSpeedUpBuild = GetNodeWorld,
    ReqSpeedUpTroopBuild = GetLeagueRoom,
    ReqStartBuild = GetNodeProgress,
    ReqStartResearch = ValidateReceipt,
    ReqTroopCreation = GetNotifications,
    SAVE_FULLNAME = SaveFullName,
    SET_LANGUAGE_CONFIG = SetLocaleConfig,
    SYNC_PROFILE = SyncProfile,
    UNKNOWN_REQ = UnknownReqRepType,
    UpdAppConfig = DebugAddCloak,
    UpdAttackHistory = DebugDeletePlayer,
    UpdBuildingModifier = DebugStartClanWar,
    UpdMapItems = DebugGameClock,
    UpdNewAttack = DebugAddNotification,
    UpdPProdQueueItemCompleted = UnknownType,
    UpdPlayerData = DebugGameContent,
    UpdPlayerFullName = DebugGiveBonusBundle,
    UpdQueueItemCompleted = DebugTroopRequestOverride,
    UpdServerQueue = DebugRemoveCloak,
    UpdTerritories = DebugEndClanWar,
    UpdTroops = DebugRemoveShield,
    UpdUserInfo = DebugAttackPlayer,
    VALIDATE_RECEIPT = ValidateReceipt,
    claimVideoAdReward = ClaimVideoAdReward,
    clearPersonalPerks = ClearPersonalPerks,
    createclan = CreateClan,
    unused = UnknownReqRepType,
  }
  
  /// <summary>
  /// This enum has no member for zero. A field of this type that was never set holds 0 in memory,
  /// which names no resource kind, so code reading it should not assume the value is one of the
  /// members listed.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ResourceTypeTO")]
  public enum ResourceTypeTO
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Solid", Value=1)]
    Solid = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Liquid", Value=2)]
    Liquid = 2,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Premium", Value=3)]
    Premium = 3,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Gas", Value=4)]
    Gas = 4,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Gold", Value=5)]
    Gold = 5,
    // Other names the serializer and the game use for the same wire values.
    AUTO_COLLECT = Gold,
    BINGO_CARD = Liquid,
    BINGO_COIN = Gas,
    BINGO_TICKET = Gold,
    BINGO_TOKEN = Premium,
    COINS = Premium,
    CONTEST_TOKENS = Gas,
    CREDITS = Solid,
    DIAMOND = Liquid,
    DOUBLE_GATHER = Gas,
    GAS = Gas,
    GOLD = Gold,
    INK = Solid,
    MP = Gold,
    PREMIUM = Premium,
    RESOURCE_GOLD = Gold,
    RESOURCE_LIQUID = Liquid,
    RESOURCE_PREMIUM = Premium,
    ROMA_COIN = Liquid,
    ResourceTypeFood = Liquid,
    ResourceTypeWood = Solid,
    Resource_Gas = Gas,
    SP = Gas,
    TIME_CIRCLE = Premium,
    WOOD = Solid,
    currency3 = Premium,
  }
  
  /// <summary>
  /// Values start at 1 and the member for "no known state" is unknown = 1, not 0. An unset field
  /// therefore holds 0, which matches no member, so a check against unknown will not catch a
  /// missing value.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"StateContext")]
  public enum StateContext
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"unknown", Value=1)]
    unknown = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"loadcanvas", Value=2)]
    loadcanvas = 2,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"canvas", Value=3)]
    canvas = 3,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"worldmap", Value=4)]
    worldmap = 4,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"pvpbattle", Value=5)]
    pvpbattle = 5,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"pvebattle", Value=6)]
    pvebattle = 6,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"visiting", Value=7)]
    visiting = 7,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"selected", Value=8)]
    selected = 8,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"deployunitselected", Value=9)]
    deployunitselected = 9,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"notroops", Value=10)]
    notroops = 10,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"notroopsleft", Value=11)]
    notroopsleft = 11,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"deployedunit", Value=12)]
    deployedunit = 12,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"shop", Value=13)]
    shop = 13,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"reqnotmet", Value=14)]
    reqnotmet = 14,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"info", Value=15)]
    info = 15,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"train", Value=16)]
    train = 16,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"research", Value=17)]
    research = 17,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"dialog", Value=18)]
    dialog = 18,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"upgrade", Value=19)]
    upgrade = 19,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"history", Value=20)]
    history = 20,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"myarmy", Value=21)]
    myarmy = 21,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"alliancetab", Value=22)]
    alliancetab = 22,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"battleresult", Value=23)]
    battleresult = 23,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"constructbuilding", Value=24)]
    constructbuilding = 24,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"sharedtrain", Value=25)]
    sharedtrain = 25,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"variants", Value=26)]
    variants = 26,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"variantupgrade", Value=27)]
    variantupgrade = 27,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"upgradebusy", Value=28)]
    upgradebusy = 28,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"homeland", Value=29)]
    homeland = 29,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"homelandconfirm", Value=30)]
    homelandconfirm = 30,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"editmode", Value=31)]
    editmode = 31,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"selectedvisiting", Value=32)]
    selectedvisiting = 32,
    // Other names the serializer and the game use for the same wire values.
    ATTACK = loadcanvas,
    BUYRSS = visiting,
    BUYSHOP = variantupgrade,
    BUYUNITS = alliancetab,
    BattleComplete = battleresult,
    BattleCompleted = battleresult,
    Battle_TroopChosenFirst = deployunitselected,
    Battle_TroopChosenMid = deployedunit,
    Battle_TroopSelect = pvpbattle,
    BuildStructure = constructbuilding,
    BuildWorld = canvas,
    CADETINTRO = selectedvisiting,
    CLAN = deployunitselected,
    COLLECT = selected,
    COMBAT = reqnotmet,
    COMPLETED = canvas,
    CONFIRM = pvebattle,
    CONTEXT_MAIN = canvas,
    CONTEXT_MAIN_EDIT = editmode,
    Dialog = dialog,
    EditStructure = editmode,
    EditWorld = editmode,
    EntityInfoPanel = info,
    EntityVariantPanel = variants,
    GlobalChatReportConfirmation = dialog,
    HOME_VILLAGE = canvas,
    History = history,
    Home = canvas,
    Homeland = homeland,
    HomelandConfirm = homelandconfirm,
    LEADERBOARD = alliancetab,
    LOGIN = loadcanvas,
    LOSS = train,
    MAIN = canvas,
    MAP = deployedunit,
    MARKET = upgradebusy,
    MARKETBUY = homelandconfirm,
    MARKETSELECT = homeland,
    MARKETSELL = editmode,
    MISSION = dialog,
    MOVE = notroops,
    NEST = homeland,
    NOTIFICATIONS = history,
    POWER = notroopsleft,
    PbuildingLevelPrefix = notroops,
    PchallengeStatus = battleresult,
    PeggframeTapCount = upgradebusy,
    PegmframeMode = train,
    PguiStackTopPopup = homeland,
    PliveTask = alliancetab,
    PmissionMission = notroopsleft,
    PmissionProgress = deployedunit,
    PnurturinDisplayFeature = info,
    PnurturinFeature = reqnotmet,
    PnurturinGroup = shop,
    Popup = dialog,
    PpopupName = research,
    PremiumPurchase = shop,
    PsProdCategory = selected,
    PsProdStatus = visiting,
    PserverMessage = upgrade,
    PserverMessageTap = myarmy,
    PsetupAppType = history,
    PtimerCountdownEnd = variantupgrade,
    PtimerElaspedInGame = sharedtrain,
    PtimerElaspedNewFlag = variants,
    PtimerElaspedTutorialStart = constructbuilding,
    PunitUnit = dialog,
    PuserAll = loadcanvas,
    PuserBundle = deployunitselected,
    PuserCash = pvebattle,
    PuserCastleLevel = editmode,
    PuserCountry = canvas,
    PuserGuideStage = homelandconfirm,
    PuserLang = worldmap,
    PuserLevel = pvpbattle,
    PuserServer = unknown,
    PuserTagPoints = selectedvisiting,
    Quest = worldmap,
    RESEARCH = research,
    RESEARCHSELECT = battleresult,
    Raid = pvpbattle,
    RaidActive = pvpbattle,
    SCOUT = history,
    SETTINGS = myarmy,
    SHARED_TROOP_PANEL = sharedtrain,
    SPINNER = shop,
    STORYSELECTED = unknown,
    STRUCT_LIST = shop,
    Shop = shop,
    ShopPanelContext = shop,
    StateBattleCombat = pvpbattle,
    StoryModeBattle = pvebattle,
    StoryModeWarBattle = pvebattle,
    TERRITORYCLAIMING = constructbuilding,
    TERRITORYVIEWING = sharedtrain,
    TROOP_CAMP = myarmy,
    Tooltip = info,
    Tournament = dialog,
    TrainTroopsDetailsView = train,
    UPGRADE = upgrade,
    UPGRADE_BUSY = upgradebusy,
    UPGRADE_ENTITY = upgrade,
    VALIDATE = pvpbattle,
    VIEWINGCLANTERRITORY = variants,
    VIEWINGINTERNAL = worldmap,
    ViewStructure = selected,
    WIN = info,
    WORLD_MAP = worldmap,
  }
  
  /// <summary>
  /// Only RequestAccepted means the donation went ahead. Every value from 2 up names a reason it
  /// was refused, and 0 stands for a status that was never set.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"TroopDonationStatus")]
  public enum TroopDonationStatus
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"TroopDonationStatusUnknown", Value=0)]
    TroopDonationStatusUnknown = 0,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"RequestAccepted", Value=1)]
    RequestAccepted = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"RequesterNotFound", Value=2)]
    RequesterNotFound = 2,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"RequesterNotInClan", Value=3)]
    RequesterNotInClan = 3,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"RequesterInDiffClan", Value=4)]
    RequesterInDiffClan = 4,
    /// <summary>
    /// The spelling NoEnoughDonationSpace is part of the contract name sent with the enum, so
    /// renaming the member would change the declared name as well as the code.
    /// </summary>
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"NoEnoughDonationSpace", Value=5)]
    NoEnoughDonationSpace = 5,
    // Other names the serializer and the game use for the same wire values.
    Abuse = RequesterNotInClan,
    DONTER_NO_CLAN = RequesterInDiffClan,
    HouseNotFound = NoEnoughDonationSpace,
    Limit = RequesterNotFound,
    NOT_ENOUGH_AREA = NoEnoughDonationSpace,
    OWNER_NO_CLAN = RequesterNotInClan,
    Ok = RequestAccepted,
    SUCCEED = RequestAccepted,
    TroopNotFound = RequesterInDiffClan,
    Unknown = TroopDonationStatusUnknown,
  }
  
  /// <summary>
  /// This enum has no zero member, so an unset UpgradeType field holds a value that names no
  /// upgrade kind.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"UpgradeType")]
  public enum UpgradeType
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Level", Value=1)]
    Level = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Variant", Value=2)]
    Variant = 2,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"SwitchMode", Value=3)]
    SwitchMode = 3,
    // Other names the serializer and the game use for the same wire values.
    BUILD = Variant,
    BUILDALLOW = SwitchMode,
    BUILDING = Level,
    BUILDING_REPAIR = Variant,
    BUILDING_UPGRADE = Level,
    CLAN_UPGRADE = SwitchMode,
    CanvasSize = Variant,
    Downgrade = Level,
    GOLD = Level,
    LEVEL_UP = Level,
    LEVEL_UPGRADE = Level,
    Level_And_CanvasSize = SwitchMode,
    MODE_SWITCH = SwitchMode,
    NONE = Level,
    ProductionRatio = SwitchMode,
    TRAIN_TROOP = Level,
    UPGRADE = Level,
    UPGRADETYPE_MODE = SwitchMode,
    Unlock = Variant,
    Upgrade = Level,
    UpgradeBehaviour = SwitchMode,
    UpgradeType_Building = Level,
    UpgradeType_BuildingVariant = Variant,
    UpgradeType_SwitchBuildingMode = SwitchMode,
    VARIANT = Variant,
    VARIATION = Variant,
    VARIATION_UPGRADE = Variant,
  }
  
  /// <summary>
  /// Accepted and Rejected are the only outcomes of a receipt check. Zero stays apart as unknown,
  /// so a reply that never set the field is never read as Accepted.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ValidationResultType")]
  public enum ValidationResultType
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"UnknownValidationResultType", Value=0)]
    UnknownValidationResultType = 0,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Accepted", Value=1)]
    Accepted = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Rejected", Value=2)]
    Rejected = 2,
    // Other names the serializer and the game use for the same wire values.
    VALID = Accepted,
    ValidationResultNok = Accepted,
    ValidationResultOK = UnknownValidationResultType,
    ValidationResultOK_BubbleReachable = Rejected,
  }
  
  /// <summary>
  /// This enum has only a success value and a single failure value, and nothing at zero. A caller
  /// that tests for donateSuccess treats an unset field as a failure, while one that tests for
  /// donateNotInClan treats it as a success.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"WarChestDonationResult")]
  public enum WarChestDonationResult
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"donateSuccess", Value=1)]
    donateSuccess = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"donateNotInClan", Value=2)]
    donateNotInClan = 2,
    // Other names the serializer and the game use for the same wire values.
    ALLOWED = donateSuccess,
    NOT_ENOUGH_RESOURCE = donateNotInClan,
    NO_CLAN = donateNotInClan,
    Ok = donateSuccess,
    Unknown = donateNotInClan,
    WARCHEST_DONATION_SUCCESS = donateSuccess,
  }
  
  /// <summary>
  /// success is 1, and every value from 2 to 11 is a refusal. Nothing is defined at zero, so an
  /// unset result holds a value that is neither success nor any of the named errors.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"WarWeaponPlaceResult")]
  public enum WarWeaponPlaceResult
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"success", Value=1)]
    success = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"unclassifiedError", Value=2)]
    unclassifiedError = 2,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"placedRecently", Value=3)]
    placedRecently = 3,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"warChestCantAfford", Value=4)]
    warChestCantAfford = 4,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"nodeAlreadyTaken", Value=5)]
    nodeAlreadyTaken = 5,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"notInClan", Value=6)]
    notInClan = 6,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"notRightRole", Value=7)]
    notRightRole = 7,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"warNotFound", Value=8)]
    warNotFound = 8,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"weaponTemplateNotFound", Value=9)]
    weaponTemplateNotFound = 9,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"invalidNodeId", Value=10)]
    invalidNodeId = 10,
    /// <summary>
    /// concurrentRetriesFailed is reported apart from unclassifiedError, so a caller can treat it
    /// differently from the other refusals.
    /// </summary>
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"concurrentRetriesFailed", Value=11)]
    concurrentRetriesFailed = 11,
    // Other names the serializer and the game use for the same wire values.
    ANTIDOTE_ALREADY_ACTIVE = notInClan,
    CANT_PLACE_WEAPONS_ON_SELF = invalidNodeId,
    COOLDOWN_PERIOD = warNotFound,
    EXPIRED = concurrentRetriesFailed,
    FIELD_NOT_RECOGNIZED = nodeAlreadyTaken,
    INSUFFICIENT_ANTIDOTES = notRightRole,
    INVALID_REGIONS = notInClan,
    LEVEL_REQUIREMENT_NOT_MET = weaponTemplateNotFound,
    MAX_SPELL_COUNT_ACHIEVED = warNotFound,
    NO_REGIONS_SELECTED = notRightRole,
    NO_SPELL_AVAILABLE = placedRecently,
    PAYLOAD_INVALID = unclassifiedError,
    PHASE_NOT_ACTIVE = nodeAlreadyTaken,
    PLAYER_HAS_INSUFFICIENT_MANPOWER = warChestCantAfford,
    PLAYER_NOT_IN_ALLIANCE = weaponTemplateNotFound,
    SUCCESS = success,
    USER_DOES_NOT_EXIST = placedRecently,
    USER_DOES_NOT_OWN_WEAPON = warChestCantAfford,
    WAR_HAS_CONCLUDED = unclassifiedError,
    WAR_NOT_IN_ATTACKABLE_STATE = concurrentRetriesFailed,
    WAR_WEAPON_PLACE_PLACED = success,
    WEAPON_ALREADY_ACTIVE = success,
    WEAPON_NOT_PLACED = invalidNodeId,
  }
  
}
