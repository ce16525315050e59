/*
 * Describes one protobuf-net record of twelve numbered fields, mixing strings, a float, a bool,
 * 32- and 64-bit integers and one repeated string list. Scalar optional members start at the value
 * their DefaultValue names, so defaults are not written. The list starts empty and is filled in
 * place on read. Nothing here checks that any value is in range.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"TerritoryWarTemplate")]
    public class TerritoryWarTemplate : IExtensible
    {

        private string _id;
        /// <summary>
        /// Required key; starts null, unlike each optional string in this class.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _energy = "";
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string energy
        {
            get { return _energy; }
            set { _energy = value; }
        }

        private string _territoryMapId = "";
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"territoryMapId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string territoryMapId
        {
            get { return _territoryMapId; }
            set { _territoryMapId = value; }
        }

        private float _warTimeMinutes = default(float);
        /// <summary>
        /// Stored as a four-byte float, so fractional minutes such as 1.5 are kept; 0.0 equals the
        /// default and is omitted.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"warTimeMinutes", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float warTimeMinutes
        {
            get { return _warTimeMinutes; }
            set { _warTimeMinutes = value; }
        }
        /// <summary>
        /// Readonly with no setter: protobuf-net adds decoded items to this existing list, so
        /// reading into an instance that already has items appends rather than replaces. Each
        /// string is written as its own tagged entry, and an empty list writes nothing.
        /// </summary>
        private readonly List<string> _weaponTypes = new List<string>();
        [ProtoMember(5, Name = @"weaponTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> weaponTypes
        {
            get { return _weaponTypes; }
        }

        private string _energyScaleType = "";
        [DefaultValue("")]
        [ProtoMember(6, IsRequired = false, Name = @"energyScaleType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string energyScaleType
        {
            get { return _energyScaleType; }
            set { _energyScaleType = value; }
        }

        private bool _whitelisted = default(bool);
        /// <summary>
        /// A bool is sent as a one-byte varint; false matches the default and is left out.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"whitelisted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool whitelisted
        {
            get { return _whitelisted; }
            set { _whitelisted = value; }
        }

        private int _cooldownMinutes = default(int);
        [ProtoMember(8, IsRequired = false, Name = @"cooldownMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cooldownMinutes
        {
            get { return _cooldownMinutes; }
            set { _cooldownMinutes = value; }
        }

        private string _cooldownText = "";
        /// <summary>
        /// Cooldown text, image and header are three separate optional strings, each dropped from
        /// the output when empty.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(9, IsRequired = false, Name = @"cooldownText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string cooldownText
        {
            get { return _cooldownText; }
            set { _cooldownText = value; }
        }

        private string _cooldownImage = "";
        [ProtoMember(10, IsRequired = false, Name = @"cooldownImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string cooldownImage
        {
            get { return _cooldownImage; }
            set { _cooldownImage = value; }
        }

        private string _cooldownHeader = "";
        [ProtoMember(11, IsRequired = false, Name = @"cooldownHeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string cooldownHeader
        {
            get { return _cooldownHeader; }
            set { _cooldownHeader = value; }
        }

        private long _joinClanCooldownMilliseconds = default(long);
        /// <summary>
        /// A long in varint form: 60000 takes three bytes, and only a negative value needs ten; 0
        /// is omitted.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"joinClanCooldownMilliseconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long joinClanCooldownMilliseconds
        {
            get { return _joinClanCooldownMilliseconds; }
            set { _joinClanCooldownMilliseconds = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Same extension hook as the other records; fields with numbers this class does not
        /// declare survive a read and write through it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
