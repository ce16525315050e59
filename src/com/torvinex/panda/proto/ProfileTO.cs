/*
 * Describes one player profile as a protobuf-net message. It has about sixty members, each bound
 * to a fixed wire number between 1 and 100, covering identity strings, counters, time values, clan
 * and league state, lists of ids and three nested messages. Every property is either a plain field
 * behind a getter and setter or a getter over a list created with the object, so nothing is
 * validated or derived here and related members can disagree. protobuf-net writes each scalar only
 * when it differs from its DefaultValue and rebuilds missing ones from the field initializers.
 * Undeclared field numbers are kept in the extension object and written back.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProfileTO")]
  public class ProfileTO : global::ProtoBuf.IExtensible
  {
    public ProfileTO() {}
    
    /// <summary>
    /// Each scalar initializer below equals the DefaultValue on its property, and the pair must
    /// stay equal. protobuf-net skips writing a value equal to DefaultValue, and on reading it
    /// leaves the initializer in place when the field is absent, so a mismatch would turn a stored
    /// value back into the initializer. protobuf-net also writes nothing for null, so a string
    /// member set to null reads back as its initializer.
    /// </summary>
    private string _clide = "";
    private string _username = "";
    /// <summary>
    /// Integer members use TwosComplement, a varint without zigzag. A value from 0 to 127 takes one
    /// byte after the tag and 300 takes two, while any negative value takes ten bytes but still
    /// round-trips unchanged.
    /// </summary>
    private int _xp = 0;
    private int _level = 0;
    private int _trophy = 0;
    /// <summary>
    /// Time members are plain longs with no unit or epoch fixed here. Nothing keeps any pair of
    /// them in order, so createdTime, lastLoginTime, auditBeginTime and auditEndTime may hold any
    /// values relative to each other.
    /// </summary>
    private long _lastLoginTime = 0L;
    private long _createdTime = 0L;
    private string _localeKey = "";
    private long _shieldExpiry = 0L;
    private long _cloakExpiry = 0L;
    private string _cloakedBy = "";
    private long _lastActiveTime = 0L;
    private string _clanId = "";
    private string _clanMembershipID = "";
    private long _lastTroopRequestTime = 0L;
    private long _auditBeginTime = 0L;
    private long _auditEndTime = 0L;
    /// <summary>
    /// List members have no setter and are never null. protobuf-net adds each element it reads, so
    /// reading into an instance that already holds items appends to them. None of the lists is
    /// packed, so every element carries its own tag, and an empty list writes nothing at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _collectableItemIDs = new global::System.Collections.Generic.List<string>();
    private long _clanJoinTime = 0L;
    /// <summary>
    /// Written as a varint of the enum's underlying value. An instance whose role equals
    /// ClanRoleTO.None omits field 33 entirely.
    /// </summary>
    private ClanRoleTO _clanRole = ClanRoleTO.None;
    /// <summary>
    /// Field 40 holds one int per element, each with its own tag. Order and duplicates are kept
    /// exactly as given because this is a List, not a set.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _onboardingFlags = new global::System.Collections.Generic.List<int>();
    private int _tutorialABGroup = 0;
    private int _permissions = 0;
    private string _lastActiveNodeId = "";
    private int _troopsDonated = 0;
    private string _clanName = "";
    /// <summary>
    /// Nested message at field 46 under the name ongingBattle. Null means absent, and a message
    /// without field 46 leaves it null on read.
    /// </summary>
    private OngoingBattleTO _ongingBattle = null;
    private int _nodeABGroup = 0;
    private long _totalSpentPremium = 0L;
    /// <summary>
    /// Nested messages at field 49; each element is written as its own length-delimited entry under
    /// that tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShieldPurchaseTO> _shieldBuyTimes = new global::System.Collections.Generic.List<ShieldPurchaseTO>();
    private readonly global::System.Collections.Generic.List<string> _tags = new global::System.Collections.Generic.List<string>();
    private bool _lottery = false;
    private readonly global::System.Collections.Generic.List<string> _claimedViralIds = new global::System.Collections.Generic.List<string>();
    private string _homeland = "";
    private long _lotteryTime = 0L;
    private string _matchingType = "";
    /// <summary>
    /// Nested message at field 57. It stays null until it is set or read from a message that
    /// contains it, so code reading through it needs a null check.
    /// </summary>
    private EnergyStateTO _energy = null;
    private int _totalBoosts = 0;
    private long _lotteryTotal = 0L;
    private int _consecutiveSessionsWithoutTraining = 0;
    private int _consecutiveSessionsWithoutBattle = 0;
    private string _leagueRoomId = "";
    private string _currentLeagueId = "";
    private bool _enrolledInLeague = false;
    private int _totalLeaguePoints = 0;
    private string _currentBadgeId = "";
    private long _leagueStartTime = 0L;
    /// <summary>
    /// currentLeagueStreakScore is not kept at or below maxLeagueStreakScore here; each one is set
    /// on its own.
    /// </summary>
    private int _currentLeagueStreakScore = 0;
    private int _maxLeagueStreakScore = 0;
    private long _lotteryPackTime = 0L;
    /// <summary>
    /// skillPointsAvailable, skillPointsSpent and skillXp are independent ints; nothing here adds,
    /// checks or caps them against each other.
    /// </summary>
    private int _skillPointsAvailable = 0;
    private int _skillPointsSpent = 0;
    private int _skillXp = 0;
    private string _canvasSize = "";
    private readonly global::System.Collections.Generic.List<ResourceTO> _resources = new global::System.Collections.Generic.List<ResourceTO>();
    /// <summary>
    /// Wire numbers, not property names, identify members. Renaming clide or any other property
    /// keeps old data readable, while changing a number makes readers treat the old data as an
    /// unknown field.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    /// <summary>
    /// xp and level are stored independently; nothing here derives level from xp.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int xp
    {
      get { return _xp; }
      set { _xp = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Field 5 is not declared, so numbering goes from 4 to 6. Any field 5 found in a message is
    /// kept in the extension object and written back unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int trophy
    {
      get { return _trophy; }
      set { _trophy = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"lastLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long lastLoginTime
    {
      get { return _lastLoginTime; }
      set { _lastLoginTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"createdTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long createdTime
    {
      get { return _createdTime; }
      set { _createdTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"localeKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string localeKey
    {
      get { return _localeKey; }
      set { _localeKey = value; }
    }
    /// <summary>
    /// Numbers jump from 9 to 20 here, and data under 10 through 19 is likewise preserved as
    /// unknown fields rather than dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"shieldExpiry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long shieldExpiry
    {
      get { return _shieldExpiry; }
      set { _shieldExpiry = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"cloakExpiry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long cloakExpiry
    {
      get { return _cloakExpiry; }
      set { _cloakExpiry = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"cloakedBy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string cloakedBy
    {
      get { return _cloakedBy; }
      set { _cloakedBy = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"lastActiveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long lastActiveTime
    {
      get { return _lastActiveTime; }
      set { _lastActiveTime = value; }
    }
    /// <summary>
    /// clanId, clanMembershipID, clanName, clanRole and clanJoinTime are separate members; clearing
    /// one leaves the others as they were.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanId
    {
      get { return _clanId; }
      set { _clanId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"clanMembershipID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanMembershipID
    {
      get { return _clanMembershipID; }
      set { _clanMembershipID = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"lastTroopRequestTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long lastTroopRequestTime
    {
      get { return _lastTroopRequestTime; }
      set { _lastTroopRequestTime = value; }
    }
    /// <summary>
    /// Number 27 is skipped between lastTroopRequestTime and this member.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name=@"auditBeginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long auditBeginTime
    {
      get { return _auditBeginTime; }
      set { _auditBeginTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name=@"auditEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long auditEndTime
    {
      get { return _auditEndTime; }
      set { _auditEndTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(30, Name=@"collectableItemIDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> collectableItemIDs
    {
      get { return _collectableItemIDs; }
    }
    /// <summary>
    /// Number 31 is skipped in this class even though ProfileDataTO uses 31 for its own list.
    /// Numbers are scoped to each message, so the two do not collide.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = false, Name=@"clanJoinTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long clanJoinTime
    {
      get { return _clanJoinTime; }
      set { _clanJoinTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = false, Name=@"clanRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ClanRoleTO.None)]
    public ClanRoleTO clanRole
    {
      get { return _clanRole; }
      set { _clanRole = value; }
    }
    /// <summary>
    /// Numbers 34 to 39 are not declared; numbering resumes at 40.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(40, Name=@"onboardingFlags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> onboardingFlags
    {
      get { return _onboardingFlags; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(41, IsRequired = false, Name=@"tutorialABGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int tutorialABGroup
    {
      get { return _tutorialABGroup; }
      set { _tutorialABGroup = value; }
    }
    /// <summary>
    /// Stored as a single int with default 0; this class gives the value no meaning and checks
    /// nothing when it changes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(42, IsRequired = false, Name=@"permissions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int permissions
    {
      get { return _permissions; }
      set { _permissions = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(43, IsRequired = false, Name=@"lastActiveNodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lastActiveNodeId
    {
      get { return _lastActiveNodeId; }
      set { _lastActiveNodeId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(44, IsRequired = false, Name=@"troopsDonated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int troopsDonated
    {
      get { return _troopsDonated; }
      set { _troopsDonated = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(45, IsRequired = false, Name=@"clanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanName
    {
      get { return _clanName; }
      set { _clanName = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(46, IsRequired = false, Name=@"ongingBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OngoingBattleTO ongingBattle
    {
      get { return _ongingBattle; }
      set { _ongingBattle = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(47, IsRequired = false, Name=@"nodeABGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int nodeABGroup
    {
      get { return _nodeABGroup; }
      set { _nodeABGroup = value; }
    }
    /// <summary>
    /// A long, unlike most counters here which are int, so it can hold values past int.MaxValue
    /// (2,147,483,647).
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(48, IsRequired = false, Name=@"totalSpentPremium", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long totalSpentPremium
    {
      get { return _totalSpentPremium; }
      set { _totalSpentPremium = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(49, Name=@"shieldBuyTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShieldPurchaseTO> shieldBuyTimes
    {
      get { return _shieldBuyTimes; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(50, Name=@"tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> tags
    {
      get { return _tags; }
    }
    /// <summary>
    /// A bool with default false, so only true is written as field 51. lotteryTime, lotteryTotal
    /// and lotteryPackTime are separate members that do not depend on it here.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(51, IsRequired = false, Name=@"lottery", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool lottery
    {
      get { return _lottery; }
      set { _lottery = value; }
    }
    /// <summary>
    /// Number 52 is skipped between lottery and claimedViralIds.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(53, Name=@"claimedViralIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> claimedViralIds
    {
      get { return _claimedViralIds; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(54, IsRequired = false, Name=@"homeland", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string homeland
    {
      get { return _homeland; }
      set { _homeland = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(55, IsRequired = false, Name=@"lotteryTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long lotteryTime
    {
      get { return _lotteryTime; }
      set { _lotteryTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(56, IsRequired = false, Name=@"matchingType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string matchingType
    {
      get { return _matchingType; }
      set { _matchingType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(57, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EnergyStateTO energy
    {
      get { return _energy; }
      set { _energy = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(58, IsRequired = false, Name=@"totalBoosts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int totalBoosts
    {
      get { return _totalBoosts; }
      set { _totalBoosts = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(59, IsRequired = false, Name=@"lotteryTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long lotteryTotal
    {
      get { return _lotteryTotal; }
      set { _lotteryTotal = value; }
    }
    /// <summary>
    /// This counter and the one after it are ordinary ints with no reset or increment logic here;
    /// the serializer only stores whatever value was last assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(60, IsRequired = false, Name=@"consecutiveSessionsWithoutTraining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int consecutiveSessionsWithoutTraining
    {
      get { return _consecutiveSessionsWithoutTraining; }
      set { _consecutiveSessionsWithoutTraining = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(61, IsRequired = false, Name=@"consecutiveSessionsWithoutBattle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int consecutiveSessionsWithoutBattle
    {
      get { return _consecutiveSessionsWithoutBattle; }
      set { _consecutiveSessionsWithoutBattle = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(62, IsRequired = false, Name=@"leagueRoomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string leagueRoomId
    {
      get { return _leagueRoomId; }
      set { _leagueRoomId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(63, IsRequired = false, Name=@"currentLeagueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currentLeagueId
    {
      get { return _currentLeagueId; }
      set { _currentLeagueId = value; }
    }
    /// <summary>
    /// Not tied to currentLeagueId or leagueRoomId by this class: setting it false does not clear
    /// them, and setting them does not set it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(64, IsRequired = false, Name=@"enrolledInLeague", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool enrolledInLeague
    {
      get { return _enrolledInLeague; }
      set { _enrolledInLeague = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(65, IsRequired = false, Name=@"totalLeaguePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int totalLeaguePoints
    {
      get { return _totalLeaguePoints; }
      set { _totalLeaguePoints = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(66, IsRequired = false, Name=@"currentBadgeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currentBadgeId
    {
      get { return _currentBadgeId; }
      set { _currentBadgeId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(67, IsRequired = false, Name=@"leagueStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long leagueStartTime
    {
      get { return _leagueStartTime; }
      set { _leagueStartTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(68, IsRequired = false, Name=@"currentLeagueStreakScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int currentLeagueStreakScore
    {
      get { return _currentLeagueStreakScore; }
      set { _currentLeagueStreakScore = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(69, IsRequired = false, Name=@"maxLeagueStreakScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int maxLeagueStreakScore
    {
      get { return _maxLeagueStreakScore; }
      set { _maxLeagueStreakScore = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(70, IsRequired = false, Name=@"lotteryPackTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long lotteryPackTime
    {
      get { return _lotteryPackTime; }
      set { _lotteryPackTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(71, IsRequired = false, Name=@"skillPointsAvailable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skillPointsAvailable
    {
      get { return _skillPointsAvailable; }
      set { _skillPointsAvailable = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(72, IsRequired = false, Name=@"skillPointsSpent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skillPointsSpent
    {
      get { return _skillPointsSpent; }
      set { _skillPointsSpent = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(73, IsRequired = false, Name=@"skillXp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skillXp
    {
      get { return _skillXp; }
      set { _skillXp = value; }
    }
    /// <summary>
    /// Kept as a string and not parsed into numbers by this class.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(74, IsRequired = false, Name=@"canvasSize", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string canvasSize
    {
      get { return _canvasSize; }
      set { _canvasSize = value; }
    }
    /// <summary>
    /// Resources sit at field 100, well above the rest, so any numbers from 75 to 99 found in a
    /// message go to the extension object. A field number up to 15 fits in a one-byte tag, and 100
    /// needs two.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(100, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResourceTO> resources
    {
      get { return _resources; }
    }
    /// <summary>
    /// Created lazily by GetExtensionObject, which protobuf-net calls while reading when it meets
    /// an undeclared field and while writing to copy those fields back out. With createIfMissing
    /// false, it returns whatever is stored, possibly null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference, not through a ProfileTO variable.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
