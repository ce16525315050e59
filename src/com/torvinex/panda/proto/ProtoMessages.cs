/*
 * Defines protobuf-net message contracts for a server reply envelope and an audit-change request
 * and response pair. BaseResp carries the fields common to a reply: correlation id, request type,
 * status, error details, notifications, feature lists and shard. It also has one nullable property
 * per payload kind, each on its own field tag. ReqAuditChange wraps a repeated list of audit
 * changes, and RespAuditChange is an empty message reachable through BaseResp tag 101. Each class
 * keeps an extension object, so fields it does not declare survive a decode followed by a
 * re-encode.
 */
namespace com.torvinex.panda.proto {
  
  /// <summary>
  /// Only the numeric tags in the ProtoMember attributes identify fields on the wire, so Name
  /// values and property names can change without breaking encoded data, while changing or reusing
  /// a tag number cannot.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"BaseResp")]
  public class BaseResp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Backs tag 1, which is required: protobuf-net always writes it, even when it is 0, and a
    /// decoded message that lacks it fails to deserialize rather than keeping 0.
    /// </summary>
    private int _id;
    /// <summary>
    /// Backs tag 2, which is required like id; it holds the enum's zero value until it is set or
    /// decoded.
    /// </summary>
    private ReqRepType _type;
    /// <summary>
    /// This initializer must equal the DefaultValue on status, because protobuf-net skips writing a
    /// value that matches the default and, on decode, leaves an absent field at whatever the
    /// constructor set; if the two differed, an omitted field would come back as a different
    /// status.
    /// </summary>
    private ReqRepStatus _status = ReqRepStatus.UnknownReqRepStatus;
    /// <summary>
    /// Zero is the default, so an errorCode of 0 costs no bytes; a code of 5 costs a one-byte key
    /// plus one varint byte, while a negative code is sign-extended and takes ten bytes.
    /// </summary>
    private int _errorCode = 0;
    /// <summary>
    /// Kept equal to its DefaultValue for the same round-trip reason as _status; a message decoded
    /// without tag 5 keeps this initial value.
    /// </summary>
    private string _errorMessage = "";
    /// <summary>
    /// A null here means tag 6 is absent: protobuf-net writes nothing for a null reference, and
    /// decoding leaves the field null unless the tag is present.
    /// </summary>
    private NotificationsTO _notifications = null;
    /// <summary>
    /// Readonly and never null, because protobuf-net fills repeated fields by adding to the
    /// existing list, so no setter is needed; decoding into an instance that already holds entries
    /// appends to them instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Features> _unavailableFeatures = new global::System.Collections.Generic.List<Features>();
    /// <summary>
    /// Like errorCode, the shard number is transmitted only when it differs from 0.
    /// </summary>
    private int _shard = 0;
    /// <summary>
    /// Follows the same append-on-decode rule as _unavailableFeatures, and each string is written
    /// as its own tag-9 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _featuresUnderMaintenance = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Each payload field from here down is independent and starts null, and only non-null ones are
    /// encoded; nothing in this class limits a reply to a single payload.
    /// </summary>
    private RespAuditChange _respAuditChange = null;
    private RespLogin _respLogin = null;
    private RespSyncProfile _respSyncProfile = null;
    private RespGetProfile _respGetProfile = null;
    private RespGetNotifications _respGetNotifications = null;
    private RespSaveFullName _respSaveFullName = null;
    private RespSetLocaleConfig _respSetLocaleConfig = null;
    private RespAllInOneLogin _respAllInOneLogin = null;
    private RespPlayersToAttack _respPlayersToAttack = null;
    private RespGetLeaderboard _respGetLeaderboard = null;
    private RespGetClanLeaderboard _respGetClanLeaderboard = null;
    private RespAttackPlayer _respAttackPlayer = null;
    private RespGetFriends _respGetFriends = null;
    private RespGetClidesByFacebook _respGetClidesByFacebook = null;
    private RespGetBattleReplay _respGetBattleReplay = null;
    private RespGetContestLeaderboard _respGetContestLeaderboard = null;
    private RespEnrollContest _respEnrollContest = null;
    private RespEnrollTournament _respEnrollTournament = null;
    private RespGetTournamentRoom _respGetTournamentRoom = null;
    private RespGetTournamentLeaderboard _respGetTournamentLeaderboard = null;
    private RespGetTerritoryWarLeaderboard _respGetTerritoryWarLeaderboard = null;
    private RespGetTerritoryWarNodes _respGetTerritoryWarNodes = null;
    private RespGetLeagueRoom _respGetLeagueRoom = null;
    private RespEnrollLeague _respEnrollLeague = null;
    private RespGetClanTournamentLeaderboard _respGetClanTournamentLeaderboard = null;
    private RespClaimGacha _respClaimGacha = null;
    private RespGetClanTournamentLeaderBoardPosition _respGetClanTournamentLeaderBoardPosition = null;
    private RespClearPersonalPerks _respClearPersonalPerks = null;
    private RespClaimVideoAdReward _respClaimVideoAdReward = null;
    private RespGetClan _respGetClan = null;
    private RespLeaveClan _respLeaveClan = null;
    private RespCreateClan _respCreateClan = null;
    private RespSearchClan _respSearchClan = null;
    private RespGetFriendClans _respGetFriendClans = null;
    private RespRecommendClan _respRecommendClan = null;
    private RespDonateTroop _respDonateTroop = null;
    private RespDonateWarChest _respDonateWarChest = null;
    private RespPlaceWarWeapon _respPlaceWarWeapon = null;
    private RespGetNodeProgress _respGetNodeProgress = null;
    private RespGetNodeWorld _respGetNodeWorld = null;
    private RespValidateReceipt _respValidateReceipt = null;
    private RespGetNewsFeed _respGetNewsFeed = null;
    private RespAttachFacebook _respAttachFacebook = null;
    private RespAttachGameCenter _respAttachGameCenter = null;
    private RespGetIdentity _respGetIdentity = null;
    private RespAttachDeviceCintaToken _respAttachDeviceCintaToken = null;
    private RespAttachGooglePlay _respAttachGooglePlay = null;
    private RespDebugGameContent _respDebugGameContent = null;
    private RespDebugAddNotification _respDebugAddNotification = null;
    private RespDebugAttackPlayer _respDebugAttackPlayer = null;
    private RespDebugGiveBonusBundle _respDebugGiveBonusBundle = null;
    private RespDebugStartClanWar _respDebugStartClanWar = null;

