/*
 * Plugs into protobuf-net as a TypeModel: GetKeyImpl turns a contract type into a key, and
 * Serialize and Deserialize switch on that key to the matching typed Write or Read. Scalar fields
 * go through the three Write helpers, which skip values equal to the contract's default, so a
 * reader sees the constructor value for any field left out. Nested messages (the reply header's
 * newversion and messages) are written and read as length-delimited sub-items inside their parent.
 * SANetwork builds one instance per connection and wraps it in a ProtobufExternalizer for its
 * frame headers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.network.proto;

namespace com.torvinex.network
{
    /// <summary>
    /// Precompiled protobuf-net model for the frame headers (com.torvinex.network.proto), written in
    /// the way of PersistenceSerializer: one Write and one Read per contract. The field numbers are
    /// those in the contracts' attributes and must stay in step with them. Default values are left
    /// out on write; unknown fields are kept as extension data.
    /// </summary>
    public sealed class SANetworkSerializer : TypeModel
    {
        /// <summary>
        /// The numbers are the keys the two switches below use. A new contract needs an entry here,
        /// a case in Serialize and in Deserialize, and its own Write and Read.
        /// </summary>
        private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>
        {
            { typeof(ClientServerMessageHeader), 0 },
            { typeof(ServerClientMessageHeader), 1 },
            { typeof(SystemMessageTO), 2 },
            { typeof(VersionInfoTO), 3 },
        };

        /// <summary>
        /// Keeps no state; every method it reaches is static.
        /// </summary>
        public SANetworkSerializer()
        {
        }

        /// <summary>
        /// Returns -1 for a type missing from knownTypes, which tells protobuf-net that this model
        /// does not handle that type.
        /// </summary>
        protected override int GetKeyImpl(Type type)
        {
            int key;
            return knownTypes.TryGetValue(type, out key) ? key : -1;
        }

        /// <summary>
        /// A key with no case writes nothing.
        /// </summary>
        protected override void Serialize(int key, object value, ProtoWriter dest)
        {
            switch (key)
            {
                case 0: Write((ClientServerMessageHeader)value, dest); break;
                case 1: Write((ServerClientMessageHeader)value, dest); break;
                case 2: Write((SystemMessageTO)value, dest); break;
                case 3: Write((VersionInfoTO)value, dest); break;
            }
        }

        /// <summary>
        /// value is the instance to fill, or null to have Read create one; a key with no case
        /// returns null.
        /// </summary>
        protected override object Deserialize(int key, object value, ProtoReader source)
        {
            switch (key)
            {
                case 0: return Read((ClientServerMessageHeader)value, source);
                case 1: return Read((ServerClientMessageHeader)value, source);
                case 2: return Read((SystemMessageTO)value, source);
                case 3: return Read((VersionInfoTO)value, source);
            }
            return null;
        }

        /// <summary>
        /// Skipped when null or equal to the default. Example: service "" is left out, but tokenid,
        /// whose default is null, is written even when it is "".
        /// </summary>
        private static void WriteString(int field, string value, string defaultValue, ProtoWriter dest)
        {
            if (value != null && value != defaultValue)
            {
                ProtoWriter.WriteFieldHeader(field, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }

        /// <summary>
        /// Only true goes on the wire; false relies on the reader's field starting as false.
        /// </summary>
        private static void WriteBoolean(int field, bool value, ProtoWriter dest)
        {
            if (value)
            {
                ProtoWriter.WriteFieldHeader(field, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(value, dest);
            }
        }

        /// <summary>
        /// Integers and enums are widened to long and written as varints. Example: platform equal
        /// to Platform.Android writes nothing.
        /// </summary>
        private static void WriteInt64(int field, long value, long defaultValue, ProtoWriter dest)
        {
            if (value != defaultValue)
            {
                ProtoWriter.WriteFieldHeader(field, WireType.Variant, dest);
                ProtoWriter.WriteInt64(value, dest);
            }
        }

        private static void Write(ClientServerMessageHeader instance, ProtoWriter dest)
        {
            // A subclass instance is rejected, as its extra members would not be written.
            if ((object)instance.GetType() != (object)typeof(ClientServerMessageHeader)) TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerMessageHeader), instance.GetType());
            // Fields go out in ascending number order. The extension data appended last carries
            // fields this model does not know, as kept by an earlier Read.
            WriteString(1, instance.service, "", dest);
            WriteString(2, instance.tokenid, null, dest);
            WriteString(3, instance.version, "", dest);
            WriteString(4, instance.clide, "", dest);
            WriteInt64(5, (long)instance.platform, (long)Platform.Android, dest);
            WriteBoolean(6, instance.ignoreMaintenance, dest);
            WriteInt64(7, instance.shard, 0, dest);
            WriteString(8, instance.authentication, "", dest);
            WriteBoolean(9, instance.supportsCompression, dest);
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        private static ClientServerMessageHeader Read(ClientServerMessageHeader instance, ProtoReader source)
        {
            // With no instance to fill, a new one is made and registered with the reader through
            // NoteObject.
            if ((object)instance == null) { instance = new ClientServerMessageHeader(); ProtoReader.NoteObject(instance, source); }
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
            // loop; a field that comes twice ends with the last value read.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1: instance.service = source.ReadString(); continue;
                    case 2: instance.tokenid = source.ReadString(); continue;
                    case 3: instance.version = source.ReadString(); continue;
                    case 4: instance.clide = source.ReadString(); continue;
                    // The cast keeps a number that has no Platform member as it is.
                    case 5: instance.platform = (Platform)source.ReadInt32(); continue;
                    case 6: instance.ignoreMaintenance = source.ReadBoolean(); continue;
                    case 7: instance.shard = source.ReadInt32(); continue;
                    case 8: instance.authentication = source.ReadString(); continue;
                    case 9: instance.supportsCompression = source.ReadBoolean(); continue;
                    // Unknown field numbers are stored as extension data, so writing this instance
                    // again sends them back.
                    default: source.AppendExtensionData((IExtensible)instance); continue;
                }
            }
            return instance;
        }

        private static void Write(ServerClientMessageHeader instance, ProtoWriter dest)
        {
            if ((object)instance.GetType() != (object)typeof(ServerClientMessageHeader)) TypeModel.ThrowUnexpectedSubtype(typeof(ServerClientMessageHeader), instance.GetType());
            WriteString(1, instance.tokenid, null, dest);
            // GatewayStatus.OK is the status left off the wire.
            WriteInt64(2, (long)instance.status, (long)GatewayStatus.OK, dest);
            WriteBoolean(3, instance.compressed, dest);
            WriteInt64(4, instance.timestamp, 0, dest);
            // A null newversion writes no field 5 at all.
            if (instance.newversion != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                // StartSubItem and EndSubItem wrap the nested message so it goes out as a
                // length-prefixed field.
                SubItemToken token = ProtoWriter.StartSubItem(instance.newversion, dest);
                Write(instance.newversion, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // Each message is its own field 6 entry; the loop expects messages to be non-null.
            foreach (SystemMessageTO message in instance.messages)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(message, dest);
                Write(message, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        private static ServerClientMessageHeader Read(ServerClientMessageHeader instance, ProtoReader source)
        {
            if ((object)instance == null) { instance = new ServerClientMessageHeader(); ProtoReader.NoteObject(instance, source); }
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1: instance.tokenid = source.ReadString(); continue;
                    case 2: instance.status = (GatewayStatus)source.ReadInt32(); continue;
                    case 3: instance.compressed = source.ReadBoolean(); continue;
                    case 4: instance.timestamp = source.ReadInt64(); continue;
                    case 5:
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // The existing newversion is passed in, so a second field 5 fills the
                            // same object instead of replacing it.
                            instance.newversion = Read(instance.newversion, source);
                            ProtoReader.EndSubItem(token, source);
                            continue;
                        }
                    case 6:
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each field 6 entry makes a new SystemMessageTO and appends it; the
                            // list itself is not created here, so the instance must already hold
                            // one.
                            instance.messages.Add(Read((SystemMessageTO)null, source));
                            ProtoReader.EndSubItem(token, source);
                            continue;
                        }
                    default: source.AppendExtensionData((IExtensible)instance); continue;
                }
            }
            return instance;
        }

        private static void Write(SystemMessageTO instance, ProtoWriter dest)
        {
            if ((object)instance.GetType() != (object)typeof(SystemMessageTO)) TypeModel.ThrowUnexpectedSubtype(typeof(SystemMessageTO), instance.GetType());
            // The defaults "" and 0 match what Read leaves in a new SystemMessageTO when a field
            // is absent.
            WriteString(1, instance.text, "", dest);
            WriteInt64(2, instance.expiry, 0, dest);
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        private static SystemMessageTO Read(SystemMessageTO instance, ProtoReader source)
        {
            if ((object)instance == null) { instance = new SystemMessageTO(); ProtoReader.NoteObject(instance, source); }
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1: instance.text = source.ReadString(); continue;
                    case 2: instance.expiry = source.ReadInt64(); continue;
                    default: source.AppendExtensionData((IExtensible)instance); continue;
                }
            }
            return instance;
        }

        private static void Write(VersionInfoTO instance, ProtoWriter dest)
        {
            if ((object)instance.GetType() != (object)typeof(VersionInfoTO)) TypeModel.ThrowUnexpectedSubtype(typeof(VersionInfoTO), instance.GetType());
            // latestVersion defaults to null, so an empty string is still written;
            // androidUpgradeUrl defaults to "" and is left out when empty.
            WriteString(1, instance.latestVersion, null, dest);
            WriteBoolean(2, instance.forcedUpgrade, dest);
            WriteString(3, instance.androidUpgradeUrl, "", dest);
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        private static VersionInfoTO Read(VersionInfoTO instance, ProtoReader source)
        {
            if ((object)instance == null) { instance = new VersionInfoTO(); ProtoReader.NoteObject(instance, source); }
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1: instance.latestVersion = source.ReadString(); continue;
                    case 2: instance.forcedUpgrade = source.ReadBoolean(); continue;
                    case 3: instance.androidUpgradeUrl = source.ReadString(); continue;
                    default: source.AppendExtensionData((IExtensible)instance); continue;
                }
            }
            return instance;
        }
    }
}
