/*
 * Holds a required id and an optional reward resource name, reward amount and chance, as one
 * protobuf-net message. Each optional member starts at its declared default. Unset members are
 * therefore not written, and they read back as the empty string or zero. Unknown fields are kept
 * in the extension store for re-serialization.
 */
namespace com.torvinex.panda.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"ObstacleReward")]
    public class ObstacleReward : global::ProtoBuf.IExtensible
    {
        public ObstacleReward() { }
        
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _rewardResource = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rewardResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string rewardResource
        {
            get { return _rewardResource; }
            set { _rewardResource = value; }
        }
        /// <summary>
        /// Zero equals the default, so an amount of zero looks on the wire exactly like an amount
        /// never set.
        /// </summary>
        private int _rewardAmount = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rewardAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardAmount
        {
            get { return _rewardAmount; }
            set { _rewardAmount = value; }
        }
        /// <summary>
        /// chance is a plain int with no range check here, so any value, negative included, is
        /// stored and written unchanged; a reader has to enforce its own bounds.
        /// </summary>
        private int _chance = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"chance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chance
        {
            get { return _chance; }
            set { _chance = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
