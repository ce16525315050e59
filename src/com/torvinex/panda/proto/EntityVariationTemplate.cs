/*
 * Describes one variation record as a protobuf-net message. Each public property wraps a private
 * field and carries a fixed numeric tag, and only those tags go on the wire, never the property
 * names. The id, level and type members are marked required and are written every time. Every
 * other scalar is optional: it is skipped on write when it equals its DefaultValue, and it keeps
 * its field initializer when absent on read. The two string lists are appended to during a read.
 * GameConfigTo keeps lists of this type. Unrecognised tags are held by the extension object so
 * they survive a round trip.
 */
namespace com.torvinex.panda.proto
{
  /// <summary>
  /// The contract name labels the message in schema and type descriptions; it is not written into
  /// the binary payload, so renaming it leaves existing encoded data readable.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"EntityVariationTemplate")]
  public class EntityVariationTemplate : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Instances are built through this parameterless constructor before reading. The field
    /// initializers below have therefore already run and supply the value of any optional member
    /// the input leaves out.
    /// </summary>
    public EntityVariationTemplate() {}
    
    /// <summary>
    /// No initializer, so this stays null until it is assigned or read. Because id is required, it
    /// is written on every serialization, even as an empty string, rather than skipped.
    /// </summary>
    private string _id;
    /// <summary>
    /// Created once and never replaced. The property has no setter, so a reader fills this same
    /// instance and callers change its contents instead of assigning a new list. It is never null,
    /// and an empty list is written as nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _ownerTypes = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Starts at the int default of 0. Since level is required, a 0 is still written as two bytes:
    /// key 0x18, then value 0x00.
    /// </summary>
    private int _level;
    private string _type;
    /// <summary>
    /// Each optional field here is initialised to exactly the value named in its property's
    /// DefaultValue attribute. Keep the two equal. A value equal to DefaultValue is not written,
    /// and an absent value reads back as the initializer, so if they differed a round trip would
    /// silently replace the value with the initializer.
    /// </summary>
    private int _requiredOwnerLevel = 0;
    /// <summary>
    /// Optional strings start as the empty string. A record read without a name therefore yields ""
    /// rather than null, and an empty name costs no bytes on the wire.
    /// </summary>
    private string _name = "";
    private string _upgradeResource = "";
    private int _upgradePrice = 0;
    private int _upgradeTimeSec = 0;
    private string _image = "";
    private string _specialAbility = "";
    private string _icon = "";
    private int _hideInShop = 0;
    private readonly global::System.Collections.Generic.List<string> _tags = new global::System.Collections.Generic.List<string>();
    private int _requiredCastleLevel = 0;
    /// <summary>
    /// This field and four others start at 1F: secondaryChance and the HP, walk-speed and splash
    /// multipliers. For these five, a stored 1 is omitted on write while a 0 is written in full.
    /// </summary>
    private float _damageMultiplier = 1F;
    private string _addedOverlay = "";
    private string _damageType = "";
    private float _secondaryDamage = 0F;
    private float _secondarySplashTiles = 0F;
    private string _buffAppliedOnAttack = "";
    private float _buffApplyTime = 0F;
    private string _effects = "";
    private float _buffApplyChance = 0F;
    private string _projectileId = "";
    /// <summary>
    /// Because the default is 1F, a record read without tag 111 has secondaryChance 1, not 0. Once
    /// serialized, setting it to 1 and never setting it cannot be told apart.
    /// </summary>
    private float _secondaryChance = 1F;
    private float _secondsPerAttack = 0F;
    private float _damageAddition = 0F;
    private float _allyBuffRange = 0F;
    private string _allyBuffType = "";
    private float _allyBuffTime = 0F;
    private int _allyBuffCapModifier = 0;
    private float _allyBuffDelay = 0F;
    private float _allyBuffCooldown = 0F;
    private float _allyBuffCastStopTime = 0F;
    private int _allyBuffIncludeSelf = 0;
    private string _baseSprite = "";
    /// <summary>
    /// The attribute's Name matches this capitalised member name, but only tag 123 is serialized,
    /// so the casing has no effect on stored data.
    /// </summary>
    private float _HPMultiplier = 1F;
    private float _walkSpeedMultiplier = 1F;
    private float _splashDamageTilesMultiplier = 1F;
    private int _transportedTroopQuantity = 0;
    private string _transportedTroopId = "";
    private string _transportedTroopVariationId = "";
    private string _huntTargetsWithHuntTags = "";
    /// <summary>
    /// Unlike damageMultiplier, this multiplier starts at 0F, so a record without tag 130 reads
    /// back as 0 rather than 1.
    /// </summary>
    private float _huntTargetDamageMultiplier = 0F;
    private string _huntTags = "";
    private string _passiveBuffId = "";
    private float _passiveBuffRange = 0F;
    private float _passiveBuffTime = 0F;
    private string _passiveBuffTargetType = "";
    private int _passiveBuffCapModifier = 0;
    private float _passiveBuffDelay = 0F;
    private float _passiveBuffCooldown = 0F;
    private float _passiveBuffCastStopTime = 0F;
    private string _explosiveDeathProperties = "";
    private string _extraElementalDamages = "";
    private string _extraElementalDamageSplashes = "";
    private string _damageResistance = "";
    private string _additionalBuffImmunity = "";
    private string _tokenRequired = "";
    private float _radialRange = 0F;
    private float _additionalKnockbackForce = 0F;
    private float _additionalKnockbackTime = 0F;
    private string _replacementPrefab = "";
    private float _additionalAttackRange = 0F;
    private int _resurrectTroopCap = 0;
    private float _resurrectTroopTileRange = 0F;
    private string _resurrectTroopId = "";
    private string _groundEffectPrefab = "";
    private string _replacementProjectile = "";
    /// <summary>
    /// Tag 1 with IsRequired and no DefaultValue, so the value is written whatever it is. A string
    /// key is (1 &lt;&lt; 3) | 2 = 0x0A, followed by a length prefix, so an id of "abc" takes 0x0A
    /// 0x03 plus three bytes, five in all.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Repeated field 2: each element is written as its own length-delimited record in list order,
    /// and an empty list writes nothing. Decoding into an instance that already holds entries
    /// appends to them instead of replacing them, and duplicates are kept.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"ownerTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> ownerTypes
    {
      get { return _ownerTypes; }
    }
    /// <summary>
    /// TwosComplement is the plain varint encoding, so level 3 becomes key 0x18 then 0x03. A
    /// negative int is sign-extended to 64 bits and takes ten value bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Required like id and encoded the same way as a string, under key (4 &lt;&lt; 3) | 2 = 0x22.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Optional and skipped while it is 0. Setting it to 5 writes key 0x28 and the single byte
    /// 0x05; values of 128 and up need a second varint byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"requiredOwnerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int requiredOwnerLevel
    {
      get { return _requiredOwnerLevel; }
      set { _requiredOwnerLevel = value; }
    }
    /// <summary>
    /// This and the other optional strings are written as key, byte-length prefix and UTF-8 bytes,
    /// and only when they differ from "".
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"upgradeResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string upgradeResource
    {
      get { return _upgradeResource; }
      set { _upgradeResource = value; }
    }
    /// <summary>
    /// Varint example: upgradePrice 300 is written as key 0x40 then 0xAC 0x02. The low seven bits
    /// of 300 are 0x2C; setting the continuation bit gives 0xAC, and the remaining 300 &gt;&gt; 7 =
    /// 2 follows.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"upgradePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int upgradePrice
    {
      get { return _upgradePrice; }
      set { _upgradePrice = value; }
    }
    /// <summary>
    /// An upgradeTimeSec of 3600 likewise takes two value bytes, 0x90 0x1C, after key 0x48.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"upgradeTimeSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int upgradeTimeSec
    {
      get { return _upgradeTimeSec; }
      set { _upgradeTimeSec = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string image
    {
      get { return _image; }
      set { _image = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"specialAbility", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string specialAbility
    {
      get { return _specialAbility; }
      set { _specialAbility = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// This is an int, not a bool. Only 0 is omitted; any other value, including a negative one, is
    /// written as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"hideInShop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int hideInShop
    {
      get { return _hideInShop; }
      set { _hideInShop = value; }
    }
    /// <summary>
    /// Field 14 gets the same repeated-string handling as ownerTypes. Both lists can be changed
    /// only through their contents.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(14, Name=@"tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> tags
    {
      get { return _tags; }
    }
    /// <summary>
    /// Tag 15 is the highest tag whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120, which is
    /// below 128.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"requiredCastleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int requiredCastleLevel
    {
      get { return _requiredCastleLevel; }
      set { _requiredCastleLevel = value; }
    }
    /// <summary>
    /// From tag 100 on, every key takes two varint bytes. FixedSize puts a float in wire type 5 as
    /// four little-endian bytes. A damageMultiplier of 1.5 is therefore written as key 0xA5 0x06
    /// plus four bytes, six in all, while 1 is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(100, IsRequired = false, Name=@"damageMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(1F)]
    public float damageMultiplier
    {
      get { return _damageMultiplier; }
      set { _damageMultiplier = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(101, IsRequired = false, Name=@"addedOverlay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string addedOverlay
    {
      get { return _addedOverlay; }
      set { _addedOverlay = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(103, IsRequired = false, Name=@"damageType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string damageType
    {
      get { return _damageType; }
      set { _damageType = value; }
    }
    /// <summary>
    /// Zero is the skipped value here, so any non-zero amount, including a negative one, is written
    /// as a two-byte key plus four bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(104, IsRequired = false, Name=@"secondaryDamage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float secondaryDamage
    {
      get { return _secondaryDamage; }
      set { _secondaryDamage = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(105, IsRequired = false, Name=@"secondarySplashTiles", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float secondarySplashTiles
    {
      get { return _secondarySplashTiles; }
      set { _secondarySplashTiles = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(106, IsRequired = false, Name=@"buffAppliedOnAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string buffAppliedOnAttack
    {
      get { return _buffAppliedOnAttack; }
      set { _buffAppliedOnAttack = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(107, IsRequired = false, Name=@"buffApplyTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float buffApplyTime
    {
      get { return _buffApplyTime; }
      set { _buffApplyTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(108, IsRequired = false, Name=@"effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string effects
    {
      get { return _effects; }
      set { _effects = value; }
    }
    /// <summary>
    /// Stored as given. Nothing in this class clamps buffApplyChance or secondaryChance to a range,
    /// so any float, including values above 1 or below 0, is serialized unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(109, IsRequired = false, Name=@"buffApplyChance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float buffApplyChance
    {
      get { return _buffApplyChance; }
      set { _buffApplyChance = value; }
    }
    /// <summary>
    /// String under tag 110, whose key (110 &lt;&lt; 3) | 2 = 882 is written as 0xF2 0x06 before
    /// the length and text.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(110, IsRequired = false, Name=@"projectileId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string projectileId
    {
      get { return _projectileId; }
      set { _projectileId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(111, IsRequired = false, Name=@"secondaryChance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(1F)]
    public float secondaryChance
    {
      get { return _secondaryChance; }
      set { _secondaryChance = value; }
    }
    /// <summary>
    /// No check ties secondsPerAttack to a positive value. A 0 is simply the default, omitted on
    /// write.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(112, IsRequired = false, Name=@"secondsPerAttack", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float secondsPerAttack
    {
      get { return _secondsPerAttack; }
      set { _secondsPerAttack = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(113, IsRequired = false, Name=@"damageAddition", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float damageAddition
    {
      get { return _damageAddition; }
      set { _damageAddition = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(114, IsRequired = false, Name=@"allyBuffRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float allyBuffRange
    {
      get { return _allyBuffRange; }
      set { _allyBuffRange = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(115, IsRequired = false, Name=@"allyBuffType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string allyBuffType
    {
      get { return _allyBuffType; }
      set { _allyBuffType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(116, IsRequired = false, Name=@"allyBuffTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float allyBuffTime
    {
      get { return _allyBuffTime; }
      set { _allyBuffTime = value; }
    }
    /// <summary>
    /// An int among the float buff fields, so it is encoded as a varint rather than four fixed
    /// bytes. A negative modifier therefore costs ten value bytes, while 0 to 127 costs one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(117, IsRequired = false, Name=@"allyBuffCapModifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int allyBuffCapModifier
    {
      get { return _allyBuffCapModifier; }
      set { _allyBuffCapModifier = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(118, IsRequired = false, Name=@"allyBuffDelay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float allyBuffDelay
    {
      get { return _allyBuffDelay; }
      set { _allyBuffDelay = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(119, IsRequired = false, Name=@"allyBuffCooldown", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float allyBuffCooldown
    {
      get { return _allyBuffCooldown; }
      set { _allyBuffCooldown = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(120, IsRequired = false, Name=@"allyBuffCastStopTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float allyBuffCastStopTime
    {
      get { return _allyBuffCastStopTime; }
      set { _allyBuffCastStopTime = value; }
    }
    /// <summary>
    /// An int like hideInShop: only 0 is skipped on write, and every other value is sent as a
    /// varint under tag 121.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(121, IsRequired = false, Name=@"allyBuffIncludeSelf", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int allyBuffIncludeSelf
    {
      get { return _allyBuffIncludeSelf; }
      set { _allyBuffIncludeSelf = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(122, IsRequired = false, Name=@"baseSprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string baseSprite
    {
      get { return _baseSprite; }
      set { _baseSprite = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(123, IsRequired = false, Name=@"HPMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(1F)]
    public float HPMultiplier
    {
      get { return _HPMultiplier; }
      set { _HPMultiplier = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(124, IsRequired = false, Name=@"walkSpeedMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(1F)]
    public float walkSpeedMultiplier
    {
      get { return _walkSpeedMultiplier; }
      set { _walkSpeedMultiplier = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(125, IsRequired = false, Name=@"splashDamageTilesMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(1F)]
    public float splashDamageTilesMultiplier
    {
      get { return _splashDamageTilesMultiplier; }
      set { _splashDamageTilesMultiplier = value; }
    }
    /// <summary>
    /// This quantity is stored independently of the two id strings that follow. The class does not
    /// check that a non-zero quantity comes with a non-empty id.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(126, IsRequired = false, Name=@"transportedTroopQuantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int transportedTroopQuantity
    {
      get { return _transportedTroopQuantity; }
      set { _transportedTroopQuantity = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(127, IsRequired = false, Name=@"transportedTroopId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transportedTroopId
    {
      get { return _transportedTroopId; }
      set { _transportedTroopId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(128, IsRequired = false, Name=@"transportedTroopVariationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transportedTroopVariationId
    {
      get { return _transportedTroopVariationId; }
      set { _transportedTroopVariationId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(129, IsRequired = false, Name=@"huntTargetsWithHuntTags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string huntTargetsWithHuntTags
    {
      get { return _huntTargetsWithHuntTags; }
      set { _huntTargetsWithHuntTags = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(130, IsRequired = false, Name=@"huntTargetDamageMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float huntTargetDamageMultiplier
    {
      get { return _huntTargetDamageMultiplier; }
      set { _huntTargetDamageMultiplier = value; }
    }
    /// <summary>
    /// Held as one string rather than a list, so any separation of several tags inside it is up to
    /// the code that reads it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(131, IsRequired = false, Name=@"huntTags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string huntTags
    {
      get { return _huntTags; }
      set { _huntTags = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(132, IsRequired = false, Name=@"passiveBuffId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string passiveBuffId
    {
      get { return _passiveBuffId; }
      set { _passiveBuffId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(133, IsRequired = false, Name=@"passiveBuffRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float passiveBuffRange
    {
      get { return _passiveBuffRange; }
      set { _passiveBuffRange = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(134, IsRequired = false, Name=@"passiveBuffTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float passiveBuffTime
    {
      get { return _passiveBuffTime; }
      set { _passiveBuffTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(135, IsRequired = false, Name=@"passiveBuffTargetType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string passiveBuffTargetType
    {
      get { return _passiveBuffTargetType; }
      set { _passiveBuffTargetType = value; }
    }
    /// <summary>
    /// Same varint treatment as allyBuffCapModifier, under tag 136; a negative value takes ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(136, IsRequired = false, Name=@"passiveBuffCapModifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int passiveBuffCapModifier
    {
      get { return _passiveBuffCapModifier; }
      set { _passiveBuffCapModifier = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(137, IsRequired = false, Name=@"passiveBuffDelay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float passiveBuffDelay
    {
      get { return _passiveBuffDelay; }
      set { _passiveBuffDelay = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(138, IsRequired = false, Name=@"passiveBuffCooldown", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float passiveBuffCooldown
    {
      get { return _passiveBuffCooldown; }
      set { _passiveBuffCooldown = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(139, IsRequired = false, Name=@"passiveBuffCastStopTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float passiveBuffCastStopTime
    {
      get { return _passiveBuffCastStopTime; }
      set { _passiveBuffCastStopTime = value; }
    }
    /// <summary>
    /// This and the following string fields hold whatever text is assigned; their content is
    /// neither parsed nor validated here.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(140, IsRequired = false, Name=@"explosiveDeathProperties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string explosiveDeathProperties
    {
      get { return _explosiveDeathProperties; }
      set { _explosiveDeathProperties = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(141, IsRequired = false, Name=@"extraElementalDamages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extraElementalDamages
    {
      get { return _extraElementalDamages; }
      set { _extraElementalDamages = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(142, IsRequired = false, Name=@"extraElementalDamageSplashes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extraElementalDamageSplashes
    {
      get { return _extraElementalDamageSplashes; }
      set { _extraElementalDamageSplashes = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(143, IsRequired = false, Name=@"damageResistance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string damageResistance
    {
      get { return _damageResistance; }
      set { _damageResistance = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(144, IsRequired = false, Name=@"additionalBuffImmunity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string additionalBuffImmunity
    {
      get { return _additionalBuffImmunity; }
      set { _additionalBuffImmunity = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(145, IsRequired = false, Name=@"tokenRequired", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tokenRequired
    {
      get { return _tokenRequired; }
      set { _tokenRequired = value; }
    }
    /// <summary>
    /// A float with default 0F. Like the other FixedSize floats, any non-zero value costs six
    /// bytes: a two-byte key and four value bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(146, IsRequired = false, Name=@"radialRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float radialRange
    {
      get { return _radialRange; }
      set { _radialRange = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(147, IsRequired = false, Name=@"additionalKnockbackForce", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float additionalKnockbackForce
    {
      get { return _additionalKnockbackForce; }
      set { _additionalKnockbackForce = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(148, IsRequired = false, Name=@"additionalKnockbackTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float additionalKnockbackTime
    {
      get { return _additionalKnockbackTime; }
      set { _additionalKnockbackTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(149, IsRequired = false, Name=@"replacementPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string replacementPrefab
    {
      get { return _replacementPrefab; }
      set { _replacementPrefab = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(150, IsRequired = false, Name=@"additionalAttackRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float additionalAttackRange
    {
      get { return _additionalAttackRange; }
      set { _additionalAttackRange = value; }
    }
    /// <summary>
    /// Int under tag 151: key (151 &lt;&lt; 3) | 0 = 1208 is written as 0xB8 0x09, followed by the
    /// varint value when it is non-zero.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(151, IsRequired = false, Name=@"resurrectTroopCap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int resurrectTroopCap
    {
      get { return _resurrectTroopCap; }
      set { _resurrectTroopCap = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(152, IsRequired = false, Name=@"resurrectTroopTileRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float resurrectTroopTileRange
    {
      get { return _resurrectTroopTileRange; }
      set { _resurrectTroopTileRange = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(153, IsRequired = false, Name=@"resurrectTroopId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string resurrectTroopId
    {
      get { return _resurrectTroopId; }
      set { _resurrectTroopId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(154, IsRequired = false, Name=@"groundEffectPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string groundEffectPrefab
    {
      get { return _groundEffectPrefab; }
      set { _groundEffectPrefab = value; }
    }
    /// <summary>
    /// Tag 155 is the highest used here. Its key, (155 &lt;&lt; 3) | 2 = 1242, still fits in two
    /// bytes, as every tag up to 2047 does.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(155, IsRequired = false, Name=@"replacementProjectile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string replacementProjectile
    {
      get { return _replacementProjectile; }
      set { _replacementProjectile = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so they survive being read and written
    /// again. It stays null until the library asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this method off the class's public members.
    /// Extensible.GetExtensionObject returns the stored object; when none exists, it creates and
    /// stores one through the ref parameter if createIfMissing is true, and otherwise returns null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
