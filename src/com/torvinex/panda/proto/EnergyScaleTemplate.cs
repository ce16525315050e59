/*
 * Carries one protobuf-net record keyed by a required string id, with an optional string, a 32-bit
 * integer and a 32-bit float. Optional members start at the same value their DefaultValue names,
 * so zero or empty values are not written and reappear from the initializers on read.
 */
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"EnergyScaleTemplate")]
    public class EnergyScaleTemplate : IExtensible
    {

        private string _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _scaleType = "";
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"scaleType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string scaleType
        {
            get { return _scaleType; }
            set { _scaleType = value; }
        }

        private int _appliesAfterMinutes = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"appliesAfterMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int appliesAfterMinutes
        {
            get { return _appliesAfterMinutes; }
            set { _appliesAfterMinutes = value; }
        }

        private float _rechargeRateMultiplier = default(float);
        /// <summary>
        /// FixedSize stores the float as four bytes whatever its value; 0.0 equals the default and
        /// is omitted, so a reader sees 0 and cannot tell it from an absent multiplier.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"rechargeRateMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float rechargeRateMultiplier
        {
            get { return _rechargeRateMultiplier; }
            set { _rechargeRateMultiplier = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
