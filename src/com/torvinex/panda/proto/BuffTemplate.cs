/*
 * Defines protobuf-net data contracts for four records: a buff's stat multipliers and effects,
 * collectable groups, the collectables in them, and group rewards. Each class maps properties to
 * numbered wire tags. Scalar fields start at the same value their DefaultValue attribute declares,
 * and lists are created empty and never replaced. CollectableGroup nests Collectable and
 * CollectableGroupReward objects through its two lists, so one serialize or deserialize call
 * carries a whole group. Each class keeps an extension object that holds fields whose tags it does
 * not know.
 */
namespace com.torvinex.panda.proto {
  /// <summary>
  /// The contract Name and each member's Name only label the schema; on the wire each field is
  /// identified by its tag number alone. So renaming a property keeps old data readable, but
  /// changing or reusing a tag number makes old data decode into the wrong member.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"BuffTemplate")]
  public class BuffTemplate : global::ProtoBuf.IExtensible
  {
    public BuffTemplate() {}
    /// <summary>
    /// Has no initializer, so it is null until set or read from data. Because the member is
    /// required, protobuf-net writes it even when it holds a value that optional members would
    /// skip.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The initializer and the DefaultValue of 1 must stay equal. protobuf-net skips an optional
    /// member whose value equals DefaultValue, and a reader leaves any absent member at its
    /// initializer. For example, 1 is not written and reads back as 1 from this initializer, while
    /// 0.5 is written and reads back as 0.5. If the initializer became 0 while DefaultValue stayed
    /// 1, a stored 1 would read back as 0.
    /// </summary>
    private float _walkSpeedMultiplier = (float)1;
    /// <summary>
    /// FixedSize writes the float as four bytes; its value does not change the size.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"walkSpeedMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)1)]
    public float walkSpeedMultiplier
    {
      get { return _walkSpeedMultiplier; }
      set { _walkSpeedMultiplier = value; }
    }
    /// <summary>
    /// Same rule as walkSpeedMultiplier: 1 is omitted on write and restored by this initializer on
    /// read.
    /// </summary>
    private float _actionSpeedMultiplier = (float)1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"actionSpeedMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)1)]
    public float actionSpeedMultiplier
    {
      get { return _actionSpeedMultiplier; }
      set { _actionSpeedMultiplier = value; }
    }
    /// <summary>
    /// An empty string equals the DefaultValue, so it is not written and reads back as empty. Any
    /// non-empty string is written as length-prefixed UTF-8.
    /// </summary>
    private string _newTargetPref = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"newTargetPref", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string newTargetPref
    {
      get { return _newTargetPref; }
      set { _newTargetPref = value; }
    }
    private string _icon = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private string _doesntApplyToUnitState = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"doesntApplyToUnitState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string doesntApplyToUnitState
    {
      get { return _doesntApplyToUnitState; }
      set { _doesntApplyToUnitState = value; }
    }
    /// <summary>
    /// Defaults to 0. A value of 0 is not written, and an absent field leaves 0 here. A reader
    /// therefore cannot tell an explicit 0 from a missing field.
    /// </summary>
    private float _switchTargetTime = default(float);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"switchTargetTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float switchTargetTime
    {
      get { return _switchTargetTime; }
      set { _switchTargetTime = value; }
    }
    /// <summary>
    /// Same zero-default rule as switchTargetTime. A sign has no effect on encoding, since
    /// FixedSize floats are four bytes.
    /// </summary>
    private float _healthOnApply = default(float);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"healthOnApply", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float healthOnApply
    {
      get { return _healthOnApply; }
      set { _healthOnApply = value; }
    }
    /// <summary>
    /// Zero-default float, handled like healthOnApply.
    /// </summary>
    private float _healthPerSecond = default(float);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"healthPerSecond", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float healthPerSecond
    {
      get { return _healthPerSecond; }
      set { _healthPerSecond = value; }
    }
    private string _spawnedProjectile = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"spawnedProjectile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string spawnedProjectile
    {
      get { return _spawnedProjectile; }
      set { _spawnedProjectile = value; }
    }
    private string _spawnedTroop = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"spawnedTroop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string spawnedTroop
    {
      get { return _spawnedTroop; }
      set { _spawnedTroop = value; }
    }
    /// <summary>
    /// Starts at 1 and is skipped on write when still 1, as with the other multipliers.
    /// </summary>
    private float _walkFpsMultiplier = (float)1;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"walkFpsMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)1)]
    public float walkFpsMultiplier
    {
      get { return _walkFpsMultiplier; }
      set { _walkFpsMultiplier = value; }
    }
    private float _actionFpsMultiplier = (float)1;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"actionFpsMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)1)]
    public float actionFpsMultiplier
    {
      get { return _actionFpsMultiplier; }
      set { _actionFpsMultiplier = value; }
    }
    private string _effectPrefab = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"effectPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string effectPrefab
    {
      get { return _effectPrefab; }
      set { _effectPrefab = value; }
    }
    /// <summary>
    /// Keeps the 1-default pairing of initializer and attribute. Editing only one of the two breaks
    /// round trips of the value 1.
    /// </summary>
    private float _attackSpeedMultiplier = (float)1;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"attackSpeedMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)1)]
    public float attackSpeedMultiplier
    {
      get { return _attackSpeedMultiplier; }
      set { _attackSpeedMultiplier = value; }
    }
    /// <summary>
    /// Readonly with only a getter, so protobuf-net fills this list by adding items instead of
    /// assigning a new one. Deserializing into an instance that already holds items appends to
    /// them. Duplicates and order are kept as they appear in the data, and an empty list writes
    /// nothing. Tag 16 repeats once per string.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _projectiles = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(16, Name=@"projectiles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> projectiles
    {
      get { return _projectiles; }
    }
  
