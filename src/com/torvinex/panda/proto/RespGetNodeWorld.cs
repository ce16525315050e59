/*
 * Response message carrying one required VillageTO as field 1, the reply shape named for
 * ReqGetNodeWorld.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetNodeWorld")]
  public class RespGetNodeWorld : global::ProtoBuf.IExtensible
  {
    public RespGetNodeWorld() {}
    
    /// <summary>
    /// Required with no default, so it is null on a new message until set.
    /// </summary>
    private global::com.torvinex.panda.proto.VillageTO _village;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"village", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::com.torvinex.panda.proto.VillageTO village
    {
      get { return _village; }
      set { _village = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
