/*
 * Defines a protobuf-net message recording the start of a battle: a required defenderClide string,
 * an optional territoryNodeId, and optional energy snapshots taken before and after. Each value
 * sits in a private field behind a plain get/set property. The tag numbers on the attributes, not
 * the property names, identify each field on the wire.
 */
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.panda.proto
{
    // Audit changes
    [ProtoContract(Name = "BattleStartAuditChange")]
    public class BattleStartAuditChange : IExtensible
    {
        public BattleStartAuditChange() {}
        
        private string _defenderClide;
        [ProtoMember(1, IsRequired = true, Name = @"defenderClide", DataFormat = DataFormat.Default)]
        public string defenderClide
        {
            get { return _defenderClide; }
            set { _defenderClide = value; }
        }

        /// <summary>
        /// Starts as the same empty string that DefaultValue names. An empty territoryNodeId is
        /// therefore left off the wire, and a message without tag 2 reads back as empty rather than
        /// null.
        /// </summary>
        private string _territoryNodeId = "";
        [ProtoMember(2, IsRequired = false, Name = @"territoryNodeId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string territoryNodeId
        {
            get { return _territoryNodeId; }
            set { _territoryNodeId = value; }
        }

        /// <summary>
        /// Null both by default and by DefaultValue, so a null energyBefore or energyAfter writes
        /// nothing and an absent tag leaves it null.
        /// </summary>
        private EnergyStateTO _energyBefore = null;
        [ProtoMember(3, IsRequired = false, Name = @"energyBefore", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public EnergyStateTO energyBefore
        {
            get { return _energyBefore; }
            set { _energyBefore = value; }
        }

        private EnergyStateTO _energyAfter = null;
        [ProtoMember(4, IsRequired = false, Name = @"energyAfter", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public EnergyStateTO energyAfter
        {
            get { return _energyAfter; }
            set { _energyAfter = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
