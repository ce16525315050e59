/*
 * Request message with no fields of its own, so sending it is the whole request. Any fields found
 * in an incoming payload go to the extension object.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetNodeProgress")]
  public class ReqGetNodeProgress : global::ProtoBuf.IExtensible
  {
    public ReqGetNodeProgress() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
