/*
 * Sends one required 32-bit integer, currentVersion, as field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetNewsFeed")]
  public class ReqGetNewsFeed : global::ProtoBuf.IExtensible
  {
    public ReqGetNewsFeed() {}
    
    private int _currentVersion;
    /// <summary>
    /// TwosComplement writes a plain varint: 0 is still sent because the field is required, values
    /// 0 to 127 take one byte, and a negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"currentVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currentVersion
    {
      get { return _currentVersion; }
      set { _currentVersion = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
