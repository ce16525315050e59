/*
 * Defines a protobuf-net message recording a troop top-up: the premium amount spent as a required
 * int, and the troops as a repeated field under tag 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = "TopUpTroopsAuditChange")]
    public class TopUpTroopsAuditChange : IExtensible
    {
        public TopUpTroopsAuditChange() {}
        
        private int _premiumSpent;
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so 0 to 127 take one byte while any
        /// negative value expands to ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"premiumSpent", DataFormat = DataFormat.TwosComplement)]
        public int premiumSpent
        {
            get { return _premiumSpent; }
            set { _premiumSpent = value; }
        }

        /// <summary>
        /// Created with the object and never replaced, so the deserializer appends troops to this
        /// list and an empty list writes nothing.
        /// </summary>
        private readonly List<TroopTO> _troops = new List<TroopTO>();
        [ProtoMember(2, Name = @"troops", DataFormat = DataFormat.Default)]
        public List<TroopTO> troops
        {
            get { return _troops; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
