/*
 * Sends one required warId string as field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetTerritoryWarNodes")]
  public class ReqGetTerritoryWarNodes : global::ProtoBuf.IExtensible
  {
    public ReqGetTerritoryWarNodes() {}
    
    /// <summary>
    /// Being required, warId is always written, even when it holds an empty string.
    /// </summary>
    private string _warId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"warId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string warId
    {
      get { return _warId; }
      set { _warId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
