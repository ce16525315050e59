/*
 * Encodes and decodes several building-related message types and a button flag type in the
 * protobuf wire format, as part of a serializer derived from the ProtoBuf TypeModel. Each Write
 * method rejects subclasses, then emits fields in ascending field-number order. It skips most
 * fields that hold their default value, writes nested messages as length-prefixed sub-items, and
 * ends with any extension data kept from earlier reads. Each Read method loops over field headers,
 * creates its instance lazily on the first field, and merges nested messages into existing values.
 * Unknown field numbers are stored as extension data, so a read followed by a write keeps fields
 * this code does not model.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a BuildingTO field by field. Some fields are always written and others are left
    /// out when they hold their default; Read treats an absent field by leaving the value the
    /// instance already has. Nested types are passed to the matching Write overload, so the whole
    /// object graph goes out in one pass.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.BuildingTO instance, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted, because a subclass could carry state that this field
        // list would silently drop. ThrowUnexpectedSubtype stops the write before any bytes are
        // emitted for the object.
        if (instance.GetType() != typeof(global::com.torvinex.panda.proto.BuildingTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BuildingTO), instance.GetType());
        {
            // refID is checked for null only, so an empty string is still written. It goes out as
            // tag byte 0x0A, which is (1 << 3) | 2 for field 1 with the length-delimited wire
            // type, followed by a zero length byte.
            string __fld = instance.refID;
            if (__fld != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            // x and y have no default check, so a zero coordinate is still encoded. For x = 0 the
            // output is tag 0x10, which is (2 << 3) | 0 for a varint, followed by 0x00.
            int __fld = instance.x;
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        {
            int __fld = instance.y;
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        {
            // Zero timestamps are omitted. A reader therefore cannot tell a stored 0 from an
            // absent field; both leave buildFinishTime at the value the target instance already
            // held.
            long __fld = instance.buildFinishTime;
            if (__fld != default(long))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__fld, writer);
            }
        }
        {
            bool __fld = instance.isBeingBuilt;
            // false is not written, so only true takes space on the wire.
            if (__fld != default(bool))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__fld, writer);
            }
        }
        // A repeated field is written unpacked: every element gets its own field-7 header and its
        // own length-prefixed sub-item. An empty list writes nothing, which looks the same on the
        // wire as a null list.
        if (instance.resources != null)
        {
            List<global::com.torvinex.panda.proto.BuildingResourceTO> __seq = instance.resources;
            foreach (global::com.torvinex.panda.proto.BuildingResourceTO __item in __seq)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                // StartSubItem reserves room for the length prefix and returns a token. EndSubItem
                // uses that token to backfill the prefix once the nested bytes are known, so the
                // two calls must stay paired around each nested Write.
                SubItemToken __sti = ProtoWriter.StartSubItem(__item, writer);
                Write(__item, writer);
                ProtoWriter.EndSubItem(__sti, writer);
            }
        }
        // A single nested message, written only when present. Read merges a later field 8 into the
        // existing productionQueue instead of replacing it.
        if (instance.productionQueue != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            SubItemToken __sti = ProtoWriter.StartSubItem(instance.productionQueue, writer);
            Write(instance.productionQueue, writer);
            ProtoWriter.EndSubItem(__sti, writer);
        }
        {
            // id, like x and y, is written unconditionally, so it is present in every encoded
            // BuildingTO even when it is zero.
            int __fld = instance.id;
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        {
            string __fld = instance.upgradeId;
            // Unlike refID, this string is skipped when it is either null or empty. An empty
            // upgradeId and a missing one therefore decode the same way.
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            long __fld = instance.buildingDestroyTime;
            if (__fld != default(long))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__fld, writer);
            }
        }
        {
            bool __fld = instance.hasDestroyTimer;
            if (__fld != default(bool))
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__fld, writer);
            }
        }
        {
            string __fld = instance.prizeCollectionId;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            // A trap charge count of zero is not written; any non-zero value, including a negative
            // one, is written as an Int32 varint.
            int __fld = instance.trapChargesRemaining;
            if (__fld != default(int))
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        // The reward is written as a nested sub-item through the ResourceTO overload of Write,
        // framed by the same start/end token pairing as the other nested messages.
        if (instance.removalReward != null)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            SubItemToken __sti = ProtoWriter.StartSubItem(instance.removalReward, writer);
            Write(instance.removalReward, writer);
            ProtoWriter.EndSubItem(__sti, writer);
        }
        {
            bool __fld = instance.missingTemplate;
            if (__fld != default(bool))
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__fld, writer);
            }
        }
        // Each string in variantIds is written under its own field-18 header, in list order. Read
        // appends the strings in the same order.
        if (instance.variantIds != null)
        {
            List<string> __seq = instance.variantIds;
            foreach (string __item in __seq)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__item, writer);
            }
        }
        {
            string __fld = instance.activeVariantId;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            global::com.torvinex.panda.proto.UpgradeType __fld = instance.upgradeType;
            // Level counts as the default and is left out, so the Level case in the switch below
            // is never reached from this path. For Variant the header is field 20 with a varint,
            // encoded as bytes 0xA0 0x01 for (20 << 3) | 0, followed by 0x02.
            if (__fld != global::com.torvinex.panda.proto.UpgradeType.Level)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                // Enum members are mapped to explicit wire numbers rather than cast, so the
                // numbers sent stay 1, 2 and 3 whatever underlying values the C# enum uses.
                switch (__fld)
                {
                    case global::com.torvinex.panda.proto.UpgradeType.Level:
                        ProtoWriter.WriteInt32(1, writer);
                        break;
                    case global::com.torvinex.panda.proto.UpgradeType.Variant:
                        ProtoWriter.WriteInt32(2, writer);
                        break;
                    case global::com.torvinex.panda.proto.UpgradeType.SwitchMode:
                        ProtoWriter.WriteInt32(3, writer);
                        break;
                    default:
                        // Any value outside the three mapped members raises an exception through
                        // the writer instead of writing a number that Read would reject.
                        ProtoWriter.ThrowEnumException(writer, __fld);
                        break;
                }
            }
        }
        {
            long __fld = instance.boostFinishTime;
            if (__fld != default(long))
            {
                ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__fld, writer);
            }
        }
        {
            bool __fld = instance.battleBoostActive;
            if (__fld != default(bool))
            {
                ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__fld, writer);
            }
        }
        {
            string __fld = instance.heroType;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            bool __fld = instance.heroDefenceEnabled;
            if (__fld != default(bool))
            {
                ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__fld, writer);
            }
        }
        {
            long __fld = instance.conversionFinishTime;
            if (__fld != default(long))
            {
                ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__fld, writer);
            }
        }
        {
            long __fld = instance.cooldownFinishTime;
            if (__fld != default(long))
            {
                ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__fld, writer);
            }
        }
        {
            // Field numbers jump from 26 to 51 here. Field 51 needs a two-byte tag: (51 << 3) | 2
            // = 410, encoded as varint bytes 0x9A 0x03.
            string __fld = instance.macros;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            string __fld = instance.flagsOnDestroy;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            string __fld = instance.instanceName;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        // Appending extension data last re-emits unknown fields that Read stored on this instance,
        // so data written by a schema with more fields survives a round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Deserializes a BuildingTO, either merging into a caller-supplied instance or building a new
    /// one when instance is null. It returns the object that received the data. Nested messages are
    /// read through the Read overload for their own type.
    /// </summary>
    private static global::com.torvinex.panda.proto.BuildingTO Read(global::com.torvinex.panda.proto.BuildingTO instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-item,
        // which ends the loop. Fields may arrive in any order and may repeat, and a later scalar
        // value overwrites an earlier one.
        while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                // The instance is created only when a field is seen. NoteObject registers it with
                // the reader right after construction so the reader can track the new object
                // before its fields are filled in.
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    string __read_0 = reader.ReadString();
                    // A null read result does not overwrite refID, so the existing value is kept
                    // in that case.
                    if (__read_0 != null) instance.refID = __read_0;
                }
                break;
            case 2:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.x = reader.ReadInt32();
                break;
            case 3:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.y = reader.ReadInt32();
                break;
            case 5:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.buildFinishTime = reader.ReadInt64();
                break;
            case 6:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.isBeingBuilt = reader.ReadBoolean();
                break;
            case 7:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    // Field 7 repeats with one header per element. The header for the first
                    // element has already been consumed by the outer loop, so a do-while reads
                    // that element before checking for more.
                    List<global::com.torvinex.panda.proto.BuildingResourceTO> __col = instance.resources;
                    if (__col == null) __col = new List<global::com.torvinex.panda.proto.BuildingResourceTO>();
                    // The current field number is captured so that TryReadFieldHeader only
                    // consumes the next header when it is also field 7. When it is not, the header
                    // is left for the outer loop to handle.
                    int __field = reader.FieldNumber;
                    do
                    {
                        SubItemToken __tok = ProtoReader.StartSubItem(reader);
                        // null is passed so that every element is a fresh BuildingResourceTO
                        // instead of a merge into an earlier one.
                        global::com.torvinex.panda.proto.BuildingResourceTO __read_0 = Read((global::com.torvinex.panda.proto.BuildingResourceTO)null, reader);
                        // EndSubItem closes the length-bounded region that StartSubItem opened,
                        // returning the reader to the enclosing BuildingTO message.
                        ProtoReader.EndSubItem(__tok, reader);
                        __col.Add(__read_0);
                    } while (reader.TryReadFieldHeader(__field));
                }
                break;
            case 8:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    global::com.torvinex.panda.proto.BuildingTO __obj = instance;
                    // The current queue is handed to Read so the incoming fields merge into it.
                    // With no existing queue, Read builds a new one.
                    global::com.torvinex.panda.proto.ProductionQueueTO __oldval = instance.productionQueue;
                    SubItemToken __tok = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.panda.proto.ProductionQueueTO __newval = Read(__oldval, reader);
                    ProtoReader.EndSubItem(__tok, reader);
                    // The property is assigned only when Read returned an object, so a null result
                    // cannot clear an existing queue.
                    if (__newval != null) __obj.productionQueue = __newval;
                }
                break;
            case 9:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.id = reader.ReadInt32();
                break;
            case 10:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) instance.upgradeId = __read_0;
                }
                break;
            case 11:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.buildingDestroyTime = reader.ReadInt64();
                break;
            case 12:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.hasDestroyTimer = reader.ReadBoolean();
                break;
            case 13:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) instance.prizeCollectionId = __read_0;
                }
                break;
            case 14:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.trapChargesRemaining = reader.ReadInt32();
                break;
            case 15:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    global::com.torvinex.panda.proto.BuildingTO __obj = instance;
                    global::com.torvinex.panda.proto.ResourceTO __oldval = instance.removalReward;
                    SubItemToken __tok = ProtoReader.StartSubItem(reader);
                    // removalReward is merged the same way as productionQueue: existing ResourceTO
                    // fields are kept unless the nested message overwrites them.
                    global::com.torvinex.panda.proto.ResourceTO __newval = Read(__oldval, reader);
                    ProtoReader.EndSubItem(__tok, reader);
                    if (__newval != null) __obj.removalReward = __newval;
                }
                break;
            case 16:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.missingTemplate = reader.ReadBoolean();
                break;
            case 18:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    List<string> __col = instance.variantIds;
                    if (__col == null) __col = new List<string>();
                    int __field = reader.FieldNumber;
                    do
                    {
                        // Each field-18 string is appended in wire order. Consecutive entries are
                        // taken in one pass through TryReadFieldHeader.
                        __col.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(__field));
                }
                break;
            case 19:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) instance.activeVariantId = __read_0;
                }
                break;
            case 20:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    // Wire numbers are mapped back to members explicitly. For example, wire value
                    // 3 becomes SwitchMode. An absent field 20 never reaches this block, which
                    // matches Write leaving out Level.
                    global::com.torvinex.panda.proto.UpgradeType __enum_0 = default(global::com.torvinex.panda.proto.UpgradeType);
                    int __wire = reader.ReadInt32();
                    switch (__wire)
                    {
                        case 1:
                            __enum_0 = global::com.torvinex.panda.proto.UpgradeType.Level;
                            break;
                        case 2:
                            __enum_0 = global::com.torvinex.panda.proto.UpgradeType.Variant;
                            break;
                        case 3:
                            __enum_0 = global::com.torvinex.panda.proto.UpgradeType.SwitchMode;
                            break;
                        default:
                            // A wire number outside 1 to 3 raises an exception through the reader
                            // instead of storing an unnamed enum value.
                            reader.ThrowEnumException(typeof(global::com.torvinex.panda.proto.UpgradeType), __wire);
                            break;
                    }
                    instance.upgradeType = __enum_0;
                }
                break;
            case 21:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.boostFinishTime = reader.ReadInt64();
                break;
            case 22:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.battleBoostActive = reader.ReadBoolean();
                break;
            case 23:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) instance.heroType = __read_0;
                }
                break;
            case 24:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.heroDefenceEnabled = reader.ReadBoolean();
                break;
            case 25:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.conversionFinishTime = reader.ReadInt64();
                break;
            case 26:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.cooldownFinishTime = reader.ReadInt64();
                break;
            case 51:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) instance.macros = __read_0;
                }
                break;
            case 52:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) instance.flagsOnDestroy = __read_0;
                }
                break;
            case 53:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) instance.instanceName = __read_0;
                }
                break;
            // Field numbers with no case here, such as 4 or 17, are kept as extension data on the
            // instance, so Write can emit them again.
            default:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
                reader.AppendExtensionData(instance);
                break;
        }
        // An empty message, such as a zero-length sub-item, still yields a new registered
        // instance, so the caller never receives null.
        if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(instance, reader); }
        return instance;
    }
    /// <summary>
    /// Both integer fields are written with no default check, so a zero buildingId or trapCharges
    /// value is still present on the wire.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.BuildingTrapRemainingTO instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.panda.proto.BuildingTrapRemainingTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BuildingTrapRemainingTO), instance.GetType());
        {
            int __fld = instance.buildingId;
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        {
            int __fld = instance.trapCharges;
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Same lazy-create and merge pattern as the BuildingTO reader. A repeated field 1 or 2 keeps
    /// only its last value.
    /// </summary>
    private static global::com.torvinex.panda.proto.BuildingTrapRemainingTO Read(global::com.torvinex.panda.proto.BuildingTrapRemainingTO instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTrapRemainingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.buildingId = reader.ReadInt32();
                break;
            case 2:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTrapRemainingTO(); ProtoReader.NoteObject(instance, reader); }
                instance.trapCharges = reader.ReadInt32();
                break;
            default:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTrapRemainingTO(); ProtoReader.NoteObject(instance, reader); }
                reader.AppendExtensionData(instance);
                break;
        }
        if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingTrapRemainingTO(); ProtoReader.NoteObject(instance, reader); }
        return instance;
    }
    /// <summary>
    /// id is always written and targetRefId only when non-null, so an empty target ref is still
    /// encoded as a zero-length string.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.BuildingUpgradedTO instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.panda.proto.BuildingUpgradedTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BuildingUpgradedTO), instance.GetType());
        {
            int __fld = instance.id;
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        {
            string __fld = instance.targetRefId;
            if (__fld != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the two fields in any order. Fields it does not know are kept as extension data rather
    /// than dropped.
    /// </summary>
    private static global::com.torvinex.panda.proto.BuildingUpgradedTO Read(global::com.torvinex.panda.proto.BuildingUpgradedTO instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingUpgradedTO(); ProtoReader.NoteObject(instance, reader); }
                instance.id = reader.ReadInt32();
                break;
            case 2:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingUpgradedTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) instance.targetRefId = __read_0;
                }
                break;
            default:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingUpgradedTO(); ProtoReader.NoteObject(instance, reader); }
                reader.AppendExtensionData(instance);
                break;
        }
        if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingUpgradedTO(); ProtoReader.NoteObject(instance, reader); }
        return instance;
    }
    /// <summary>
    /// buildingType is checked for null only, so an empty string is still written under field 1.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.BuildingUpgradeRewardTO instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.panda.proto.BuildingUpgradeRewardTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BuildingUpgradeRewardTO), instance.GetType());
        {
            string __fld = instance.buildingType;
            if (__fld != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Returns a registered instance even for an empty message, because of the fallback creation
    /// after the loop.
    /// </summary>
    private static global::com.torvinex.panda.proto.BuildingUpgradeRewardTO Read(global::com.torvinex.panda.proto.BuildingUpgradeRewardTO instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingUpgradeRewardTO(); ProtoReader.NoteObject(instance, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) instance.buildingType = __read_0;
                }
                break;
            default:
                if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingUpgradeRewardTO(); ProtoReader.NoteObject(instance, reader); }
                reader.AppendExtensionData(instance);
                break;
        }
        if (instance == null) { instance = new global::com.torvinex.panda.proto.BuildingUpgradeRewardTO(); ProtoReader.NoteObject(instance, reader); }
        return instance;
    }
    /// <summary>
    /// Serializes a ButtonFlag. Both single strings are skipped when null or empty, unlike the
    /// null-only check used for buildingType above.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ButtonFlag instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.panda.proto.ButtonFlag)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ButtonFlag), instance.GetType());
        {
            string __fld = instance.id;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            string __fld = instance.requiredFlags;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        // flags is written unpacked, one field-3 header per string in list order. A null or empty
        // list writes no field-3 entries at all.
        if (instance.flags != null)
        {
            List<string> __seq = instance.flags;
            foreach (string __item in __seq)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__item, writer);
            }
        }
        // Extension data goes last, after the known fields, matching the order used by every other
        // Write method here.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
}
