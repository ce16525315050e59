/*
 * Carries two required strings in fields 1 and 2 and an optional variationRefId in field 3 as a
 * protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqDonateTroop")]
  public class ReqDonateTroop : global::ProtoBuf.IExtensible
  {
    public ReqDonateTroop() {}
    
    private string _requesterClide;
    private string _troopRefID;
    /// <summary>
    /// Starts as the empty string to match its DefaultValue, so an empty variationRefId is left off
    /// the wire, and a fresh instance read from a message without field 3 holds "" rather than
    /// null.
    /// </summary>
    private string _variationRefId = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"requesterClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string requesterClide
    {
      get { return _requesterClide; }
      set { _requesterClide = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"troopRefID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string troopRefID
    {
      get { return _troopRefID; }
      set { _troopRefID = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"variationRefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string variationRefId
    {
      get { return _variationRefId; }
      set { _variationRefId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
