/*
 * Maps a string key to an integer PVPAttackCost as one protobuf-net message. Both fields are
 * required and have no declared default. Unknown fields read from the stream are kept in the
 * extension store so they survive re-serialization.
 */
namespace com.torvinex.panda.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"AttackCostTemplate")]
    public class AttackCostTemplate : global::ProtoBuf.IExtensible
    {
        public AttackCostTemplate() { }

        private string _key;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        /// <summary>
        /// Because the field is required, a cost of zero is still written explicitly; a negative
        /// cost is encoded as a ten-byte varint.
        /// </summary>
        private int _PVPAttackCost;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"PVPAttackCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PVPAttackCost
        {
            get { return _PVPAttackCost; }
            set { _PVPAttackCost = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
