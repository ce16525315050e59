/*
 * Declares a protobuf-net message with no fields; it encodes as zero bytes and keeps any
 * unrecognised incoming field in extensionObject so that field is written out again.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespDebugStartClanWar")]
  public class RespDebugStartClanWar : global::ProtoBuf.IExtensible
  {
    public RespDebugStartClanWar() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
