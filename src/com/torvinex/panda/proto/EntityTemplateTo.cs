/*
 * Defines EntityTemplateTo, a plain data object that protobuf-net serializes to and from the
 * protocol-buffer wire format. Each property wraps one private field and carries a field number, a
 * wire encoding and, except for id, a default value. When writing, protobuf-net skips any optional
 * member that equals its declared default. When reading, a missing field leaves the value set by
 * the field initializer, so each initializer must match its DefaultValue attribute. Fields this
 * class does not know are kept in an extension object, so they come back out when the object is
 * serialized again.
 */
namespace com.torvinex.panda.proto {
  /// <summary>
  /// The contract Name sets the message name used on the wire and in any generated schema. The
  /// binary data itself carries only field numbers, so renaming the C# class or its properties does
  /// not change it.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"EntityTemplateTo")]
  public class EntityTemplateTo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Leaves every field at its initializer. protobuf-net builds the object this way before
    /// reading, and those initializers are the values a reader sees for every field absent from the
    /// data.
    /// </summary>
    public EntityTemplateTo() {
    }

    /// <summary>
    /// Unlike every other string here, _id has no initializer, so a new instance holds null until
    /// it is set or read.
    /// </summary>
    private string _id;
    /// <summary>
    /// IsRequired makes protobuf-net write this member even when it holds a default-looking value.
    /// Field 1 is the only member marked this way, and it is also the only one without a
    /// DefaultValue attribute.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// The empty-string initializer matches DefaultValue(""), so a template with no type writes no
    /// bytes for field 2. If a reader sees no field 2, it gets back "" rather than null.
    /// </summary>
    private string _type = "";
    /// <summary>
    /// Default string format means a length-prefixed UTF-8 value. Nothing here checks or trims the
    /// text, so any string assigned is stored and sent as it is.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string type {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// The default of 0 means a level of 0 is left out of the data, and a reader with no field 3
    /// sees 0.
    /// </summary>
    private int _level = default(int);
    /// <summary>
    /// TwosComplement writes a plain varint. Small non-negative numbers take one or two bytes, but
    /// any negative int takes the full ten-byte varint, because it is sign-extended to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// The initializer and the attribute must stay equal. For example, a tileWidth of 1 equals the
    /// default, so nothing is written, and the reader restores 1 from this initializer. If the
    /// initializer were changed to 0 while the attribute stayed 1, that same template would read
    /// back with width 0.
    /// </summary>
    private int _tileWidth = (int)1;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"tileWidth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)1)]
    public int tileWidth {
      get { return _tileWidth; }
      set { _tileWidth = value; }
    }

    /// <summary>
    /// Same rule as tileWidth: a height of 1 is omitted on write and restored by this initializer
    /// on read. The setter accepts zero or negative sizes unchecked.
    /// </summary>
    private int _tileHeight = (int)1;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"tileHeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)1)]
    public int tileHeight {
      get { return _tileHeight; }
      set { _tileHeight = value; }
    }

