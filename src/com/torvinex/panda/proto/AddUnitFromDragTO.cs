/*
 * Maps a drag-placement message for protobuf-net. Frame number, x, y, dx, dy and unit id are
 * required, while freeUnit is optional and omitted when false. Unknown fields are kept through the
 * extension hook.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"AddUnitFromDragTO")]
  public class AddUnitFromDragTO : global::ProtoBuf.IExtensible
  {
    public AddUnitFromDragTO() {}
    
    private int _frameNumber;
    private int _x;
    private int _y;
    /// <summary>
    /// dx and dy are TwosComplement varints, so a negative value such as -3 costs ten bytes on the
    /// wire, while 3 costs one.
    /// </summary>
    private int _dx;
    private int _dy;
    private string _unitID;
    /// <summary>
    /// False is the declared default, so only true is written, and a missing field 7 reads back as
    /// false.
    /// </summary>
    private bool _freeUnit = false;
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
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"dx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dx
    {
      get { return _dx; }
      set { _dx = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"dy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dy
    {
      get { return _dy; }
      set { _dy = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"unitID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unitID
    {
      get { return _unitID; }
      set { _unitID = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"freeUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool freeUnit
    {
      get { return _freeUnit; }
      set { _freeUnit = value; }
    }
    /// <summary>
    /// An extension store, created only on demand, that carries unread field numbers through a
    /// decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
