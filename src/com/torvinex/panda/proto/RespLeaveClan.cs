/*
 * Response message with no fields of its own, the reply shape named for ReqLeaveClan. Any incoming
 * fields go to its extension object.
 */
namespace com.torvinex.panda.proto
{
  
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespLeaveClan")]
  public class RespLeaveClan : global::ProtoBuf.IExtensible
  {
    public RespLeaveClan() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
