/*
 * Declares a protobuf-net message with no fields; it encodes as zero bytes, and extensionObject
 * keeps any field it does not recognise so that field survives a round trip.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespDebugGiveBonusBundle")]
  public class RespDebugGiveBonusBundle : global::ProtoBuf.IExtensible
  {
    public RespDebugGiveBonusBundle() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
