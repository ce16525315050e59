/*
 * Carries a protobuf-net message for a battle update: the required defenderClide plus a repeated
 * list of battle inputs under tag 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = "BattleUpdateAuditChange")]
    public class BattleUpdateAuditChange : IExtensible
    {
        public BattleUpdateAuditChange() {}
        
        private string _defenderClide;
        [ProtoMember(1, IsRequired = true, Name = @"defenderClide", DataFormat = DataFormat.Default)]
        public string defenderClide
        {
            get { return _defenderClide; }
            set { _defenderClide = value; }
        }

        /// <summary>
        /// Read-only and created with the object, so the list is never null. The deserializer
        /// appends each incoming element to it, and an empty list writes no tag 2 at all.
        /// </summary>
        private readonly List<BattleInputTO> _battleInputs = new List<BattleInputTO>();
        [ProtoMember(2, Name = @"battleInputs", DataFormat = DataFormat.Default)]
        public List<BattleInputTO> battleInputs
        {
            get { return _battleInputs; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