    /// <summary>
    /// Tag 1, like every tag up to 15, has a one-byte key; TwosComplement stores the int as a plain
    /// varint, so an id of 300 takes two bytes and any negative id takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// The enum is encoded by its numeric value, so renumbering ReqRepType members changes what
    /// other peers decode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ReqRepType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// This DefaultValue attribute is what makes protobuf-net omit UnknownReqRepStatus on write, so
    /// it must stay in step with the _status initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ReqRepStatus.UnknownReqRepStatus)]
    public ReqRepStatus status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// This field has no required flag, so a missing tag 4 leaves errorCode at its initializer
    /// rather than failing the decode, unlike id and type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int errorCode
    {
      get { return _errorCode; }
      set { _errorCode = value; }
    }

    /// <summary>
    /// DataFormat.Default on a string means a length-prefixed UTF-8 value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"errorMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string errorMessage
    {
      get { return _errorMessage; }
      set { _errorMessage = value; }
    }
  
    /// <summary>
    /// A nested message, encoded as tag 6, then a length prefix, then the NotificationsTO bytes;
    /// setting it to null removes it from the next encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"notifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NotificationsTO notifications
    {
      get { return _notifications; }
      set { _notifications = value; }
    }

    /// <summary>
    /// There is no IsPacked, so each Features value gets its own key; three small enum values cost
    /// three one-byte keys plus three one-byte varints. The property is getter-only, so callers add
    /// or clear items rather than assigning a new list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"unavailableFeatures", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Features> unavailableFeatures {
      get { return _unavailableFeatures; }
    }
  
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shard
    {
      get { return _shard; }
      set { _shard = value; }
    }

    /// <summary>
    /// Holds free-text strings, unlike unavailableFeatures, which holds enum values; an empty list
    /// is simply absent on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"featuresUnderMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> featuresUnderMaintenance {
      get { return _featuresUnderMaintenance; }
    }

    /// <summary>
    /// Payload tags start at 101 and come in groups (1xx, 3xx, 4xx, 5xx, 7xx, 8xx, 100xx). A tag
    /// from 16 to 2047 needs a two-byte key: for example, 101 gives (101 &lt;&lt; 3) | 2 = 810,
    /// which spans two varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"respAuditChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAuditChange respAuditChange
    {
      get { return _respAuditChange; }
      set { _respAuditChange = value; }
    }
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"respLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespLogin respLogin
    {
      get { return _respLogin; }
      set { _respLogin = value; }
    }
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"respSyncProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSyncProfile respSyncProfile
    {
      get { return _respSyncProfile; }
      set { _respSyncProfile = value; }
    }
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"respGetProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetProfile respGetProfile
    {
      get { return _respGetProfile; }
      set { _respGetProfile = value; }
    }
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"respGetNotifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetNotifications respGetNotifications
    {
      get { return _respGetNotifications; }
      set { _respGetNotifications = value; }
    }
    /// <summary>
    /// Tags 106 to 109 are not declared here; if a message carries one, protobuf-net keeps it in
    /// the extension object instead of a property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"respSaveFullName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSaveFullName respSaveFullName
    {
      get { return _respSaveFullName; }
      set { _respSaveFullName = value; }
    }
    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"respSetLocaleConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSetLocaleConfig respSetLocaleConfig
    {
      get { return _respSetLocaleConfig; }
      set { _respSetLocaleConfig = value; }
    }
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"respAllInOneLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAllInOneLogin respAllInOneLogin
    {
      get { return _respAllInOneLogin; }
      set { _respAllInOneLogin = value; }
    }
    /// <summary>
    /// The tags from 113 to 300 are unclaimed in this contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(301, IsRequired = false, Name=@"respPlayersToAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespPlayersToAttack respPlayersToAttack
    {
      get { return _respPlayersToAttack; }
      set { _respPlayersToAttack = value; }
    }
    [global::ProtoBuf.ProtoMember(302, IsRequired = false, Name=@"respGetLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetLeaderboard respGetLeaderboard
    {
      get { return _respGetLeaderboard; }
      set { _respGetLeaderboard = value; }
    }
    [global::ProtoBuf.ProtoMember(303, IsRequired = false, Name=@"respGetClanLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetClanLeaderboard respGetClanLeaderboard
    {
      get { return _respGetClanLeaderboard; }
      set { _respGetClanLeaderboard = value; }
    }
    [global::ProtoBuf.ProtoMember(304, IsRequired = false, Name=@"respAttackPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAttackPlayer respAttackPlayer
    {
      get { return _respAttackPlayer; }
      set { _respAttackPlayer = value; }
    }
    [global::ProtoBuf.ProtoMember(305, IsRequired = false, Name=@"respGetFriends", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetFriends respGetFriends
    {
      get { return _respGetFriends; }
      set { _respGetFriends = value; }
    }
    [global::ProtoBuf.ProtoMember(306, IsRequired = false, Name=@"respGetClidesByFacebook", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetClidesByFacebook respGetClidesByFacebook
    {
      get { return _respGetClidesByFacebook; }
      set { _respGetClidesByFacebook = value; }
    }
    [global::ProtoBuf.ProtoMember(307, IsRequired = false, Name=@"respGetBattleReplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetBattleReplay respGetBattleReplay
    {
      get { return _respGetBattleReplay; }
      set { _respGetBattleReplay = value; }
    }
    [global::ProtoBuf.ProtoMember(308, IsRequired = false, Name=@"respGetContestLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetContestLeaderboard respGetContestLeaderboard
    {
      get { return _respGetContestLeaderboard; }
      set { _respGetContestLeaderboard = value; }
    }
    [global::ProtoBuf.ProtoMember(309, IsRequired = false, Name=@"respEnrollContest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespEnrollContest respEnrollContest
    {
      get { return _respEnrollContest; }
      set { _respEnrollContest = value; }
    }
    [global::ProtoBuf.ProtoMember(310, IsRequired = false, Name=@"respEnrollTournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespEnrollTournament respEnrollTournament
    {
      get { return _respEnrollTournament; }
      set { _respEnrollTournament = value; }
    }
    [global::ProtoBuf.ProtoMember(311, IsRequired = false, Name=@"respGetTournamentRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetTournamentRoom respGetTournamentRoom
    {
      get { return _respGetTournamentRoom; }
      set { _respGetTournamentRoom = value; }
    }
    [global::ProtoBuf.ProtoMember(312, IsRequired = false, Name=@"respGetTournamentLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetTournamentLeaderboard respGetTournamentLeaderboard
    {
      get { return _respGetTournamentLeaderboard; }
      set { _respGetTournamentLeaderboard = value; }
    }
    [global::ProtoBuf.ProtoMember(313, IsRequired = false, Name=@"respGetTerritoryWarLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetTerritoryWarLeaderboard respGetTerritoryWarLeaderboard
    {
      get { return _respGetTerritoryWarLeaderboard; }
      set { _respGetTerritoryWarLeaderboard = value; }
    }
    [global::ProtoBuf.ProtoMember(314, IsRequired = false, Name=@"respGetTerritoryWarNodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetTerritoryWarNodes respGetTerritoryWarNodes
    {
      get { return _respGetTerritoryWarNodes; }
      set { _respGetTerritoryWarNodes = value; }
    }
    [global::ProtoBuf.ProtoMember(315, IsRequired = false, Name=@"respGetLeagueRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetLeagueRoom respGetLeagueRoom
    {
      get { return _respGetLeagueRoom; }
      set { _respGetLeagueRoom = value; }
    }
    [global::ProtoBuf.ProtoMember(316, IsRequired = false, Name=@"respEnrollLeague", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespEnrollLeague respEnrollLeague
    {
      get { return _respEnrollLeague; }
      set { _respEnrollLeague = value; }
    }
    [global::ProtoBuf.ProtoMember(317, IsRequired = false, Name=@"respGetClanTournamentLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetClanTournamentLeaderboard respGetClanTournamentLeaderboard
    {
      get { return _respGetClanTournamentLeaderboard; }
      set { _respGetClanTournamentLeaderboard = value; }
    }
    [global::ProtoBuf.ProtoMember(318, IsRequired = false, Name=@"respClaimGacha", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespClaimGacha respClaimGacha
    {
      get { return _respClaimGacha; }
      set { _respClaimGacha = value; }
    }
    [global::ProtoBuf.ProtoMember(319, IsRequired = false, Name=@"respGetClanTournamentLeaderBoardPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetClanTournamentLeaderBoardPosition respGetClanTournamentLeaderBoardPosition
    {
      get { return _respGetClanTournamentLeaderBoardPosition; }
      set { _respGetClanTournamentLeaderBoardPosition = value; }
    }
    [global::ProtoBuf.ProtoMember(320, IsRequired = false, Name=@"respClearPersonalPerks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespClearPersonalPerks respClearPersonalPerks
    {
      get { return _respClearPersonalPerks; }
      set { _respClearPersonalPerks = value; }
    }
    [global::ProtoBuf.ProtoMember(321, IsRequired = false, Name=@"respClaimVideoAdReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespClaimVideoAdReward respClaimVideoAdReward
    {
      get { return _respClaimVideoAdReward; }
      set { _respClaimVideoAdReward = value; }
    }
    /// <summary>
    /// Skipped numbers such as 402, 404, 405 and 407 are free within this contract; data that
    /// carries them lands in the extension object until a property claims the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(401, IsRequired = false, Name=@"respGetClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetClan respGetClan
    {
      get { return _respGetClan; }
      set { _respGetClan = value; }
    }
    [global::ProtoBuf.ProtoMember(403, IsRequired = false, Name=@"respLeaveClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespLeaveClan respLeaveClan
    {
      get { return _respLeaveClan; }
      set { _respLeaveClan = value; }
    }
    [global::ProtoBuf.ProtoMember(406, IsRequired = false, Name=@"respCreateClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespCreateClan respCreateClan
    {
      get { return _respCreateClan; }
      set { _respCreateClan = value; }
    }
    [global::ProtoBuf.ProtoMember(408, IsRequired = false, Name=@"respSearchClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSearchClan respSearchClan
    {
      get { return _respSearchClan; }
      set { _respSearchClan = value; }
    }
    /// <summary>
    /// Not a protobuf member: the serializer has no key for RespGetAllClans, so this is never read from the wire.
    /// </summary>
    public RespGetAllClans respGetAllClans { get; set; }
    [global::ProtoBuf.ProtoMember(409, IsRequired = false, Name=@"respGetFriendClans", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetFriendClans respGetFriendClans
    {
      get { return _respGetFriendClans; }
      set { _respGetFriendClans = value; }
    }
    [global::ProtoBuf.ProtoMember(410, IsRequired = false, Name=@"respRecommendClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespRecommendClan respRecommendClan
    {
      get { return _respRecommendClan; }
      set { _respRecommendClan = value; }
    }
    [global::ProtoBuf.ProtoMember(411, IsRequired = false, Name=@"respDonateTroop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespDonateTroop respDonateTroop
    {
      get { return _respDonateTroop; }
      set { _respDonateTroop = value; }
    }
    [global::ProtoBuf.ProtoMember(412, IsRequired = false, Name=@"respDonateWarChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespDonateWarChest respDonateWarChest
    {
      get { return _respDonateWarChest; }
      set { _respDonateWarChest = value; }
    }
    [global::ProtoBuf.ProtoMember(413, IsRequired = false, Name=@"respPlaceWarWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespPlaceWarWeapon respPlaceWarWeapon
    {
      get { return _respPlaceWarWeapon; }
      set { _respPlaceWarWeapon = value; }
    }
    /// <summary>
    /// Tags 500 and 501 form their own group; like every payload property, a value set here is
    /// serialized as a nested message only while it is non-null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(500, IsRequired = false, Name=@"respGetNodeProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetNodeProgress respGetNodeProgress
    {
      get { return _respGetNodeProgress; }
      set { _respGetNodeProgress = value; }
    }
    [global::ProtoBuf.ProtoMember(501, IsRequired = false, Name=@"respGetNodeWorld", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetNodeWorld respGetNodeWorld
    {
      get { return _respGetNodeWorld; }
      set { _respGetNodeWorld = value; }
    }
    [global::ProtoBuf.ProtoMember(700, IsRequired = false, Name=@"respValidateReceipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespValidateReceipt respValidateReceipt
    {
      get { return _respValidateReceipt; }
      set { _respValidateReceipt = value; }
    }
    [global::ProtoBuf.ProtoMember(750, IsRequired = false, Name=@"respGetNewsFeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetNewsFeed respGetNewsFeed
    {
      get { return _respGetNewsFeed; }
      set { _respGetNewsFeed = value; }
    }
    /// <summary>
    /// The attach and identity payloads use 800, 802, 804, 806 and 807; 801, 803 and 805 are not
    /// declared here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(800, IsRequired = false, Name=@"respAttachFacebook", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAttachFacebook respAttachFacebook
    {
      get { return _respAttachFacebook; }
      set { _respAttachFacebook = value; }
    }
    [global::ProtoBuf.ProtoMember(802, IsRequired = false, Name=@"respAttachGameCenter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAttachGameCenter respAttachGameCenter
    {
      get { return _respAttachGameCenter; }
      set { _respAttachGameCenter = value; }
    }
    [global::ProtoBuf.ProtoMember(804, IsRequired = false, Name=@"respGetIdentity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetIdentity respGetIdentity
    {
      get { return _respGetIdentity; }
      set { _respGetIdentity = value; }
    }
    [global::ProtoBuf.ProtoMember(806, IsRequired = false, Name=@"respAttachDeviceCintaToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAttachDeviceCintaToken respAttachDeviceCintaToken
    {
      get { return _respAttachDeviceCintaToken; }
      set { _respAttachDeviceCintaToken = value; }
    }
    [global::ProtoBuf.ProtoMember(807, IsRequired = false, Name=@"respAttachGooglePlay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAttachGooglePlay respAttachGooglePlay
    {
      get { return _respAttachGooglePlay; }
      set { _respAttachGooglePlay = value; }
    }
    /// <summary>
    /// Tags from 2048 upward need a three-byte key: 10002 gives (10002 &lt;&lt; 3) | 2 = 80018,
    /// which needs 17 bits and therefore three varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10002, IsRequired = false, Name=@"respDebugGameContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespDebugGameContent respDebugGameContent
    {
      get { return _respDebugGameContent; }
      set { _respDebugGameContent = value; }
    }
    [global::ProtoBuf.ProtoMember(10005, IsRequired = false, Name=@"respDebugAddNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespDebugAddNotification respDebugAddNotification
    {
      get { return _respDebugAddNotification; }
      set { _respDebugAddNotification = value; }
    }
    [global::ProtoBuf.ProtoMember(10006, IsRequired = false, Name=@"respDebugAttackPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespDebugAttackPlayer respDebugAttackPlayer
    {
      get { return _respDebugAttackPlayer; }
      set { _respDebugAttackPlayer = value; }
    }
    [global::ProtoBuf.ProtoMember(10011, IsRequired = false, Name=@"respDebugGiveBonusBundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespDebugGiveBonusBundle respDebugGiveBonusBundle
    {
      get { return _respDebugGiveBonusBundle; }
      set { _respDebugGiveBonusBundle = value; }
    }
    /// <summary>
    /// This is the highest tag in the contract; the debug group sits far above the others, so new
    /// regular payloads numbered below 10002 cannot collide with it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10012, IsRequired = false, Name=@"respDebugStartClanWar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespDebugStartClanWar respDebugStartClanWar
    {
      get { return _respDebugStartClanWar; }
      set { _respDebugStartClanWar = value; }
    }

    /// <summary>
    /// Created lazily by the helper below, and stays null until unknown fields are read or storage
    /// is requested.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit interface member called by protobuf-net. With createIfMissing false it may
    /// return null; with true it allocates storage in extensionObject. Unrecognized tags are kept
    /// there and written back on the next serialize, so decoding and re-encoding does not drop
    /// them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
  /// <summary>
  /// The request body, which holds a batch of audit changes under a single repeated tag.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ReqAuditChange")]
  public class ReqAuditChange : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A readonly list that decoding appends to. Each element becomes its own tag-1 length-prefixed
    /// nested message, so list order is wire order, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BaseAuditChange> _auditChanges = new global::System.Collections.Generic.List<BaseAuditChange>();
    [global::ProtoBuf.ProtoMember(1, Name=@"auditChanges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BaseAuditChange> auditChanges {
      get { return _auditChanges; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares no fields, so an instance encodes to zero body bytes. Inside BaseResp, a non-null
  /// value still costs its two-byte tag-101 key plus a zero length byte, which lets a reader tell
  /// it apart from null.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RespAuditChange")]
  public class RespAuditChange : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Uses the same lazy extension storage as BaseResp; because this message declares no fields,
    /// every field it receives ends up here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
    
}
