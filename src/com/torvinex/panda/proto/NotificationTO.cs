/*
 * Defines the protobuf-net contract for one notification message: a header made of a sequenced
 * timestamp, a numeric timestamp, a notification type and an expiry, followed by 45 optional
 * payload members. Each property is a plain get/set wrapper over a private field. The ProtoMember
 * attributes sit on the properties, not the fields, and they drive protobuf-net's reading and
 * writing. Decoding fills only the members whose tags appear in the input and leaves every other
 * member at its field initializer, so a consumer reads notificationType first and then the payload
 * property for that kind. Fields with unrecognized tags go through the IExtensible hook into one
 * extension store per instance.
 */
using ProtoBuf;
using System.ComponentModel;
namespace com.torvinex.panda.proto
{
  /// <summary>
  /// Envelope for one server notification. notificationType says which kind it is, and each kind
  /// has its own nullable payload member, numbered in blocks: 20-30 rewards and leagues, 500-502
  /// admin adjustments, 1000-1014 clan and contest events, 2001 personal tournament, 5001-5015 clan
  /// state changes. Tags are the wire contract, so a tag must never be renumbered or reused for
  /// another type.
  /// </summary>
  [ProtoContract(Name="NotificationTO")]
  public class NotificationTO : IExtensible
  {
    /// <summary>
    /// Empty string, zero and null here match the DefaultValue attributes below. protobuf-net skips
    /// writing a member whose value equals its declared default, so the two must be changed
    /// together or a real value may be lost.
    /// </summary>
    private string _sequencedTimestamp = "";
    /// <summary>
    /// No unit or epoch is fixed by this class. It is a bare long with no link to
    /// sequencedTimestamp or expiry, and nothing here checks one against the other.
    /// </summary>
    private long _timestamp = 0L;
    /// <summary>
    /// UnknownNotificationType is the value a reader sees when field 3 is absent from the stream,
    /// so handlers must treat it as "no type given" and not as a real kind.
    /// </summary>
    private NotificationType _notificationType = NotificationType.UnknownNotificationType;
    /// <summary>
    /// The setter stores any long, negatives included, so any range rule on expiry has to be
    /// enforced by the code that fills it.
    /// </summary>
    private long _expiry = 0L;
    /// <summary>
    /// Every payload field starts as null, and null here means the kind was not in the message.
    /// Reading a payload for a kind that was not sent therefore returns null rather than an empty
    /// object.
    /// </summary>
    private ResourceRewardNotificationTO _resourceRewardNotification = null;
    private ContestThresholdRewardTO _contestThresholdReward = null;
    /// <summary>
    /// The field name and the type differ: bonusBundleReward holds a GenericBuildingRewardTO and
    /// travels as tag 22. Code that switches on payload type should go by the type, not the member
    /// name.
    /// </summary>
    private GenericBuildingRewardTO _bonusBundleReward = null;
    /// <summary>
    /// Holds the building reward payload for tag 23. The class for this type is also used in the
    /// repeated buildingRewards lists of TerritoryWarFinishedNotificationTO in this document.
    /// </summary>
    private BuildingRewardNotificationTO _buildingRewardNotificationTO = null;
    private LeagueEndNotificationTO _leagueEnd = null;
    private LeagueStartNotificationTO _leagueStart = null;
    private ClanTournamentEndNotificationTO _clanTournamentEnd = null;
    /// <summary>
    /// Global chat (tag 27) and clan chat (_chat, tag 1007) are separate fields with separate
    /// types, GlobalChatTO and ChatTO, so a handler must read the one that matches the type.
    /// </summary>
    private GlobalChatTO _globalChat = null;
    private BuildingUpgradeRewardTO _buildingUpgradeRewardTO = null;
    private XpRewardNotificationTO _xpRewardNotification = null;
    private ForcedRespecDueToPerksVersionMismatchNotificationTO _forcedRespecDueToPerksVersionMismatchNotification = null;
    private AdminTrophyAdjustNotificationTO _adminTrophyAdjustNotification = null;
    private AdminSkillPointsAdjustNotificationTO _adminSkillPointsAdjustNotification = null;
    private AdminRespecNotificationTO _adminRespecNotification = null;
    /// <summary>
    /// Declared out of tag order; see the membershipChange property for its tag.
    /// </summary>
    private MembershipTO _membershipChange = null;
    private PersonalTournamentEndNotificationTO _personalTournamentEnd = null;
    private MessageTO _message = null;
    private TroopRequestTO _troopRequest = null;
    private ClanLevelUpTO _clanLevelUp = null;
    /// <summary>
    /// Holds the same type, ClanWarTO, as the clanWar members of both territory war payload classes
    /// in this document, but here it is a top-level kind with its own tag, 1004.
    /// </summary>
    private ClanWarTO _warStarted = null;
    private ClanWarFinishedTO _warFinished = null;
    private ClanWarDeclaredTO _warDeclared = null;
    private ChatTO _chat = null;
    private ClanMembershipRequestTO _membershipRequest = null;
    private SharedBattleTO _sharedBattle = null;
    /// <summary>
    /// _contestStarted and _contestFinished are two fields of one type. If one object is assigned
    /// to both, it is written twice, once under each tag, and a decode builds two separate objects.
    /// </summary>
    private ContestTO _contestStarted = null;
    private ContestTO _contestFinished = null;
    private ContestResultTO _contestResult = null;
    /// <summary>
    /// The payload class for this field, defined in this document, only wraps a ClanWarTO and a
    /// TerritoryWarTO, and either of those can be null inside a non-null payload.
    /// </summary>
    private TerritoryWarStartNotificationTO _territoryWarStarted = null;
    /// <summary>
    /// The payload class keeps its repeated reward lists non-null and empty by default, so a
    /// non-null payload can still carry no rewards at all.
    /// </summary>
    private TerritoryWarFinishedNotificationTO _territoryWarFinished = null;
    private ClanRoleChangeTO _clanRolesChanged = null;
    private ClanSettingsUpdatedNotificationTO _clanSettingsUpdated = null;
    private ClanXpChangeTO _clanXpChange = null;
    private ClanWarFlagChangeNotificationTO _clanWarFlagChange = null;
    /// <summary>
    /// A donation notice in the 5000 block, separate from the troopRequest field at tag 1001. A
    /// request and a donation are different kinds with different types.
    /// </summary>
    private TroopDonationNotificationTO _troopDonation = null;
    /// <summary>
    /// Result of a membership request, tag 5006. The request itself is the membershipRequest field
    /// at 1008 with type ClanMembershipRequestTO.
    /// </summary>
    private ClanMembershipRequestResultTO _processedMembershipRequest = null;
    private ClanRecruitmenChangeNotificationTO _recruitment = null;
    private ClanTrophyChangeNotificationTO _clanTrophyChange = null;
    private ClanContestChangeNotificationTO _clanContestChange = null;
    /// <summary>
    /// Online status is carried in the 5000 block with the clan state members, under tag 5010.
    /// </summary>
    private PlayerOnlineStatusTO _playerOnlineStatus = null;
    private TerritoryNodeClanChangeNotificationTO _territoryNodeClanChange = null;
    private TerritoryNodeWeaponChangeNotificationTO _territoryNodeWeaponChange = null;
    private WarChestTO _warchestUpdate = null;
    private ClanTotalCastleLevelChangeTO _clanTotalCastleLevelChange = null;
    /// <summary>
    /// The last payload field. Its tag, 5015, is the highest number used by any member of this
    /// class.
    /// </summary>
    private VideoRewardNotificationTO _videoReward = null;
    /// <summary>
    /// Holds fields with tags this class does not declare, so a message read and written again
    /// keeps data from newer senders.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// The body is empty, so all initial state comes from the field initializers, which run before
    /// it. A fresh instance therefore matches a decode of an empty buffer: sequencedTimestamp "",
    /// timestamp 0, notificationType UnknownNotificationType, expiry 0, and all 45 payloads null.
    /// </summary>
    public NotificationTO()
    {
    }

