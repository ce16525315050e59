/*
 * Sends one required clanId string as field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqDebugEndClanWar")]
  public class ReqDebugEndClanWar : global::ProtoBuf.IExtensible
  {
    public ReqDebugEndClanWar() {}
    
    /// <summary>
    /// Because it is required, the value is written on every serialization rather than skipped as a
    /// default.
    /// </summary>
    private string _clanId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanId
    {
      get { return _clanId; }
      set { _clanId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
