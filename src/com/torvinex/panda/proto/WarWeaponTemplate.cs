/*
 * Describes one protobuf-net record of sixteen numbered fields: a required string id, five
 * optional strings, seven bools, a 32-bit and a 64-bit integer and a float. Every optional member
 * starts at the value its DefaultValue names. So false, 0, 0.0 and empty strings are left off the
 * wire and restored from the initializers on read. The bools are independent flags; nothing here
 * enforces any combination, so appliesToSelf and appliesToOthers can both be true or both false.
 */
using ProtoBuf;
using System.ComponentModel;
namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"WarWeaponTemplate")]
    public class WarWeaponTemplate : IExtensible
    {

        private string _id;
        /// <summary>
        /// The only required member and the only string without an initializer, so it is null on a
        /// new instance.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _weaponType = "";
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"weaponType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string weaponType
        {
            get { return _weaponType; }
            set { _weaponType = value; }
        }

        private int _usageNumber = default(int);
        /// <summary>
        /// As a 32-bit varint, 1 takes one byte and 0 is skipped; the class puts no lower bound on
        /// it.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"usageNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int usageNumber
        {
            get { return _usageNumber; }
            set { _usageNumber = value; }
        }

        private float _wpEarnMultiplier = default(float);
        /// <summary>
        /// Four bytes whenever written; 1.5 is stored exactly, and 0.0 is omitted as the default.
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(4, IsRequired = false, Name = @"wpEarnMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float wpEarnMultiplier
        {
            get { return _wpEarnMultiplier; }
            set { _wpEarnMultiplier = value; }
        }

        private bool _hiddenToOthers = default(bool);
        [DefaultValue(default(bool))]
        [ProtoMember(5, IsRequired = false, Name = @"hiddenToOthers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hiddenToOthers
        {
            get { return _hiddenToOthers; }
            set { _hiddenToOthers = value; }
        }

        private string _purchaseResource = "";
        /// <summary>
        /// Stored separately from the price below; nothing here links or validates the pair.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(6, IsRequired = false, Name = @"purchaseResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string purchaseResource
        {
            get { return _purchaseResource; }
            set { _purchaseResource = value; }
        }

        private long _purchasePrice = default(long);
        /// <summary>
        /// A 64-bit varint: 250 takes two bytes and a price above the 32-bit range still fits; 0 is
        /// not written.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(7, IsRequired = false, Name = @"purchasePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long purchasePrice
        {
            get { return _purchasePrice; }
            set { _purchasePrice = value; }
        }

        private string _nameKey = "";
        [DefaultValue("")]
        [ProtoMember(8, IsRequired = false, Name = @"nameKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nameKey
        {
            get { return _nameKey; }
            set { _nameKey = value; }
        }

        private string _uiSprite = "";
        [DefaultValue("")]
        [ProtoMember(9, IsRequired = false, Name = @"uiSprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string uiSprite
        {
            get { return _uiSprite; }
            set { _uiSprite = value; }
        }

        private bool _appliesToSelf = default(bool);
        /// <summary>
        /// Each flag in this class is sent as a one-byte varint only when true, since false is the
        /// default.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(10, IsRequired = false, Name = @"appliesToSelf", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool appliesToSelf
        {
            get { return _appliesToSelf; }
            set { _appliesToSelf = value; }
        }

        private bool _appliesToOthers = default(bool);
        [DefaultValue(default(bool))]
        [ProtoMember(11, IsRequired = false, Name = @"appliesToOthers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool appliesToOthers
        {
            get { return _appliesToOthers; }
            set { _appliesToOthers = value; }
        }

        private bool _exclusivePerNode = default(bool);
        [DefaultValue(default(bool))]
        [ProtoMember(12, IsRequired = false, Name = @"exclusivePerNode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool exclusivePerNode
        {
            get { return _exclusivePerNode; }
            set { _exclusivePerNode = value; }
        }

        private bool _onlyAdjacentTerritories = default(bool);
        [DefaultValue(default(bool))]
        [ProtoMember(13, IsRequired = false, Name = @"onlyAdjacentTerritories", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool onlyAdjacentTerritories
        {
            get { return _onlyAdjacentTerritories; }
            set { _onlyAdjacentTerritories = value; }
        }

        private string _descKey = "";
        [DefaultValue("")]
        [ProtoMember(14, IsRequired = false, Name = @"descKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string descKey
        {
            get { return _descKey; }
            set { _descKey = value; }
        }

        private bool _countedOnWcUi = default(bool);
        /// <summary>
        /// Numbers 15 and 16 come after descKey at 14; adding a flag means taking a new unused
        /// number, not reusing one, or older data would decode into the wrong member.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(15, IsRequired = false, Name = @"countedOnWcUi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool countedOnWcUi
        {
            get { return _countedOnWcUi; }
            set { _countedOnWcUi = value; }
        }

        private bool _allowsNodeAttack = default(bool);
        [DefaultValue(default(bool))]
        [ProtoMember(16, IsRequired = false, Name = @"allowsNodeAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool allowsNodeAttack
        {
            get { return _allowsNodeAttack; }
            set { _allowsNodeAttack = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Unknown numbered fields land here, so data carrying field numbers past sixteen keeps
        /// them on a round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