    /// <summary>
    /// Kept as a string next to the numeric timestamp. Its format is not parsed here, so code must
    /// not assume it converts to or orders like field 2.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = "sequencedTimestamp", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string sequencedTimestamp
    {
      get
      {
        // The getter returns whatever was last stored, with no defaulting. If a caller set null,
        // it gets null back instead of "".
        return this._sequencedTimestamp;
      }
      set
      {
        // Nothing stops a null assignment. After one, the getter returns null instead of the ""
        // default, so readers that expect a string should allow for null.
        this._sequencedTimestamp = value;
      }
    }

    /// <summary>
    /// TwosComplement writes a plain varint. A negative long therefore always takes ten bytes on
    /// the wire. ZigZag would change the encoding and break existing readers.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = "timestamp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0L)]
    public long timestamp
    {
      get
      {
        return this._timestamp;
      }
      set
      {
        // Stored as given. The wire format (see the summary above) changes how many bytes the
        // value takes, not which values can be set.
        this._timestamp = value;
      }
    }

    /// <summary>
    /// The enum is written as a varint of its numeric value, so the member numbers of
    /// NotificationType are part of the wire contract just like these tags. Setting it to
    /// UnknownNotificationType means field 3 is left out of the output.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = "notificationType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(NotificationType.UnknownNotificationType)]
    public NotificationType notificationType
    {
      get
      {
        return this._notificationType;
      }
      set
      {
        // Changing the type does not touch any payload field. Code that reuses an instance for
        // another kind must null the old payload itself, or both are written.
        this._notificationType = value;
      }
    }

