/*
 * Declares protobuf-net message contracts for game configuration: building caps per level, season
 * windows, shield offers and viral offers. Each class is a plain property bag. The library reads
 * its ProtoMember attributes to build the wire format, so the tag numbers, not the property names,
 * decide what the bytes mean. BuildingCap holds a repeated list of BuildingLevelCap entries; the
 * other classes stand alone. Every class keeps a private extension object so that fields it does
 * not recognise can be kept on read and written back.
 */
namespace com.torvinex.panda.proto{
  /// <summary>
  /// Changing any tag number or DataFormat in these contracts makes existing serialized config read
  /// into the wrong fields or fail to read.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"BuildingCap")]
  public class BuildingCap : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has no initializer, so it stays null until it is set or read from tag 1.
    /// </summary>
    private string _type;
    /// <summary>
    /// The list is created once and its reference never changes. Deserialization appends to it, so
    /// reading into an instance that already has entries adds to them instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuildingLevelCap> _caps = new global::System.Collections.Generic.List<BuildingLevelCap>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// This is a repeated field: each BuildingLevelCap is written as its own entry under tag 2. An
    /// empty list writes nothing, and a message with no entries reads back as an empty list, not
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"caps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingLevelCap> caps
    {
      // The getter is the only accessor, so callers edit the contents of the list while the
      // reference stays the same.
      get { return _caps; }
    }
    /// <summary>
    /// Stays null until the library asks for it with createIfMissing true, and then holds fields
    /// read from the wire that match no ProtoMember tag.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation used by protobuf-net. With createIfMissing false and
    /// nothing stored, it returns null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::ProtoBuf.ProtoContract(Name=@"BuildingLevelCap")]
  public class BuildingLevelCap : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both fields have no initializer, so an instance built in code starts at level 0 with cap 0
    /// until they are set.
    /// </summary>
    private int _level;
    private int _cap;
    /// <summary>
    /// TwosComplement means a plain varint. Small non-negative values take one or two bytes, but a
    /// negative value such as -1 takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Because the field is required, it is written even when it is 0. So the bytes of a cap of 0
    /// always contain tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cap
    {
      get { return _cap; }
      set { _cap = value; }
    }
    /// <summary>
    /// Same extension holder as in BuildingCap, kept separately for each level entry.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::ProtoBuf.ProtoContract(Name=@"SeasonTemplate")]
  public class SeasonTemplate : global::ProtoBuf.IExtensible
  {
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The initializer matches the DefaultValue attribute, so an absent tag 2 and an explicit 0
    /// read back the same. A value of 0 is left out when writing.
    /// </summary>
    private int _active = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int active
    {
      get { return _active; }
      set { _active = value; }
    }
    /// <summary>
    /// Follows the same default pattern on a 64-bit varint. Leaving the field unset and writing 0
    /// give identical bytes, with tag 3 absent.
    /// </summary>
    private long _dateStart = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dateStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long dateStart
    {
      get { return _dateStart; }
      set { _dateStart = value; }
    }
    /// <summary>
    /// Its attributes are listed in the opposite order from dateStart, which changes nothing. Tag 4
    /// behaves the same way, with 0 as the default.
    /// </summary>
    private long _dateEnd = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dateEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long dateEnd
    {
      get { return _dateEnd; }
      set { _dateEnd = value; }
    }
    /// <summary>
    /// Keeps unknown fields of a season record across a read and rewrite.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::ProtoBuf.ProtoContract(Name=@"ShieldTemplate")]
  public class ShieldTemplate : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All eight ShieldTemplate fields are required and have no initializers. The strings start as
    /// null and the integers start at 0 until they are set or read.
    /// </summary>
    private string _id;
    private string _nameKey;
    private string _spriteName;
    private string _currency;
    private int _amount;
    private int _cooldownMinutes;
    private int _shieldMinutes;
    private string _descKey;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nameKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nameKey
    {
      get { return _nameKey; }
      set { _nameKey = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"spriteName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string spriteName
    {
      get { return _spriteName; }
      set { _spriteName = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string currency
    {
      get { return _currency; }
      set { _currency = value; }
    }
    /// <summary>
    /// Required, so an amount of 0 is still written under tag 5 rather than left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    /// <summary>
    /// The two minute counts are separate required varints, under tags 6 and 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"cooldownMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cooldownMinutes
    {
      get { return _cooldownMinutes; }
      set { _cooldownMinutes = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"shieldMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shieldMinutes
    {
      get { return _shieldMinutes; }
      set { _shieldMinutes = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"descKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string descKey
    {
      get { return _descKey; }
      set { _descKey = value; }
    }
    /// <summary>
    /// Holds any tags beyond 8 that a newer writer may have added, so they survive reserialization
    /// here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::ProtoBuf.ProtoContract(Name=@"ViralTemplate")]
  public class ViralTemplate : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The first five ViralTemplate fields, tags 1 to 5, are required with no initializers. Tags 6
    /// to 13 are optional, and each starts at the value named in its DefaultValue attribute.
    /// </summary>
    private string _id;
    private string _nameKey;
    private string _spriteName;
    private string _descKey;
    private int _hideInShop;
    /// <summary>
    /// Starts as an empty string instead of null, matching its DefaultValue. A record without tag 6
    /// reads as empty text, and an empty value is not written.
    /// </summary>
    private string _actionData = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nameKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nameKey
    {
      get { return _nameKey; }
      set { _nameKey = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"spriteName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string spriteName
    {
      get { return _spriteName; }
      set { _spriteName = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"descKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string descKey
    {
      get { return _descKey; }
      set { _descKey = value; }
    }
    /// <summary>
    /// This is an int, not a bool, so any non-zero value is carried as is; being required, 0 is
    /// written too.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"hideInShop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hideInShop
    {
      get { return _hideInShop; }
      set { _hideInShop = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"actionData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string actionData
    {
      get { return _actionData; }
      set { _actionData = value; }
    }
    /// <summary>
    /// Follows the same empty-string default as actionData. Under tag 7, an empty value and an
    /// absent tag cannot be told apart after reading.
    /// </summary>
    private string _rewardResource = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rewardResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rewardResource
    {
      get { return _rewardResource; }
      set { _rewardResource = value; }
    }
    /// <summary>
    /// For example, a record that gives rewardResource but omits tag 8 reads back with rewardAmount
    /// 0.
    /// </summary>
    private int _rewardAmount = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rewardAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rewardAmount
    {
      get { return _rewardAmount; }
      set { _rewardAmount = value; }
    }
    /// <summary>
    /// When unset it is 0, so records without tag 9 all share order 0.
    /// </summary>
    private int _sortOrder = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sortOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sortOrder
    {
      get { return _sortOrder; }
      set { _sortOrder = value; }
    }
    /// <summary>
    /// Optional text under tag 10. It is distinct from actionData under tag 6, and each has its own
    /// empty default.
    /// </summary>
    private string _action = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string action
    {
      get { return _action; }
      set { _action = value; }
    }
    /// <summary>
    /// Its empty default means a record without tag 11 reads as an empty string, never null.
    /// </summary>
    private string _repeatability = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"repeatability", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string repeatability
    {
      get { return _repeatability; }
      set { _repeatability = value; }
    }
    /// <summary>
    /// Tag 12 follows the same pattern, and an empty value is omitted on write.
    /// </summary>
    private string _buttonKey = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"buttonKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string buttonKey
    {
      get { return _buttonKey; }
      set { _buttonKey = value; }
    }
    /// <summary>
    /// A value of 0 is both the default and what an absent tag 13 yields, so group 0 cannot be told
    /// apart from a missing value.
    /// </summary>
    private int _abGroup = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"abGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int abGroup
    {
      get { return _abGroup; }
      set { _abGroup = value; }
    }
    /// <summary>
    /// Same extension holder as the other contracts, for tags beyond 13.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
