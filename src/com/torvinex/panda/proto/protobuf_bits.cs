/*
 * Defines the data contracts for a set of game templates (leagues, badges, heroes, resource
 * conversions, clan tournaments and their rewards, gachas and their rewards) that protobuf-net
 * reads and writes as Protocol Buffers messages. Each class is a flat bag of properties over
 * private backing fields, with no logic and no links to the other classes; any link between them
 * is only a string id that callers must resolve, such as clanTournamentId or gachaId. The numbers
 * in the ProtoMember attributes define the wire format. Each class also keeps an extension object,
 * so fields it does not declare can be carried through a read and write.
 */
using ProtoBuf;

namespace com.torvinex.panda.proto {
/// <summary>
/// The contract name "LeagueTemplate" and every tag number below make up the wire schema shared
/// with whatever else encodes these messages. Changing a tag or its wire type makes existing
/// encoded data decode into the wrong member or fail.
/// </summary>
[ProtoContract(Name=@"LeagueTemplate")]
public class LeagueTemplate : IExtensible
{
  public LeagueTemplate() {}
  /// <summary>
  /// Unlike the optional strings, which start as "", _id has no initializer, so a template built
  /// with the parameterless constructor has a null id until it is assigned or read from data.
  /// </summary>
  private string _id;
  /// <summary>
  /// Each optional field's initializer must match the DefaultValue attribute on its property.
  /// protobuf-net leaves out a value equal to that default when writing, and a reader that finds
  /// the field absent keeps the initializer value, so a mismatch would turn a written value into a
  /// different one after a round trip.
  /// </summary>
  private bool _isBottomLeague = default(bool);
  private int _playersPerRoom = default(int);
  private string _nameKey = "";
  private string _descKey = "";
  private string _sideImage = "";
  private int _durationMinutes = default(int);
  /// <summary>
  /// IsRequired = true makes protobuf-net write id even when it holds a default value, instead of
  /// skipping it the way it skips the optional fields.
  /// </summary>
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return _id; }
    set { _id = value; }
  }
  /// <summary>
  /// A bool is encoded as a varint of 0 or 1. With DefaultValue(false), a false isBottomLeague
  /// produces no bytes at all.
  /// </summary>
  [ProtoMember(2, IsRequired = false, Name=@"isBottomLeague", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool isBottomLeague
  {
    get { return _isBottomLeague; }
    set { _isBottomLeague = value; }
  }
  /// <summary>
  /// TwosComplement writes the int as a plain varint. For example, playersPerRoom = 5 encodes as
  /// key byte 0x18 (field 3 shifted left 3, wire type 0) followed by 0x05. A negative value is
  /// sign-extended to 64 bits and always takes 10 bytes.
  /// </summary>
  [ProtoMember(3, IsRequired = false, Name=@"playersPerRoom", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int playersPerRoom
  {
    get { return _playersPerRoom; }
    set { _playersPerRoom = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(4, IsRequired = false, Name=@"nameKey", DataFormat = DataFormat.Default)]
  public string nameKey
  {
    get { return _nameKey; }
    set { _nameKey = value; }
  }
  [ProtoMember(5, IsRequired = false, Name=@"descKey", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string descKey
  {
    get { return _descKey; }
    set { _descKey = value; }
  }
  /// <summary>
  /// Fields are identified by tag, not by their order in the class, so sideImage is tag 7 and
  /// nothing here uses tag 6.
  /// </summary>
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(7, IsRequired = false, Name=@"sideImage", DataFormat = DataFormat.Default)]
  public string sideImage
  {
    get { return _sideImage; }
    set { _sideImage = value; }
  }
  [System.ComponentModel.DefaultValue(default(int))]
  [ProtoMember(8, IsRequired = false, Name=@"durationMinutes", DataFormat = DataFormat.TwosComplement)]
  public int durationMinutes
  {
    get { return _durationMinutes; }
    set { _durationMinutes = value; }
  }
  /// <summary>
  /// A backing field declared between properties behaves the same as one declared at the top. Only
  /// the ProtoMember tag decides where contributesToStreak sits in the encoding.
  /// </summary>
  private bool _contributesToStreak = default(bool);
  [ProtoMember(9, IsRequired = false, Name=@"contributesToStreak", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool contributesToStreak
  {
    get { return _contributesToStreak; }
    set { _contributesToStreak = value; }
  }
  /// <summary>
  /// Holds the unrecognised fields that protobuf-net found while reading this instance, so they can
  /// be written back out when the instance is serialized again. It stays null while there are none.
  /// </summary>
  private IExtension extensionObject;
  /// <summary>
  /// protobuf-net calls this through IExtensible. Extensible.GetExtensionObject creates the store
  /// on demand only when createIfMissing is true; otherwise it can return null.
  /// </summary>
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
/// <summary>
/// The same pattern as LeagueTemplate: a required id at tag 1 and optional fields at tags 2 to 4,
/// each with a default that is omitted on write.
/// </summary>
[ProtoContract(Name=@"BadgeTemplate")]
public class BadgeTemplate : IExtensible
{
  public BadgeTemplate() {}
  private string _id;
  private string _uiImage = "";
  private int _minXpLevel = default(int);
  private string _descKey = "";
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return _id; }
    set { _id = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(2, IsRequired = false, Name=@"uiImage", DataFormat = DataFormat.Default)]
  public string uiImage
  {
    get { return _uiImage; }
    set { _uiImage = value; }
  }
  /// <summary>
  /// minXpLevel uses a varint, so a level of 0 is skipped entirely and a level such as 300 costs
  /// two bytes after the key.
  /// </summary>
  [ProtoMember(3, IsRequired = false, Name=@"minXpLevel", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int minXpLevel
  {
    get { return _minXpLevel; }
    set { _minXpLevel = value; }
  }
  [ProtoMember(4, IsRequired = false, Name=@"descKey", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string descKey
  {
    get { return _descKey; }
    set { _descKey = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
/// <summary>
/// HeroTemplate mixes int, string and float fields across tags 1 to 11, and the backing fields for
/// tags 6 onward are declared next to their properties.
/// </summary>
[ProtoContract(Name=@"HeroTemplate")]
public class HeroTemplate : IExtensible
{
  public HeroTemplate() {}
  private string _id;
  private string _heroType = "";
  private int _heroLevel = default(int);
  private string _troopTemplateId = "";
  /// <summary>
  /// Stored as an int at tag 5. It is separate from the float rechargeTimeSecsPerHp at tag 11, and
  /// the class does not keep the two in step.
  /// </summary>
  private int _rechargeTimePerHp = default(int);
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return _id; }
    set { _id = value; }
  }
  [ProtoMember(2, IsRequired = false, Name=@"heroType", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string heroType
  {
    get { return _heroType; }
    set { _heroType = value; }
  }
  [ProtoMember(3, IsRequired = false, Name=@"heroLevel", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int heroLevel
  {
    get { return _heroLevel; }
    set { _heroLevel = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(4, IsRequired = false, Name=@"troopTemplateId", DataFormat = DataFormat.Default)]
  public string troopTemplateId
  {
    get { return _troopTemplateId; }
    set { _troopTemplateId = value; }
  }
  [ProtoMember(5, IsRequired = false, Name=@"rechargeTimePerHp", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int rechargeTimePerHp
  {
    get { return _rechargeTimePerHp; }
    set { _rechargeTimePerHp = value; }
  }
  private int _rechargeTimeForDeath = default(int);
  [ProtoMember(6, IsRequired = false, Name=@"rechargeTimeForDeath", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int rechargeTimeForDeath
  {
    get { return _rechargeTimeForDeath; }
    set { _rechargeTimeForDeath = value; }
  }
  private string _upgradeResource = "";
  private int _upgradePrice = default(int);
  private int _upgradeTime = default(int);
  private string _tokenRequired = "";
  /// <summary>
  /// The float default is 0.0f, matching the DefaultValue below, so a 0.0f value is omitted on
  /// write.
  /// </summary>
  private float _rechargeTimeSecsPerHp = default(float);
  [ProtoMember(7, IsRequired = false, Name=@"upgradeResource", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string upgradeResource
  {
    get { return _upgradeResource; }
    set { _upgradeResource = value; }
  }
  [ProtoMember(8, IsRequired = false, Name=@"upgradePrice", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int upgradePrice
  {
    get { return _upgradePrice; }
    set { _upgradePrice = value; }
  }
  [ProtoMember(9, IsRequired = false, Name=@"upgradeTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int upgradeTime
  {
    get { return _upgradeTime; }
    set { _upgradeTime = value; }
  }
  [ProtoMember(10, IsRequired = false, Name=@"tokenRequired", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string tokenRequired
  {
    get { return _tokenRequired; }
    set { _tokenRequired = value; }
  }
  /// <summary>
  /// FixedSize encodes the float as 4 little-endian bytes with wire type 5. The key byte for tag 11
  /// is 0x5D (11 shifted left 3 is 88, plus 5).
  /// </summary>
  [ProtoMember(11, IsRequired = false, Name=@"rechargeTimeSecsPerHp", DataFormat = DataFormat.FixedSize)]
  [System.ComponentModel.DefaultValue(default(float))]
  public float rechargeTimeSecsPerHp
  {
    get { return _rechargeTimeSecsPerHp; }
    set { _rechargeTimeSecsPerHp = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
/// <summary>
/// Holds two resource names with an amount for each, plus a duration. The class only stores these
/// values; it does not check that amounts are positive or that a named resource exists.
/// </summary>
[ProtoContract(Name=@"ConversionTemplate")]
public class ConversionTemplate : IExtensible
{
  public ConversionTemplate() {}
  private string _id;
  private string _inputResource = "";
  private int _inputResourceAmount = default(int);
  private string _outputResource = "";
  private int _outputResourceAmount = default(int);
  /// <summary>
  /// As in the other templates, id is required and starts as null.
  /// </summary>
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return _id; }
    set { _id = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(2, IsRequired = false, Name=@"inputResource", DataFormat = DataFormat.Default)]
  public string inputResource
  {
    get { return _inputResource; }
    set { _inputResource = value; }
  }
  [ProtoMember(3, IsRequired = false, Name=@"inputResourceAmount", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int inputResourceAmount
  {
    get { return _inputResourceAmount; }
    set { _inputResourceAmount = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(4, IsRequired = false, Name=@"outputResource", DataFormat = DataFormat.Default)]
  public string outputResource
  {
    get { return _outputResource; }
    set { _outputResource = value; }
  }
  [ProtoMember(5, IsRequired = false, Name=@"outputResourceAmount", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int outputResourceAmount
  {
    get { return _outputResourceAmount; }
    set { _outputResourceAmount = value; }
  }
  private int _conversionDurationSeconds = default(int);
  [ProtoMember(6, IsRequired = false, Name=@"conversionDurationSeconds", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int conversionDurationSeconds
  {
    get { return _conversionDurationSeconds; }
    set { _conversionDurationSeconds = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
/// <summary>
/// ClanTournamentTemplate has three required members: id, startTime and endTime. Unlike
/// GachaTemplate's times, its two times have no DefaultValue, so they are written even when 0.
/// </summary>
[ProtoContract(Name=@"ClanTournamentTemplate")]
public class ClanTournamentTemplate : IExtensible
{
  public ClanTournamentTemplate() {}
  private string _id;
  /// <summary>
  /// Tag 4 is declared here, ahead of the required times at tags 2 and 3. protobuf-net orders
  /// fields by tag, so moving declarations around changes nothing on the wire.
  /// </summary>
  private string _trackedAveId = "";
  /// <summary>
  /// No initializer and no DefaultValue. The field starts at 0L, and because it is required that 0
  /// is still written out.
  /// </summary>
  private long _startTime;
  private long _endTime;
  private string _nameKey = "";
  private string _descKey = "";
  private string _sideImage = "";
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return _id; }
    set { _id = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(4, IsRequired = false, Name=@"trackedAveId", DataFormat = DataFormat.Default)]
  public string trackedAveId
  {
    get { return _trackedAveId; }
    set { _trackedAveId = value; }
  }
  /// <summary>
  /// Encoded as a signed varint. A large positive long such as a timestamp takes several bytes, and
  /// any negative value takes 10.
  /// </summary>
  [ProtoMember(2, IsRequired = true, Name=@"startTime", DataFormat = DataFormat.TwosComplement)]
  public long startTime
  {
    get { return _startTime; }
    set { _startTime = value; }
  }
  [ProtoMember(3, IsRequired = true, Name=@"endTime", DataFormat = DataFormat.TwosComplement)]
  public long endTime
  {
    get { return _endTime; }
    set { _endTime = value; }
  }
  [ProtoMember(5, IsRequired = false, Name=@"nameKey", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string nameKey
  {
    get { return _nameKey; }
    set { _nameKey = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(6, IsRequired = false, Name=@"descKey", DataFormat = DataFormat.Default)]
  public string descKey
  {
    get { return _descKey; }
    set { _descKey = value; }
  }
  [ProtoMember(7, IsRequired = false, Name=@"sideImage", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string sideImage
  {
    get { return _sideImage; }
    set { _sideImage = value; }
  }
  private string _tournamentType = "";
  [ProtoMember(8, IsRequired = false, Name=@"tournamentType", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string tournamentType
  {
    get { return _tournamentType; }
    set { _tournamentType = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
/// <summary>
/// The reward amounts (solid, liquid, gas, premium, gold) are separate int fields at tags 4 to 7
/// and 14, each defaulting to 0 and left out of the encoding when 0.
/// </summary>
[ProtoContract(Name=@"ClanTournamentRewardTemplate")]
public class ClanTournamentRewardTemplate : IExtensible
{
  public ClanTournamentRewardTemplate() {}
  private string _id;
  private string _clanTournamentId = "";
  /// <summary>
  /// Kept as one string at tag 3. The class does not parse it, so its format is defined only by the
  /// code that reads it.
  /// </summary>
  private string _leaderboardPositionRange = "";
  private int _rewardSolid = default(int);
  private int _rewardLiquid = default(int);
  private int _rewardGas = default(int);
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return _id; }
    set { _id = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(2, IsRequired = false, Name=@"clanTournamentId", DataFormat = DataFormat.Default)]
  public string clanTournamentId
  {
    get { return _clanTournamentId; }
    set { _clanTournamentId = value; }
  }
  [ProtoMember(3, IsRequired = false, Name=@"leaderboardPositionRange", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string leaderboardPositionRange
  {
    get { return _leaderboardPositionRange; }
    set { _leaderboardPositionRange = value; }
  }
  [ProtoMember(4, IsRequired = false, Name=@"rewardSolid", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int rewardSolid
  {
    get { return _rewardSolid; }
    set { _rewardSolid = value; }
  }
  [ProtoMember(5, IsRequired = false, Name=@"rewardLiquid", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int rewardLiquid
  {
    get { return _rewardLiquid; }
    set { _rewardLiquid = value; }
  }
  [ProtoMember(6, IsRequired = false, Name=@"rewardGas", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int rewardGas
  {
    get { return _rewardGas; }
    set { _rewardGas = value; }
  }
  private int _rewardPremium = default(int);
  [ProtoMember(7, IsRequired = false, Name=@"rewardPremium", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int rewardPremium
  {
    get { return _rewardPremium; }
    set { _rewardPremium = value; }
  }
  /// <summary>
  /// buildingIds and tokenIds at tags 8 and 9 are single strings, not repeated fields. Any list
  /// they hold is packed into one value that this class does not split.
  /// </summary>
  private string _buildingIds = "";
  [ProtoMember(8, IsRequired = false, Name=@"buildingIds", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string buildingIds
  {
    get { return _buildingIds; }
    set { _buildingIds = value; }
  }
  private string _tokenIds = "";
  private string _rewardNameKey = "";
  private string _rewardDescKey = "";
  private string _rewardImage = "";
  [ProtoMember(9, IsRequired = false, Name=@"tokenIds", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string tokenIds
  {
    get { return _tokenIds; }
    set { _tokenIds = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(10, IsRequired = false, Name=@"rewardNameKey", DataFormat = DataFormat.Default)]
  public string rewardNameKey
  {
    get { return _rewardNameKey; }
    set { _rewardNameKey = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(11, IsRequired = false, Name=@"rewardDescKey", DataFormat = DataFormat.Default)]
  public string rewardDescKey
  {
    get { return _rewardDescKey; }
    set { _rewardDescKey = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(12, IsRequired = false, Name=@"rewardImage", DataFormat = DataFormat.Default)]
  public string rewardImage
  {
    get { return _rewardImage; }
    set { _rewardImage = value; }
  }
  private int _claimTimeExpiryDays = default(int);
  private int _rewardGold = default(int);
  /// <summary>
  /// claimTimeExpiryDays takes tag 13 and rewardGold takes tag 14, so new members added after
  /// existing ones take the next free tags.
  /// </summary>
  [ProtoMember(13, IsRequired = false, Name=@"claimTimeExpiryDays", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int claimTimeExpiryDays
  {
    get { return _claimTimeExpiryDays; }
    set { _claimTimeExpiryDays = value; }
  }
  [ProtoMember(14, IsRequired = false, Name=@"rewardGold", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int rewardGold
  {
    get { return _rewardGold; }
    set { _rewardGold = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// GachaTemplate's times are optional longs that default to 0L, so an unset start or end time
/// writes no bytes and reads back as 0.
/// </summary>
[ProtoContract(Name=@"GachaTemplate")]
public class GachaTemplate : IExtensible
{
  public GachaTemplate() {}
  private string _id;
  private int _rechargeTimeSeconds = default(int);
  private long _startTimeMs = default(long);
  private long _endTimeMs = default(long);
  private string _nameKey = "";
  private string _descKey = "";
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return _id; }
    set { _id = value; }
  }
  [System.ComponentModel.DefaultValue(default(int))]
  [ProtoMember(2, IsRequired = false, Name=@"rechargeTimeSeconds", DataFormat = DataFormat.TwosComplement)]
  public int rechargeTimeSeconds
  {
    get { return _rechargeTimeSeconds; }
    set { _rechargeTimeSeconds = value; }
  }
  /// <summary>
  /// The DefaultValue type is long, matching the property type, so protobuf-net can compare the
  /// current value to it directly when deciding whether to skip the field.
  /// </summary>
  [ProtoMember(3, IsRequired = false, Name=@"startTimeMs", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(long))]
  public long startTimeMs
  {
    get { return _startTimeMs; }
    set { _startTimeMs = value; }
  }
  [ProtoMember(4, IsRequired = false, Name=@"endTimeMs", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(long))]
  public long endTimeMs
  {
    get { return _endTimeMs; }
    set { _endTimeMs = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(5, IsRequired = false, Name=@"nameKey", DataFormat = DataFormat.Default)]
  public string nameKey
  {
    get { return _nameKey; }
    set { _nameKey = value; }
  }
  [ProtoMember(6, IsRequired = false, Name=@"descKey", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string descKey
  {
    get { return _descKey; }
    set { _descKey = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
    
/// <summary>
/// GachaRewardTemplate has three required members (id, gachaId, probabilityPoints) spread across
/// the tag range, and the rest are optional with empty or zero defaults.
/// </summary>
[ProtoContract(Name=@"GachaRewardTemplate")]
public class GachaRewardTemplate : IExtensible
{
  public GachaRewardTemplate() {}
  private string _id;
  /// <summary>
  /// Like _id, _gachaId has no initializer and starts as null. It is the string that ties a reward
  /// record to a GachaTemplate id, but nothing in this class enforces that the id exists.
  /// </summary>
  private string _gachaId;
  private string _rewardType = "";
  private string _rewardObject = "";
  private int _rewardQuantity = default(int);
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return _id; }
    set { _id = value; }
  }
  [ProtoMember(2, IsRequired = true, Name=@"gachaId", DataFormat = DataFormat.Default)]
  public string gachaId
  {
    get { return _gachaId; }
    set { _gachaId = value; }
  }
  [ProtoMember(3, IsRequired = false, Name=@"rewardType", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string rewardType
  {
    get { return _rewardType; }
    set { _rewardType = value; }
  }
  [ProtoMember(4, IsRequired = false, Name=@"rewardObject", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string rewardObject
  {
    get { return _rewardObject; }
    set { _rewardObject = value; }
  }
  [System.ComponentModel.DefaultValue(default(int))]
  [ProtoMember(5, IsRequired = false, Name=@"rewardQuantity", DataFormat = DataFormat.TwosComplement)]
  public int rewardQuantity
  {
    get { return _rewardQuantity; }
    set { _rewardQuantity = value; }
  }
  private int _rewardTimeDays = default(int);
  private string _rewardNameKey = "";
  private string _rewardDescKey = "";
  private string _rewardImage = "";
  [ProtoMember(6, IsRequired = false, Name=@"rewardTimeDays", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int rewardTimeDays
  {
    get { return _rewardTimeDays; }
    set { _rewardTimeDays = value; }
  }
  [ProtoMember(7, IsRequired = false, Name=@"rewardNameKey", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string rewardNameKey
  {
    get { return _rewardNameKey; }
    set { _rewardNameKey = value; }
  }
  [System.ComponentModel.DefaultValue("")]
  [ProtoMember(8, IsRequired = false, Name=@"rewardDescKey", DataFormat = DataFormat.Default)]
  public string rewardDescKey
  {
    get { return _rewardDescKey; }
    set { _rewardDescKey = value; }
  }
  [ProtoMember(9, IsRequired = false, Name=@"rewardImage", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string rewardImage
  {
    get { return _rewardImage; }
    set { _rewardImage = value; }
  }
  /// <summary>
  /// With no initializer and no DefaultValue, probabilityPoints starts at 0, and because it is
  /// required it is written even when 0.
  /// </summary>
  private int _probabilityPoints;
  /// <summary>
  /// Declared as tag 10 between the optional tags 9 and 11. Its place in the class does not affect
  /// its position in the encoding.
  /// </summary>
  [ProtoMember(10, IsRequired = true, Name=@"probabilityPoints", DataFormat = DataFormat.TwosComplement)]
  public int probabilityPoints
  {
    get { return _probabilityPoints; }
    set { _probabilityPoints = value; }
  }
  private bool _winOnce = default(bool);
  /// <summary>
  /// winOnce is an optional bool. As with the other optional fields, a false value is left out of
  /// the encoding.
  /// </summary>
  [ProtoMember(11, IsRequired = false, Name=@"winOnce", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool winOnce
  {
    get { return _winOnce; }
    set { _winOnce = value; }
  }
  /// <summary>
  /// This claimTimeExpiryDays is independent of the field with the same name in
  /// ClanTournamentRewardTemplate, and here it sits at tag 12 instead of 13.
  /// </summary>
  private int _claimTimeExpiryDays = default(int);
  [ProtoMember(12, IsRequired = false, Name=@"claimTimeExpiryDays", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int claimTimeExpiryDays
  {
    get { return _claimTimeExpiryDays; }
    set { _claimTimeExpiryDays = value; }
  }
  /// <summary>
  /// Each template has its own extension store. Unknown fields read into one instance are kept
  /// there and written back only when that same instance is serialized again.
  /// </summary>
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
      
}
