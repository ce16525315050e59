/*
 * Describes one canvas size entry: a required string id and eight optional fields for size,
 * labels, shop visibility, price and level. Each optional field is left out of the bytes while it
 * equals the DefaultValue on its property, and reading leaves the matching initializer in place,
 * so the two must stay in step.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"CanvasSizeTemplate")]
  public class CanvasSizeTemplate : global::ProtoBuf.IExtensible
  {
    public CanvasSizeTemplate() {}
    
    /// <summary>
    /// The id is the only required field and the only one without an initializer, so it starts
    /// null.
    /// </summary>
    private string _id;
    /// <summary>
    /// All the optional fields start at 0, 0L or the empty string, the same values named in their
    /// DefaultValue attributes.
    /// </summary>
    private int _width = 0;
    private int _height = 0;
    private string _name = "";
    private string _image = "";
    private int _hideInShop = 0;
    private string _purchaseResource = "";
    private long _purchasePrice = 0L;
    private int _level = 0;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// A width of 0 is not written, so a reader cannot tell an explicit 0 from a missing width;
    /// both come back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int width
    {
      get { return _width; }
      set { _width = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int height
    {
      get { return _height; }
      set { _height = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string image
    {
      get { return _image; }
      set { _image = value; }
    }
    /// <summary>
    /// An int, not a bool, so values other than 0 and 1 survive a round trip; only 0 is dropped
    /// from the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"hideInShop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int hideInShop
    {
      get { return _hideInShop; }
      set { _hideInShop = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"purchaseResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string purchaseResource
    {
      get { return _purchaseResource; }
      set { _purchaseResource = value; }
    }
    /// <summary>
    /// The price is a 64-bit varint under tag 8; a positive value of 300 takes two bytes, a
    /// negative one takes 10.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"purchasePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long purchasePrice
    {
      get { return _purchasePrice; }
      set { _purchasePrice = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Stores any fields with tags outside 1 to 9 so they are written back out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
