/*
 * Maps a single-unit placement for protobuf-net. Frame number, x, y and unit id are required and
 * always written. freeUnit, directionX, directionY and variationId are optional, and each is
 * omitted when it equals its declared default. Unknown fields are kept through the extension hook.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"AddUnitTO")]
  public class AddUnitTO : global::ProtoBuf.IExtensible
  {
    public AddUnitTO() {}
    
    private int _frameNumber;
    private int _x;
    private int _y;
    private string _unitID;
    /// <summary>
    /// Each optional field's initializer matches its DefaultValue attribute. If the two drifted
    /// apart, a value equal to the attribute would be skipped on write yet read back as the
    /// initializer.
    /// </summary>
    private bool _freeUnit = false;
    /// <summary>
    /// A zero on either axis is not sent, so directionX 0 with directionY 1 writes only field 7 of
    /// the pair.
    /// </summary>
    private int _directionX = 0;
    private int _directionY = 0;
    /// <summary>
    /// Empty string is the default, so an unset variation costs no bytes and a missing field 8
    /// decodes to empty, not null.
    /// </summary>
    private string _variationId = "";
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
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"unitID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unitID
    {
      get { return _unitID; }
      set { _unitID = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"freeUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool freeUnit
    {
      get { return _freeUnit; }
      set { _freeUnit = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"directionX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int directionX
    {
      get { return _directionX; }
      set { _directionX = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"directionY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int directionY
    {
      get { return _directionY; }
      set { _directionY = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"variationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string variationId
    {
      get { return _variationId; }
      set { _variationId = value; }
    }
    /// <summary>
    /// A lazily created store for field numbers this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
