/*
 * Declares protobuf-net messages for end-of-phase validation steps and for finalising a territory
 * node. Four of the classes carry no fields of their own, so the message type alone is the whole
 * record. The finalise message holds two required strings, a war id and a node id, under tags 1
 * and 2.
 */
using ProtoBuf;

namespace com.torvinex.panda.proto
{
    /// <summary>
    /// Has no members, so an instance serializes to an empty payload. Any fields read that it does
    /// not recognise are kept in the extension object rather than dropped.
    /// </summary>
    [ProtoContract(Name = "ValidateEndOfWarAuditChange")]
    public class ValidateEndOfWarAuditChange : IExtensible
    {
        public ValidateEndOfWarAuditChange() {}

        /// <summary>
        /// GetExtensionObject creates this only when createIfMissing is true. protobuf-net stores
        /// unrecognised fields here during deserialization so they are written back out on
        /// reserialization.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "ValidateEndOfContestAuditChange")]
    public class ValidateEndOfContestAuditChange : IExtensible
    {
        public ValidateEndOfContestAuditChange() {}

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "ValidateEndOfTournamentAuditChange")]
    public class ValidateEndOfTournamentAuditChange : IExtensible
    {
        public ValidateEndOfTournamentAuditChange() {}

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "ValidateEndOfLeagueAuditChange")]
    public class ValidateEndOfLeagueAuditChange : IExtensible
    {
        public ValidateEndOfLeagueAuditChange() {}

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "FinaliseTerritoryNodeAuditChange")]
    public class FinaliseTerritoryNodeAuditChange : IExtensible
    {
        public FinaliseTerritoryNodeAuditChange() {}
        
        private string _warId;
        /// <summary>
        /// Tags 1 and 2 fix the wire identity of warId and nodeId. Renaming the properties does not
        /// change the encoding, but changing these numbers makes existing encoded data unreadable.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"warId", DataFormat = DataFormat.Default)]
        public string warId
        {
            get { return _warId; }
            set { _warId = value; }
        }

        private string _nodeId;
        [ProtoMember(2, IsRequired = true, Name = @"nodeId", DataFormat = DataFormat.Default)]
        public string nodeId
        {
            get { return _nodeId; }
            set { _nodeId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
