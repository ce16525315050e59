/*
 * Declares the protobuf-net enum contracts for serialized messages: request kinds, resource kinds,
 * UI state contexts, troop-donation, war-chest and war-weapon outcomes, upgrade kinds and receipt
 * validation results. Each member's ProtoEnumAttribute gives the schema name and the integer Value
 * that protobuf writes as a varint, so the numbers, not the C# identifiers, are what peers match
 * on. The enums hold no state and need no call order; other code uses them as field types and as
 * values to compare against.
 */
using global::ProtoBuf;
namespace com.torvinex.panda.proto
{
  /// <summary>
  /// Tags each request/response kind with a fixed number. The numbers form bands with gaps, so a
  /// new kind should take an unused number. Shifting an existing number would make peers built
  /// before and after the change read each other's codes as different kinds.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqRepType")]
  public enum ReqRepType
  {
    /// <summary>
    /// default(ReqRepType) is 0, so an enum field never assigned reads as this unknown kind and not
    /// as a real request.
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
    /// <summary>
    /// Kinds for other players, leaderboards, clans and competitions start here at 31, and no
    /// member holds 8 to 30. A cast such as (ReqRepType)20 still compiles, but Enum.IsDefined
    /// returns false for it.
    /// </summary>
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
    /// <summary>
    /// No member holds 42, 44, 45 or 47 around the clan kinds, and none holds 59 before
    /// GetNotifications.
    /// </summary>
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
    /// <summary>
    /// A further block opens at 80 after the lone 60. No member holds 61 to 79, 84, 88 or 89.
    /// </summary>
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
    /// <summary>
    /// Account-linking kinds sit from 200, with GetIdentity at 210. 202, 203 and 206 to 209 are
    /// unused.
    /// </summary>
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
    /// Debug kinds take 10001 to 10012, well apart from the regular codes. The two bands stay apart
    /// only while regular codes remain below 10001.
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
    /// UnknownType (10100) lies above the debug band and is a different value from
    /// UnknownReqRepType (0). A check against one name never matches the other, so code treating
    /// both as unknown has to test each.
    /// </summary>
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"UnknownType", Value=10100)]
    UnknownType = 10100
  }
  
  /// <summary>
  /// Numbering starts at 1 and no member has 0. default(ResourceTypeTO) is therefore the unnamed
  /// value 0, and Enum.IsDefined returns false for it.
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
    Gold = 5
  }
  
  /// <summary>
  /// Members run from 1 to 32 with no gaps, and unknown is 1 rather than 0. A never-assigned
  /// StateContext is the unnamed value 0, not unknown, so a test for unknown alone misses it.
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
    selectedvisiting = 32
  }
  
  /// <summary>
  /// 0 is the unknown status and 1 is the only acceptance, while 2 to 5 each name a different
  /// refusal. A test for non-zero would count those refusals as success. For example,
  /// RequesterInDiffClan (4) is non-zero yet is not accepted, so callers compare against
  /// RequestAccepted.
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
    /// NoEnoughDonationSpace is the highest status at 5. A new status appended at 6 leaves every
    /// existing code unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"NoEnoughDonationSpace", Value=5)]
    NoEnoughDonationSpace = 5
  }
  
  /// <summary>
  /// Level, Variant and SwitchMode take 1 to 3, and no member has 0, so default(UpgradeType) is
  /// unnamed.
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
    // Other names the game uses where a constant is needed (switch cases); same wire values.
    LEVEL_UP = Level,
    /// <summary>
    /// LEVEL_UP equals Level (1) and VARIATION equals Variant (2). Because the aliases carry no
    /// ProtoEnumAttribute and only repeat those values, the wire still sees just 1, 2 and 3. A
    /// switch cannot list an alias and its original as separate cases, because the duplicate case
    /// labels fail to compile. Enum.GetName or ToString for 1 or 2 may return either of the two
    /// names.
    /// </summary>
    VARIATION = Variant,
  }
  
  /// <summary>
  /// Three outcomes, with 0 as unknown. A zero result is neither Accepted nor Rejected and so falls
  /// through checks for both.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ValidationResultType")]
  public enum ValidationResultType
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"UnknownValidationResultType", Value=0)]
    UnknownValidationResultType = 0,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Accepted", Value=1)]
    Accepted = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Rejected", Value=2)]
    Rejected = 2
  }
  
  /// <summary>
  /// Only two outcomes, starting at 1. default(WarChestDonationResult) is 0 and matches neither, so
  /// a result never set is not taken as donateSuccess.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"WarChestDonationResult")]
  public enum WarChestDonationResult
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"donateSuccess", Value=1)]
    donateSuccess = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"donateNotInClan", Value=2)]
    donateNotInClan = 2
  }
  
  /// <summary>
  /// success is 1, not 0, and every value from 2 to 11 names a failure reason. As with most enums
  /// here, 0 has no name, so a result never set matches no member.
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
    /// concurrentRetriesFailed is the highest code at 11. A new reason appended at 12 keeps all
    /// existing codes stable for peers that already use them.
    /// </summary>
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"concurrentRetriesFailed", Value=11)]
    concurrentRetriesFailed = 11
  }
  
}
