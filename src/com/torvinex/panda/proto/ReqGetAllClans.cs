/*
 * Defines a protobuf-net message contract with no fields of its own; its serialized form holds
 * only unknown fields kept in the extension object.
 */
namespace com.torvinex.panda.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqGetAllClans")]
    public class ReqGetAllClans : global::ProtoBuf.IExtensible
    {
        public ReqGetAllClans() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
