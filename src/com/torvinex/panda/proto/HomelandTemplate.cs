/*
 * Describes one homeland entry as a protobuf-net message: a required id, image and effect names,
 * shop and unlock settings, two repeated string lists and an ordering number. Only id is required.
 * Every other scalar is optional, with a DefaultValue attribute that matches its field
 * initializer, so a value equal to the default is skipped when writing and an absent field reads
 * back as that default. The lists are created once and exposed without setters, so deserialization
 * fills the existing instances. Fields the contract does not know are held in the extension object
 * so they survive a round trip.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"HomelandTemplate")]
  public class HomelandTemplate : global::ProtoBuf.IExtensible
  {
    public HomelandTemplate() {}
    
    /// <summary>
    /// No initializer, so id is null on a new instance until assigned. As the only required member,
    /// it is written even when it holds an empty value.
    /// </summary>
    private string _id;
    private string _image = "";
    /// <summary>
    /// Held as an int rather than a bool. Zero is the default and is omitted when writing.
    /// </summary>
    private int _hideInShop = 0;
    private int _castleLevelRequired = 0;
    /// <summary>
    /// Readonly and allocated at construction, so tokensRequired is never null and callers change
    /// this one list in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _tokensRequired = new global::System.Collections.Generic.List<string>();
    private string _unlockDesc = "";
    private string _border = "";
    private string _floor = "";
    private string _borderEffect = "";
    private string _floorEffect = "";
    private string _camEffect = "";
    private string _prefab = "";
    private readonly global::System.Collections.Generic.List<string> _tags = new global::System.Collections.Generic.List<string>();
    private string _name = "";
    private string _smallImage = "";
    private string _color = "";
    private int _ordering = 0;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string image
    {
      get { return _image; }
      set { _image = value; }
    }
    /// <summary>
    /// TwosComplement writes a plain varint: small non-negative values take one byte, while any
    /// negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"hideInShop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int hideInShop
    {
      get { return _hideInShop; }
      set { _hideInShop = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"castleLevelRequired", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int castleLevelRequired
    {
      get { return _castleLevelRequired; }
      set { _castleLevelRequired = value; }
    }
    /// <summary>
    /// Repeated field with no IsRequired flag or default. Each string in the list is written as its
    /// own field-5 entry, and reading into an existing object appends to whatever the list already
    /// holds.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"tokensRequired", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> tokensRequired
    {
      get { return _tokensRequired; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"unlockDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string unlockDesc
    {
      get { return _unlockDesc; }
      set { _unlockDesc = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"border", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string border
    {
      get { return _border; }
      set { _border = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"floor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string floor
    {
      get { return _floor; }
      set { _floor = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"borderEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string borderEffect
    {
      get { return _borderEffect; }
      set { _borderEffect = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"floorEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string floorEffect
    {
      get { return _floorEffect; }
      set { _floorEffect = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"camEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string camEffect
    {
      get { return _camEffect; }
      set { _camEffect = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string prefab
    {
      get { return _prefab; }
      set { _prefab = value; }
    }
    /// <summary>
    /// Follows the same repeated pattern as tokensRequired, under field 13. An empty list writes
    /// nothing and reads back empty.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(13, Name=@"tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> tags
    {
      get { return _tags; }
    }
    /// <summary>
    /// Field numbers run from 1 to 17 with no gaps. A new member needs an unused number, and
    /// changing an existing number would break data already written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"smallImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string smallImage
    {
      get { return _smallImage; }
      set { _smallImage = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string color
    {
      get { return _color; }
      set { _color = value; }
    }
    /// <summary>
    /// Zero is the default, so an entry with ordering 0 is omitted on the wire and reads back as 0
    /// from the initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"ordering", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int ordering
    {
      get { return _ordering; }
      set { _ordering = value; }
    }
    /// <summary>
    /// Starts null. The Extensible helper allocates it only when createIfMissing is true, such as
    /// when unknown fields must be stored.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
