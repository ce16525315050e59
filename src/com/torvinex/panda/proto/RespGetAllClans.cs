/*
 * Defines a protobuf-net message that carries a repeated list of ClanTO entries as field 1,
 * keeping unrecognized fields in an extension object.
 */
namespace com.torvinex.panda.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RespGetAllClans")]
    public class RespGetAllClans : global::ProtoBuf.IExtensible
    {
        public RespGetAllClans() {}

        /// <summary>
        /// Created up front and never reassigned, so the list is never null; with no setter,
        /// deserialization adds decoded entries to this same instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ClanTO> _clans = new global::System.Collections.Generic.List<ClanTO>();
        [global::ProtoBuf.ProtoMember(1, Name = @"clans", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ClanTO> clans
        {
            get { return _clans; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
