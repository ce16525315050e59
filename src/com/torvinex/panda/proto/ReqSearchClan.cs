/*
 * Request message to search clans by the required string field 1, clanname. RespSearchClan in this
 * namespace holds a list of ClanTO and an unavailable flag.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqSearchClan")]
  public class ReqSearchClan : global::ProtoBuf.IExtensible
  {
    public ReqSearchClan() {}
    
    private string _clanname;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clanname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanname
    {
      get { return _clanname; }
      set { _clanname = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
