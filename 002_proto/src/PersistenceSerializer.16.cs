using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    private static void Write(global::com.torvinex.panda.proto.BuildingTO __value, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance throws here rather than being
        // written with fields that could not be read back.
        if (__value.GetType() != typeof(global::com.torvinex.panda.proto.BuildingTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BuildingTO), __value.GetType());
        {
            // refID is written whenever it is not null, so an empty string still goes on the wire.
            // The other string fields below skip both null and empty.
            string __fld = __value.refID;
            if (__fld != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            // x, y and id carry no default check, so they are written even when zero. A reader
            // therefore always sees them on anything this method wrote.
            int __fld = __value.x;
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        {
            int __fld = __value.y;
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        {
            long __fld = __value.buildFinishTime;
            // Timers, flags and counters equal to zero or false are left out to keep records
            // small. A reader that finds them absent gets the type default, which gives the same
            // value back.
            if (__fld != default(long))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__fld, writer);
            }
        }
        {
            bool __fld = __value.isBeingBuilt;
            if (__fld != default(bool))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__fld, writer);
            }
        }
        if (__value.resources != null)
        {
            List<global::com.torvinex.panda.proto.BuildingResourceTO> __seq = __value.resources;
            // Each element gets its own field 7 header and a length-prefixed body, so an empty
            // list writes nothing and reads back the same as a null one.
            foreach (global::com.torvinex.panda.proto.BuildingResourceTO __item in __seq)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                // The StartSubItem and EndSubItem pair must enclose the nested Write exactly. It
                // is what fills in the length prefix of the sub-message.
                SubItemToken __sti = ProtoWriter.StartSubItem(__item, writer);
                Write(__item, writer);
                ProtoWriter.EndSubItem(__sti, writer);
            }
        }
        if (__value.productionQueue != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            SubItemToken __sti = ProtoWriter.StartSubItem(__value.productionQueue, writer);
            Write(__value.productionQueue, writer);
            ProtoWriter.EndSubItem(__sti, writer);
        }
        {
            int __fld = __value.id;
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        {
            string __fld = __value.upgradeId;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            long __fld = __value.buildingDestroyTime;
            if (__fld != default(long))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__fld, writer);
            }
        }
        {
            bool __fld = __value.hasDestroyTimer;
            if (__fld != default(bool))
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__fld, writer);
            }
        }
        {
            string __fld = __value.prizeCollectionId;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            int __fld = __value.trapChargesRemaining;
            if (__fld != default(int))
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        if (__value.removalReward != null)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            SubItemToken __sti = ProtoWriter.StartSubItem(__value.removalReward, writer);
            Write(__value.removalReward, writer);
            ProtoWriter.EndSubItem(__sti, writer);
        }
        {
            bool __fld = __value.missingTemplate;
            if (__fld != default(bool))
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__fld, writer);
            }
        }
        if (__value.variantIds != null)
        {
            List<string> __seq = __value.variantIds;
            // Variants are written as repeated field 18 strings in list order. A null element is
            // handed to WriteString as it is.
            foreach (string __item in __seq)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__item, writer);
            }
        }
        {
            string __fld = __value.activeVariantId;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            global::com.torvinex.panda.proto.UpgradeType __fld = __value.upgradeType;
            // NONE is treated as the default and never written. Its case in the switch below is
            // unreachable from here, so a saved NONE and a missing field read back the same.
            if (__fld != global::com.torvinex.panda.proto.UpgradeType.Level)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                // The wire numbers 1 to 3 are fixed by the message contract, not by the C# enum's
                // own values, so reordering or renumbering enum members does not change the bytes.
                // Any member outside these three makes the write throw instead of emitting an
                // undecodable number.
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
                        ProtoWriter.ThrowEnumException(writer, __fld);
                        break;
                }
            }
        }
        {
            long __fld = __value.boostFinishTime;
            if (__fld != default(long))
            {
                ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__fld, writer);
            }
        }
        {
            bool __fld = __value.battleBoostActive;
            if (__fld != default(bool))
            {
                ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__fld, writer);
            }
        }
        {
            string __fld = __value.heroType;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            bool __fld = __value.heroDefenceEnabled;
            if (__fld != default(bool))
            {
                ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__fld, writer);
            }
        }
        {
            long __fld = __value.conversionFinishTime;
            if (__fld != default(long))
            {
                ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__fld, writer);
            }
        }
        {
            long __fld = __value.cooldownFinishTime;
            if (__fld != default(long))
            {
                ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__fld, writer);
            }
        }
        {
            string __fld = __value.macros;
            if (__fld != null && __fld != string.Empty)
            {
                // Fields 51 to 53 are written last. A reader does not depend on this order,
                // because Read dispatches on the field number alone.
                ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            string __fld = __value.flagsOnDestroy;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            string __fld = __value.instanceName;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        // Unknown fields captured during Read are written back last, so data from a newer schema
        // survives a load and save round trip. This must stay after every known field.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(__value, writer);
    }
    private static global::com.torvinex.panda.proto.BuildingTO Read(global::com.torvinex.panda.proto.BuildingTO __value, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                // Each case creates the instance lazily and registers it with the reader before
                // setting a field. Reading into an existing instance merges into it instead of
                // replacing it.
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    string __read_0 = reader.ReadString();
                    // The null check keeps the current value if the reader returns no string. A
                    // present but empty string does overwrite it.
                    if (__read_0 != null) __value.refID = __read_0;
                }
                break;
            case 2:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.x = reader.ReadInt32();
                break;
            case 3:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.y = reader.ReadInt32();
                break;
            case 5:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.buildFinishTime = reader.ReadInt64();
                break;
            case 6:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.isBeingBuilt = reader.ReadBoolean();
                break;
            case 7:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    List<global::com.torvinex.panda.proto.BuildingResourceTO> __col = __value.resources;
                    if (__col == null) __col = new List<global::com.torvinex.panda.proto.BuildingResourceTO>();
                    int __field = reader.FieldNumber;
                    do
                    {
                        SubItemToken __tok = ProtoReader.StartSubItem(reader);
                        // Each resource entry is its own length-prefixed sub-message read into a
                        // new instance. Entries are appended in stream order, so duplicates stay
                        // duplicates.
                        global::com.torvinex.panda.proto.BuildingResourceTO __read_0 = Read((global::com.torvinex.panda.proto.BuildingResourceTO)null, reader);
                        ProtoReader.EndSubItem(__tok, reader);
                        __col.Add(__read_0);
                    } while (reader.TryReadFieldHeader(__field));
                }
                break;
            case 8:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    global::com.torvinex.panda.proto.BuildingTO __obj = __value;
                    global::com.torvinex.panda.proto.ProductionQueueTO __oldval = __value.productionQueue;
                    SubItemToken __tok = ProtoReader.StartSubItem(reader);
                    // The existing queue is passed in, so a second field 8 in the stream merges
                    // into the first instead of replacing it. It is only assigned when Read
                    // returns a non-null result.
                    global::com.torvinex.panda.proto.ProductionQueueTO __newval = Read(__oldval, reader);
                    ProtoReader.EndSubItem(__tok, reader);
                    if (__newval != null) __obj.productionQueue = __newval;
                }
                break;
            case 9:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.id = reader.ReadInt32();
                break;
            case 10:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) __value.upgradeId = __read_0;
                }
                break;
            case 11:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.buildingDestroyTime = reader.ReadInt64();
                break;
            case 12:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.hasDestroyTimer = reader.ReadBoolean();
                break;
            case 13:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) __value.prizeCollectionId = __read_0;
                }
                break;
            case 14:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.trapChargesRemaining = reader.ReadInt32();
                break;
            case 15:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    global::com.torvinex.panda.proto.BuildingTO __obj = __value;
                    global::com.torvinex.panda.proto.ResourceTO __oldval = __value.removalReward;
                    SubItemToken __tok = ProtoReader.StartSubItem(reader);
                    // This is the same merge rule as productionQueue. A removalReward already
                    // present is updated in place by later occurrences of field 15.
                    global::com.torvinex.panda.proto.ResourceTO __newval = Read(__oldval, reader);
                    ProtoReader.EndSubItem(__tok, reader);
                    if (__newval != null) __obj.removalReward = __newval;
                }
                break;
            case 16:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.missingTemplate = reader.ReadBoolean();
                break;
            case 18:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    List<string> __col = __value.variantIds;
                    if (__col == null) __col = new List<string>();
                    int __field = reader.FieldNumber;
                    do
                    {
                        // Strings are appended as read, in order, so the order of variantIds
                        // survives a round trip.
                        __col.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(__field));
                }
                break;
            case 19:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) __value.activeVariantId = __read_0;
                }
                break;
            case 20:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    global::com.torvinex.panda.proto.UpgradeType __enum_0 = default(global::com.torvinex.panda.proto.UpgradeType);
                    int __wire = reader.ReadInt32();
                    // Decoding mirrors the write switch: wire 1, 2 and 3 map back to NONE, BUILD
                    // and BUILDALLOW, and any other number throws rather than storing an unknown
                    // enum value. When field 20 is absent, upgradeType keeps whatever the instance
                    // already held.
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
                            reader.ThrowEnumException(typeof(global::com.torvinex.panda.proto.UpgradeType), __wire);
                            break;
                    }
                    __value.upgradeType = __enum_0;
                }
                break;
            case 21:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.boostFinishTime = reader.ReadInt64();
                break;
            case 22:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.battleBoostActive = reader.ReadBoolean();
                break;
            case 23:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) __value.heroType = __read_0;
                }
                break;
            case 24:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.heroDefenceEnabled = reader.ReadBoolean();
                break;
            case 25:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.conversionFinishTime = reader.ReadInt64();
                break;
            case 26:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.cooldownFinishTime = reader.ReadInt64();
                break;
            case 51:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) __value.macros = __read_0;
                }
                break;
            case 52:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) __value.flagsOnDestroy = __read_0;
                }
                break;
            case 53:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) __value.instanceName = __read_0;
                }
                break;
            default:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
                // Any field number without a case, including ones a later schema adds, is kept as
                // extension data rather than dropped. Write then re-emits it through
                // AppendExtensionData.
                reader.AppendExtensionData(__value);
                break;
        }
        // An empty message, or one at the end of the stream, still yields a fresh instance rather
        // than null, so callers never get null back.
        if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTO(); ProtoReader.NoteObject(__value, reader); }
        return __value;
    }
    private static void Write(global::com.torvinex.panda.proto.BuildingTrapRemainingTO __value, global::ProtoBuf.ProtoWriter writer)
    {
        if (__value.GetType() != typeof(global::com.torvinex.panda.proto.BuildingTrapRemainingTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BuildingTrapRemainingTO), __value.GetType());
        {
            // Both values are always written, zero included, so a charge count of zero is stored
            // explicitly rather than read back from a default.
            int __fld = __value.buildingId;
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        {
            int __fld = __value.trapCharges;
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(__value, writer);
    }
    private static global::com.torvinex.panda.proto.BuildingTrapRemainingTO Read(global::com.torvinex.panda.proto.BuildingTrapRemainingTO __value, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTrapRemainingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.buildingId = reader.ReadInt32();
                break;
            case 2:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTrapRemainingTO(); ProtoReader.NoteObject(__value, reader); }
                __value.trapCharges = reader.ReadInt32();
                break;
            default:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTrapRemainingTO(); ProtoReader.NoteObject(__value, reader); }
                reader.AppendExtensionData(__value);
                break;
        }
        if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingTrapRemainingTO(); ProtoReader.NoteObject(__value, reader); }
        return __value;
    }
    private static void Write(global::com.torvinex.panda.proto.BuildingUpgradedTO __value, global::ProtoBuf.ProtoWriter writer)
    {
        if (__value.GetType() != typeof(global::com.torvinex.panda.proto.BuildingUpgradedTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BuildingUpgradedTO), __value.GetType());
        {
            int __fld = __value.id;
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__fld, writer);
            }
        }
        {
            string __fld = __value.targetRefId;
            // targetRefId follows the refID rule: null is skipped, and an empty string is written.
            if (__fld != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(__value, writer);
    }
    private static global::com.torvinex.panda.proto.BuildingUpgradedTO Read(global::com.torvinex.panda.proto.BuildingUpgradedTO __value, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingUpgradedTO(); ProtoReader.NoteObject(__value, reader); }
                __value.id = reader.ReadInt32();
                break;
            case 2:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingUpgradedTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) __value.targetRefId = __read_0;
                }
                break;
            default:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingUpgradedTO(); ProtoReader.NoteObject(__value, reader); }
                reader.AppendExtensionData(__value);
                break;
        }
        if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingUpgradedTO(); ProtoReader.NoteObject(__value, reader); }
        return __value;
    }
    private static void Write(global::com.torvinex.panda.proto.BuildingUpgradeRewardTO __value, global::ProtoBuf.ProtoWriter writer)
    {
        if (__value.GetType() != typeof(global::com.torvinex.panda.proto.BuildingUpgradeRewardTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BuildingUpgradeRewardTO), __value.GetType());
        {
            string __fld = __value.buildingType;
            // A null buildingType writes no field. This message then carries only its extension
            // data, if there is any.
            if (__fld != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(__value, writer);
    }
    private static global::com.torvinex.panda.proto.BuildingUpgradeRewardTO Read(global::com.torvinex.panda.proto.BuildingUpgradeRewardTO __value, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingUpgradeRewardTO(); ProtoReader.NoteObject(__value, reader); }
                {
                    string __read_0 = reader.ReadString();
                    if (__read_0 != null) __value.buildingType = __read_0;
                }
                break;
            default:
                if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingUpgradeRewardTO(); ProtoReader.NoteObject(__value, reader); }
                reader.AppendExtensionData(__value);
                break;
        }
        if (__value == null) { __value = new global::com.torvinex.panda.proto.BuildingUpgradeRewardTO(); ProtoReader.NoteObject(__value, reader); }
        return __value;
    }
    private static void Write(global::com.torvinex.panda.proto.ButtonFlag __value, global::ProtoBuf.ProtoWriter writer)
    {
        if (__value.GetType() != typeof(global::com.torvinex.panda.proto.ButtonFlag)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ButtonFlag), __value.GetType());
        {
            string __fld = __value.id;
            // Null and empty ids are both skipped, so they read back as whatever the constructor
            // sets.
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        {
            string __fld = __value.requiredFlags;
            if (__fld != null && __fld != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__fld, writer);
            }
        }
        if (__value.flags != null)
        {
            List<string> __seq = __value.flags;
            // Flags are written one header per element. An empty or null list writes nothing for
            // field 3.
            foreach (string __item in __seq)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__item, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(__value, writer);
    }
}
