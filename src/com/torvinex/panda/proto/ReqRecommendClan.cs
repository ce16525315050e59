/*
 * Request message with no fields, like ReqGetNodeProgress; the message type itself is the whole
 * request.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqRecommendClan")]
  public class ReqRecommendClan : global::ProtoBuf.IExtensible
  {
    public ReqRecommendClan() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
