/*
 * Request message to leave a clan, naming it by the required string field 1, clanId. It has the
 * same layout as ReqGetClan, and clanId stays null until a caller sets it.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqLeaveClan")]
  public class ReqLeaveClan : global::ProtoBuf.IExtensible
  {
    public ReqLeaveClan() {}
    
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
