/*
 * Protobuf-net contract carrying one required string, collectableId, as field 1; fields with tags
 * it does not declare are kept in extensionObject, so a later write can send them back out.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SelectCollectableTO")]
  public class SelectCollectableTO : global::ProtoBuf.IExtensible
  {
    public SelectCollectableTO() {}
    
    private string _collectableId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"collectableId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string collectableId
    {
      get { return _collectableId; }
      set { _collectableId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
