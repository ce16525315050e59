/*
 * Converts a group of protobuf message types to and from the protobuf wire format by hand, with
 * one Write and one Read overload per type on this partial TypeModel. Each Write first rejects
 * subclasses, then emits its fields in field-number order. Nested messages go through
 * StartSubItem/EndSubItem, which frame them as length-prefixed sub-items and call the Write
 * overload for the child's type. Each Read loops over field headers until the reader reports the
 * end of the current message. It creates the target object lazily and registers it with
 * NoteObject. Repeated fields are read as runs of same-numbered items, and unrecognised field
 * numbers are kept as extension data so a later Write can emit them again.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Collections.Concurrent;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Serializes a SkipHeroRechargeAuditChange as field 1 (a string) and field 2 (a nested
    /// message), skipping either one when it holds no value.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.SkipHeroRechargeAuditChange instance, ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance would be written with only the base
        // fields, so ThrowUnexpectedSubtype stops it before any bytes are emitted.
        if(instance.GetType() != typeof(com.torvinex.panda.proto.SkipHeroRechargeAuditChange))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SkipHeroRechargeAuditChange), instance.GetType());
        // Both null and the empty string are treated as absent and write nothing. A reader then
        // leaves heroId as the constructed object has it, so null and "" cannot be told apart
        // after a round trip.
        switch(instance.heroId)
        {
            case null:
            case "": break;
            default:
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(instance.heroId, writer);
                break;
        }
        // The child is written as a length-delimited sub-item. Field 2 with wire type 2 gives the
        // header byte (2 << 3) | 2 = 0x12. The token from StartSubItem has to be handed back to
        // EndSubItem, which finishes the length prefix for the bytes written between them.
        if(instance.costToSkip != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(instance.costToSkip, writer);
            Write(instance.costToSkip, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields captured when this object was read are written after the known ones, so
        // data from newer schemas survives a read-modify-write cycle.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Fills the given instance, or a new one when null is passed, from the fields of the current
    /// message. When the same field appears more than once, the later value overwrites the earlier
    /// one.
    /// </summary>
    private static com.torvinex.panda.proto.SkipHeroRechargeAuditChange Read(com.torvinex.panda.proto.SkipHeroRechargeAuditChange instance, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
        // loop. Fields may arrive in any order.
        while((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                // The object is created only when the first field arrives. NoteObject registers it
                // with the reader before its fields are filled.
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SkipHeroRechargeAuditChange(), reader);
                var str = reader.ReadString();
                // A null string leaves any earlier heroId in place.
                if(str != null)
                    instance.heroId = str;
            }
            else if(num == 2)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SkipHeroRechargeAuditChange(), reader);
                // The existing child is passed in, so the nested Read merges new fields into it
                // instead of replacing it. When it is null, the nested Read creates the object.
                var obj = instance.costToSkip;
                var token = ProtoReader.StartSubItem(reader);
                var result = Read(obj, reader);
                ProtoReader.EndSubItem(token, reader);
                if(result != null)
                    instance.costToSkip = result;
            }
            else
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SkipHeroRechargeAuditChange(), reader);
                reader.AppendExtensionData(instance);
            }
        }
        // An empty message, with no fields at all, still yields a new instance and never null.
        if(instance == null)
            ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SkipHeroRechargeAuditChange(), reader);
        return instance;
    }
    /// <summary>
    /// Writes premiumSpent as field 1 with no default check, so a value of 0 is still emitted, as
    /// header byte 0x08 followed by 0x00. A negative int32 is encoded as a 10-byte varint.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.SkipTroopRequestAuditChange instance, ProtoWriter writer)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.SkipTroopRequestAuditChange))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SkipTroopRequestAuditChange), instance.GetType());
        var tmp = instance.premiumSpent;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    private static com.torvinex.panda.proto.SkipTroopRequestAuditChange Read(com.torvinex.panda.proto.SkipTroopRequestAuditChange instance, ProtoReader reader)
    {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SkipTroopRequestAuditChange(), reader);
                // If field 1 is repeated in the input, the last value read wins.
                instance.premiumSpent = reader.ReadInt32();
            }
            else
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SkipTroopRequestAuditChange(), reader);
                reader.AppendExtensionData(instance);
            }
        }
        if(instance == null)
            ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SkipTroopRequestAuditChange(), reader);
        return instance;
    }
    /// <summary>
    /// Has the same layout and rules as the SkipHeroRechargeAuditChange writer. Field 1 carries
    /// heroType and is omitted when null or empty, and field 2 carries the nested costToSkip
    /// message.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.SkipUpgradingHeroAuditChange instance, ProtoWriter writer)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.SkipUpgradingHeroAuditChange))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SkipUpgradingHeroAuditChange), instance.GetType());
        switch(instance.heroType)
        {
            case null:
            case "": break;
            default:
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(instance.heroType, writer);
                break;
        }
        if(instance.costToSkip != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(instance.costToSkip, writer);
            Write(instance.costToSkip, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    private static com.torvinex.panda.proto.SkipUpgradingHeroAuditChange Read(com.torvinex.panda.proto.SkipUpgradingHeroAuditChange instance, ProtoReader reader)
    {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SkipUpgradingHeroAuditChange(), reader);
                var str = reader.ReadString();
                if(str != null)
                    instance.heroType = str;
            }
            else if(num == 2)
            {
                // The same lazy creation and merge into an existing costToSkip apply here as in
                // the hero-recharge reader.
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SkipUpgradingHeroAuditChange(), reader);
                var obj = instance.costToSkip;
                var token = ProtoReader.StartSubItem(reader);
                var result = Read(obj, reader);
                ProtoReader.EndSubItem(token, reader);
                if(result != null)
                    instance.costToSkip = result;
            }
            else
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SkipUpgradingHeroAuditChange(), reader);
                reader.AppendExtensionData(instance);
            }
        }
        if(instance == null)
            ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SkipUpgradingHeroAuditChange(), reader);
        return instance;
    }
    /// <summary>
    /// Writes the player as one nested field 1. Each battle becomes its own field 2 entry and each
    /// queued notification its own field 3 entry.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.SnapshotTO instance, ProtoWriter writer)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.SnapshotTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SnapshotTO), instance.GetType());
        if(instance.player != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(instance.player, writer);
            Write(instance.player, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if(instance.battles != null)
        {
            // Every element gets its own header and length-prefixed body, so the list is not
            // packed. An empty list and a null list both produce no bytes.
            foreach(var item in instance.battles)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(instance.queuedNotifications != null)
        {
            foreach(var item in instance.queuedNotifications)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    private static com.torvinex.panda.proto.SnapshotTO Read(com.torvinex.panda.proto.SnapshotTO instance, ProtoReader reader)
    {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SnapshotTO(), reader);
                // The existing player, if any, is passed to the nested Read so that split
                // occurrences of field 1 merge into one object.
                var obj = instance.player;
                var token = ProtoReader.StartSubItem(reader);
                var result = Read(obj, reader);
                ProtoReader.EndSubItem(token, reader);
                if(result != null)
                    instance.player = result;
            }
            else if(num == 2)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SnapshotTO(), reader);
                // Items are added to the instance's existing battles list when one is present.
                var list = instance.battles ?? new List<com.torvinex.panda.proto.BattleReplayTO>();
                // The current field number is saved so the inner loop can keep taking consecutive
                // items with that same number.
                int field = reader.FieldNumber;
                do
                {
                    var token = ProtoReader.StartSubItem(reader);
                    // Casting null picks the BattleReplayTO overload and makes each element a new
                    // object rather than a merge target.
                    var item = Read((com.torvinex.panda.proto.BattleReplayTO)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while(reader.TryReadFieldHeader(field));
            }
            else if(num == 3)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SnapshotTO(), reader);
                // Queued notifications are read the same way as battles, appending to the existing
                // list when present.
                var list = instance.queuedNotifications ?? new List<com.torvinex.panda.proto.QueuedNotificationTO>();
                int field = reader.FieldNumber;
                do
                {
                    var token = ProtoReader.StartSubItem(reader);
                    var item = Read((com.torvinex.panda.proto.QueuedNotificationTO)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while(reader.TryReadFieldHeader(field));
            }
            else
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SnapshotTO(), reader);
                reader.AppendExtensionData(instance);
            }
        }
        if(instance == null)
            ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SnapshotTO(), reader);
        return instance;
    }
    /// <summary>
    /// Writes a SpentCampTO with three optional fields. Zero ints and null or empty strings are
    /// omitted, so an object with buildingId 0, troopId "" and troopCount 0 writes only its
    /// extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.SpentCampTO instance, ProtoWriter writer)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.SpentCampTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SpentCampTO), instance.GetType());
        var tmp = instance.buildingId;
        // For example, buildingId 5 writes bytes 0x08 0x05, while buildingId 0 writes nothing.
        if(tmp != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp, writer);
        }
        switch(instance.troopId)
        {
            case null:
            case "": break;
            default:
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(instance.troopId, writer);
                break;
        }
        var count = instance.troopCount;
        // troopCount follows the same rule: 0 is skipped, and 3 is written as header 0x18 and then
        // 0x03.
        if(count != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(count, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    private static com.torvinex.panda.proto.SpentCampTO Read(com.torvinex.panda.proto.SpentCampTO instance, ProtoReader reader)
    {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SpentCampTO(), reader);
                // A value read here overwrites the field. An absent field leaves whatever the
                // instance already held.
                instance.buildingId = reader.ReadInt32();
            }
            else if(num == 2)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SpentCampTO(), reader);
                var str = reader.ReadString();
                if(str != null)
                    instance.troopId = str;
            }
            else if(num == 3)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SpentCampTO(), reader);
                instance.troopCount = reader.ReadInt32();
            }
            else
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SpentCampTO(), reader);
                reader.AppendExtensionData(instance);
            }
        }
        if(instance == null)
            ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SpentCampTO(), reader);
        return instance;
    }
    /// <summary>
    /// Writes each SpentTroopTypeTO in spentTroops as a separate length-prefixed field 1 entry, in
    /// list order.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.SpentTroopListTO instance, ProtoWriter writer)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.SpentTroopListTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SpentTroopListTO), instance.GetType());
        if(instance.spentTroops != null)
        {
            foreach(var item in instance.spentTroops)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    private static com.torvinex.panda.proto.SpentTroopListTO Read(com.torvinex.panda.proto.SpentTroopListTO instance, ProtoReader reader)
    {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SpentTroopListTO(), reader);
                // Appends to the existing spentTroops list when present, using the same
                // run-of-same-field loop as the snapshot reader.
                var list = instance.spentTroops ?? new List<com.torvinex.panda.proto.SpentTroopTypeTO>();
                int field = reader.FieldNumber;
                do
                {
                    var token = ProtoReader.StartSubItem(reader);
                    var item = Read((com.torvinex.panda.proto.SpentTroopTypeTO)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while(reader.TryReadFieldHeader(field));
            }
            else
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SpentTroopListTO(), reader);
                reader.AppendExtensionData(instance);
            }
        }
        if(instance == null)
            ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SpentTroopListTO(), reader);
        return instance;
    }
    /// <summary>
    /// Unlike the other string writers here, only null is skipped. An empty troopType is still
    /// written as header 0x0A followed by a zero length byte. quantity is always written, even when
    /// 0.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.SpentTroopTypeTO instance, ProtoWriter writer)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.SpentTroopTypeTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SpentTroopTypeTO), instance.GetType());
        switch(instance.troopType)
        {
            case null: break;
            default:
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(instance.troopType, writer);
                break;
        }
        var tmp = instance.quantity;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    private static com.torvinex.panda.proto.SpentTroopTypeTO Read(com.torvinex.panda.proto.SpentTroopTypeTO instance, ProtoReader reader)
    {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SpentTroopTypeTO(), reader);
                var str = reader.ReadString();
                if(str != null)
                    instance.troopType = str;
            }
            else if(num == 2)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SpentTroopTypeTO(), reader);
                // quantity is set whenever field 2 appears, including when its value is 0.
                instance.quantity = reader.ReadInt32();
            }
            else
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SpentTroopTypeTO(), reader);
                reader.AppendExtensionData(instance);
            }
        }
        if(instance == null)
            ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.SpentTroopTypeTO(), reader);
        return instance;
    }
    /// <summary>
    /// Writes buildingId as field 1 only when it is non-zero, so a default instance produces only
    /// its extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.StartConversionAuditChange instance, ProtoWriter writer)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.StartConversionAuditChange))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.StartConversionAuditChange), instance.GetType());
        var tmp = instance.buildingId;
        if(tmp != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    private static com.torvinex.panda.proto.StartConversionAuditChange Read(com.torvinex.panda.proto.StartConversionAuditChange instance, ProtoReader reader)
    {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.StartConversionAuditChange(), reader);
                // With the field absent, buildingId keeps whatever value the instance already had.
                instance.buildingId = reader.ReadInt32();
            }
            else
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.StartConversionAuditChange(), reader);
                reader.AppendExtensionData(instance);
            }
        }
        if(instance == null)
            ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.StartConversionAuditChange(), reader);
        return instance;
    }
    /// <summary>
    /// Writes starterPacks as repeated field 1, one length-prefixed StarterPackDetailsTO per
    /// element. A null or empty list writes nothing.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.StarterPackDetailListTO instance, ProtoWriter writer)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.StarterPackDetailListTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.StarterPackDetailListTO), instance.GetType());
        if(instance.starterPacks != null)
        {
            foreach(var item in instance.starterPacks)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    private static com.torvinex.panda.proto.StarterPackDetailListTO Read(com.torvinex.panda.proto.StarterPackDetailListTO instance, ProtoReader reader)
    {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.StarterPackDetailListTO(), reader);
                // Appends to the existing starterPacks list when present. Each element is read
                // into a new object through the StarterPackDetailsTO overload.
                var list = instance.starterPacks ?? new List<com.torvinex.panda.proto.StarterPackDetailsTO>();
                int field = reader.FieldNumber;
                do
                {
                    var token = ProtoReader.StartSubItem(reader);
                    var item = Read((com.torvinex.panda.proto.StarterPackDetailsTO)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while(reader.TryReadFieldHeader(field));
            }
            else
            {
                if(instance == null)
                    ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.StarterPackDetailListTO(), reader);
                reader.AppendExtensionData(instance);
            }
        }
        if(instance == null)
            ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.StarterPackDetailListTO(), reader);
        return instance;
    }
    /// <summary>
    /// Writes up to six fields. inAppPurchaseId is skipped only when null. unlockedTime and
    /// purchasedQuantity are always emitted. The three trailing timestamps are written only when
    /// non-zero.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.StarterPackDetailsTO instance, ProtoWriter writer)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.StarterPackDetailsTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.StarterPackDetailsTO), instance.GetType());
        switch(instance.inAppPurchaseId)
        {
            case null: break;
            default:
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(instance.inAppPurchaseId, writer);
                break;
        }
        var unlocked = instance.unlockedTime;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // unlockedTime is written as a varint with no default check, so 0 still costs a header
        // byte plus one value byte, and a negative value takes 10 bytes.
        ProtoWriter.WriteInt64(unlocked, writer);
        var quantity = instance.purchasedQuantity;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        // purchasedQuantity is always written as well, for example header 0x18 and 0x00 when
        // nothing has been purchased.
        ProtoWriter.WriteInt32(quantity, writer);
        var purchased = instance.purchasedTime;
        // A purchasedTime of 0 is omitted, so on read the field keeps the value the target
        // instance was constructed with.
        if(purchased != default(long))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(purchased, writer);
        }
        var popUp = instance.lastPopUpTime;
        // lastPopUpTime uses the same zero-means-absent rule, with field 5 giving header byte
        // 0x28.
        if(popUp != default(long))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt64(popUp, writer);
        }
        var sessionStart = instance.lastSessionStartTime;
        // lastSessionStartTime is field 6, header byte 0x30, and is also skipped when 0.
        if(sessionStart != default(long))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt64(sessionStart, writer);
        }
        // Extension data goes after field 6, matching the order the other writers use.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
}
