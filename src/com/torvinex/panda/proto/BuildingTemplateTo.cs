/*
 * Defines a protobuf-net message contract for a building template: one required nested entity
 * template under tag 1, and fifty-seven optional numeric and string settings under tags 2 through
 * 58. To read a message, the serializer creates an instance through the parameterless constructor,
 * sets each property whose tag appears on the wire, and leaves every other property at its field
 * initializer. To write one, it skips each optional member whose value equals its DefaultValue
 * attribute, so each initializer and its attribute must stay equal. Tags that this contract does
 * not know are kept in the extension object, so they survive a read-then-write round trip.
 */
namespace com.torvinex.panda.proto {
  /// <summary>
  /// The contract Name only sets the message name used when protobuf-net generates a schema; the
  /// binary encoding identifies members purely by their tag numbers.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"BuildingTemplateTo")]
  public class BuildingTemplateTo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net calls this constructor before it reads any field, so an empty message yields an
    /// object built entirely from the field initializers below.
    /// </summary>
    public BuildingTemplateTo() {}
    
    /// <summary>
    /// Starts as null and stays null until code assigns it or the serializer reads tag 1.
    /// </summary>
    private EntityTemplateTo _entityTo;
    /// <summary>
    /// IsRequired makes protobuf-net write this member even when it holds a default, and Default
    /// format encodes the class as a length-prefixed embedded message. Tag numbers are the wire
    /// identity: renumbering or reusing one makes existing data load into the wrong property, while
    /// renaming a property is harmless as long as its tag stays the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"entityTo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public EntityTemplateTo entityTo
    {
      get { return _entityTo; }
      set { _entityTo = value; }
    }
    /// <summary>
    /// The initializer matches the DefaultValue attribute, so an empty string is never written and
    /// an absent tag reads back as "". A null is also left out on write and reads back as "", so
    /// null does not survive a round trip.
    /// </summary>
    private string _projectileId = @"";
    /// <summary>
    /// Default format for a string writes a length prefix followed by the UTF-8 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"projectileId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string projectileId
    {
      get { return _projectileId; }
      set { _projectileId = value; }
    }
    /// <summary>
    /// Like every string member here, this one is written only when it differs from "".
    /// </summary>
    private string _category = @"";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string category
    {
      get { return _category; }
      set { _category = value; }
    }
    private string _shopCategory = @"";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shopCategory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string shopCategory
    {
      get { return _shopCategory; }
      set { _shopCategory = value; }
    }
    private string _storageResource = @"";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"storageResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string storageResource
    {
      get { return _storageResource; }
      set { _storageResource = value; }
    }
    private string _productionResource = @"";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"productionResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string productionResource
    {
      get { return _productionResource; }
      set { _productionResource = value; }
    }
    /// <summary>
    /// A float holding 0 is omitted; any other value costs one key byte plus four fixed bytes, so
    /// 2.5f takes 5 bytes.
    /// </summary>
    private float _resourceProductionPerSec = default(float);
    /// <summary>
    /// FixedSize stores the float as its raw 32-bit pattern, which is how protobuf encodes floats
    /// anyway.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"resourceProductionPerSec", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float resourceProductionPerSec
    {
      get { return _resourceProductionPerSec; }
      set { _resourceProductionPerSec = value; }
    }
    /// <summary>
    /// Because zero is both the initializer and the DefaultValue, a receiver cannot tell an
    /// explicit 0 from a missing field; both read back as 0.
    /// </summary>
    private int _resourceStorage = default(int);
    /// <summary>
    /// TwosComplement writes a plain varint with 7 data bits per byte, so 100 takes one byte and
    /// 300 takes two. A negative int is sign-extended to 64 bits and always takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"resourceStorage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int resourceStorage
    {
      get { return _resourceStorage; }
      set { _resourceStorage = value; }
    }
    /// <summary>
    /// Like the other ints in this contract, this is read and written unchanged; its range is the
    /// full int range and no check is applied on either side.
    /// </summary>
    private int _buildSec = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"buildSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buildSec
    {
      get { return _buildSec; }
      set { _buildSec = value; }
    }
    private int _buyLevelReq = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"buyLevelReq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buyLevelReq
    {
      get { return _buyLevelReq; }
      set { _buyLevelReq = value; }
    }
    private int _troopBuildLevel = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"troopBuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int troopBuildLevel
    {
      get { return _troopBuildLevel; }
      set { _troopBuildLevel = value; }
    }
    private int _queueLength = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"queueLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int queueLength
    {
      get { return _queueLength; }
      set { _queueLength = value; }
    }
    private int _campSpaceGiven = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"campSpaceGiven", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int campSpaceGiven
    {
      get { return _campSpaceGiven; }
      set { _campSpaceGiven = value; }
    }
    private int _upgradeTroopLevel = default(int);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"upgradeTroopLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int upgradeTroopLevel
    {
      get { return _upgradeTroopLevel; }
      set { _upgradeTroopLevel = value; }
    }
    private int _donatedTroopCapacity = default(int);
    /// <summary>
    /// Tag 15 is the last tag whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120, which is below
    /// 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"donatedTroopCapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int donatedTroopCapacity
    {
      get { return _donatedTroopCapacity; }
      set { _donatedTroopCapacity = value; }
    }
    /// <summary>
    /// This is the only member whose default is not zero or empty. Writing 0.3f emits nothing and
    /// the reader's initializer supplies 0.3f again. Writing 0 emits a two-byte key, because (16
    /// &lt;&lt; 3) | 5 = 133, plus four data bytes. If only the initializer were changed to 0.5f, a
    /// sent 0.3f would be skipped and read back as 0.5f.
    /// </summary>
    private float _walkableEdgeSize = 0.3f;
    /// <summary>
    /// The attribute value has to match the initializer exactly, because protobuf-net compares it
    /// against the current value to decide whether to write the member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"walkableEdgeSize", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0.3f)]
    public float walkableEdgeSize
    {
      get { return _walkableEdgeSize; }
      set { _walkableEdgeSize = value; }
    }
    /// <summary>
    /// A regular "" and a verbatim @"" are the same string, so the different literal styles in this
    /// class do not change behaviour.
    /// </summary>
    private string _resourceToModeSwitchTo = "";
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"resourceToModeSwitchTo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string resourceToModeSwitchTo
    {
      get { return _resourceToModeSwitchTo; }
      set { _resourceToModeSwitchTo = value; }
    }
    /// <summary>
    /// From tag 16 onward every key takes two bytes, so a nonzero int here costs at least three
    /// bytes.
    /// </summary>
    private int _costToModeSwitchTo = default(int);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"costToModeSwitchTo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int costToModeSwitchTo
    {
      get { return _costToModeSwitchTo; }
      set { _costToModeSwitchTo = value; }
    }
    private int _timeToModeSwitchTo = default(int);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"timeToModeSwitchTo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeToModeSwitchTo
    {
      get { return _timeToModeSwitchTo; }
      set { _timeToModeSwitchTo = value; }
    }
    /// <summary>
    /// A value of 0 is not written, so a receiver whose initializer stays at 0 reads it back
    /// unchanged.
    /// </summary>
    private int _modeIndex = default(int);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"modeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int modeIndex
    {
      get { return _modeIndex; }
      set { _modeIndex = value; }
    }
    /// <summary>
    /// Stored as a plain int; nothing in this class relates it to the member above, and each is
    /// written or omitted on its own.
    /// </summary>
    private int _switchModeTarget = default(int);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"switchModeTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int switchModeTarget
    {
      get { return _switchModeTarget; }
      set { _switchModeTarget = value; }
    }
    private int _carpenterSlots = default(int);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"carpenterSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int carpenterSlots
    {
      get { return _carpenterSlots; }
      set { _carpenterSlots = value; }
    }
    private string _infoDisplay = @"";
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"infoDisplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string infoDisplay
    {
      get { return _infoDisplay; }
      set { _infoDisplay = value; }
    }
    /// <summary>
    /// Empty by default, which means the string is left off the wire until it is given a non-empty
    /// value.
    /// </summary>
    private string _bonusTroopId = "";
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"bonusTroopId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string bonusTroopId
    {
      get { return _bonusTroopId; }
      set { _bonusTroopId = value; }
    }
    private int _bonusTroopCount = default(int);
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"bonusTroopCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bonusTroopCount
    {
      get { return _bonusTroopCount; }
      set { _bonusTroopCount = value; }
    }
    private string _smithType = "";
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"smithType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string smithType
    {
      get { return _smithType; }
      set { _smithType = value; }
    }
    /// <summary>
    /// Stored as an int, not a bool, so any value is carried as is. A value of 1 takes a two-byte
    /// key plus one data byte, and 0 is not written.
    /// </summary>
    private int _doesntNeedCarpenter = default(int);
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"doesntNeedCarpenter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int doesntNeedCarpenter
    {
      get { return _doesntNeedCarpenter; }
      set { _doesntNeedCarpenter = value; }
    }
    private int _trapRecharges = default(int);
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"trapRecharges", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int trapRecharges
    {
      get { return _trapRecharges; }
      set { _trapRecharges = value; }
    }
    private int _spellSpaceGiven = default(int);
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"spellSpaceGiven", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int spellSpaceGiven
    {
      get { return _spellSpaceGiven; }
      set { _spellSpaceGiven = value; }
    }
    /// <summary>
    /// A float like the others: it is omitted at 0f and otherwise costs a two-byte key plus four
    /// bytes.
    /// </summary>
    private float _reconstructionTime = default(float);
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"reconstructionTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float reconstructionTime
    {
      get { return _reconstructionTime; }
      set { _reconstructionTime = value; }
    }
    /// <summary>
    /// An int carried like the other int members: omitted at 0 and otherwise written as a varint.
    /// </summary>
    private int _showCollectTime = default(int);
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"showCollectTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int showCollectTime
    {
      get { return _showCollectTime; }
      set { _showCollectTime = value; }
    }
    private string _actionText = "";
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"actionText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string actionText
    {
      get { return _actionText; }
      set { _actionText = value; }
    }
    private int _clanLevelRequired = default(int);
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"clanLevelRequired", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int clanLevelRequired
    {
      get { return _clanLevelRequired; }
      set { _clanLevelRequired = value; }
    }
    private int _invisibleInBattle = default(int);
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"invisibleInBattle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int invisibleInBattle
    {
      get { return _invisibleInBattle; }
      set { _invisibleInBattle = value; }
    }
    private int _destroyOnProximity = default(int);
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"destroyOnProximity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int destroyOnProximity
    {
      get { return _destroyOnProximity; }
      set { _destroyOnProximity = value; }
    }
    private int _notMoveable = default(int);
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"notMoveable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int notMoveable
    {
      get { return _notMoveable; }
      set { _notMoveable = value; }
    }
    private int _skipBuildConfirm = default(int);
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"skipBuildConfirm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skipBuildConfirm
    {
      get { return _skipBuildConfirm; }
      set { _skipBuildConfirm = value; }
    }
    /// <summary>
    /// Together with the price below, this is a separate optional field; each one is written or
    /// omitted based on its own default.
    /// </summary>
    private string _sellResource = "";
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"sellResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sellResource
    {
      get { return _sellResource; }
      set { _sellResource = value; }
    }
    private int _sellPrice = default(int);
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"sellPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sellPrice
    {
      get { return _sellPrice; }
      set { _sellPrice = value; }
    }
    private int _trapRechargePrice = default(int);
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"trapRechargePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int trapRechargePrice
    {
      get { return _trapRechargePrice; }
      set { _trapRechargePrice = value; }
    }
    private string _trapRechargeResource = "";
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"trapRechargeResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string trapRechargeResource
    {
      get { return _trapRechargeResource; }
      set { _trapRechargeResource = value; }
    }
    /// <summary>
    /// Since the default is 0f, a negative zero is not equal to DefaultValue under float
    /// comparison? It is equal, so it is omitted and reads back as positive 0f.
    /// </summary>
    private float _portraitZoom = default(float);
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"portraitZoom", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float portraitZoom
    {
      get { return _portraitZoom; }
      set { _portraitZoom = value; }
    }
    private float _defensiveValue = default(float);
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"defensiveValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float defensiveValue
    {
      get { return _defensiveValue; }
      set { _defensiveValue = value; }
    }
    private float _offensiveValue = default(float);
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"offensiveValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float offensiveValue
    {
      get { return _offensiveValue; }
      set { _offensiveValue = value; }
    }
    /// <summary>
    /// Read and written as a varint like the other ints; a negative value would take ten bytes.
    /// </summary>
    private int _boostTimeSeconds = default(int);
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"boostTimeSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boostTimeSeconds
    {
      get { return _boostTimeSeconds; }
      set { _boostTimeSeconds = value; }
    }
    private string _boostCostResource = "";
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"boostCostResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string boostCostResource
    {
      get { return _boostCostResource; }
      set { _boostCostResource = value; }
    }
    private int _boostCostAmount = default(int);
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"boostCostAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boostCostAmount
    {
      get { return _boostCostAmount; }
      set { _boostCostAmount = value; }
    }
    private string _boostEffect = "";
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"boostEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string boostEffect
    {
      get { return _boostEffect; }
      set { _boostEffect = value; }
    }
    /// <summary>
    /// A long is also a varint, so its size grows with magnitude: 2^40 needs 41 bits, which take
    /// six 7-bit groups, and any negative value takes ten bytes.
    /// </summary>
    private long _expireTimeMilliseconds = default(long);
    /// <summary>
    /// TwosComplement on a long writes the 64-bit value directly, with no zigzag step.
    /// </summary>
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"expireTimeMilliseconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long expireTimeMilliseconds
    {
      get { return _expireTimeMilliseconds; }
      set { _expireTimeMilliseconds = value; }
    }
    private string _uiImage = "";
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"uiImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uiImage
    {
      get { return _uiImage; }
      set { _uiImage = value; }
    }
    private string _conversionId = @"";
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"conversionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string conversionId
    {
      get { return _conversionId; }
      set { _conversionId = value; }
    }
    /// <summary>
    /// Omitted at 0f; a nonzero value is written as four fixed bytes after its key.
    /// </summary>
    private float _radialRange = default(float);
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"radialRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float radialRange
    {
      get { return _radialRange; }
      set { _radialRange = value; }
    }
    private string _gachaId = @"";
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"gachaId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string gachaId
    {
      get { return _gachaId; }
      set { _gachaId = value; }
    }
    private int _cooldownDurationSeconds = default(int);
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"cooldownDurationSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cooldownDurationSeconds
    {
      get { return _cooldownDurationSeconds; }
      set { _cooldownDurationSeconds = value; }
    }
    private string _rarity = @"";
    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"rarity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string rarity
    {
      get { return _rarity; }
      set { _rarity = value; }
    }
    /// <summary>
    /// Another int member with an implicit zero default, so 0 and absent cannot be told apart.
    /// </summary>
    private int _maxSkillPoints = default(int);
    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"maxSkillPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxSkillPoints
    {
      get { return _maxSkillPoints; }
      set { _maxSkillPoints = value; }
    }
    private int _bonusWarPoints = default(int);
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"bonusWarPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bonusWarPoints
    {
      get { return _bonusWarPoints; }
      set { _bonusWarPoints = value; }
    }
    /// <summary>
    /// The highest tag in the contract; new members need tags above 58, or a tag that no stored
    /// data has ever used.
    /// </summary>
    private float _skillXpMultiplier = default(float);
    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"skillXpMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float skillXpMultiplier
    {
      get { return _skillXpMultiplier; }
      set { _skillXpMultiplier = value; }
    }
    /// <summary>
    /// Stays null until the serializer reads a tag this contract does not define, or until
    /// something calls GetExtensionObject with createIfMissing true. It holds those unknown fields
    /// so they are written out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passes the field by reference to protobuf-net's Extensible helper. With createIfMissing
    /// true, the helper creates the buffer and stores it in this field. With false, it returns
    /// whatever is already there, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
