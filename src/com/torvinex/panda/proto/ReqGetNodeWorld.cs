/*
 * Request message naming one node by the required string field 1, nodeName. The reply type
 * RespGetNodeWorld in this namespace carries a VillageTO.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetNodeWorld")]
  public class ReqGetNodeWorld : global::ProtoBuf.IExtensible
  {
    public ReqGetNodeWorld() {}
    
    /// <summary>
    /// Has no default, so it stays null until set.
    /// </summary>
    private string _nodeName;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nodeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nodeName
    {
      get { return _nodeName; }
      set { _nodeName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
