/*
 * Declares a protobuf-net message with no fields, so it serializes to zero bytes; any field it
 * receives is held in extensionObject and written back unchanged.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespClearPersonalPerks")]
  public class RespClearPersonalPerks : global::ProtoBuf.IExtensible
  {
    public RespClearPersonalPerks() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