    /// <summary>
    /// Stored as a raw string. This class does not check whether it names anything, and an empty
    /// value is never written to the wire.
    /// </summary>
    private string _purchaseResource = "";
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"purchaseResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string purchaseResource {
      get { return _purchaseResource; }
      set { _purchaseResource = value; }
    }

    /// <summary>
    /// Paired with purchaseResource by name only. The class links the two in no way, and the setter
    /// accepts any int, including negatives, which then cost ten bytes on the wire.
    /// </summary>
    private int _purchasePrice = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"purchasePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int purchasePrice {
      get { return _purchasePrice; }
      set { _purchasePrice = value; }
    }

    /// <summary>
    /// Field numbers jump from 8 to 10 after this member; number 9 is not assigned in this class.
    /// Data carrying a field 9 would not fail, because protobuf-net stores unknown fields in the
    /// extension object.
    /// </summary>
    private int _sortOrder = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"sortOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sortOrder {
      get { return _sortOrder; }
      set { _sortOrder = value; }
    }

    /// <summary>
    /// The string members from field 10 to 18 all follow one pattern: an empty-string default,
    /// omitted when empty, and stored as given. Empty and never-set read back the same.
    /// </summary>
    private string _prefab = "";
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string prefab {
      get { return _prefab; }
      set { _prefab = value; }
    }

    private string _baseSprite = "";
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"baseSprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string baseSprite {
      get { return _baseSprite; }
      set { _baseSprite = value; }
    }

    private string _groundSprite = "";
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"groundSprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string groundSprite {
      get { return _groundSprite; }
      set { _groundSprite = value; }
    }

    private string _shadowSprite = "";
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"shadowSprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string shadowSprite {
      get { return _shadowSprite; }
      set { _shadowSprite = value; }
    }

    private string _overlaySprite = "";
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"overlaySprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string overlaySprite {
      get { return _overlaySprite; }
      set { _overlaySprite = value; }
    }

    private string _destroySprite = "";
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"destroySprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string destroySprite {
      get { return _destroySprite; }
      set { _destroySprite = value; }
    }

    /// <summary>
    /// One of three float members whose default is not zero. A scale of exactly 1f is left out of
    /// the data, and a reader restores 1f from this initializer; any other value, even one very
    /// close to 1, is written in full.
    /// </summary>
    private float _spriteScale = 1f;
    /// <summary>
    /// FixedSize makes a float take four bytes on the wire whatever its value. For a float that is
    /// the standard protobuf encoding, so values round-trip bit for bit.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"spriteScale", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(1f)]
    public float spriteScale {
    get { return _spriteScale; }
    set { _spriteScale = value; }
  }

    /// <summary>
    /// Field numbers continue at 17 and 18 for the two sheet strings, then skip 19 before the
    /// numeric block that starts at field 20.
    /// </summary>
    private string _sheet = "";
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sheet {
      get { return _sheet; }
      set { _sheet = value; }
    }

    private string _groundSheet = "";
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"groundSheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string groundSheet {
      get { return _groundSheet; }
      set { _groundSheet = value; }
    }

    /// <summary>
    /// HP is an int in varint form. Its default of 0 means a template whose HP is 0 writes nothing
    /// for field 20, and nothing here rejects zero or negative values.
    /// </summary>
    private int _HP = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"HP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int HP {
      get { return _HP; }
      set { _HP = value; }
    }

    /// <summary>
    /// From here most numeric members are floats with default 0: a value of exactly 0f is omitted,
    /// and any other value costs a fixed four bytes plus its tag.
    /// </summary>
    private float _moveTilePerSec = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"moveTilePerSec", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float moveTilePerSec {
      get { return _moveTilePerSec; }
      set { _moveTilePerSec = value; }
    }

    private float _secondsPerAttack = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"secondsPerAttack", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float secondsPerAttack {
      get { return _secondsPerAttack; }
      set { _secondsPerAttack = value; }
    }

    private float _attackRangeTiles = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"attackRangeTiles", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float attackRangeTiles {
      get { return _attackRangeTiles; }
      set { _attackRangeTiles = value; }
    }

    /// <summary>
    /// The setters keep no link between minAttackRangeTiles and attackRangeTiles. A minimum larger
    /// than the maximum is stored and sent unchanged.
    /// </summary>
    private float _minAttackRangeTiles = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"minAttackRangeTiles", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float minAttackRangeTiles {
      get { return _minAttackRangeTiles; }
      set { _minAttackRangeTiles = value; }
    }

    private float _damagePerHit = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"damagePerHit", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float damagePerHit {
      get { return _damagePerHit; }
      set { _damagePerHit = value; }
    }

    /// <summary>
    /// A buff reference held as a plain string. The class does not look it up, and an empty value
    /// is omitted like the other strings.
    /// </summary>
    private string _buffAppliedOnAttack = "";
    [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"buffAppliedOnAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string buffAppliedOnAttack {
      get { return _buffAppliedOnAttack; }
      set { _buffAppliedOnAttack = value; }
    }

    private float _scoreValue = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name=@"scoreValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float scoreValue {
      get { return _scoreValue; }
      set { _scoreValue = value; }
    }

    /// <summary>
    /// After scoreValue at field 27, numbering resumes at 30, so 28 and 29 are not used by this
    /// class. Any data in those fields lands in the extension object.
    /// </summary>
    private string _nameKey = "";
    [global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name=@"nameKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nameKey {
      get { return _nameKey; }
      set { _nameKey = value; }
    }

    private string _descKey = "";
    [global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = false, Name=@"descKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string descKey {
      get { return _descKey; }
      set { _descKey = value; }
    }

    private string _upgradeResource = "";
    [global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = false, Name=@"upgradeResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string upgradeResource {
      get { return _upgradeResource; }
      set { _upgradeResource = value; }
    }

    private int _upgradePrice = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = false, Name=@"upgradePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int upgradePrice {
      get { return _upgradePrice; }
      set { _upgradePrice = value; }
    }

    /// <summary>
    /// Declared as an int with varint encoding, although nearby damage values are floats. A
    /// fractional value cannot be stored here, and 0 is the omitted default.
    /// </summary>
    private int _prefTargetDmgMult = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(34, IsRequired = false, Name=@"prefTargetDmgMult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int prefTargetDmgMult {
      get { return _prefTargetDmgMult; }
      set { _prefTargetDmgMult = value; }
    }

    private int _attackDamageSelfMultiplier = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(35, IsRequired = false, Name=@"attackDamageSelfMultiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attackDamageSelfMultiplier {
      get { return _attackDamageSelfMultiplier; }
      set { _attackDamageSelfMultiplier = value; }
    }

    private float _splashDamageTiles = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(36, IsRequired = false, Name=@"splashDamageTiles", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float splashDamageTiles {
      get { return _splashDamageTiles; }
      set { _splashDamageTiles = value; }
    }

    /// <summary>
    /// Held as an int, not a bool, so it accepts any integer. Only 0 matches the default and is
    /// left off the wire; 1, 2 or -1 are all written.
    /// </summary>
    private int _hideInShop = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(37, IsRequired = false, Name=@"hideInShop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hideInShop {
      get { return _hideInShop; }
      set { _hideInShop = value; }
    }

    private string _unlockTokenRequired = "";
    [global::ProtoBuf.ProtoMemberAttribute(38, IsRequired = false, Name=@"unlockTokenRequired", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string unlockTokenRequired {
      get { return _unlockTokenRequired; }
      set { _unlockTokenRequired = value; }
    }

    private float _buffApplyTime = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(39, IsRequired = false, Name=@"buffApplyTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float buffApplyTime {
      get { return _buffApplyTime; }
      set { _buffApplyTime = value; }
    }

    /// <summary>
    /// The second non-zero float default: exactly 0.25f is omitted and restored by this
    /// initializer. Changing one of the two without the other would make templates at the old
    /// default read back with a different height.
    /// </summary>
    private float _projectileHeight = 0.25f;
    [global::ProtoBuf.ProtoMemberAttribute(40, IsRequired = false, Name=@"projectileHeight", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0.25f)]
    public float projectileHeight {
    get { return _projectileHeight; }
    set { _projectileHeight = value; }
  }

    private float _spawnedObjectRadius = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(41, IsRequired = false, Name=@"spawnedObjectRadius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float spawnedObjectRadius {
      get { return _spawnedObjectRadius; }
      set { _spawnedObjectRadius = value; }
    }

    /// <summary>
    /// Stored separately from transportedTroopId, with nothing here tying them together. A quantity
    /// can be set with an empty id or the other way round, and each is written or omitted by its
    /// own default.
    /// </summary>
    private int _transportedTroopQuantity = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(42, IsRequired = false, Name=@"transportedTroopQuantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int transportedTroopQuantity {
      get { return _transportedTroopQuantity; }
      set { _transportedTroopQuantity = value; }
    }

    private string _transportedTroopId = "";
    [global::ProtoBuf.ProtoMemberAttribute(43, IsRequired = false, Name=@"transportedTroopId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transportedTroopId {
      get { return _transportedTroopId; }
      set { _transportedTroopId = value; }
    }

    private float _knockbackForce = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(44, IsRequired = false, Name=@"knockbackForce", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float knockbackForce {
      get { return _knockbackForce; }
      set { _knockbackForce = value; }
    }

    private float _knockbackTime = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(45, IsRequired = false, Name=@"knockbackTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float knockbackTime {
      get { return _knockbackTime; }
      set { _knockbackTime = value; }
    }

    private string _soundPrefix = "";
    [global::ProtoBuf.ProtoMemberAttribute(46, IsRequired = false, Name=@"soundPrefix", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string soundPrefix {
      get { return _soundPrefix; }
      set { _soundPrefix = value; }
    }

    private string _damageType = "";
    [global::ProtoBuf.ProtoMemberAttribute(47, IsRequired = false, Name=@"damageType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string damageType {
      get { return _damageType; }
      set { _damageType = value; }
    }

    private string _damageResistance = "";
    [global::ProtoBuf.ProtoMemberAttribute(48, IsRequired = false, Name=@"damageResistance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string damageResistance {
      get { return _damageResistance; }
      set { _damageResistance = value; }
    }

    /// <summary>
    /// Several members from here on, such as tags, huntTags and the extraElemental pair, each hold
    /// one string. The class does not split, parse or validate them, so any list format inside is
    /// left to the code that reads them.
    /// </summary>
    private string _tags = "";
    [global::ProtoBuf.ProtoMemberAttribute(49, IsRequired = false, Name=@"tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tags {
      get { return _tags; }
      set { _tags = value; }
    }

    private float _secondaryDamage = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(50, IsRequired = false, Name=@"secondaryDamage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float secondaryDamage {
      get { return _secondaryDamage; }
      set { _secondaryDamage = value; }
    }

    private float _secondarySplashTiles = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(51, IsRequired = false, Name=@"secondarySplashTiles", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float secondarySplashTiles {
      get { return _secondarySplashTiles; }
      set { _secondarySplashTiles = value; }
    }

    private string _variantImage = "";
    [global::ProtoBuf.ProtoMemberAttribute(52, IsRequired = false, Name=@"variantImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string variantImage {
      get { return _variantImage; }
      set { _variantImage = value; }
    }

    private string _variantName = "";
    [global::ProtoBuf.ProtoMemberAttribute(53, IsRequired = false, Name=@"variantName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string variantName {
      get { return _variantName; }
      set { _variantName = value; }
    }

    private string _variantIcon = "";
    [global::ProtoBuf.ProtoMemberAttribute(54, IsRequired = false, Name=@"variantIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string variantIcon {
      get { return _variantIcon; }
      set { _variantIcon = value; }
    }

    /// <summary>
    /// The third non-zero float default: 1f is omitted on write and restored on read. A template
    /// that sets this to 0 writes the value explicitly, because 0 is not the default here.
    /// </summary>
    private float _secondaryChance = 1f;
    [global::ProtoBuf.ProtoMemberAttribute(55, IsRequired = false, Name=@"secondaryChance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(1f)]
    public float secondaryChance {
    get { return _secondaryChance; }
    set { _secondaryChance = value; }
  }

    /// <summary>
    /// Numbering is contiguous from 50 upward through the rest of the class, ending at 74.
    /// </summary>
    private float _negatedDamage = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(56, IsRequired = false, Name=@"negatedDamage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float negatedDamage {
      get { return _negatedDamage; }
      set { _negatedDamage = value; }
    }

    private string _onlyDamageTargetTypes = "";
    [global::ProtoBuf.ProtoMemberAttribute(57, IsRequired = false, Name=@"onlyDamageTargetTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string onlyDamageTargetTypes {
      get { return _onlyDamageTargetTypes; }
      set { _onlyDamageTargetTypes = value; }
    }

    private string _transportedTroopVariationId = "";
    [global::ProtoBuf.ProtoMemberAttribute(58, IsRequired = false, Name=@"transportedTroopVariationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transportedTroopVariationId {
      get { return _transportedTroopVariationId; }
      set { _transportedTroopVariationId = value; }
    }

    private string _huntTargetsWithHuntTags = "";
    [global::ProtoBuf.ProtoMemberAttribute(59, IsRequired = false, Name=@"huntTargetsWithHuntTags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string huntTargetsWithHuntTags {
      get { return _huntTargetsWithHuntTags; }
      set { _huntTargetsWithHuntTags = value; }
    }

    private float _huntTargetDamageMultiplier = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(60, IsRequired = false, Name=@"huntTargetDamageMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float huntTargetDamageMultiplier {
      get { return _huntTargetDamageMultiplier; }
      set { _huntTargetDamageMultiplier = value; }
    }

    private string _huntTags = "";
    [global::ProtoBuf.ProtoMemberAttribute(61, IsRequired = false, Name=@"huntTags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string huntTags {
      get { return _huntTags; }
      set { _huntTags = value; }
    }

    /// <summary>
    /// These two strings are separate fields. Nothing here makes their contents line up, for
    /// example in the number of entries each holds.
    /// </summary>
    private string _extraElementalDamages = "";
    [global::ProtoBuf.ProtoMemberAttribute(62, IsRequired = false, Name=@"extraElementalDamages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extraElementalDamages {
      get { return _extraElementalDamages; }
      set { _extraElementalDamages = value; }
    }

    private string _extraElementalDamageSplashes = "";
    [global::ProtoBuf.ProtoMemberAttribute(63, IsRequired = false, Name=@"extraElementalDamageSplashes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extraElementalDamageSplashes {
      get { return _extraElementalDamageSplashes; }
      set { _extraElementalDamageSplashes = value; }
    }

    /// <summary>
    /// The passive-buff fields from 64 to 72 are independent members. Setting the id does not set
    /// or require a range, time, cap or delay, and each one is omitted when it equals its own zero
    /// or empty default.
    /// </summary>
    private string _passiveBuffId = "";
    [global::ProtoBuf.ProtoMemberAttribute(64, IsRequired = false, Name=@"passiveBuffId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string passiveBuffId {
      get { return _passiveBuffId; }
      set { _passiveBuffId = value; }
    }

    private float _passiveBuffRange = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(65, IsRequired = false, Name=@"passiveBuffRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float passiveBuffRange {
      get { return _passiveBuffRange; }
      set { _passiveBuffRange = value; }
    }

    private float _passiveBuffTime = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(66, IsRequired = false, Name=@"passiveBuffTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float passiveBuffTime {
      get { return _passiveBuffTime; }
      set { _passiveBuffTime = value; }
    }

    private string _passiveBuffTargetType = "";
    [global::ProtoBuf.ProtoMemberAttribute(67, IsRequired = false, Name=@"passiveBuffTargetType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string passiveBuffTargetType {
      get { return _passiveBuffTargetType; }
      set { _passiveBuffTargetType = value; }
    }

    /// <summary>
    /// An int cap with default 0. A cap of 0 sends no bytes, so a reader cannot tell an explicit 0
    /// from an unset cap.
    /// </summary>
    private int _passiveBuffCap = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(68, IsRequired = false, Name=@"passiveBuffCap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int passiveBuffCap {
      get { return _passiveBuffCap; }
      set { _passiveBuffCap = value; }
    }

    private float _passiveBuffDelay = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(69, IsRequired = false, Name=@"passiveBuffDelay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float passiveBuffDelay {
      get { return _passiveBuffDelay; }
      set { _passiveBuffDelay = value; }
    }

    private float _passiveBuffCooldown = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(70, IsRequired = false, Name=@"passiveBuffCooldown", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float passiveBuffCooldown {
      get { return _passiveBuffCooldown; }
      set { _passiveBuffCooldown = value; }
    }

    private float _passiveBuffCastStopTime = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(71, IsRequired = false, Name=@"passiveBuffCastStopTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float passiveBuffCastStopTime {
      get { return _passiveBuffCastStopTime; }
      set { _passiveBuffCastStopTime = value; }
    }

    private float _passiveBuffHealthThreshold = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(72, IsRequired = false, Name=@"passiveBuffHealthThreshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float passiveBuffHealthThreshold {
      get { return _passiveBuffHealthThreshold; }
      set { _passiveBuffHealthThreshold = value; }
    }

    private string _groundEffectPrefab = "";
    [global::ProtoBuf.ProtoMemberAttribute(73, IsRequired = false, Name=@"groundEffectPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string groundEffectPrefab {
      get { return _groundEffectPrefab; }
      set { _groundEffectPrefab = value; }
    }

    /// <summary>
    /// The last declared member, at field 74. A new member needs a number not yet used in this
    /// message, so that existing data is not read into the wrong property.
    /// </summary>
    private int _honourRequiredToBuy = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(74, IsRequired = false, Name=@"honourRequiredToBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int honourRequiredToBuy {
      get { return _honourRequiredToBuy; }
      set { _honourRequiredToBuy = value; }
    }
    /// <summary>
    /// Starts null and is created only when protobuf-net asks for it with createIfMissing set. It
    /// holds the raw bytes of any fields this class does not declare, so they survive a
    /// read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit interface method, so it can only be reached through IExtensible. It passes the
    /// field by reference, letting the shared helper assign a new extension object into it on first
    /// use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
