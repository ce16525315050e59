/*
 * Hand-written protobuf-net routines, part of a TypeModel subclass, that convert template and
 * identity objects to and from protobuf wire fields. Each Read loops over field headers and
 * creates the target object when the first field arrives, or at the end if the message is empty.
 * It registers that object with the reader, dispatches on field number, and keeps unrecognised
 * fields as extension data. Each Write rejects subclasses and emits known fields in ascending
 * number order, mostly leaving out default values. It then re-emits any stored extension data, so
 * unknown fields survive a read-then-write round trip.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel {
    /// <summary>
    /// Builds or fills a HomelandTemplate from a protobuf stream. Passing an existing instance
    /// merges into it: only fields present on the wire are overwritten, and a string field keeps
    /// its old value if the reader returns null. Fields 3, 4 and 17 are varint ints, 5 and 13 are
    /// repeated strings, and the rest are single strings.
    /// </summary>
    private static HomelandTemplate Read(HomelandTemplate instance, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message, which ends the loop. Each
        // pass consumes one field's value, or a run of repeated values.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The object is created only when the first field arrives, so a caller-supplied
            // instance is reused. NoteObject registers the new object with the reader, which
            // protobuf-net's reference tracking depends on when it is enabled.
            if (instance == null) {
                instance = new HomelandTemplate();
                ProtoReader.NoteObject(instance, reader);
            }
            string text;
            List<string> list;
            int fieldNumber;
            switch (field) {
                case 1:
                    text = reader.ReadString();
                    // A null result leaves the current id untouched instead of clearing it.
                    if (text != null) {
                        instance.id = text;
                    }
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.image = text;
                    }
                    break;
                case 3:
                    instance.hideInShop = reader.ReadInt32();
                    break;
                case 4:
                    instance.castleLevelRequired = reader.ReadInt32();
                    break;
                case 5:
                    // Repeated field: when instance.tokensRequired already holds a list, entries
                    // are appended to it. Merging into an instance that already has tokens
                    // therefore extends the list rather than replacing it.
                    list = instance.tokensRequired;
                    if (list == null) {
                        list = new List<string>();
                    }
                    // The field number is saved so TryReadFieldHeader only consumes the next
                    // header when it carries the same number. For example, wire entries 5, 5, 5,
                    // 13 read three tokens here and leave field 13 for the outer loop.
                    fieldNumber = reader.FieldNumber;
                    do {
                        list.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 6:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.unlockDesc = text;
                    }
                    break;
                case 7:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.border = text;
                    }
                    break;
                case 8:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.floor = text;
                    }
                    break;
                case 9:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.borderEffect = text;
                    }
                    break;
                case 10:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.floorEffect = text;
                    }
                    break;
                case 11:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.camEffect = text;
                    }
                    break;
                case 12:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.prefab = text;
                    }
                    break;
                case 13:
                    // Same repeated-string pattern as field 5, appending to tags.
                    list = instance.tags;
                    if (list == null) {
                        list = new List<string>();
                    }
                    fieldNumber = reader.FieldNumber;
                    do {
                        list.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 14:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.name = text;
                    }
                    break;
                case 15:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.smallImage = text;
                    }
                    break;
                case 16:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.color = text;
                    }
                    break;
                case 17:
                    instance.ordering = reader.ReadInt32();
                    break;
                // Unknown field numbers, for example an 18, are stored in the instance's extension
                // data instead of being skipped, so a later Write can emit them again.
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // A message with no fields still yields a new, registered instance instead of null.
        if (instance == null) {
            instance = new HomelandTemplate();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Serialises IdentityTO as a single string field 1, followed by any stored extension data.
    /// </summary>
    private static void Write(IdentityTO instance, ProtoWriter writer) {
        // Exact type comparison: a subclass instance throws through ThrowUnexpectedSubtype,
        // because this routine only knows IdentityTO's own field layout.
        if (instance.GetType() != typeof(IdentityTO)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(IdentityTO), instance.GetType());
        }
        string clide = instance.clide;
        // A null clide writes nothing, while an empty string is still written as a zero-length
        // field 1.
        if (clide != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reverses the IdentityTO writer: field 1 fills clide and every other field goes to extension
    /// data. Lazy creation and the empty-message fallback work as in the HomelandTemplate reader.
    /// </summary>
    private static IdentityTO Read(IdentityTO instance, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (instance == null) {
                instance = new IdentityTO();
                ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1) {
                string text = reader.ReadString();
                if (text != null) {
                    instance.clide = text;
                }
            } else {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null) {
            instance = new IdentityTO();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes fields 1 to 9 in order, using the same numbers and wire types the reader below
    /// expects.
    /// </summary>
    private static void Write(InAppPurchaseScheduleTemplate instance, ProtoWriter writer) {
        if (instance.GetType() != typeof(InAppPurchaseScheduleTemplate)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(InAppPurchaseScheduleTemplate), instance.GetType());
        }
        string id = instance.id;
        // id and IAP are skipped only when null, so empty strings are still emitted, unlike
        // multiPurchaseCompensationType below.
        if (id != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        string iap = instance.IAP;
        if (iap != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(iap, writer);
        }
        // Both 64-bit values are written even when zero, so a reader always sees fields 3 and 4. A
        // zero value costs two bytes: the header byte (3 << 3 | 0 = 24) plus a one-byte varint.
        long startTimeMs = instance.startTimeMs;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(startTimeMs, writer);
        long endTimeMs = instance.endTimeMs;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt64(endTimeMs, writer);
        int starterPackAvailableMinutes = instance.starterPackAvailableMinutes;
        // Zero counters are left out. On read-back the field keeps whatever value a freshly
        // constructed object has.
        if (starterPackAvailableMinutes != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(starterPackAvailableMinutes, writer);
        }
        int cooldownTimeInMins = instance.cooldownTimeInMins;
        if (cooldownTimeInMins != 0) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cooldownTimeInMins, writer);
        }
        int expiryPopUpMinutes = instance.expiryPopUpMinutes;
        if (expiryPopUpMinutes != 0) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(expiryPopUpMinutes, writer);
        }
        int compensationAmount = instance.multiPurchaseCompensationAmount;
        if (compensationAmount != 0) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(compensationAmount, writer);
        }
        string compensationType = instance.multiPurchaseCompensationType;
        // Null and empty strings are both left out, so an empty compensation type does not
        // round-trip as an explicit empty field.
        if (!string.IsNullOrEmpty(compensationType)) {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(compensationType, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Same structure as the HomelandTemplate reader, with fields 3 and 4 read as 64-bit varints
    /// and 5 to 8 as 32-bit ones.
    /// </summary>
    private static InAppPurchaseScheduleTemplate Read(InAppPurchaseScheduleTemplate instance, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (instance == null) {
                instance = new InAppPurchaseScheduleTemplate();
                ProtoReader.NoteObject(instance, reader);
            }
            string text;
            switch (field) {
                case 1:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.id = text;
                    }
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.IAP = text;
                    }
                    break;
                case 3:
                    // Values above 2,147,483,647 need this 64-bit read, which matches the
                    // WriteInt64 in the writer.
                    instance.startTimeMs = reader.ReadInt64();
                    break;
                case 4:
                    instance.endTimeMs = reader.ReadInt64();
                    break;
                case 5:
                    instance.starterPackAvailableMinutes = reader.ReadInt32();
                    break;
                case 6:
                    instance.cooldownTimeInMins = reader.ReadInt32();
                    break;
                case 7:
                    instance.expiryPopUpMinutes = reader.ReadInt32();
                    break;
                case 8:
                    instance.multiPurchaseCompensationAmount = reader.ReadInt32();
                    break;
                case 9:
                    text = reader.ReadString();
                    if (text != null) {
                        instance.multiPurchaseCompensationType = text;
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) {
            instance = new InAppPurchaseScheduleTemplate();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes up to 25 fields for InAppPurchaseTemplate. Only id is still written when it is an
    /// empty string; every other string field is skipped when null or empty.
    /// </summary>
    private static void Write(InAppPurchaseTemplate instance, ProtoWriter writer) {
        if (instance.GetType() != typeof(InAppPurchaseTemplate)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(InAppPurchaseTemplate), instance.GetType());
        }
        string id = instance.id;
        if (id != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        string nameKey = instance.nameKey;
        if (!string.IsNullOrEmpty(nameKey)) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(nameKey, writer);
        }
        string appleIdentifier = instance.appleIdentifier;
        if (!string.IsNullOrEmpty(appleIdentifier)) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(appleIdentifier, writer);
        }
        // Numeric fields 4, 6, 10, 11, 20, 22, 23 and 24 follow one rule: a zero value produces no
        // bytes, so a reader cannot tell zero from absent.
        int currencyAmount = instance.currencyAmount;
        if (currencyAmount != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currencyAmount, writer);
        }
        float usdAmount = instance.USDAmount;
        // Floats go out as Fixed32, always four bytes after the header. The comparison treats -0f
        // as equal to 0f, so negative zero is left out too, while NaN compares unequal and is
        // written.
        if (usdAmount != 0f) {
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(usdAmount, writer);
        }
        int hideInShop = instance.hideInShop;
        if (hideInShop != 0) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hideInShop, writer);
        }
        string androidIdentifier = instance.androidIdentifier;
        if (!string.IsNullOrEmpty(androidIdentifier)) {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(androidIdentifier, writer);
        }
        string descKey = instance.descKey;
        if (!string.IsNullOrEmpty(descKey)) {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(descKey, writer);
        }
        string shopSprite = instance.shopSprite;
        if (!string.IsNullOrEmpty(shopSprite)) {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(shopSprite, writer);
        }
        int starterPackAvailableMinutes = instance.starterPackAvailableMinutes;
        if (starterPackAvailableMinutes != 0) {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(starterPackAvailableMinutes, writer);
        }
        int starterPackAvailableQuantity = instance.starterPackAvailableQuantity;
        if (starterPackAvailableQuantity != 0) {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(starterPackAvailableQuantity, writer);
        }
        string starterPackReqFlags = instance.starterPackReqFlags;
        if (!string.IsNullOrEmpty(starterPackReqFlags)) {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(starterPackReqFlags, writer);
        }
        string starterPackNotFlags = instance.starterPackNotFlags;
        if (!string.IsNullOrEmpty(starterPackNotFlags)) {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(starterPackNotFlags, writer);
        }
        // bonusBundleIds, macroConditions and the flag fields are carried as single strings. Any
        // separator format inside them is not interpreted here.
        string bonusBundleIds = instance.bonusBundleIds;
        if (!string.IsNullOrEmpty(bonusBundleIds)) {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            ProtoWriter.WriteString(bonusBundleIds, writer);
        }
        string starterPackImage = instance.starterPackImage;
        if (!string.IsNullOrEmpty(starterPackImage)) {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            ProtoWriter.WriteString(starterPackImage, writer);
        }
        string starterPackIcon = instance.starterPackIcon;
        if (!string.IsNullOrEmpty(starterPackIcon)) {
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            ProtoWriter.WriteString(starterPackIcon, writer);
        }
        string lotteryPackAbGroups = instance.lotteryPackAbGroups;
        if (!string.IsNullOrEmpty(lotteryPackAbGroups)) {
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            ProtoWriter.WriteString(lotteryPackAbGroups, writer);
        }
        string starterPackType = instance.starterPackType;
        if (!string.IsNullOrEmpty(starterPackType)) {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            ProtoWriter.WriteString(starterPackType, writer);
        }
        string macroConditions = instance.macroConditions;
        if (!string.IsNullOrEmpty(macroConditions)) {
            ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
            ProtoWriter.WriteString(macroConditions, writer);
        }
        int onyxAmount = instance.onyxAmount;
        if (onyxAmount != 0) {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt32(onyxAmount, writer);
        }
        bool hideFromHUD = instance.hideFromHUD;
        // Booleans are written only when true, as a one-byte varint 1, so false and absent look
        // the same on the wire.
        if (hideFromHUD) {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(hideFromHUD, writer);
        }
        // sortOrder and the other Int32 fields use plain varints, so a negative value such as -1
        // is sign-extended and takes ten bytes rather than one.
        int sortOrder = instance.sortOrder;
        if (sortOrder != 0) {
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sortOrder, writer);
        }
        int cooldownTimeInMins = instance.cooldownTimeInMins;
        if (cooldownTimeInMins != 0) {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cooldownTimeInMins, writer);
        }
        int expiryPopUpMinutes = instance.expiryPopUpMinutes;
        if (expiryPopUpMinutes != 0) {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteInt32(expiryPopUpMinutes, writer);
        }
        string customAnalyticsEvent = instance.customAnalyticsEvent;
        if (!string.IsNullOrEmpty(customAnalyticsEvent)) {
            ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
            ProtoWriter.WriteString(customAnalyticsEvent, writer);
        }
        // Extension data captured by an earlier read is appended after the known fields, so field
        // numbers beyond 25 survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
}
