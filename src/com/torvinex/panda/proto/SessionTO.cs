/*
 * Protobuf-net message holding a pair of required 64-bit values, start and end, as fields 1 and 2.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SessionTO")]
  public class SessionTO : global::ProtoBuf.IExtensible
  {
    public SessionTO() {}
    
    private long _start;
    private long _end;
    /// <summary>
    /// TwosComplement writes the long as a plain varint, so a negative value costs ten bytes; being
    /// required, it is written even when it is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long start
    {
      get { return _start; }
      set { _start = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long end
    {
      get { return _end; }
      set { _end = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
