#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;using ProtoBuf;namespace com.torvinex.panda.proto {
#region Enums
  /// <summary>
  /// Every value in these enums is the integer that protobuf-net writes. The Name in each attribute
  /// is the proto-side name and must stay unique within its enum.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"BattleInputTypeTO")]
  public enum BattleInputTypeTO
  {
    
            /// <summary>
            /// Zero stands for "not set". A real input kind added later should take a new number
            /// above 8 rather than reuse 0.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_INPUT", Value = 0)]
    UNKNOWN_INPUT = 0,
    
            /// <summary>
            /// Codes 1 to 8 are the real input kinds. A serialised input keeps only this number, so
            /// reordering or renumbering members changes what values already written decode to.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ADD_UNITS", Value = 1)]
    ADD_UNITS = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"END_BATTLE", Value = 2)]
    END_BATTLE = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ADD_DONATED_UNITS", Value = 3)]
    ADD_DONATED_UNITS = 3,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ADD_BONUS_UNITS", Value = 4)]
    ADD_BONUS_UNITS = 4,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"SELECT_COLLECTABLE", Value = 5)]
    SELECT_COLLECTABLE = 5,
    
            /// <summary>
            /// 6 is a separate code from ADD_UNITS (1). A switch that should treat the two alike
            /// needs a case for each, because a case for one never matches the other.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ADD_UNITS_WITH_DIRECTION", Value = 6)]
    ADD_UNITS_WITH_DIRECTION = 6,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"INTERVAL_INPUT", Value = 7)]
    INTERVAL_INPUT = 7,
    
            /// <summary>
            /// 8 is the highest input kind. As the last member it has no trailing comma, so a new
            /// member after it also needs a comma added here.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ADD_HERO", Value = 8)]
    ADD_HERO = 8
  }
  
  [global::ProtoBuf.ProtoContractAttribute(Name = @"ChatChannelType")]
  public enum ChatChannelType
  {
    
            /// <summary>
            /// This is the only channel, and it starts at 1, not 0. A zero or default value names
            /// no channel here.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ClanChannel", Value = 1)]
    ClanChannel = 1
  }
  
  /// <summary>
  /// Only the kind of perk is encoded. Members 1 to 9 each name one kind, and the enum carries no
  /// amount for a multiplier or armour value.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"ClanPerkType")]
  public enum ClanPerkType
  {
    
            /// <summary>
            /// NoPerk holds 0 so that an unset perk field reads as "no perk" rather than as a real
            /// multiplier.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"NoPerk", Value = 0)]
    NoPerk = 0,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"LiquidCollectionRateMultiplier", Value = 1)]
    LiquidCollectionRateMultiplier = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"AttackDamageMultiplier", Value = 2)]
    AttackDamageMultiplier = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"SolidCollectionRateMultiplier", Value = 3)]
    SolidCollectionRateMultiplier = 3,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"DefenceDamageMultiplier", Value = 4)]
    DefenceDamageMultiplier = 4,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"AttackArmour", Value = 5)]
    AttackArmour = 5,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"DefenceArmour", Value = 6)]
    DefenceArmour = 6,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TroopSpace", Value = 7)]
    TroopSpace = 7,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"SpellSpace", Value = 8)]
    SpellSpace = 8,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"WarPointMultiplier", Value = 9)]
    WarPointMultiplier = 9
  }
  
  [global::ProtoBuf.ProtoContractAttribute(Name = @"ClanRoleTO")]
  public enum ClanRoleTO
  {
    
            /// <summary>
            /// This enum has no zero member. In C#, default(ClanRoleTO) is 0, which names no member
            /// here, so an unset field does not equal None.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"None", Value = 1)]
    None = 1,
    
            /// <summary>
            /// The numbers follow declaration order, not rank. Elder (3) compares greater than
            /// Leader (2), so roles should be tested for equality rather than ranked with &lt; or
            /// &gt;.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Leader", Value = 2)]
    Leader = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Elder", Value = 3)]
    Elder = 3
  }
  
  /// <summary>
  /// No member has the value 0, so default(ClanTypeTO) matches neither a wire member nor one of the
  /// aliases below.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"ClanTypeTO")]
  public enum ClanTypeTO
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ApprovalOnlyClan", Value = 1)]
    ApprovalOnlyClan = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"OpenClan", Value = 2)]
    OpenClan = 2,
    
            /// <summary>
            /// Only the three attributed members carry proto Names. The aliases below have no
            /// ProtoEnum attribute and add C# names only: NoRequestClan pairs with
            /// CLAN_TYPE_CLOSED, OpenClan with CLAN_TYPE_OPEN and ApprovalOnlyClan with
            /// CLAN_TYPE_OPEN_AFTER_APPROVAL.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"NoRequestClan", Value = 3)]
    NoRequestClan = 3,
    // Other names the game uses where a constant is needed (switch cases); same wire values.
    CLAN_TYPE_CLOSED = NoRequestClan,
    /// <summary>
    /// Each alias equals its wire member, so one switch cannot list both CLAN_TYPE_OPEN and
    /// OpenClan as case labels. Both are the constant 2, and the compiler rejects the duplicate
    /// case.
    /// </summary>
    CLAN_TYPE_OPEN = OpenClan,
    /// <summary>
    /// For the value 1, ToString may print either ApprovalOnlyClan or
    /// CLAN_TYPE_OPEN_AFTER_APPROVAL, because .NET does not promise which name it picks for a
    /// duplicated value. Code that stores or compares enum names should not depend on which one
    /// appears.
    /// </summary>
    CLAN_TYPE_OPEN_AFTER_APPROVAL = ApprovalOnlyClan,
  }
  
  /// <summary>
  /// NotInWar holds 0, so an unset status field reads as not in a war. Values 1 to 3 are the other
  /// states.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"ClanWarStatusTO")]
  public enum ClanWarStatusTO
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"NotInWar", Value = 0)]
    NotInWar = 0,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"WaitingForRivals", Value = 1)]
    WaitingForRivals = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"InProgress", Value = 2)]
    InProgress = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Finished", Value = 3)]
    Finished = 3
  }
  
  /// <summary>
  /// In .proto files, enum value names share the scope of their package, so proto-side Names must
  /// be unique across enums and not just within one. The CS prefix keeps CSInProgress and
  /// CSFinished apart from ClanWarStatusTO's InProgress and Finished.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"ContestStatusTO")]
  public enum ContestStatusTO
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"CSNotStarted", Value = 0)]
    CSNotStarted = 0,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"CSInProgress", Value = 1)]
    CSInProgress = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"CSFinished", Value = 2)]
    CSFinished = 2
  }
  
  /// <summary>
  /// 0 is the unknown case, so a declare type that was never set names neither kind of war.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"DeclareTypeTO")]
  public enum DeclareTypeTO
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"UnknownDeclareType", Value = 0)]
    UnknownDeclareType = 0,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"DeclareTypeWar", Value = 1)]
    DeclareTypeWar = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"DeclareTypeTerritoryWar", Value = 2)]
    DeclareTypeTerritoryWar = 2
  }
  
  /// <summary>
  /// Values 1 to 6 are the Apple variants and 7 to 12 the Android ones. Each comes as a production
  /// and sandbox pair, with production odd and sandbox even. No member is 0, and any check by range
  /// or parity depends on this layout staying as it is.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"DeviceType")]
  public enum DeviceType
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Apple_Enterprise_Panda_Production", Value = 1)]
    Apple_Enterprise_Panda_Production = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Apple_Enterprise_Panda_Sandbox", Value = 2)]
    Apple_Enterprise_Panda_Sandbox = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Apple_Standard_Panda_Production", Value = 3)]
    Apple_Standard_Panda_Production = 3,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Apple_Standard_Panda_Sandbox", Value = 4)]
    Apple_Standard_Panda_Sandbox = 4,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Apple_Etest_Panda_Production", Value = 5)]
    Apple_Etest_Panda_Production = 5,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Apple_Etest_Panda_Sandbox", Value = 6)]
    Apple_Etest_Panda_Sandbox = 6,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Android_Enterprise_Panda_Production", Value = 7)]
    Android_Enterprise_Panda_Production = 7,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Android_Enterprise_Panda_Sandbox", Value = 8)]
    Android_Enterprise_Panda_Sandbox = 8,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Android_Standard_Panda_Production", Value = 9)]
    Android_Standard_Panda_Production = 9,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Android_Standard_Panda_Sandbox", Value = 10)]
    Android_Standard_Panda_Sandbox = 10,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Android_Etest_Panda_Production", Value = 11)]
    Android_Etest_Panda_Production = 11,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Android_Etest_Panda_Sandbox", Value = 12)]
    Android_Etest_Panda_Sandbox = 12
  }
  
  /// <summary>
  /// Zero is UNKNOWN_FEATURE and 1 to 15 run without gaps. A new feature should take 16 so that
  /// every existing number keeps its meaning.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"Features")]
  public enum Features
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_FEATURE", Value = 0)]
    UNKNOWN_FEATURE = 0,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"PVP", Value = 1)]
    PVP = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"LEADERBOARD", Value = 2)]
    LEADERBOARD = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"CLAN_LEADERBOARD", Value = 3)]
    CLAN_LEADERBOARD = 3,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"CLAN_WAR", Value = 4)]
    CLAN_WAR = 4,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"CLAN_SEARCH", Value = 5)]
    CLAN_SEARCH = 5,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"CLAN_RECOMMENDATION", Value = 6)]
    CLAN_RECOMMENDATION = 6,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"CLAN_WAR_CONTRIBUTION", Value = 7)]
    CLAN_WAR_CONTRIBUTION = 7,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"CONTEST_LEADERBOARD", Value = 8)]
    CONTEST_LEADERBOARD = 8,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"HALL_OF_FAME", Value = 9)]
    HALL_OF_FAME = 9,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"VIRAL_OFFERS", Value = 10)]
    VIRAL_OFFERS = 10,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TOURNAMENT_REWARD", Value = 11)]
    TOURNAMENT_REWARD = 11,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TOURNAMENT_ENROLL", Value = 12)]
    TOURNAMENT_ENROLL = 12,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TAPJOY", Value = 13)]
    TAPJOY = 13,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"LEAGUES", Value = 14)]
    LEAGUES = 14,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"SYNC_PLAYER_CASTLE_LEVEL_WITH_CLAN", Value = 15)]
    SYNC_PLAYER_CASTLE_LEVEL_WITH_CLAN = 15
  }
  
  /// <summary>
  /// No zero member exists. default(LoginBy) is 0, which differs from UNKNOWN at 1.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"LoginBy")]
  public enum LoginBy
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN", Value = 1)]
    UNKNOWN = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"CINTA", Value = 2)]
    CINTA = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"GAME_CENTER", Value = 3)]
    GAME_CENTER = 3,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"GOOGLE_PLAY", Value = 4)]
    GOOGLE_PLAY = 4,
    // Other names the game uses where a constant is needed (switch cases); same wire values.
    GameCentre = GAME_CENTER,
    GooglePlay = GOOGLE_PLAY,
    /// <summary>
    /// None is an alias for UNKNOWN (1), not for 0. Comparing an unassigned LoginBy with
    /// LoginBy.None therefore gives false.
    /// </summary>
    None = UNKNOWN,
    /// <summary>
    /// TorviNex and CINTA are the same constant 2, so a switch may list only one of them as a case
    /// label.
    /// </summary>
    TorviNex = CINTA,
  }
  
  /// <summary>
  /// GameCenter here is 2 while LoginBy.GAME_CENTER is 3, and GooglePlay here is 6 while
  /// LoginBy.GOOGLE_PLAY is 4. Converting between the two enums needs a map from name to name, not
  /// a cast.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"LookupKeyType")]
  public enum LookupKeyType
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"UnknownLookupKey", Value = 0)]
    UnknownLookupKey = 0,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Facebook", Value = 1)]
    Facebook = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"GameCenter", Value = 2)]
    GameCenter = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Username", Value = 3)]
    Username = 3,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"DeviceToken", Value = 4)]
    DeviceToken = 4,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"DeviceCintaToken", Value = 5)]
    DeviceCintaToken = 5,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"GooglePlay", Value = 6)]
    GooglePlay = 6
  }
  
  /// <summary>
  /// There is no zero member, so a status that was never set matches none of the five states.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"MembershipStatus")]
  public enum MembershipStatus
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Requested", Value = 1)]
    Requested = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Approved", Value = 2)]
    Approved = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Cancelled", Value = 3)]
    Cancelled = 3,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Declined", Value = 4)]
    Declined = 4,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Kicked", Value = 5)]
    Kicked = 5,
    // Other names the game uses where a constant is needed (switch cases); same wire values.
    IS_MEMBER = Approved,
    /// <summary>
    /// The aliases cover only Approved (2) and Declined (4). Requested, Cancelled and Kicked have
    /// no alias, so a switch written with the aliases alone needs a default branch for 1, 3 and 5.
    /// </summary>
    IS_REJECTED = Declined,
  }
  
  [global::ProtoBuf.ProtoContractAttribute(Name = @"MessageTypeTO")]
  public enum MessageTypeTO
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"MsgUnknown", Value = 0)]
    MsgUnknown = 0,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"MsgJoinClan", Value = 1)]
    MsgJoinClan = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"MsgLeaveClan", Value = 2)]
    MsgLeaveClan = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"MsgKickedFromClan", Value = 3)]
    MsgKickedFromClan = 3,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"MsgPromotion", Value = 4)]
    MsgPromotion = 4,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"MsgDemotion", Value = 5)]
    MsgDemotion = 5,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"MsgRecruitmentStart", Value = 6)]
    MsgRecruitmentStart = 6,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"MsgTwitter", Value = 7)]
    MsgTwitter = 7,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"MsgRallyClan", Value = 8)]
    MsgRallyClan = 8
  }
  
  /// <summary>
  /// Values start at Draft = 1 with no zero member, so a status left at 0 is none of the five
  /// states.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"NewsFeedStoryStatus")]
  public enum NewsFeedStoryStatus
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Draft", Value = 1)]
    Draft = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Preview", Value = 2)]
    Preview = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Live", Value = 3)]
    Live = 3,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Stopped", Value = 4)]
    Stopped = 4,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Trashed", Value = 5)]
    Trashed = 5
  }
  
  /// <summary>
  /// The codes fall into blocks: 0 to 15, 500 to 503, 1000 to 1014, 2001, 5001 to 5015, and 10000.
  /// Declaration order mixes these blocks, so the last line of a block is not always its highest
  /// value.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"NotificationType")]
  public enum NotificationType
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"UnknownNotificationType", Value = 0)]
    UnknownNotificationType = 0,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ResourceReward", Value = 1)]
    ResourceReward = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"AvEContestReward", Value = 2)]
    AvEContestReward = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"PersonalTournamentReward", Value = 3)]
    PersonalTournamentReward = 3,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"BonusBundleReward", Value = 4)]
    BonusBundleReward = 4,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TapjoyTopup", Value = 5)]
    TapjoyTopup = 5,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"BuildingReward", Value = 6)]
    BuildingReward = 6,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"LeagueEnd", Value = 7)]
    LeagueEnd = 7,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"LeagueStart", Value = 8)]
    LeagueStart = 8,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"QueuedMembershipChange", Value = 9)]
    QueuedMembershipChange = 9,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"QueuedPersonalTournamentEnd", Value = 10)]
    QueuedPersonalTournamentEnd = 10,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ClanTournamentEnd", Value = 11)]
    ClanTournamentEnd = 11,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"GlobalChat", Value = 12)]
    GlobalChat = 12,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"BuildingUpgradeReward", Value = 13)]
    BuildingUpgradeReward = 13,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"XpReward", Value = 14)]
    XpReward = 14,
    
            /// <summary>
            /// 15 closes the low block, and 16 is the next code in it that no member uses.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ForcedRespecDueToPerksVersionMismatch", Value = 15)]
    ForcedRespecDueToPerksVersionMismatch = 15,
    
            /// <summary>
            /// Wire codes are not assigned in declaration order. This member is 1003 and sits
            /// between 15 and 2001. protobuf-net matches on the number, so a new member needs a
            /// value that no member uses yet, not just the next one after its neighbour.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"MembershipChange", Value = 1003)]
    MembershipChange = 1003,
    
            /// <summary>
            /// 2001 stands alone in its block while QueuedPersonalTournamentEnd keeps 10. The two
            /// are separate codes on the wire, so neither may be renumbered to line up with the
            /// other.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"PersonalTournamentEnd", Value = 2001)]
    PersonalTournamentEnd = 2001,
    
            /// <summary>
            /// The 500 range sits between the 0–15 block and the 1000+ block. Each numeric range
            /// groups related codes, and a new code should go in the block its kind belongs to
            /// rather than after the last line.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"AdminTopup", Value = 500)]
    AdminTopup = 500,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"AdminTrophyAdjust", Value = 501)]
    AdminTrophyAdjust = 501,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"AdminSkillPointsAdjust", Value = 502)]
    AdminSkillPointsAdjust = 502,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"AdminRespec", Value = 503)]
    AdminRespec = 503,
    
            /// <summary>
            /// 1000 opens the block whose 1003 is declared further up as MembershipChange. That
            /// leaves 1000 to 1014 all taken, so the next free code in this block is 1015.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Message", Value = 1000)]
    Message = 1000,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TroopRequest", Value = 1001)]
    TroopRequest = 1001,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ClanLevelUp", Value = 1002)]
    ClanLevelUp = 1002,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"WarStarted", Value = 1004)]
    WarStarted = 1004,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"WarFinished", Value = 1005)]
    WarFinished = 1005,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"WarDeclared", Value = 1006)]
    WarDeclared = 1006,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ClanChat", Value = 1007)]
    ClanChat = 1007,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"MembershipRequest", Value = 1008)]
    MembershipRequest = 1008,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"SharedBattle", Value = 1009)]
    SharedBattle = 1009,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ContestStarted", Value = 1010)]
    ContestStarted = 1010,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ContestFinished", Value = 1011)]
    ContestFinished = 1011,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ContestResult", Value = 1012)]
    ContestResult = 1012,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TerritoryWarStarted", Value = 1013)]
    TerritoryWarStarted = 1013,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TerritoryWarFinished", Value = 1014)]
    TerritoryWarFinished = 1014,
    
            /// <summary>
            /// The 5000 block holds clan state changes such as roles, settings, XP, flags and
            /// trophies, apart from the 1000 block of clan events. A consumer that branches on
            /// ranges would misroute a code placed in the wrong block.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ClanRolesChanged", Value = 5001)]
    ClanRolesChanged = 5001,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ClanSettingsUpdated", Value = 5002)]
    ClanSettingsUpdated = 5002,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ClanXpChange", Value = 5003)]
    ClanXpChange = 5003,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ClanWarFlagChange", Value = 5004)]
    ClanWarFlagChange = 5004,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TroopDonation", Value = 5005)]
    TroopDonation = 5005,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ProcessedMembershipRequests", Value = 5006)]
    ProcessedMembershipRequests = 5006,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Recruitment", Value = 5007)]
    Recruitment = 5007,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ClanTrophyChange", Value = 5008)]
    ClanTrophyChange = 5008,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ClanContestChange", Value = 5009)]
    ClanContestChange = 5009,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"PlayerOnlineStatus", Value = 5010)]
    PlayerOnlineStatus = 5010,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TerritoryNodeClanChange", Value = 5011)]
    TerritoryNodeClanChange = 5011,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TerritoryNodeWeaponChange", Value = 5012)]
    TerritoryNodeWeaponChange = 5012,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"WarChestUpdate", Value = 5013)]
    WarChestUpdate = 5013,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ClanTotalCastleLevelChange", Value = 5014)]
    ClanTotalCastleLevelChange = 5014,
    
            /// <summary>
            /// 5015 is the last code in the 5000 block, so the next one there is 5016.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"VideoReward", Value = 5015)]
    VideoReward = 5015,
    
            /// <summary>
            /// 10000 is far above every other code. That gap leaves the lower blocks free to grow
            /// without colliding with it.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"Deprecated", Value = 10000)]
    Deprecated = 10000
  }
  
  /// <summary>
  /// 0 is the unknown purchase type, so a receipt whose type was never set matches none of the four
  /// purchase kinds.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"ReceiptType")]
  public enum ReceiptType
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"UnknownPurchaseType", Value = 0)]
    UnknownPurchaseType = 0,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ApplePurchase", Value = 1)]
    ApplePurchase = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"GooglePurchase", Value = 2)]
    GooglePurchase = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TapjoyPurchase", Value = 3)]
    TapjoyPurchase = 3,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"DebugPurchase", Value = 4)]
    DebugPurchase = 4
  }
  
  /// <summary>
  /// Each report kind has its own code. OffensiveGlobalChat (6) is separate from
  /// OffensiveClanChatMessage (4), so a check for offensive chat has to test both values.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"ReportType")]
  public enum ReportType
  {
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"UnknownReportType", Value = 0)]
    UnknownReportType = 0,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"OffensiveClanName", Value = 1)]
    OffensiveClanName = 1,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"OffensiveClanDescription", Value = 2)]
    OffensiveClanDescription = 2,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"OffensivePlayerName", Value = 3)]
    OffensivePlayerName = 3,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"OffensiveClanChatMessage", Value = 4)]
    OffensiveClanChatMessage = 4,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"OffensiveBehaviour", Value = 5)]
    OffensiveBehaviour = 5,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"OffensiveGlobalChat", Value = 6)]
    OffensiveGlobalChat = 6
  }
  
  /// <summary>
  /// Casting any int to ReqRepStatus compiles and runs, but only the listed numbers name a member.
  /// For example, an HTTP status of 407 cast here gives a value that matches no case.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"ReqRepStatus")]
  public enum ReqRepStatus
  {
    
            /// <summary>
            /// Zero is the default for an int32 enum in proto, so it reads as unset or unknown.
            /// Real outcomes therefore start at 200.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"UnknownReqRepStatus", Value = 0)]
    UnknownReqRepStatus = 0,
    
            /// <summary>
            /// The codes follow HTTP status numbers, and the gaps at 407, 408 and 502 are unused. A
            /// new status should take a free number and must not reuse an HTTP meaning that already
            /// has a different member here.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"OK", Value = 200)]
    OK = 200,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"FORBIDDEN", Value = 403)]
    FORBIDDEN = 403,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"NOT_FOUND", Value = 404)]
    NOT_FOUND = 404,
    
            /// <summary>
            /// 405 is TIMEOUT here, not the HTTP meaning of that number. Code that maps these
            /// values to or from HTTP statuses by number would misread it.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"TIMEOUT", Value = 405)]
    TIMEOUT = 405,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"WRONG_LOGIN_VERSION", Value = 406)]
    WRONG_LOGIN_VERSION = 406,
    
            /// <summary>
            /// RELOAD, CONTENT_VERSION_RELOAD and UNDER_ATTACK take 409–411, which does not match
            /// the HTTP meanings of those numbers. The member names decide what each value means
            /// here.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"RELOAD", Value = 409)]
    RELOAD = 409,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"CONTENT_VERSION_RELOAD", Value = 410)]
    CONTENT_VERSION_RELOAD = 410,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"UNDER_ATTACK", Value = 411)]
    UNDER_ATTACK = 411,
    
            /// <summary>
            /// ERROR, OUT_OF_SYNC and FEATURE_UNAVAILABLE are the only members at 500 or above,
            /// while FORBIDDEN through UNDER_ATTACK lie between 403 and 411. A range test such as
            /// value &gt;= 500 therefore picks out exactly these three.
            /// </summary>
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"ERROR", Value = 500)]
    ERROR = 500,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"OUT_OF_SYNC", Value = 501)]
    OUT_OF_SYNC = 501,
    
            [global::ProtoBuf.ProtoEnumAttribute(Name = @"FEATURE_UNAVAILABLE", Value = 503)]
    FEATURE_UNAVAILABLE = 503
  }
  
#endregion Enums
}
#endregion Designer generated code