    /// <summary>
    /// Zero is the default and is never written. A reader cannot tell "no expiry sent" from an
    /// explicit zero.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name = "expiry", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0L)]
    public long expiry
    {
      get
      {
        return this._expiry;
      }
      set
      {
        // Stored as is. No check relates expiry to timestamp, so an expiry earlier than the
        // timestamp is accepted.
        this._expiry = value;
      }
    }

    /// <summary>
    /// Payload members are independent optional fields, not a protobuf oneof. Nothing here stops
    /// several from being set at once. Readers should pick the member that matches
    /// notificationType.
    /// </summary>
    [ProtoMember(20, IsRequired = false, Name = "resourceRewardNotification", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ResourceRewardNotificationTO resourceRewardNotification
    {
      get
      {
        return this._resourceRewardNotification;
      }
      set
      {
        this._resourceRewardNotification = value;
      }
    }

    /// <summary>
    /// The threshold reward sits with the reward members at tag 21, apart from the contest event
    /// members at 1010-1012, and it has its own type, ContestThresholdRewardTO.
    /// </summary>
    [ProtoMember(21, IsRequired = false, Name = "contestThresholdReward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ContestThresholdRewardTO contestThresholdReward
    {
      get
      {
        return this._contestThresholdReward;
      }
      set
      {
        this._contestThresholdReward = value;
      }
    }

    /// <summary>
    /// Property type GenericBuildingRewardTO, tag 22. Its name does not match its type, so callers
    /// should go by the type.
    /// </summary>
    [ProtoMember(22, IsRequired = false, Name = "bonusBundleReward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public GenericBuildingRewardTO bonusBundleReward
    {
      get
      {
        return this._bonusBundleReward;
      }
      set
      {
        this._bonusBundleReward = value;
      }
    }

    /// <summary>
    /// The Name string ends in "TO" like the type. The binary encoding uses only tag 23, so
    /// renaming the C# property leaves existing data readable.
    /// </summary>
    [ProtoMember(23, IsRequired = false, Name = "buildingRewardNotificationTO", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public BuildingRewardNotificationTO buildingRewardNotificationTO
    {
      get
      {
        return this._buildingRewardNotificationTO;
      }
      set
      {
        this._buildingRewardNotificationTO = value;
      }
    }

    /// <summary>
    /// League end (24) and league start (25) are separate members with separate types. One message
    /// may set both, since the class does not prevent it.
    /// </summary>
    [ProtoMember(24, IsRequired = false, Name = "leagueEnd", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public LeagueEndNotificationTO leagueEnd
    {
      get
      {
        return this._leagueEnd;
      }
      set
      {
        this._leagueEnd = value;
      }
    }

    [ProtoMember(25, IsRequired = false, Name = "leagueStart", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public LeagueStartNotificationTO leagueStart
    {
      get
      {
        return this._leagueStart;
      }
      set
      {
        this._leagueStart = value;
      }
    }

    /// <summary>
    /// The clan tournament end uses tag 26 in the reward block, while the personal tournament end
    /// uses 2001. The two have different types and are not interchangeable.
    /// </summary>
    [ProtoMember(26, IsRequired = false, Name = "clanTournamentEnd", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanTournamentEndNotificationTO clanTournamentEnd
    {
      get
      {
        return this._clanTournamentEnd;
      }
      set
      {
        this._clanTournamentEnd = value;
      }
    }

    [ProtoMember(27, IsRequired = false, Name = "globalChat", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public GlobalChatTO globalChat
    {
      get
      {
        return this._globalChat;
      }
      set
      {
        this._globalChat = value;
      }
    }

    /// <summary>
    /// An upgrade reward with its own type at tag 28, distinct from the building reward at 23.
    /// </summary>
    [ProtoMember(28, IsRequired = false, Name = "buildingUpgradeRewardTO", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public BuildingUpgradeRewardTO buildingUpgradeRewardTO
    {
      get
      {
        return this._buildingUpgradeRewardTO;
      }
      set
      {
        this._buildingUpgradeRewardTO = value;
      }
    }

    [ProtoMember(29, IsRequired = false, Name = "xpRewardNotification", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public XpRewardNotificationTO xpRewardNotification
    {
      get
      {
        return this._xpRewardNotification;
      }
      set
      {
        this._xpRewardNotification = value;
      }
    }

    /// <summary>
    /// Tag 30 is the highest tag in the 20-30 block. This forced respec has a different type from
    /// the admin respec at 502.
    /// </summary>
    [ProtoMember(30, IsRequired = false, Name = "forcedRespecDueToPerksVersionMismatchNotification", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ForcedRespecDueToPerksVersionMismatchNotificationTO forcedRespecDueToPerksVersionMismatchNotification
    {
      get
      {
        return this._forcedRespecDueToPerksVersionMismatchNotification;
      }
      set
      {
        this._forcedRespecDueToPerksVersionMismatchNotification = value;
      }
    }

    /// <summary>
    /// Admin payloads start at tag 500, apart from the event blocks. Any new admin kind should keep
    /// to this range so it does not collide with them.
    /// </summary>
    [ProtoMember(500, IsRequired = false, Name = "adminTrophyAdjustNotification", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public AdminTrophyAdjustNotificationTO adminTrophyAdjustNotification
    {
      get
      {
        return this._adminTrophyAdjustNotification;
      }
      set
      {
        this._adminTrophyAdjustNotification = value;
      }
    }

    /// <summary>
    /// The admin skill-point adjustment at tag 501, between the trophy adjustment at 500 and the
    /// respec at 502.
    /// </summary>
    [ProtoMember(501, IsRequired = false, Name = "adminSkillPointsAdjustNotification", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public AdminSkillPointsAdjustNotificationTO adminSkillPointsAdjustNotification
    {
      get
      {
        return this._adminSkillPointsAdjustNotification;
      }
      set
      {
        this._adminSkillPointsAdjustNotification = value;
      }
    }

    [ProtoMember(502, IsRequired = false, Name = "adminRespecNotification", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public AdminRespecNotificationTO adminRespecNotification
    {
      get
      {
        return this._adminRespecNotification;
      }
      set
      {
        this._adminRespecNotification = value;
      }
    }

    /// <summary>
    /// Tag 1003 sits among the 1000-series members even though it is declared before them.
    /// Declaration order has no effect on the wire, only the tag number does.
    /// </summary>
    [ProtoMember(1003, IsRequired = false, Name = "membershipChange", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public MembershipTO membershipChange
    {
      get
      {
        return this._membershipChange;
      }
      set
      {
        this._membershipChange = value;
      }
    }

    /// <summary>
    /// The only member in the 2000 range. It is declared between 1003 and 1000, and that placement
    /// has no effect on the wire.
    /// </summary>
    [ProtoMember(2001, IsRequired = false, Name = "personalTournamentEnd", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public PersonalTournamentEndNotificationTO personalTournamentEnd
    {
      get
      {
        return this._personalTournamentEnd;
      }
      set
      {
        this._personalTournamentEnd = value;
      }
    }

    /// <summary>
    /// Tags 1000-1014 form one block, with 1003 declared above. Numbers used here must not be given
    /// to another member.
    /// </summary>
    [ProtoMember(1000, IsRequired = false, Name = "message", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public MessageTO message
    {
      get
      {
        return this._message;
      }
      set
      {
        this._message = value;
      }
    }

    /// <summary>
    /// A troop request at tag 1001. The matching donation notice is troopDonation at 5005.
    /// </summary>
    [ProtoMember(1001, IsRequired = false, Name = "troopRequest", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public TroopRequestTO troopRequest
    {
      get
      {
        return this._troopRequest;
      }
      set
      {
        this._troopRequest = value;
      }
    }

    [ProtoMember(1002, IsRequired = false, Name = "clanLevelUp", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanLevelUpTO clanLevelUp
    {
      get
      {
        return this._clanLevelUp;
      }
      set
      {
        this._clanLevelUp = value;
      }
    }

    /// <summary>
    /// The war start, finish and declaration use tags 1004, 1005 and 1006. The tag order says
    /// nothing about the order in which the events occur.
    /// </summary>
    [ProtoMember(1004, IsRequired = false, Name = "warStarted", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanWarTO warStarted
    {
      get
      {
        return this._warStarted;
      }
      set
      {
        this._warStarted = value;
      }
    }

    [ProtoMember(1005, IsRequired = false, Name = "warFinished", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanWarFinishedTO warFinished
    {
      get
      {
        return this._warFinished;
      }
      set
      {
        this._warFinished = value;
      }
    }

    [ProtoMember(1006, IsRequired = false, Name = "warDeclared", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanWarDeclaredTO warDeclared
    {
      get
      {
        return this._warDeclared;
      }
      set
      {
        this._warDeclared = value;
      }
    }

    [ProtoMember(1007, IsRequired = false, Name = "chat", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ChatTO chat
    {
      get
      {
        return this._chat;
      }
      set
      {
        this._chat = value;
      }
    }

    /// <summary>
    /// An incoming membership request at tag 1008. Its outcome is a separate kind,
    /// processedMembershipRequest at 5006.
    /// </summary>
    [ProtoMember(1008, IsRequired = false, Name = "membershipRequest", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanMembershipRequestTO membershipRequest
    {
      get
      {
        return this._membershipRequest;
      }
      set
      {
        this._membershipRequest = value;
      }
    }

    [ProtoMember(1009, IsRequired = false, Name = "sharedBattle", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public SharedBattleTO sharedBattle
    {
      get
      {
        return this._sharedBattle;
      }
      set
      {
        this._sharedBattle = value;
      }
    }

    /// <summary>
    /// contestStarted and contestFinished share the type ContestTO. Only the tag, 1010 or 1011,
    /// tells them apart, so the two must not be swapped.
    /// </summary>
    [ProtoMember(1010, IsRequired = false, Name = "contestStarted", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ContestTO contestStarted
    {
      get
      {
        return this._contestStarted;
      }
      set
      {
        this._contestStarted = value;
      }
    }

    [ProtoMember(1011, IsRequired = false, Name = "contestFinished", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ContestTO contestFinished
    {
      get
      {
        return this._contestFinished;
      }
      set
      {
        this._contestFinished = value;
      }
    }

    /// <summary>
    /// The contest result has its own type, ContestResultTO, apart from the ContestTO used by
    /// contestStarted and contestFinished.
    /// </summary>
    [ProtoMember(1012, IsRequired = false, Name = "contestResult", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ContestResultTO contestResult
    {
      get
      {
        return this._contestResult;
      }
      set
      {
        this._contestResult = value;
      }
    }

    /// <summary>
    /// Tag 1013. The type is TerritoryWarStartNotificationTO, whose class in this document holds
    /// clanWar and territoryWar.
    /// </summary>
    [ProtoMember(1013, IsRequired = false, Name = "territoryWarStarted", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public TerritoryWarStartNotificationTO territoryWarStarted
    {
      get
      {
        return this._territoryWarStarted;
      }
      set
      {
        this._territoryWarStarted = value;
      }
    }

    /// <summary>
    /// Tag 1014. The type is TerritoryWarFinishedNotificationTO; its list properties have getters
    /// only, so callers add to the lists rather than replace them.
    /// </summary>
    [ProtoMember(1014, IsRequired = false, Name = "territoryWarFinished", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public TerritoryWarFinishedNotificationTO territoryWarFinished
    {
      get
      {
        return this._territoryWarFinished;
      }
      set
      {
        this._territoryWarFinished = value;
      }
    }

    /// <summary>
    /// Clan state change block, 5001-5015. New members of this kind continue from 5016.
    /// </summary>
    [ProtoMember(5001, IsRequired = false, Name = "clanRolesChanged", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanRoleChangeTO clanRolesChanged
    {
      get
      {
        return this._clanRolesChanged;
      }
      set
      {
        this._clanRolesChanged = value;
      }
    }

    /// <summary>
    /// A clan settings update at tag 5002, next to the role change at 5001.
    /// </summary>
    [ProtoMember(5002, IsRequired = false, Name = "clanSettingsUpdated", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanSettingsUpdatedNotificationTO clanSettingsUpdated
    {
      get
      {
        return this._clanSettingsUpdated;
      }
      set
      {
        this._clanSettingsUpdated = value;
      }
    }

    [ProtoMember(5003, IsRequired = false, Name = "clanXpChange", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanXpChangeTO clanXpChange
    {
      get
      {
        return this._clanXpChange;
      }
      set
      {
        this._clanXpChange = value;
      }
    }

    [ProtoMember(5004, IsRequired = false, Name = "clanWarFlagChange", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanWarFlagChangeNotificationTO clanWarFlagChange
    {
      get
      {
        return this._clanWarFlagChange;
      }
      set
      {
        this._clanWarFlagChange = value;
      }
    }

    /// <summary>
    /// Donations go through tag 5005 with their own type, TroopDonationNotificationTO.
    /// </summary>
    [ProtoMember(5005, IsRequired = false, Name = "troopDonation", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public TroopDonationNotificationTO troopDonation
    {
      get
      {
        return this._troopDonation;
      }
      set
      {
        this._troopDonation = value;
      }
    }

    [ProtoMember(5006, IsRequired = false, Name = "processedMembershipRequest", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanMembershipRequestResultTO processedMembershipRequest
    {
      get
      {
        return this._processedMembershipRequest;
      }
      set
      {
        this._processedMembershipRequest = value;
      }
    }

    /// <summary>
    /// The type name is used as it stands. The wire uses only tag 5007.
    /// </summary>
    [ProtoMember(5007, IsRequired = false, Name = "recruitment", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanRecruitmenChangeNotificationTO recruitment
    {
      get
      {
        return this._recruitment;
      }
      set
      {
        this._recruitment = value;
      }
    }

    [ProtoMember(5008, IsRequired = false, Name = "clanTrophyChange", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanTrophyChangeNotificationTO clanTrophyChange
    {
      get
      {
        return this._clanTrophyChange;
      }
      set
      {
        this._clanTrophyChange = value;
      }
    }

    [ProtoMember(5009, IsRequired = false, Name = "clanContestChange", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanContestChangeNotificationTO clanContestChange
    {
      get
      {
        return this._clanContestChange;
      }
      set
      {
        this._clanContestChange = value;
      }
    }

    [ProtoMember(5010, IsRequired = false, Name = "playerOnlineStatus", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public PlayerOnlineStatusTO playerOnlineStatus
    {
      get
      {
        return this._playerOnlineStatus;
      }
      set
      {
        this._playerOnlineStatus = value;
      }
    }

    /// <summary>
    /// Territory node clan change (5011) and weapon change (5012) are separate kinds with separate
    /// types.
    /// </summary>
    [ProtoMember(5011, IsRequired = false, Name = "territoryNodeClanChange", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public TerritoryNodeClanChangeNotificationTO territoryNodeClanChange
    {
      get
      {
        return this._territoryNodeClanChange;
      }
      set
      {
        this._territoryNodeClanChange = value;
      }
    }

    [ProtoMember(5012, IsRequired = false, Name = "territoryNodeWeaponChange", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public TerritoryNodeWeaponChangeNotificationTO territoryNodeWeaponChange
    {
      get
      {
        return this._territoryNodeWeaponChange;
      }
      set
      {
        this._territoryNodeWeaponChange = value;
      }
    }

    /// <summary>
    /// A war chest update at tag 5013, typed WarChestTO.
    /// </summary>
    [ProtoMember(5013, IsRequired = false, Name = "warchestUpdate", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public WarChestTO warchestUpdate
    {
      get
      {
        return this._warchestUpdate;
      }
      set
      {
        this._warchestUpdate = value;
      }
    }

    [ProtoMember(5014, IsRequired = false, Name = "clanTotalCastleLevelChange", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanTotalCastleLevelChangeTO clanTotalCastleLevelChange
    {
      get
      {
        return this._clanTotalCastleLevelChange;
      }
      set
      {
        this._clanTotalCastleLevelChange = value;
      }
    }

    /// <summary>
    /// Tag 5015 is the highest tag this class declares.
    /// </summary>
    [ProtoMember(5015, IsRequired = false, Name = "videoReward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public VideoRewardNotificationTO videoReward
    {
      get
      {
        return this._videoReward;
      }
      // Like every payload setter, it stores the reference without copying, so later changes to
      // the passed object show up in this message.
      set
      {
        this._videoReward = value;
      }
    }

    /// <summary>
    /// protobuf-net calls this to store unknown fields. The instance is created lazily and only
    /// when createIfMissing is true, so a message with no unknown fields allocates nothing.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // The field is passed by ref, so when the helper creates a store it writes it back into
      // extensionObject. Later calls then reuse that same store instead of making a new one.
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