    private string _statusFlags = "";
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"statusFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string statusFlags
    {
      get { return _statusFlags; }
      set { _statusFlags = value; }
    }
    private string _extraElementalDamages = "";
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"extraElementalDamages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extraElementalDamages
    {
      get { return _extraElementalDamages; }
      set { _extraElementalDamages = value; }
    }
    private string _extraElementalDamageSplashes = "";
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"extraElementalDamageSplashes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extraElementalDamageSplashes
    {
      get { return _extraElementalDamageSplashes; }
      set { _extraElementalDamageSplashes = value; }
    }
    /// <summary>
    /// Encoded as a varint under TwosComplement. Small non-negative values take few bytes, but any
    /// negative value takes ten. Zero equals the default and is not written.
    /// </summary>
    private int _doesNotStack = default(int);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"doesNotStack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int doesNotStack
    {
      get { return _doesNotStack; }
      set { _doesNotStack = value; }
    }
    /// <summary>
    /// Lazily holds fields read from data whose tags this class does not map. Keeping them lets a
    /// reader built from this contract re-serialize an object without dropping fields it does not
    /// understand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net's helper through a ref to the field. That helper creates and
    /// stores the extension only when createIfMissing is true; otherwise it returns whatever is
    /// already held.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Groups collectables with their rewards. The collectables and rewards lists nest whole
  /// messages, and the numbered gem fields use tags 10 to 15.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CollectableGroup")]
  public class CollectableGroup : global::ProtoBuf.IExtensible
  {
    public CollectableGroup() {}
    /// <summary>
    /// As in BuffTemplate, the required id is written even when it would count as a default, and it
    /// stays null until assigned.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Each element is a full Collectable message written under tag 3. Like projectiles, this
    /// getter-only list is filled by appending, so reading into a non-empty instance adds to its
    /// existing items.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Collectable> _collectables = new global::System.Collections.Generic.List<Collectable>();
    [global::ProtoBuf.ProtoMember(3, Name=@"collectables", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Collectable> collectables
    {
      get { return _collectables; }
    }
  
    /// <summary>
    /// Holds CollectableGroupReward messages under tag 4 and follows the same append-on-read rule
    /// as collectables.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CollectableGroupReward> _rewards = new global::System.Collections.Generic.List<CollectableGroupReward>();
    [global::ProtoBuf.ProtoMember(4, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CollectableGroupReward> rewards
    {
      get { return _rewards; }
    }
  
    /// <summary>
    /// The six gem fields use tags 10 to 15, one per tag in order. Any member added to this class
    /// needs a tag not used by these or by tags 1 to 4. Each field is a zero-default varint, so 0
    /// is not written.
    /// </summary>
    private int _gemToFind1 = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"gemToFind1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gemToFind1
    {
      get { return _gemToFind1; }
      set { _gemToFind1 = value; }
    }
    /// <summary>
    /// Tag 11, same zero-default varint rule as gemToFind1.
    /// </summary>
    private int _gemToFind2 = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"gemToFind2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gemToFind2
    {
      get { return _gemToFind2; }
      set { _gemToFind2 = value; }
    }
    /// <summary>
    /// Tag 12, encoded like the other gem fields.
    /// </summary>
    private int _gemToFind3 = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"gemToFind3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gemToFind3
    {
      get { return _gemToFind3; }
      set { _gemToFind3 = value; }
    }
    /// <summary>
    /// Tag 13, encoded like the other gem fields.
    /// </summary>
    private int _gemToFind4 = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"gemToFind4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gemToFind4
    {
      get { return _gemToFind4; }
      set { _gemToFind4 = value; }
    }
    /// <summary>
    /// Tag 14, encoded like the other gem fields.
    /// </summary>
    private int _gemToFind5 = default(int);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"gemToFind5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gemToFind5
    {
      get { return _gemToFind5; }
      set { _gemToFind5 = value; }
    }
    /// <summary>
    /// Tag 15, the last of the six gem fields.
    /// </summary>
    private int _gemToFind6 = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"gemToFind6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gemToFind6
    {
      get { return _gemToFind6; }
      set { _gemToFind6 = value; }
    }
    /// <summary>
    /// Holds unknown fields for this class only. A nested Collectable or reward keeps its own
    /// unknown fields in its own extension object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Describes a single collectable. It is written either on its own or as one element of
  /// CollectableGroup's collectables list.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Collectable")]
  public class Collectable : global::ProtoBuf.IExtensible
  {
    public Collectable() {}
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _group = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string group
    {
      get { return _group; }
      set { _group = value; }
    }
    /// <summary>
    /// A zero-default float, so a probability of 0 is not written and an absent one reads as 0. The
    /// value is stored as given; nothing here checks its range.
    /// </summary>
    private float _probability = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float probability
    {
      get { return _probability; }
      set { _probability = value; }
    }
    /// <summary>
    /// A zero-default varint; negative numbers cost ten bytes on the wire.
    /// </summary>
    private int _gemToFind = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gemToFind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gemToFind
    {
      get { return _gemToFind; }
      set { _gemToFind = value; }
    }
    /// <summary>
    /// The empty string is the default and is skipped on write.
    /// </summary>
    private string _sprite = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sprite
    {
      get { return _sprite; }
      set { _sprite = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Describes one reward. It is written either on its own or as an element of CollectableGroup's
  /// rewards list.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CollectableGroupReward")]
  public class CollectableGroupReward : global::ProtoBuf.IExtensible
  {
    public CollectableGroupReward() {}
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _rewardType = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rewardType
    {
      get { return _rewardType; }
      set { _rewardType = value; }
    }
    /// <summary>
    /// A zero-default varint. A stored 0 and a missing field both read back as 0.
    /// </summary>
    private int _minHonorRequired = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minHonorRequired", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int minHonorRequired
    {
      get { return _minHonorRequired; }
      set { _minHonorRequired = value; }
    }
    private string _reward = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    /// <summary>
    /// A float stored as given, with 0 omitted on write. The value is not converted to any other
    /// time unit here.
    /// </summary>
    private float _timerDays = default(float);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"timerDays", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float timerDays
    {
      get { return _timerDays; }
      set { _timerDays = value; }
    }
    /// <summary>
    /// A non-empty string is written under tag 6; empty is the default and is skipped.
    /// </summary>
    private string _key = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    private string _baseSprite = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"baseSprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string baseSprite
    {
      get { return _baseSprite; }
      set { _baseSprite = value; }
    }
    /// <summary>
    /// Holds unknown fields for reward messages. It is created only when requested with
    /// createIfMissing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
