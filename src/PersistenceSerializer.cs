/*
 * Converts six message types to and from the protocol buffer wire format as a ProtoBuf TypeModel
 * subclass. Each type has a Write overload, which emits its fields in ascending field number, and
 * a Read overload, which loops over field headers and merges each value into a target object that
 * it creates when first needed. The two directions must agree on every field number and wire type,
 * so a change on one side has to be made on the other. Lists of TroopWithVariationTO are nested as
 * length-prefixed sub-items. Unknown fields are kept as extension data, so they survive a read
 * followed by a write.
 */
using System;
using System.Collections.Generic;
#region Designer generated code

sealed public partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// A static map from Type to int. It belongs to the class rather than to an instance, so every
    /// PersistenceSerializer sees the same entries. Only the reference is readonly. The Write and
    /// Read overloads below neither read nor change it.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;
    /// <summary>
    /// Writes an AchievementTemplate. Zero numbers and null or empty strings are left out, so a
    /// reader sees them as absent and keeps whatever value the target object already holds. The one
    /// exception is id, which is written even when it is empty.
    /// </summary>
    static private void Write(com.torvinex.panda.proto.AchievementTemplate instance, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. A subclass instance fails here, so any members it adds
        // cannot be dropped without notice.
        if (instance.GetType() != typeof(global::com.torvinex.panda.proto.AchievementTemplate)) {
            // The check calls GetType on instance before anything else. A null instance therefore
            // fails here with a NullReferenceException, so every caller must pass a non-null
            // object. The check also runs before any header is written.
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.AchievementTemplate), instance.GetType());
        }
        {
            // Each field is copied into a local inside its own brace block. This keeps the same
            // local names from clashing between blocks and reads the property only once.
            global::System.String id = instance.id;
            // Only null is skipped for id, so an empty id still goes out as field 1 with length 0.
            // The other string fields also skip the empty string.
            if (id == null) {
            } else {
                // The header byte for string field 1 is 10. For id "ab" the bytes are 10, 2, 97,
                // 98, and for an empty id they are 10, 0.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(id, writer);
            }
        }
        {
            global::System.String gameCenterId = instance.gameCenterId;
            // gameCenterId, eventName, parameter and playId all use this two-step test. Both null
            // and the empty string therefore produce no bytes, so a reader cannot tell them apart
            // and leaves the target's current value as it is.
            if (gameCenterId == null) {
            } else if (gameCenterId == "") {
            } else {
                // As a length-delimited field, field 2 gets the header byte (2 << 3) | 2 = 18,
                // followed by the length and the UTF-8 bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(gameCenterId, writer);
            }
        }
        {
            global::System.String eventName = instance.eventName;
            if (eventName == null) {
            } else if (eventName == "") {
            } else {
                // The header byte for field 3 is 26. Fields go out in ascending number order, but
                // the Read overloads switch on the number and accept the fields in any order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(eventName, writer);
            }
        }
        {
            global::System.String parameter = instance.parameter;
            if (parameter == null) {
            } else if (parameter == "") {
            } else {
                // The header byte for field 4 is 34. For parameter "x" the output is 34, 1, 120.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(parameter, writer);
            }
        }
        {
            global::System.Int32 quantity = instance.quantity;
            // Zero is the default and is omitted. For example, quantity 5 is written as header
            // byte 40 ((5 << 3) | 0 for a varint) followed by 5, while quantity 0 writes nothing.
            if (quantity == (global::System.Int32)0) {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                // A negative Int32 written as a varint takes 10 bytes, so negative values cost far
                // more space than small positive ones.
                global::ProtoBuf.ProtoWriter.WriteInt32(quantity, writer);
            }
        }
        {
            // isCumulative is handled exactly like quantity. Zero is omitted, and any other value,
            // including a negative one, goes out as field 6 with header byte 48.
            global::System.Int32 isCumulative = instance.isCumulative;
            if (isCumulative == (global::System.Int32)0) {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(isCumulative, writer);
            }
        }
        {
            global::System.String playId = instance.playId;
            if (playId == null) {
            } else if (playId == "") {
            } else {
                // The header byte for field 7 is (7 << 3) | 2 = 58. Field 7 is the last one
                // written here, so any extension data follows directly after it.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(playId, writer);
            }
        }
        // Unknown fields kept from an earlier read are written last. This lets data from a newer
        // schema survive a load and save round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Writes an ActiveWarWeaponTO. All three strings are skipped when null or empty, so an object
    /// with none of them set produces only its extension data.
    /// </summary>
    static private void Write(com.torvinex.panda.proto.ActiveWarWeaponTO instance, ProtoBuf.ProtoWriter writer) {
        // This is the same exact-type guard used by the other Write overloads. Because it comes
        // before the first header, a rejected object adds no bytes of its own to the stream.
        if (instance.GetType() != typeof(global::com.torvinex.panda.proto.ActiveWarWeaponTO)) {
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ActiveWarWeaponTO), instance.GetType());
        }
        {
            global::System.String weaponId = instance.weaponId;
            if (weaponId == null) {
            } else if (weaponId == "") {
            } else {
                // The header for string field 1 is (1 << 3) | 2 = byte 10, followed by the length
                // and the UTF-8 bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(weaponId, writer);
            }
        }
        {
            // ownerClanId and nodeId follow the same null-or-empty skip as weaponId, with header
            // bytes 18 and 26.
            global::System.String ownerClanId = instance.ownerClanId;
            if (ownerClanId == null) {
            } else if (ownerClanId == "") {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(ownerClanId, writer);
            }
        }
        {
            global::System.String nodeId = instance.nodeId;
            if (nodeId == null) {
            } else if (nodeId == "") {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(nodeId, writer);
            }
        }
        // Every field here may be skipped. An object whose three strings are all empty and that
        // holds no extension data therefore writes zero bytes, and reading those bytes back yields
        // a new default object.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Writes an AddBonusUnitsTO. frameNumber, x and y are always written, even when 0, so the
    /// reader always gets them. buildingId is written only when non-zero.
    /// </summary>
    static private void Write(com.torvinex.panda.proto.AddBonusUnitsTO instance, ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::com.torvinex.panda.proto.AddBonusUnitsTO)) {
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.AddBonusUnitsTO), instance.GetType());
        }
        {
            global::System.Int32 frameNumber = instance.frameNumber;
            // Fields 1 to 3 have no default test, so a zero still costs two bytes: header 8, then
            // 0. For x = 300 the field-2 bytes are 16, 172, 2, because 300 splits into the 7-bit
            // groups 44 and 2, and the first group carries the continuation bit (44 + 128 = 172).
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(frameNumber, writer);
        }
        {
            global::System.Int32 x = instance.x;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(x, writer);
        }
        {
            global::System.Int32 y = instance.y;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(y, writer);
        }
        { 
            // A null list and an empty list both write nothing for field 4, so a reader cannot
            // tell which one the sender held.
            global::System.Collections.Generic.List<global::System.String> unitIDs = instance.unitIDs;
            if (unitIDs == null) {
            } else {
                global::System.Collections.Generic.List<global::System.String> list = unitIDs;
                // Each id gets its own header, so the repeated field is not packed. Three ids
                // produce three field-4 entries.
                foreach (string item in list) {
                    // Header byte 34 comes before every id. For ids "a" and "b" the output is 34,
                    // 1, 97, 34, 1, 98. The items are not filtered, so an empty string in the list
                    // still goes out as 34, 0.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(item, writer);
                }
            }
        }
        {
            // Entries of units go out as field 5, each as a length-delimited sub-message with
            // header byte (5 << 3) | 2 = 42. A null or empty list writes nothing for this field.
            global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO> units = instance.units;
            if (units == null) {
            } else {
                global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO> list = units;
                foreach (com.torvinex.panda.proto.TroopWithVariationTO item in list) {
                    // Each nested unit is length-prefixed. StartSubItem and EndSubItem must stay
                    // paired around the nested Write, or the length prefix and the rest of the
                    // stream go out of step.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    // Overload resolution picks the Write overload for TroopWithVariationTO. The
                    // nested bytes therefore come from that method and are counted into the length
                    // prefix that EndSubItem completes for this entry.
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            // Unlike fields 1 to 3, buildingId drops 0. A reader merging into an object whose
            // buildingId is 9 keeps 9 when the sender's value was 0.
            global::System.Int32 buildingId = instance.buildingId;
            if (buildingId == (global::System.Int32)0) {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(buildingId, writer);
            }
        }
        // Extension data is appended after field 6. Stored unknown fields therefore come at the
        // end of the message, whatever their numbers are.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Writes an AddDonatedUnitsTO. It has the same layout as AddBonusUnitsTO for fields 1 to 5,
    /// but with no field 6.
    /// </summary>
    static private void Write(com.torvinex.panda.proto.AddDonatedUnitsTO instance, ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::com.torvinex.panda.proto.AddDonatedUnitsTO)) {
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.AddDonatedUnitsTO), instance.GetType());
        }
        {
            // As in AddBonusUnitsTO, fields 1 to 3 are written with no default test. Header bytes
            // 8, 16 and 24 always appear, even when the values are zero.
            global::System.Int32 frameNumber = instance.frameNumber;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(frameNumber, writer);
        }
        {
            global::System.Int32 x = instance.x;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(x, writer);
        }
        {
            global::System.Int32 y = instance.y;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(y, writer);
        }
        { 
            // A null unitIDs writes nothing. Each entry of a non-null list gets its own field-4
            // header with no packing, so three ids make three separate entries.
            global::System.Collections.Generic.List<global::System.String> unitIDs = instance.unitIDs;
            if (unitIDs == null) {
            } else {
                global::System.Collections.Generic.List<global::System.String> list = unitIDs;
                foreach (string item in list) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(item, writer);
                }
            }
        }
        {
            global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO> units = instance.units;
            if (units == null) {
            } else {
                global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO> list = units;
                // Each TroopWithVariationTO gets its own field-5 header and sub-item. Entries are
                // not grouped, so n units produce n length-prefixed blocks in list order.
                foreach (com.torvinex.panda.proto.TroopWithVariationTO item in list) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // This type has no sixth field, so the extension data follows the last field-5 entry
        // directly.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Writes an AddHeroTO. The position fields are always written. heroId is skipped only when
    /// null, so an empty heroId is still sent.
    /// </summary>
    static private void Write(com.torvinex.panda.proto.AddHeroTO instance, ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::com.torvinex.panda.proto.AddHeroTO)) {
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.AddHeroTO), instance.GetType());
        }
        {
            // frameNumber, x and y are written even when they are zero. A negative coordinate such
            // as x = -1 writes header 16 followed by ten varint bytes.
            global::System.Int32 frameNumber = instance.frameNumber;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(frameNumber, writer);
        }
        {
            global::System.Int32 x = instance.x;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(x, writer);
        }
        {
            global::System.Int32 y = instance.y;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(y, writer);
        }
        {
            // Only null skips heroId. An empty heroId goes out as header 34 followed by length 0,
            // so a reader sees field 4 with no content.
            global::System.String heroId = instance.heroId;
            if (heroId == null) {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(heroId, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Writes an AddUnitFromDragTO. The five integer fields are always written. unitID is skipped
    /// only when null, and freeUnit is written only when true.
    /// </summary>
    static private void Write(com.torvinex.panda.proto.AddUnitFromDragTO instance, ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::com.torvinex.panda.proto.AddUnitFromDragTO)) {
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.AddUnitFromDragTO), instance.GetType());
        }
        {
            global::System.Int32 frameNumber = instance.frameNumber;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(frameNumber, writer);
        }
        {
            global::System.Int32 x = instance.x;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(x, writer);
        }
        {
            global::System.Int32 y = instance.y;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(y, writer);
        }
        {
            // dx and dy are fields 4 and 5, with header bytes 32 and 40. Like the position fields,
            // they are always written.
            global::System.Int32 dx = instance.dx;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(dx, writer);
        }
        {
            global::System.Int32 dy = instance.dy;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(dy, writer);
        }
        {
            // unitID uses header byte (6 << 3) | 2 = 50. Like heroId in AddHeroTO, it is skipped
            // only when null, so an empty unitID is still sent.
            global::System.String unitID = instance.unitID;
            if (unitID == null) {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(unitID, writer);
            }
        }
        {
            global::System.Boolean freeUnit = instance.freeUnit;
            // false is the default, so it is omitted. A reader keeps its current value when the
            // field is absent.
            if (freeUnit == false) {
            } else {
                // A true freeUnit writes header 56 and then 1, two bytes in total.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(freeUnit, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads an AchievementTemplate. When instance is passed in, fields are merged into it, and any field
    /// missing from the stream keeps its previous value. When instance is null, the object is created on
    /// first use.
    /// </summary>
    static private global::com.torvinex.panda.proto.AchievementTemplate Read(com.torvinex.panda.proto.AchievementTemplate instance, ProtoBuf.ProtoReader reader) {
        // fieldNumber holds the number from the header just read. The read call in each case then
        // consumes the value that belongs to that header.
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            // Each case ends with continue, which goes back to the while test and reads the next
            // header. A field that appears twice runs its case twice, and for single-valued fields
            // the later value wins.
            switch (fieldNumber) {
                case 1: {
                    // The lazy-creation block is repeated in every case because whichever field
                    // comes first in the stream has to bring the object into being.
                    if (instance == null) {
                        com.torvinex.panda.proto.AchievementTemplate created = new com.torvinex.panda.proto.AchievementTemplate();
                        // The new object is registered with the reader right after it is built and
                        // before any content is read, so reference tracking sees it in the right
                        // place.
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // target is just another reference to instance, so the assignment below lands
                    // on the same object.
                    com.torvinex.panda.proto.AchievementTemplate target = instance;
                    global::System.String id = reader.ReadString();
                    // A null result leaves the existing value untouched rather than clearing it.
                    if (id == null) {
                    } else {
                        target.id = id;
                    }
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AchievementTemplate created = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.panda.proto.AchievementTemplate target = instance;
                    global::System.String gameCenterId = reader.ReadString();
                    if (gameCenterId == null) {
                    } else {
                        target.gameCenterId = gameCenterId;
                    }
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AchievementTemplate created = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.panda.proto.AchievementTemplate target = instance;
                    global::System.String eventName = reader.ReadString();
                    if (eventName == null) {
                    } else {
                        target.eventName = eventName;
                    }
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AchievementTemplate created = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.panda.proto.AchievementTemplate target = instance;
                    global::System.String parameter = reader.ReadString();
                    if (parameter == null) {
                    } else {
                        target.parameter = parameter;
                    }
                    continue;
                }
                case 5: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AchievementTemplate created = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // quantity is stored exactly as read. The matching Write never sends 0, so
                    // merging data for a quantity of 0 into an object that holds 7 leaves it at 7.
                    global::System.Int32 quantity = reader.ReadInt32();
                    instance.quantity = quantity;
                    continue;
                }
                case 6: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AchievementTemplate created = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // isCumulative follows the same rule as quantity. A stored non-zero value can
                    // be changed to another non-zero value but is not reset to 0 by data from the
                    // matching Write.
                    global::System.Int32 isCumulative = reader.ReadInt32();
                    instance.isCumulative = isCumulative;
                    continue;
                }
                case 7: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AchievementTemplate created = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.panda.proto.AchievementTemplate target = instance;
                    global::System.String playId = reader.ReadString();
                    if (playId == null) {
                    } else {
                        target.playId = playId;
                    }
                    continue;
                }
                // Unrecognised field numbers are stored as extension data instead of being
                // discarded, so Write can emit them again.
                default: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AchievementTemplate created = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // By this point the header has been read but its value has not. The reader
                    // copies that field into the object's extension store, which also moves the
                    // reader past the value.
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // An empty stream still returns a fresh default object, never null.
        if (instance == null) {
            com.torvinex.panda.proto.AchievementTemplate created = new com.torvinex.panda.proto.AchievementTemplate();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // When the caller passed an object in, that same reference comes back, so a merge returns
        // the caller's own object.
        return instance;
    }
    
    /// <summary>
    /// Reads an ActiveWarWeaponTO. It uses the same merge rules as the other readers: absent fields
    /// keep their prior values, and unknown fields are kept.
    /// </summary>
    static private global::com.torvinex.panda.proto.ActiveWarWeaponTO Read(com.torvinex.panda.proto.ActiveWarWeaponTO instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // Header numbers 1 to 3 map to weaponId, ownerClanId and nodeId. Any other positive number
        // ends up in the default case.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        com.torvinex.panda.proto.ActiveWarWeaponTO created = new com.torvinex.panda.proto.ActiveWarWeaponTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.panda.proto.ActiveWarWeaponTO target = instance;
                    // ReadString reads a length prefix and then that many bytes as UTF-8. For the
                    // bytes 2, 97, 98 the result is "ab".
                    global::System.String weaponId = reader.ReadString();
                    if (weaponId == null) {
                    } else {
                        target.weaponId = weaponId;
                    }
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        com.torvinex.panda.proto.ActiveWarWeaponTO created = new com.torvinex.panda.proto.ActiveWarWeaponTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.panda.proto.ActiveWarWeaponTO target = instance;
                    global::System.String ownerClanId = reader.ReadString();
                    if (ownerClanId == null) {
                    } else {
                        target.ownerClanId = ownerClanId;
                    }
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        com.torvinex.panda.proto.ActiveWarWeaponTO created = new com.torvinex.panda.proto.ActiveWarWeaponTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.panda.proto.ActiveWarWeaponTO target = instance;
                    global::System.String nodeId = reader.ReadString();
                    if (nodeId == null) {
                    } else {
                        target.nodeId = nodeId;
                    }
                    continue;
                }
                default: {
                    if (instance == null) {
                        com.torvinex.panda.proto.ActiveWarWeaponTO created = new com.torvinex.panda.proto.ActiveWarWeaponTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // For a zero-length sub-item, such as the one written when all three strings are empty,
        // the loop never runs and this block creates the object.
        if (instance == null) {
            com.torvinex.panda.proto.ActiveWarWeaponTO created = new com.torvinex.panda.proto.ActiveWarWeaponTO();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }
    
    /// <summary>
    /// Reads an AddBonusUnitsTO. Repeated fields 4 and 5 append to any list already on the object
    /// rather than replacing it.
    /// </summary>
    static private global::com.torvinex.panda.proto.AddBonusUnitsTO Read(com.torvinex.panda.proto.AddBonusUnitsTO instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO created = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Fields 1 to 3 are overwritten with no default test. Because the matching
                    // Write always sends them, a 0 in the stream does reset a merged value: x = 5
                    // on the target becomes 0.
                    global::System.Int32 frameNumber = reader.ReadInt32();
                    instance.frameNumber = frameNumber;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO created = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Int32 x = reader.ReadInt32();
                    instance.x = x;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO created = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Int32 y = reader.ReadInt32();
                    instance.y = y;
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO created = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // New ids go after any already on the list. With a and b present and c in the
                    // stream, the list reads a, b, c.
                    global::System.Collections.Generic.List<global::System.String> unitIDs = instance.unitIDs;
                    if (unitIDs == null) {
                        unitIDs = new global::System.Collections.Generic.List<global::System.String>();
                    }
                    // The current field number is remembered so that the loop below consumes each
                    // run of consecutive entries with that number.
                    int listField = reader.FieldNumber;
                    // The do-while reads at least one item, because this case is entered only
                    // after a field-4 header has been consumed. TryReadFieldHeader consumes the
                    // next header only if it has the same number. Any other header is left for the
                    // outer while.
                    do {
                        global::System.String item = reader.ReadString();
                        unitIDs.Add(item);
                    } while (reader.TryReadFieldHeader(listField));
                    continue;
                }
                case 5: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO created = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO> units = instance.units;
                    if (units == null) {
                        units = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO>();
                    }
                    int listField = reader.FieldNumber;
                    do {
                        // null is passed in, so every entry builds a new TroopWithVariationTO
                        // instead of merging into a shared one.
                        global::com.torvinex.panda.proto.TroopWithVariationTO item = null;
                        global::com.torvinex.panda.proto.TroopWithVariationTO current = item;
                        // The nested read is bounded by the length prefix. EndSubItem checks that
                        // exactly those bytes were used before the outer loop resumes.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        item = Read(current, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Entries are added in stream order, so the list order matches the order
                        // in which Write emitted them.
                        units.Add(item);
                    } while (reader.TryReadFieldHeader(listField));
                    continue;
                }
                case 6: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO created = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // buildingId is stored only when the field is present. The matching Write
                    // omits 0, so a merge keeps the earlier buildingId when the sender held 0.
                    global::System.Int32 buildingId = reader.ReadInt32();
                    instance.buildingId = buildingId;
                    continue;
                }
                default: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO created = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        if (instance == null) {
            com.torvinex.panda.proto.AddBonusUnitsTO created = new com.torvinex.panda.proto.AddBonusUnitsTO();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }
    
    /// <summary>
    /// Reads an AddDonatedUnitsTO. It follows the same rules as the AddBonusUnitsTO reader, with no
    /// field 6.
    /// </summary>
    static private global::com.torvinex.panda.proto.AddDonatedUnitsTO Read(com.torvinex.panda.proto.AddDonatedUnitsTO instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            // There is no case 6 here. A field 6 in the stream therefore goes to the default case
            // and is stored as extension data.
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddDonatedUnitsTO created = new com.torvinex.panda.proto.AddDonatedUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Int32 frameNumber = reader.ReadInt32();
                    instance.frameNumber = frameNumber;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddDonatedUnitsTO created = new com.torvinex.panda.proto.AddDonatedUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Int32 x = reader.ReadInt32();
                    instance.x = x;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddDonatedUnitsTO created = new com.torvinex.panda.proto.AddDonatedUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Int32 y = reader.ReadInt32();
                    instance.y = y;
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddDonatedUnitsTO created = new com.torvinex.panda.proto.AddDonatedUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Ids are added without any check, so duplicates in the stream become
                    // duplicate list entries.
                    global::System.Collections.Generic.List<global::System.String> unitIDs = instance.unitIDs;
                    if (unitIDs == null) {
                        unitIDs = new global::System.Collections.Generic.List<global::System.String>();
                    }
                    int listField = reader.FieldNumber;
                    do {
                        global::System.String item = reader.ReadString();
                        unitIDs.Add(item);
                    } while (reader.TryReadFieldHeader(listField));
                    continue;
                }
                case 5: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddDonatedUnitsTO created = new com.torvinex.panda.proto.AddDonatedUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO> units = instance.units;
                    if (units == null) {
                        units = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO>();
                    }
                    // listField is 5 here. If a field-5 block is followed by a field-4 header,
                    // this loop ends and the outer while then enters case 4.
                    int listField = reader.FieldNumber;
                    do {
                        global::com.torvinex.panda.proto.TroopWithVariationTO item = null;
                        global::com.torvinex.panda.proto.TroopWithVariationTO current = item;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        item = Read(current, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Each entry is added as a separate object, so two identical entries in
                        // the stream give two distinct items in the list.
                        units.Add(item);
                    } while (reader.TryReadFieldHeader(listField));
                    continue;
                }
                default: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddDonatedUnitsTO created = new com.torvinex.panda.proto.AddDonatedUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        if (instance == null) {
            com.torvinex.panda.proto.AddDonatedUnitsTO created = new com.torvinex.panda.proto.AddDonatedUnitsTO();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }
    
    /// <summary>
    /// Reads an AddHeroTO. A null heroId from the stream leaves any existing value in place.
    /// </summary>
    static private global::com.torvinex.panda.proto.AddHeroTO Read(com.torvinex.panda.proto.AddHeroTO instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddHeroTO created = new com.torvinex.panda.proto.AddHeroTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Data from the matching Write always contains frameNumber, x and y. For such
                    // data these three fields are overwritten on every read, zeros included.
                    global::System.Int32 frameNumber = reader.ReadInt32();
                    instance.frameNumber = frameNumber;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddHeroTO created = new com.torvinex.panda.proto.AddHeroTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Int32 x = reader.ReadInt32();
                    instance.x = x;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddHeroTO created = new com.torvinex.panda.proto.AddHeroTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Int32 y = reader.ReadInt32();
                    instance.y = y;
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddHeroTO created = new com.torvinex.panda.proto.AddHeroTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.panda.proto.AddHeroTO target = instance;
                    // heroId may become an empty string here, because the matching Write sends an
                    // empty heroId instead of skipping it.
                    global::System.String heroId = reader.ReadString();
                    if (heroId == null) {
                    } else {
                        target.heroId = heroId;
                    }
                    continue;
                }
                default: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddHeroTO created = new com.torvinex.panda.proto.AddHeroTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        if (instance == null) {
            com.torvinex.panda.proto.AddHeroTO created = new com.torvinex.panda.proto.AddHeroTO();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }
    
    /// <summary>
    /// Reads an AddUnitFromDragTO. An absent freeUnit keeps its prior value, which is false for a
    /// new object.
    /// </summary>
    static private global::com.torvinex.panda.proto.AddUnitFromDragTO Read(com.torvinex.panda.proto.AddUnitFromDragTO instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // Cases 1 to 7 follow the field numbers of the matching Write: the three position fields,
        // dx, dy, unitID and freeUnit.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO created = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Int32 frameNumber = reader.ReadInt32();
                    instance.frameNumber = frameNumber;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO created = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Int32 x = reader.ReadInt32();
                    instance.x = x;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO created = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Int32 y = reader.ReadInt32();
                    instance.y = y;
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO created = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Like the position fields, dx and dy are always sent by the matching Write.
                    // They are therefore overwritten on every merge, even when the value is 0.
                    global::System.Int32 dx = reader.ReadInt32();
                    instance.dx = dx;
                    continue;
                }
                case 5: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO created = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    global::System.Int32 dy = reader.ReadInt32();
                    instance.dy = dy;
                    continue;
                }
                case 6: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO created = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.panda.proto.AddUnitFromDragTO target = instance;
                    global::System.String unitID = reader.ReadString();
                    if (unitID == null) {
                    } else {
                        target.unitID = unitID;
                    }
                    continue;
                }
                case 7: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO created = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // freeUnit takes whatever the stream holds. Because the matching Write sends
                    // only true, this path can set freeUnit to true but never turns an existing
                    // true back to false.
                    global::System.Boolean freeUnit = reader.ReadBoolean();
                    instance.freeUnit = freeUnit;
                    continue;
                }
                default: {
                    if (instance == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO created = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Cases 1 to 7 are handled above, so only field numbers above 7 reach this
                    // case.
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        if (instance == null) {
            com.torvinex.panda.proto.AddUnitFromDragTO created = new com.torvinex.panda.proto.AddUnitFromDragTO();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // Every path returns a non-null object: the one passed in, one created inside the loop, or
        // one created just above.
        return instance;
    }
    
}

#endregion
