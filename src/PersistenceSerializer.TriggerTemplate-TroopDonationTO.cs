/*
 * Converts three message types, plus one enum, between objects and protobuf-net's wire format, as
 * part of a hand-written TypeModel spread across partial files. The TriggerTemplate reader reads
 * field headers one at a time and dispatches on the field number. It copies string fields and one
 * integer, collects repeated enum, string and integer fields into the lists taken from the object,
 * and keeps unknown fields as extension data. TroopDonationNotificationTO nests TroopDonationTO
 * entries as length-delimited sub-messages, so its Read and Write call the TroopDonationTO
 * overloads and bracket each call with StartSubItem and EndSubItem. TroopDonationStatus is checked
 * against the values 0 to 5 in both directions.
 */
#pragma warning disable CS1591, CS0612, CS3021
using System;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills an existing TriggerTemplate when obj is not null, or builds one on the first field it
    /// sees, and returns it once the reader runs out of field headers. Fields that repeat in the
    /// stream follow protobuf's merge behaviour here: a later scalar field overwrites an earlier
    /// one, and repeated fields append to whatever list the object already holds.
    /// </summary>
    private static com.torvinex.panda.proto.TriggerTemplate Read(com.torvinex.panda.proto.TriggerTemplate obj, ProtoBuf.ProtoReader reader)
    {
        // Holds the last StateContext decoded for field 25 across loop passes, and across both the
        // packed and the unpacked branch; it starts at the enum default.
        com.torvinex.panda.proto.StateContext f = default;
        // ReadFieldHeader returns 0 at the end of the current message or sub-message, which ends
        // the loop; any positive number is a field number handled below.
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    {
                        // The object is created lazily and passed to NoteObject before any value
                        // is stored, so the reader's reference tracking sees the same instance
                        // that is filled and returned.
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        // A null from ReadString leaves the existing id untouched rather than
                        // clearing it, and the same pattern guards every string field below.
                        if (value is not null)
                            target.id = value;
                        break;
                    }
                case 2:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.setflags = value;
                        break;
                    }
                case 3:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.showprompt = value;
                        break;
                    }
                case 4:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.macro = value;
                        break;
                    }
                case 5:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.trigger = value;
                        break;
                    }
                case 6:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.highlight = value;
                        break;
                    }
                case 7:
                    // Field 7 is the only scalar integer in this message and has no null guard; a
                    // repeated field 7 in the stream overwrites ordering with the last value read.
                    if (obj is null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                    obj.ordering = reader.ReadInt32();
                    break;
                case 8:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.abGroups = value;
                        break;
                    }
                case 9:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.contexts = value;
                        break;
                    }
                case 10:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.contextValue = value;
                        break;
                    }
                case 11:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.requiredFlags = value;
                        break;
                    }
                case 12:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.notFlags = value;
                        break;
                    }
                case 13:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.userLevel = value;
                        break;
                    }
                case 14:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.buildingLevel = value;
                        break;
                    }
                case 15:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.macroCondition = value;
                        break;
                    }
                case 16:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        // The @ prefix is needed because event is a C# keyword; the field is a
                        // plain string like the others.
                        if (value is not null)
                            target.@event = value;
                        break;
                    }
                case 17:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var target = obj;
                        string value = reader.ReadString();
                        if (value is not null)
                            target.battleNode = value;
                        break;
                    }
                // Field 25 is a repeated StateContext enum, and both wire encodings are accepted:
                // one header per value, or a single length-delimited packed block.
                case 25:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        // Values are appended to the list read from cachedContexts, so decoding
                        // into an object that already has contexts adds to them rather than
                        // replacing them.
                        var contexts = obj.cachedContexts;
                        if (contexts is null)
                            contexts = new global::System.Collections.Generic.List<com.torvinex.panda.proto.StateContext>();

                        // A length-delimited wire type means the packed encoding; any other wire
                        // type means each value arrives as its own varint with its own header.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            // The field number is saved so that TryReadFieldHeader can consume the
                            // next header only when it repeats field 25. For example, headers 25,
                            // 25, 26 give two passes here, and field 26 is then left for the outer
                            // loop.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                var current = contexts;
                                com.torvinex.panda.proto.StateContext context;
                                var raw = reader.ReadInt32();
                                // Only raw values 1 through 32 map to StateContext; each case
                                // casts the same number it matched, so the decoded member equals
                                // the wire value.
                                switch (raw)
                                {
                                    case 1:
                                        context = (com.torvinex.panda.proto.StateContext)1;
                                        break;
                                    case 2:
                                        context = (com.torvinex.panda.proto.StateContext)2;
                                        break;
                                    case 3:
                                        context = (com.torvinex.panda.proto.StateContext)3;
                                        break;
                                    case 4:
                                        context = (com.torvinex.panda.proto.StateContext)4;
                                        break;
                                    case 5:
                                        context = (com.torvinex.panda.proto.StateContext)5;
                                        break;
                                    case 6:
                                        context = (com.torvinex.panda.proto.StateContext)6;
                                        break;
                                    case 7:
                                        context = (com.torvinex.panda.proto.StateContext)7;
                                        break;
                                    case 8:
                                        context = (com.torvinex.panda.proto.StateContext)8;
                                        break;
                                    case 9:
                                        context = (com.torvinex.panda.proto.StateContext)9;
                                        break;
                                    case 10:
                                        context = (com.torvinex.panda.proto.StateContext)10;
                                        break;
                                    case 11:
                                        context = (com.torvinex.panda.proto.StateContext)11;
                                        break;
                                    case 12:
                                        context = (com.torvinex.panda.proto.StateContext)12;
                                        break;
                                    case 13:
                                        context = (com.torvinex.panda.proto.StateContext)13;
                                        break;
                                    case 14:
                                        context = (com.torvinex.panda.proto.StateContext)14;
                                        break;
                                    case 15:
                                        context = (com.torvinex.panda.proto.StateContext)15;
                                        break;
                                    case 16:
                                        context = (com.torvinex.panda.proto.StateContext)16;
                                        break;
                                    case 17:
                                        context = (com.torvinex.panda.proto.StateContext)17;
                                        break;
                                    case 18:
                                        context = (com.torvinex.panda.proto.StateContext)18;
                                        break;
                                    case 19:
                                        context = (com.torvinex.panda.proto.StateContext)19;
                                        break;
                                    case 20:
                                        context = (com.torvinex.panda.proto.StateContext)20;
                                        break;
                                    case 21:
                                        context = (com.torvinex.panda.proto.StateContext)21;
                                        break;
                                    case 22:
                                        context = (com.torvinex.panda.proto.StateContext)22;
                                        break;
                                    case 23:
                                        context = (com.torvinex.panda.proto.StateContext)23;
                                        break;
                                    case 24:
                                        context = (com.torvinex.panda.proto.StateContext)24;
                                        break;
                                    case 25:
                                        context = (com.torvinex.panda.proto.StateContext)25;
                                        break;
                                    case 26:
                                        context = (com.torvinex.panda.proto.StateContext)26;
                                        break;
                                    case 27:
                                        context = (com.torvinex.panda.proto.StateContext)27;
                                        break;
                                    case 28:
                                        context = (com.torvinex.panda.proto.StateContext)28;
                                        break;
                                    case 29:
                                        context = (com.torvinex.panda.proto.StateContext)29;
                                        break;
                                    case 30:
                                        context = (com.torvinex.panda.proto.StateContext)30;
                                        break;
                                    case 31:
                                        context = (com.torvinex.panda.proto.StateContext)31;
                                        break;
                                    case 32:
                                        context = (com.torvinex.panda.proto.StateContext)32;
                                        break;
                                    default:
                                        // Any other raw value, including 0 or a negative number,
                                        // goes to ThrowEnumException; the assignment from f after
                                        // it exists only to give context a definite value for the
                                        // compiler.
                                        reader.ThrowEnumException(typeof(com.torvinex.panda.proto.StateContext), raw);
                                        context = f;
                                        break;
                                }
                                // f is updated before the add, so it always carries the latest
                                // decoded value into the next pass and into the default branch.
                                f = context;
                                current.Add(f);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // StartSubItem reads the packed block's length and returns a token
                            // that limits reading to that block until EndSubItem.
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue reports whether another varint remains inside the packed
                            // block. For example, a block that holds the varints 2 and 9 runs this
                            // loop twice and appends the values 2 and 9 in that order.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                var current = contexts;
                                com.torvinex.panda.proto.StateContext context;
                                var raw = reader.ReadInt32();
                                switch (raw)
                                {
                                    case 1:
                                        context = (com.torvinex.panda.proto.StateContext)1;
                                        break;
                                    case 2:
                                        context = (com.torvinex.panda.proto.StateContext)2;
                                        break;
                                    case 3:
                                        context = (com.torvinex.panda.proto.StateContext)3;
                                        break;
                                    case 4:
                                        context = (com.torvinex.panda.proto.StateContext)4;
                                        break;
                                    case 5:
                                        context = (com.torvinex.panda.proto.StateContext)5;
                                        break;
                                    case 6:
                                        context = (com.torvinex.panda.proto.StateContext)6;
                                        break;
                                    case 7:
                                        context = (com.torvinex.panda.proto.StateContext)7;
                                        break;
                                    case 8:
                                        context = (com.torvinex.panda.proto.StateContext)8;
                                        break;
                                    case 9:
                                        context = (com.torvinex.panda.proto.StateContext)9;
                                        break;
                                    case 10:
                                        context = (com.torvinex.panda.proto.StateContext)10;
                                        break;
                                    case 11:
                                        context = (com.torvinex.panda.proto.StateContext)11;
                                        break;
                                    case 12:
                                        context = (com.torvinex.panda.proto.StateContext)12;
                                        break;
                                    case 13:
                                        context = (com.torvinex.panda.proto.StateContext)13;
                                        break;
                                    case 14:
                                        context = (com.torvinex.panda.proto.StateContext)14;
                                        break;
                                    case 15:
                                        context = (com.torvinex.panda.proto.StateContext)15;
                                        break;
                                    case 16:
                                        context = (com.torvinex.panda.proto.StateContext)16;
                                        break;
                                    case 17:
                                        context = (com.torvinex.panda.proto.StateContext)17;
                                        break;
                                    case 18:
                                        context = (com.torvinex.panda.proto.StateContext)18;
                                        break;
                                    case 19:
                                        context = (com.torvinex.panda.proto.StateContext)19;
                                        break;
                                    case 20:
                                        context = (com.torvinex.panda.proto.StateContext)20;
                                        break;
                                    case 21:
                                        context = (com.torvinex.panda.proto.StateContext)21;
                                        break;
                                    case 22:
                                        context = (com.torvinex.panda.proto.StateContext)22;
                                        break;
                                    case 23:
                                        context = (com.torvinex.panda.proto.StateContext)23;
                                        break;
                                    case 24:
                                        context = (com.torvinex.panda.proto.StateContext)24;
                                        break;
                                    case 25:
                                        context = (com.torvinex.panda.proto.StateContext)25;
                                        break;
                                    case 26:
                                        context = (com.torvinex.panda.proto.StateContext)26;
                                        break;
                                    case 27:
                                        context = (com.torvinex.panda.proto.StateContext)27;
                                        break;
                                    case 28:
                                        context = (com.torvinex.panda.proto.StateContext)28;
                                        break;
                                    case 29:
                                        context = (com.torvinex.panda.proto.StateContext)29;
                                        break;
                                    case 30:
                                        context = (com.torvinex.panda.proto.StateContext)30;
                                        break;
                                    case 31:
                                        context = (com.torvinex.panda.proto.StateContext)31;
                                        break;
                                    case 32:
                                        context = (com.torvinex.panda.proto.StateContext)32;
                                        break;
                                    default:
                                        reader.ThrowEnumException(typeof(com.torvinex.panda.proto.StateContext), raw);
                                        context = f;
                                        break;
                                }
                                f = context;
                                current.Add(f);
                            }
                            // EndSubItem must be passed the token from StartSubItem; it restores
                            // the outer message's read limit so the outer header loop continues
                            // after the block.
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    }
                // Field 26 is a repeated string read one header at a time; strings have no packed
                // encoding, so no wire-type check is needed.
                case 26:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        // Strings are appended in stream order to the list from
                        // cachedRequiredFlags, after any entries it already holds.
                        var requiredFlags = obj.cachedRequiredFlags;
                        if (requiredFlags is null)
                            requiredFlags = new global::System.Collections.Generic.List<string>();

                        // As in field 25, TryReadFieldHeader only continues while the next header
                        // is also field 26, so a run of entries is drained in one pass.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            string flag = reader.ReadString();
                            // A null returned by ReadString is added as is, unlike the scalar
                            // string fields, which skip null.
                            requiredFlags.Add(flag);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                // Field 27 mirrors field 26 but appends to cachedNotFlags.
                case 27:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var notFlags = obj.cachedNotFlags;
                        if (notFlags is null)
                            notFlags = new global::System.Collections.Generic.List<string>();

                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            string flag = reader.ReadString();
                            notFlags.Add(flag);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                // Field 28 is a repeated int32 that accepts either wire encoding, in the same way
                // as field 25, but takes any int without range checks.
                case 28:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                        var abGroups = obj.cachedAbGroups;
                        if (abGroups is null)
                            abGroups = new global::System.Collections.Generic.List<int>();

                        // For example, three unpacked headers for field 28 with the values 3, 0
                        // and 7 append 3, 0 and 7, while a packed block with the same values gives
                        // the same list through the else branch.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                int group = reader.ReadInt32();
                                abGroups.Add(group);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // The token must be returned to EndSubItem below, or the reader's
                            // limit stays on the packed block.
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                int group = reader.ReadInt32();
                                abGroups.Add(group);
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    }
                default:
                    // Unknown field numbers still create the object first, because the extension
                    // data has to be attached to the instance that is returned.
                    if (obj is null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
                    // AppendExtensionData stores the unread field on obj so that Write can emit it
                    // again and unknown fields survive a read-then-write cycle.
                    reader.AppendExtensionData(obj);
                    break;
            }

        // An empty message with no fields and no incoming instance still yields a fresh
        // TriggerTemplate rather than null.
        if (obj is null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TriggerTemplate(), reader);
        return obj;
    }

    /// <summary>
    /// Writes each TroopDonationTO in troopDonations as a length-delimited field 1. Every entry
    /// goes through the TroopDonationTO Write overload, and the whole list is followed by any
    /// stored extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.TroopDonationNotificationTO obj, ProtoBuf.ProtoWriter writer)
    {
        {
            // Only the exact TroopDonationNotificationTO type is accepted; a derived instance is
            // rejected through ThrowUnexpectedSubtype, because this writer knows only this type's
            // fields.
            if (obj.GetType() != typeof(com.torvinex.panda.proto.TroopDonationNotificationTO))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TroopDonationNotificationTO), obj.GetType());
            {
                var donations = obj.troopDonations;
                // A null list writes nothing for field 1, so on reading it back the field is
                // simply absent.
                if (donations != null)
                    foreach (var item in donations)
                    {
                        // Each entry gets its own field 1 header, giving the unpacked repeated
                        // layout that the matching Read expects.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        // StartSubItem reserves room for the length prefix of the nested message,
                        // and EndSubItem fills it in once the nested Write has finished, so the
                        // three calls must stay in this order.
                        var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
            }
            // Extension data kept from an earlier read is written last, after the known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
    /// <summary>
    /// Reads field 1 entries into the list held in troopDonations and keeps all other fields as
    /// extension data; an empty message returns a new instance.
    /// </summary>
    private static com.torvinex.panda.proto.TroopDonationNotificationTO Read(com.torvinex.panda.proto.TroopDonationNotificationTO obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    {
                        if (obj is null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TroopDonationNotificationTO(), reader);
                        // Decoded entries are appended after any that the object already holds.
                        var donations = obj.troopDonations;
                        if (donations is null)
                            donations = new global::System.Collections.Generic.List<com.torvinex.panda.proto.TroopDonationTO>();

                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            var current = donations;
                            // Each entry is a length-delimited sub-message: StartSubItem limits
                            // the reader to its bytes, and EndSubItem returns to the outer
                            // message.
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing default makes the nested Read build a new TroopDonationTO
                            // for every entry instead of filling a shared one.
                            var donation = Read(default(com.torvinex.panda.proto.TroopDonationTO), reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            current.Add(donation);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    // As in the TriggerTemplate reader, the object exists before extension data is
                    // attached.
                    if (obj is null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TroopDonationNotificationTO(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }

        if (obj is null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.TroopDonationNotificationTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a TroopDonationStatus as field 1 with a varint value, and accepts only the members
    /// numbered 0 to 5.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.TroopDonationStatus obj, ProtoBuf.ProtoWriter writer)
    {
        {
            // The header is written before the value is checked, so an out-of-range value reaches
            // ThrowEnumException after the header has already been emitted.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Each case writes the same number it matched, so a member with value 3 is written as
            // the varint 3.
            switch (obj)
            {
                case (com.torvinex.panda.proto.TroopDonationStatus)0:
                    ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                    break;
                case (com.torvinex.panda.proto.TroopDonationStatus)1:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case (com.torvinex.panda.proto.TroopDonationStatus)2:
                    ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                    break;
                case (com.torvinex.panda.proto.TroopDonationStatus)3:
                    ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                    break;
                case (com.torvinex.panda.proto.TroopDonationStatus)4:
                    ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                    break;
                case (com.torvinex.panda.proto.TroopDonationStatus)5:
                    ProtoBuf.ProtoWriter.WriteInt32((int)5, writer);
                    break;
                default:
                    // Any other numeric value, such as one produced by casting an unlisted int, is
                    // reported through ThrowEnumException instead of being written.
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }
        }
    }
    /// <summary>
    /// Reads one varint from the current position and maps it to TroopDonationStatus; the obj
    /// argument is not used.
    /// </summary>
    private static com.torvinex.panda.proto.TroopDonationStatus Read(com.torvinex.panda.proto.TroopDonationStatus obj, ProtoBuf.ProtoReader reader)
    {
        {
            // val starts at the default, which is member 0, and only the cases below change it.
            com.torvinex.panda.proto.TroopDonationStatus val = default;
            var raw = reader.ReadInt32();
            switch (raw)
            {
                // Raw values 0 through 5 map one to one onto members with the same number.
                case 0:
                    val = (com.torvinex.panda.proto.TroopDonationStatus)0;
                    break;
                case 1:
                    val = (com.torvinex.panda.proto.TroopDonationStatus)1;
                    break;
                case 2:
                    val = (com.torvinex.panda.proto.TroopDonationStatus)2;
                    break;
                case 3:
                    val = (com.torvinex.panda.proto.TroopDonationStatus)3;
                    break;
                case 4:
                    val = (com.torvinex.panda.proto.TroopDonationStatus)4;
                    break;
                case 5:
                    val = (com.torvinex.panda.proto.TroopDonationStatus)5;
                    break;
                default:
                    // Values outside 0 to 5 go to ThrowEnumException; in that path val is still
                    // the default when the return line is reached.
                    reader.ThrowEnumException(typeof(com.torvinex.panda.proto.TroopDonationStatus), raw);
                    break;
            }
            return val;
        }
    }

    /// <summary>
    /// Writes the seven known TroopDonationTO fields in field-number order, then any stored
    /// extension data. Different fields are skipped under different conditions, so a default value
    /// is not always absent from the output.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.TroopDonationTO obj, ProtoBuf.ProtoWriter writer)
    {
        {
            // Only the exact TroopDonationTO type is written; a derived type is rejected, matching
            // the notification writer.
            if (obj.GetType() != typeof(com.torvinex.panda.proto.TroopDonationTO))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TroopDonationTO), obj.GetType());
            {
                string requesterClide = obj.requesterClide;
                // requesterClide is skipped only when null; an empty string is still written as
                // field 1 with a zero-length payload.
                if (requesterClide != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(requesterClide, writer);
                }
                {
                    // timestamp has no default check, so field 2 is always written; a value of 0
                    // still costs a header and a single 0 byte.
                    long timestamp = obj.timestamp;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt64(timestamp, writer);
                }
                {
                    string donatorName = obj.donatorName;
                    // donatorName as field 3, donatorClide as field 4 and troopRefID as field 5
                    // follow the same rule: skipped when null, written when empty.
                    if (donatorName != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(donatorName, writer);
                    }
                }
                {
                    string donatorClide = obj.donatorClide;
                    if (donatorClide != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(donatorClide, writer);
                    }
                }
                {
                    string troopRefId = obj.troopRefID;
                    if (troopRefId != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(troopRefId, writer);
                    }
                }
                {
                    bool used = obj.used;
                    // Field 6 appears only when used is true, so false is encoded by the field's
                    // absence.
                    if (used)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteBoolean(used, writer);
                    }
                }
                {
                    string variationRefId = obj.variationRefId;
                    // variationRefId is skipped when it is null or empty. Unlike the other string
                    // fields, an empty value here produces no field 7 at all.
                    if (variationRefId != null && variationRefId != @"")
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(variationRefId, writer);
                    }
                }
                // Extension data captured by an earlier Read is written after field 7, so unknown
                // fields are carried through a round trip.
                ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
            }
        }
    }
}
