/*
 * Request message asking for one clan, named by the single required string field 1, clanId.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetClan")]
  public class ReqGetClan : global::ProtoBuf.IExtensible
  {
    public ReqGetClan() {}
    
    private string _clanId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanId
    {
      get { return _clanId; }
      set { _clanId = value; }
    }
    /// <summary>
    /// Unknown incoming fields are kept here rather than dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
