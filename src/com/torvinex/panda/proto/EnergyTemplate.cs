/*
 * Describes one protobuf-net record of seven numbered fields: a required string id, two optional
 * strings and four 32-bit integers encoded as varints. Fields are matched on the wire by number,
 * not by the Name text, so renaming a property keeps old data readable while renumbering one does
 * not. Members at their defaults are skipped when written and come back from their initializers,
 * and any field number this class lacks is held in the extension object.
 */
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"EnergyTemplate")]
    public class EnergyTemplate : IExtensible
    {

        private string _id;
        /// <summary>
        /// With no initializer this starts null, while each optional string here starts empty to
        /// agree with its DefaultValue.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _maxCount = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"maxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxCount
        {
            get { return _maxCount; }
            set { _maxCount = value; }
        }

        private string _rechargeType = "";
        [ProtoMember(3, IsRequired = false, Name = @"rechargeType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string rechargeType
        {
            get { return _rechargeType; }
            set { _rechargeType = value; }
        }

        private int _rechargeTimeSeconds = default(int);
        /// <summary>
        /// As a varint, 3600 fits in two bytes and 0 is not written at all because it equals the
        /// default.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"rechargeTimeSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rechargeTimeSeconds
        {
            get { return _rechargeTimeSeconds; }
            set { _rechargeTimeSeconds = value; }
        }

        private int _rechargeNumber = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"rechargeNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rechargeNumber
        {
            get { return _rechargeNumber; }
            set { _rechargeNumber = value; }
        }

        private string _nameKey = "";
        [ProtoMember(6, IsRequired = false, Name = @"nameKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string nameKey
        {
            get { return _nameKey; }
            set { _nameKey = value; }
        }

        private int _spendingNumber = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"spendingNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int spendingNumber
        {
            get { return _spendingNumber; }
            set { _spendingNumber = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Passes the backing field by reference so the library can create the store lazily; with
        /// createIfMissing false it returns whatever is there, null if nothing was kept.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
