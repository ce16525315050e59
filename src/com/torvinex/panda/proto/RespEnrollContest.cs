/*
 * Returns one required 32-bit status code in field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespEnrollContest")]
  public class RespEnrollContest : global::ProtoBuf.IExtensible
  {
    public RespEnrollContest() {}
    
    /// <summary>
    /// The code is a raw int, not an enum, so nothing here limits it to known values; it is written
    /// as a TwosComplement varint even when 0.
    /// </summary>
    private int _status;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
