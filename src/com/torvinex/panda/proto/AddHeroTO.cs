/*
 * Maps a hero-placement message for protobuf-net: frame number, x, y and a hero id, all four
 * marked required. Unknown fields are kept through the extension hook.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"AddHeroTO")]
  public class AddHeroTO : global::ProtoBuf.IExtensible
  {
    public AddHeroTO() {}
    
    /// <summary>
    /// Required ints are emitted even at zero, so a placement at frame 0, x 0, y 0 still writes all
    /// three fields.
    /// </summary>
    private int _frameNumber;
    private int _x;
    private int _y;
    /// <summary>
    /// Unlike the int fields, this one has no value until it is set, so a freshly constructed
    /// instance holds null here.
    /// </summary>
    private string _heroId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"frameNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int frameNumber
    {
      get { return _frameNumber; }
      set { _frameNumber = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
