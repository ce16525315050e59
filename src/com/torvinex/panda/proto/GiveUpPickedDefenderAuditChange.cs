/*
 * Defines a single-field protobuf-net message naming, through its required defenderClide string at
 * tag 1, the defender being given up. Unknown fields read off the wire are kept through the
 * extension object.
 */
using ProtoBuf;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = "GiveUpPickedDefenderAuditChange")]
    public class GiveUpPickedDefenderAuditChange : IExtensible
    {
        public GiveUpPickedDefenderAuditChange() {}
        
        private string _defenderClide;
        [ProtoMember(1, IsRequired = true, Name = @"defenderClide", DataFormat = DataFormat.Default)]
        public string defenderClide
        {
            get { return _defenderClide; }
            set { _defenderClide = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
