/*
 * Converts several territory-war message types between objects and protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter, as static Read and Write overloads on the
 * PersistenceSerializer type model. Each Write shown here first rejects instances whose runtime
 * type is a subclass. It then emits known fields in ascending field-number order, skipping default
 * values except where noted, and finishes with the instance's extension data. Each Read loops over
 * field headers until the current message or sub-item ends and dispatches on the field number
 * through nested if-chains; unmatched numbers go to extension data. Nested messages recurse into
 * another overload between paired StartSubItem and EndSubItem calls.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one TerritoryWarFinishedNotificationTO from the current message or sub-item. When instance is
    /// passed non-null, fields are merged into that instance; when null, an instance is created
    /// lazily on the first field. ProtoReader.NoteObject registers each new instance with the
    /// reader right after construction, before any field is read into it.
    /// </summary>
    private static com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO Read(com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO instance, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 once the message, or the bounds set by an enclosing
        // StartSubItem, is exhausted, and that ends the loop. Fields may arrive in any order and
        // may repeat. A repeated scalar or string overwrites the earlier value, and a repeated
        // nested message merges into it.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Dispatch table: 1 resourceReward, 2 clanWar, 3 topPlayersResourceReward, 4
            // topPlayerClides, 5 territoryWarFinishedResults, 6 rewards, 7
            // topPlayersResourceRewards, 8 buildingRewards, 9 topPlayerBuildingRewards. Any other
            // number falls through every test to the innermost branch.
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        List<string> list;
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    if (num != 7)
                                    {
                                        List<com.torvinex.panda.proto.BuildingRewardNotificationTO> buildingRewardList;
                                        if (num != 8)
                                        {
                                            if (num != 9)
                                            {
                                                // Every branch creates the instance before touching
                                                // it, including this one, so the first field of any
                                                // kind triggers construction. A message made only of
                                                // unknown fields therefore still yields an object
                                                // that owns their data.
                                                if (instance == null)
                                                {
                                                    com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                                    ProtoReader.NoteObject(territoryWarFinishedNotificationTO, reader);
                                                    instance = territoryWarFinishedNotificationTO;
                                                }
                                                // For field numbers outside 1 to 9, the reader
                                                // consumes the field's payload and hands it to the
                                                // instance's extension handling. The loop can then
                                                // continue with the next header instead of stalling
                                                // on unread bytes.
                                                reader.AppendExtensionData(instance);
                                            }
                                            else
                                            {
                                                if (instance == null)
                                                {
                                                    com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO7 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                                    ProtoReader.NoteObject(territoryWarFinishedNotificationTO7, reader);
                                                    instance = territoryWarFinishedNotificationTO7;
                                                }
                                                // Field 9 is a repeated nested message. When
                                                // topPlayerBuildingRewards already holds a list, new
                                                // elements are appended to it rather than replacing
                                                // it, so reading into an existing instance extends
                                                // the list.
                                                buildingRewardList = instance.topPlayerBuildingRewards;
                                                if (buildingRewardList == null)
                                                {
                                                    buildingRewardList = new List<com.torvinex.panda.proto.BuildingRewardNotificationTO>();
                                                }
                                                // Keeping the current field number lets
                                                // TryReadFieldHeader consume the next header only
                                                // when it repeats that same field, so a run of
                                                // consecutive entries is read in one pass. Example:
                                                // headers 9, 9, 8 read two rewards here; the 8 is
                                                // left for the outer loop to dispatch.
                                                int fieldNumber = reader.FieldNumber;
                                                do
                                                {
                                                    List<com.torvinex.panda.proto.BuildingRewardNotificationTO> list2 = buildingRewardList;
                                                    // Each element is length-delimited. StartSubItem
                                                    // limits the reader to that element's bytes so the
                                                    // nested Read stops at its end, and EndSubItem
                                                    // restores the outer bounds. Without the matching
                                                    // EndSubItem the reader would stay confined inside
                                                    // the element.
                                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                                    // default(...) is null for this reference type, so
                                                    // the nested Read always builds a fresh element
                                                    // rather than merging into an earlier list entry.
                                                    com.torvinex.panda.proto.BuildingRewardNotificationTO buildingReward = PersistenceSerializer.Read(default(com.torvinex.panda.proto.BuildingRewardNotificationTO), reader);
                                                    ProtoReader.EndSubItem(token, reader);
                                                    // Elements are appended in wire order, so element
                                                    // order is preserved across a write and read.
                                                    list2.Add(buildingReward);
                                                }
                                                while (reader.TryReadFieldHeader(fieldNumber));
                                            }
                                        }
                                        else
                                        {
                                            if (instance == null)
                                            {
                                                com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO8 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                                ProtoReader.NoteObject(territoryWarFinishedNotificationTO8, reader);
                                                instance = territoryWarFinishedNotificationTO8;
                                            }
                                            // Field 8 uses the same repeated-element loop as field
                                            // 9, but starts from buildingRewards. The two lists
                                            // have the same element type and are kept apart only
                                            // by their field numbers.
                                            buildingRewardList = instance.buildingRewards;
                                            if (buildingRewardList == null)
                                            {
                                                buildingRewardList = new List<com.torvinex.panda.proto.BuildingRewardNotificationTO>();
                                            }
                                            // Same run-grouping as above: consecutive field-8
                                            // headers are drained here, and an interleaved field 9
                                            // ends the run.
                                            int fieldNumber2 = reader.FieldNumber;
                                            do
                                            {
                                                List<com.torvinex.panda.proto.BuildingRewardNotificationTO> list3 = buildingRewardList;
                                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                                com.torvinex.panda.proto.BuildingRewardNotificationTO buildingReward2 = PersistenceSerializer.Read(default(com.torvinex.panda.proto.BuildingRewardNotificationTO), reader);
                                                ProtoReader.EndSubItem(token, reader);
                                                list3.Add(buildingReward2);
                                            }
                                            while (reader.TryReadFieldHeader(fieldNumber2));
                                        }
                                    }
                                    else
                                    {
                                        if (instance == null)
                                        {
                                            com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO9 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                            ProtoReader.NoteObject(territoryWarFinishedNotificationTO9, reader);
                                            instance = territoryWarFinishedNotificationTO9;
                                        }
                                        // Field 7 holds repeated ResourceTO elements taken from
                                        // topPlayersResourceRewards. It is distinct from field 3,
                                        // the single topPlayersResourceReward, and the two must
                                        // not swap numbers or old data would load into the wrong
                                        // member.
                                        List<com.torvinex.panda.proto.ResourceTO> resourceList = instance.topPlayersResourceRewards;
                                        if (resourceList == null)
                                        {
                                            resourceList = new List<com.torvinex.panda.proto.ResourceTO>();
                                        }
                                        int fieldNumber3 = reader.FieldNumber;
                                        do
                                        {
                                            List<com.torvinex.panda.proto.ResourceTO> list4 = resourceList;
                                            SubItemToken token = ProtoReader.StartSubItem(reader);
                                            com.torvinex.panda.proto.ResourceTO resource = PersistenceSerializer.Read(default(com.torvinex.panda.proto.ResourceTO), reader);
                                            ProtoReader.EndSubItem(token, reader);
                                            // Each ResourceTO element is read fresh from its own
                                            // sub-item and added after any elements already
                                            // collected.
                                            list4.Add(resource);
                                        }
                                        while (reader.TryReadFieldHeader(fieldNumber3));
                                    }
                                }
                                else
                                {
                                    if (instance == null)
                                    {
                                        com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO10 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                        ProtoReader.NoteObject(territoryWarFinishedNotificationTO10, reader);
                                        instance = territoryWarFinishedNotificationTO10;
                                    }
                                    // Field 6 repeats the same element loop for the rewards list
                                    // of ResourceTO, as with field 7 but from a different member.
                                    List<com.torvinex.panda.proto.ResourceTO> resourceList = instance.rewards;
                                    if (resourceList == null)
                                    {
                                        resourceList = new List<com.torvinex.panda.proto.ResourceTO>();
                                    }
                                    int fieldNumber4 = reader.FieldNumber;
                                    do
                                    {
                                        List<com.torvinex.panda.proto.ResourceTO> list5 = resourceList;
                                        SubItemToken token = ProtoReader.StartSubItem(reader);
                                        com.torvinex.panda.proto.ResourceTO resource2 = PersistenceSerializer.Read(default(com.torvinex.panda.proto.ResourceTO), reader);
                                        ProtoReader.EndSubItem(token, reader);
                                        list5.Add(resource2);
                                    }
                                    while (reader.TryReadFieldHeader(fieldNumber4));
                                }
                            }
                            else
                            {
                                if (instance == null)
                                {
                                    com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO11 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                    ProtoReader.NoteObject(territoryWarFinishedNotificationTO11, reader);
                                    instance = territoryWarFinishedNotificationTO11;
                                }
                                // The target is captured before the nested read. The current
                                // territoryWarFinishedResults is passed in, so a second field-5
                                // occurrence merges into the existing object instead of starting
                                // over, following protobuf's merge rule for singular message
                                // fields.
                                com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO2 = instance;
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                com.torvinex.panda.proto.TerritoryWarFinishedResultsTO territoryWarFinishedResultsTO = PersistenceSerializer.Read(instance.territoryWarFinishedResults, reader);
                                ProtoReader.EndSubItem(token, reader);
                                // The TerritoryWarFinishedResultsTO Read below always returns an
                                // object, creating one for an empty sub-item. This assignment
                                // therefore runs on every field-5 occurrence, and it stores the
                                // same object when one was passed in.
                                if (territoryWarFinishedResultsTO != null)
                                {
                                    territoryWarFinishedNotificationTO2.territoryWarFinishedResults = territoryWarFinishedResultsTO;
                                }
                            }
                        }
                        else
                        {
                            if (instance == null)
                            {
                                com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO12 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                ProtoReader.NoteObject(territoryWarFinishedNotificationTO12, reader);
                                instance = territoryWarFinishedNotificationTO12;
                            }
                            // Field 4 is a repeated string. Each ReadString consumes one
                            // length-delimited value, and the do/while gathers consecutive field-4
                            // headers. Example: three consecutive entries "a", "b", "c" append
                            // three strings in that order.
                            list = instance.topPlayerClides;
                            if (list == null)
                            {
                                list = new List<string>();
                            }
                            int fieldNumber5 = reader.FieldNumber;
                            do
                            {
                                // One string per header; an empty string on the wire is added as
                                // an element rather than skipped.
                                list.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber5));
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO13 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                            ProtoReader.NoteObject(territoryWarFinishedNotificationTO13, reader);
                            instance = territoryWarFinishedNotificationTO13;
                        }
                        com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO3 = instance;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Field 3 carries a single ResourceTO. Passing the existing
                        // topPlayersResourceReward makes repeated occurrences merge into one
                        // object, and only a non-null result replaces the field.
                        com.torvinex.panda.proto.ResourceTO resourceTO = PersistenceSerializer.Read(instance.topPlayersResourceReward, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (resourceTO != null)
                        {
                            territoryWarFinishedNotificationTO3.topPlayersResourceReward = resourceTO;
                        }
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO14 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                        ProtoReader.NoteObject(territoryWarFinishedNotificationTO14, reader);
                        instance = territoryWarFinishedNotificationTO14;
                    }
                    com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO4 = instance;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Field 2 merges into clanWar the same way. The existing clanWar is kept
                    // unless the nested Read returns a non-null object.
                    com.torvinex.panda.proto.ClanWarTO clanWarTO = PersistenceSerializer.Read(instance.clanWar, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (clanWarTO != null)
                    {
                        territoryWarFinishedNotificationTO4.clanWar = clanWarTO;
                    }
                }
            }
            else
            {
                if (instance == null)
                {
                    com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO15 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                    ProtoReader.NoteObject(territoryWarFinishedNotificationTO15, reader);
                    instance = territoryWarFinishedNotificationTO15;
                }
                com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO5 = instance;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // Field 1 merges into resourceReward following the same capture, sub-item, nested
                // read and non-null store sequence as fields 2, 3 and 5.
                com.torvinex.panda.proto.ResourceTO resourceTO2 = PersistenceSerializer.Read(instance.resourceReward, reader);
                ProtoReader.EndSubItem(token, reader);
                if (resourceTO2 != null)
                {
                    territoryWarFinishedNotificationTO5.resourceReward = resourceTO2;
                }
            }
        }
        // Reached when no field header was read, for example a zero-length sub-item, and no
        // instance was passed. An empty object is still created and registered, so this method
        // never returns null.
        if (instance == null)
        {
            com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO6 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
            ProtoReader.NoteObject(territoryWarFinishedNotificationTO6, reader);
            instance = territoryWarFinishedNotificationTO6;
        }
        return instance;
    }

    /// <summary>
    /// Writes TerritoryWarFinishedResultsTO: each clanResults entry as its own length-delimited
    /// field 1, then maxTerritoryPoints as field 2 only when non-zero, then extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.TerritoryWarFinishedResultsTO instance, ProtoWriter writer)
    {
        // An exact runtime-type comparison is used, so an instance of any derived class is
        // rejected here before a single byte is written.
        if (instance.GetType() != typeof(com.torvinex.panda.proto.TerritoryWarFinishedResultsTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TerritoryWarFinishedResultsTO), instance.GetType());
        }
        List<com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO> list = instance.clanResults;
        // A null list writes nothing, and an empty list also writes nothing because the loop never
        // runs. On the wire the two cases look the same.
        if (list != null)
        {
            List<com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO> list2 = list;
            foreach (com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO current in list2)
            {
                // Each element gets its own header with WireType.String, which is length-delimited
                // (non-packed repeated encoding). StartSubItem reserves the length and EndSubItem
                // fills it in after the nested Write finishes.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                PersistenceSerializer.Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int num = instance.maxTerritoryPoints;
        // Zero is the protobuf default for int32 and is omitted. The Read below then leaves
        // maxTerritoryPoints at whatever the instance already held.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // Negative values are encoded as ten-byte varints under WireType.Variant, so -1 costs
            // ten bytes while 1 costs one.
            ProtoWriter.WriteInt32(num, writer);
        }
        // Extension data is emitted after all known fields, so unknown fields captured on read are
        // written back at the end of the message.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads TerritoryWarFinishedResultsTO with the same lazy-create and merge rules as the
    /// notification reader above. Field 1 appends clan results, field 2 overwrites
    /// maxTerritoryPoints, and any other number becomes extension data.
    /// </summary>
    private static com.torvinex.panda.proto.TerritoryWarFinishedResultsTO Read(com.torvinex.panda.proto.TerritoryWarFinishedResultsTO instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (instance == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarFinishedResultsTO territoryWarFinishedResultsTO = new com.torvinex.panda.proto.TerritoryWarFinishedResultsTO();
                        ProtoReader.NoteObject(territoryWarFinishedResultsTO, reader);
                        instance = territoryWarFinishedResultsTO;
                    }
                    // An unknown field's payload is consumed here so the loop stays aligned on the
                    // next header.
                    reader.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarFinishedResultsTO territoryWarFinishedResultsTO2 = new com.torvinex.panda.proto.TerritoryWarFinishedResultsTO();
                        ProtoReader.NoteObject(territoryWarFinishedResultsTO2, reader);
                        instance = territoryWarFinishedResultsTO2;
                    }
                    // If field 2 appears more than once, the last value wins.
                    instance.maxTerritoryPoints = reader.ReadInt32();
                }
            }
            else
            {
                if (instance == null)
                {
                    com.torvinex.panda.proto.TerritoryWarFinishedResultsTO territoryWarFinishedResultsTO3 = new com.torvinex.panda.proto.TerritoryWarFinishedResultsTO();
                    ProtoReader.NoteObject(territoryWarFinishedResultsTO3, reader);
                    instance = territoryWarFinishedResultsTO3;
                }
                List<com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO> list = instance.clanResults;
                if (list == null)
                {
                    list = new List<com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO>();
                }
                int fieldNumber;
                // This is the same consecutive-run handling as the lists above. A field-1 entry
                // that follows an intervening field 2 is handled by a later pass through the outer
                // loop.
                fieldNumber = reader.FieldNumber;
                do
                {
                    List<com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO> list2 = list;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each clan result is read from its own bounded sub-item into a new object,
                    // since default(...) is null here.
                    com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO clanResult = PersistenceSerializer.Read(default(com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO), reader);
                    ProtoReader.EndSubItem(token, reader);
                    list2.Add(clanResult);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        // With no fields and no instance passed, an empty TerritoryWarFinishedResultsTO is still
        // created, which is why callers can rely on a non-null result.
        if (instance == null)
        {
            com.torvinex.panda.proto.TerritoryWarFinishedResultsTO territoryWarFinishedResultsTO4 = new com.torvinex.panda.proto.TerritoryWarFinishedResultsTO();
            ProtoReader.NoteObject(territoryWarFinishedResultsTO4, reader);
            instance = territoryWarFinishedResultsTO4;
        }
        return instance;
    }
    /// <summary>
    /// Writes TerritoryWarPointScale as up to three fields, each skipped at its default:
    /// territoryWarTemplateId (1, string), castleLevel (2, varint) and multiplier (3, 32-bit
    /// float).
    /// </summary>
    private static void Write(com.torvinex.panda.proto.TerritoryWarPointScale instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.panda.proto.TerritoryWarPointScale))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TerritoryWarPointScale), instance.GetType());
        }
        string text = instance.territoryWarTemplateId;
        // Both null and empty strings are omitted, so after a round trip an empty id cannot be
        // told apart from an absent one.
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        int num = instance.castleLevel;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        float num2 = instance.multiplier;
        // The comparison with 0f also skips -0f, which compares equal to 0f, so a negative-zero
        // multiplier is not written. NaN compares unequal to 0f and is written.
        if (num2 != 0f)
        {
            // Fixed32 is the float wire type: always four bytes, little-endian IEEE 754, whatever
            // the value, unlike the variable-length varints of field 2.
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num2, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Mirror of the Write above. Each known field is assigned as it arrives, and any other number
    /// is passed to extension data.
    /// </summary>
    private static com.torvinex.panda.proto.TerritoryWarPointScale Read(com.torvinex.panda.proto.TerritoryWarPointScale instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.TerritoryWarPointScale territoryWarPointScale = new com.torvinex.panda.proto.TerritoryWarPointScale();
                            ProtoReader.NoteObject(territoryWarPointScale, reader);
                            instance = territoryWarPointScale;
                        }
                        // Unknown numbers, including any written by a newer message layout, are
                        // consumed and attached to the instance here.
                        reader.AppendExtensionData(instance);
                    }
                    else
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.TerritoryWarPointScale territoryWarPointScale2 = new com.torvinex.panda.proto.TerritoryWarPointScale();
                            ProtoReader.NoteObject(territoryWarPointScale2, reader);
                            instance = territoryWarPointScale2;
                        }
                        // multiplier takes the last field-3 value seen.
                        instance.multiplier = reader.ReadSingle();
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarPointScale territoryWarPointScale3 = new com.torvinex.panda.proto.TerritoryWarPointScale();
                        ProtoReader.NoteObject(territoryWarPointScale3, reader);
                        instance = territoryWarPointScale3;
                    }
                    // castleLevel takes the last field-2 value seen; a value outside int range
                    // would be rejected or truncated by the reader, not by this code.
                    instance.castleLevel = reader.ReadInt32();
                }
            }
            else
            {
                if (instance == null)
                {
                    com.torvinex.panda.proto.TerritoryWarPointScale territoryWarPointScale4 = new com.torvinex.panda.proto.TerritoryWarPointScale();
                    ProtoReader.NoteObject(territoryWarPointScale4, reader);
                    instance = territoryWarPointScale4;
                }
                com.torvinex.panda.proto.TerritoryWarPointScale territoryWarPointScale5 = instance;
                // The string is stored only when ReadString returns non-null, so an existing
                // territoryWarTemplateId survives a null result.
                string text = reader.ReadString();
                if (text != null)
                {
                    territoryWarPointScale5.territoryWarTemplateId = text;
                }
            }
        }
        // An empty message still yields a new TerritoryWarPointScale with constructor defaults.
        if (instance == null)
        {
            com.torvinex.panda.proto.TerritoryWarPointScale territoryWarPointScale6 = new com.torvinex.panda.proto.TerritoryWarPointScale();
            ProtoReader.NoteObject(territoryWarPointScale6, reader);
            instance = territoryWarPointScale6;
        }
        return instance;
    }
    /// <summary>
    /// Writes TerritoryWarRewards. Unlike the other writers here, winningPosition (field 1) and
    /// castleLevel (field 5) are written unconditionally, even when zero. The remaining ints and
    /// buildingIds are skipped when zero or empty. The field numbers used are 1 and 3 through 12.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.TerritoryWarRewards instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.panda.proto.TerritoryWarRewards))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TerritoryWarRewards), instance.GetType());
        }
        int winningPosition = instance.winningPosition;
        // Example: winningPosition 0 still emits the header byte 0x08 followed by 0x00, two bytes
        // in total.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(winningPosition, writer);
        int gas = instance.gas;
        if (gas != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gas, writer);
        }
        int clanXP = instance.clanXP;
        if (clanXP != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(clanXP, writer);
        }
        int castleLevel = instance.castleLevel;
        // castleLevel is also always emitted. The field-5 varint header is 0x28, so castleLevel 3
        // writes 0x28 0x03.
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(castleLevel, writer);
        int solid = instance.solid;
        // The reward amounts from solid through gold follow the skip-when-zero rule, so a reward
        // of only gas writes just field 3 besides the two fixed fields.
        if (solid != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(solid, writer);
        }
        int liquid = instance.liquid;
        if (liquid != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(liquid, writer);
        }
        int premium = instance.premium;
        if (premium != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(premium, writer);
        }
        int gold = instance.gold;
        if (gold != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gold, writer);
        }
        // buildingIds is one string field, not a list, and both null and empty values are omitted.
        string text = instance.buildingIds;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        // The two expiry counts are plain ints written as varints, and each is omitted when zero.
        int buildingExpiryDays = instance.buildingExpiryDays;
        if (buildingExpiryDays != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(buildingExpiryDays, writer);
        }
        int claimTimeExpiryDays = instance.claimTimeExpiryDays;
        if (claimTimeExpiryDays != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(claimTimeExpiryDays, writer);
        }
        // Extension data follows field 12, so fields captured on read are written back after the
        // known ones.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads TerritoryWarRewards, assigning each int with last-value-wins. A field-2 header, which
    /// the Write above never produces, is treated like any unmatched number and passed to extension
    /// data.
    /// </summary>
    private static com.torvinex.panda.proto.TerritoryWarRewards Read(com.torvinex.panda.proto.TerritoryWarRewards instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 3)
                {
                    if (num != 4)
                    {
                        if (num != 5)
                        {
                            if (num != 6)
                            {
                                if (num != 7)
                                {
                                    if (num != 8)
                                    {
                                        if (num != 9)
                                        {
                                            if (num != 10)
                                            {
                                                if (num != 11)
                                                {
                                                    if (num != 12)
                                                    {
                                                        if (instance == null)
                                                        {
                                                            com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards = new com.torvinex.panda.proto.TerritoryWarRewards();
                                                            ProtoReader.NoteObject(territoryWarRewards, reader);
                                                            instance = territoryWarRewards;
                                                        }
                                                        // Unmatched numbers, including 2, have their payload
                                                        // consumed and attached to the instance.
                                                        reader.AppendExtensionData(instance);
                                                    }
                                                    else
                                                    {
                                                        if (instance == null)
                                                        {
                                                            com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards2 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                                            ProtoReader.NoteObject(territoryWarRewards2, reader);
                                                            instance = territoryWarRewards2;
                                                        }
                                                        // Assignments overwrite, so a later field 12
                                                        // replaces an earlier claimTimeExpiryDays.
                                                        instance.claimTimeExpiryDays = reader.ReadInt32();
                                                    }
                                                }
                                                else
                                                {
                                                    if (instance == null)
                                                    {
                                                        com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards3 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                                        ProtoReader.NoteObject(territoryWarRewards3, reader);
                                                        instance = territoryWarRewards3;
                                                    }
                                                    instance.buildingExpiryDays = reader.ReadInt32();
                                                }
                                            }
                                            else
                                            {
                                                if (instance == null)
                                                {
                                                    com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards4 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                                    ProtoReader.NoteObject(territoryWarRewards4, reader);
                                                    instance = territoryWarRewards4;
                                                }
                                                com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards5 = instance;
                                                string text = reader.ReadString();
                                                if (text != null)
                                                {
                                                    // buildingIds is replaced only by a non-null read
                                                    // result; otherwise the existing value stays.
                                                    territoryWarRewards5.buildingIds = text;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (instance == null)
                                            {
                                                com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards6 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                                ProtoReader.NoteObject(territoryWarRewards6, reader);
                                                instance = territoryWarRewards6;
                                            }
                                            // gold, premium, liquid and solid, in the branches
                                            // that follow, each read one int32 varint directly
                                            // into the member.
                                            instance.gold = reader.ReadInt32();
                                        }
                                    }
                                    else
                                    {
                                        if (instance == null)
                                        {
                                            com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards7 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                            ProtoReader.NoteObject(territoryWarRewards7, reader);
                                            instance = territoryWarRewards7;
                                        }
                                        instance.premium = reader.ReadInt32();
                                    }
                                }
                                else
                                {
                                    if (instance == null)
                                    {
                                        com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards8 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                        ProtoReader.NoteObject(territoryWarRewards8, reader);
                                        instance = territoryWarRewards8;
                                    }
                                    instance.liquid = reader.ReadInt32();
                                }
                            }
                            else
                            {
                                if (instance == null)
                                {
                                    com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards9 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                    ProtoReader.NoteObject(territoryWarRewards9, reader);
                                    instance = territoryWarRewards9;
                                }
                                instance.solid = reader.ReadInt32();
                            }
                        }
                        else
                        {
                            if (instance == null)
                            {
                                com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards10 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                ProtoReader.NoteObject(territoryWarRewards10, reader);
                                instance = territoryWarRewards10;
                            }
                            // castleLevel is read like the other ints; a message lacking field 5
                            // leaves it at the instance's current value even though Write always
                            // emits it.
                            instance.castleLevel = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards11 = new com.torvinex.panda.proto.TerritoryWarRewards();
                            ProtoReader.NoteObject(territoryWarRewards11, reader);
                            instance = territoryWarRewards11;
                        }
                        instance.clanXP = reader.ReadInt32();
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards12 = new com.torvinex.panda.proto.TerritoryWarRewards();
                        ProtoReader.NoteObject(territoryWarRewards12, reader);
                        instance = territoryWarRewards12;
                    }
                    instance.gas = reader.ReadInt32();
                }
            }
            else
            {
                if (instance == null)
                {
                    com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards13 = new com.torvinex.panda.proto.TerritoryWarRewards();
                    ProtoReader.NoteObject(territoryWarRewards13, reader);
                    instance = territoryWarRewards13;
                }
                // winningPosition, field 1, is tested first in the if-chain, but the chain's order
                // does not constrain wire order, because the outer loop handles headers one at a
                // time.
                instance.winningPosition = reader.ReadInt32();
            }
        }
        // A message with no fields yields a new TerritoryWarRewards with constructor defaults.
        if (instance == null)
        {
            com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards14 = new com.torvinex.panda.proto.TerritoryWarRewards();
            ProtoReader.NoteObject(territoryWarRewards14, reader);
            instance = territoryWarRewards14;
        }
        return instance;
    }
    /// <summary>
    /// Writes TerritoryWarStartNotificationTO as two optional nested messages, clanWar (field 1)
    /// then territoryWar (field 2), each omitted when null.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.TerritoryWarStartNotificationTO instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.panda.proto.TerritoryWarStartNotificationTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TerritoryWarStartNotificationTO), instance.GetType());
        }
        com.torvinex.panda.proto.ClanWarTO clanWar = instance.clanWar;
        if (clanWar != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem reserves the length prefix and EndSubItem back-fills it, so nothing
            // else may be written to writer between the two calls.
            SubItemToken token = ProtoWriter.StartSubItem(clanWar, writer);
            // The nested Write for ClanWarTO runs entirely between the paired calls, so its bytes
            // are counted in the reserved length.
            PersistenceSerializer.Write(clanWar, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        com.torvinex.panda.proto.TerritoryWarTO territoryWar = instance.territoryWar;
        if (territoryWar != null)
        {
            // territoryWar uses the same header, sub-item and nested-Write sequence, with
            // WireType.String marking it as length-delimited.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(territoryWar, writer);
            PersistenceSerializer.Write(territoryWar, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Extension data is appended after both nested messages.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads TerritoryWarStartNotificationTO. Field 1 merges into clanWar, field 2 merges into
    /// territoryWar, and other numbers go to extension data.
    /// </summary>
    private static com.torvinex.panda.proto.TerritoryWarStartNotificationTO Read(com.torvinex.panda.proto.TerritoryWarStartNotificationTO instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (instance == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarStartNotificationTO territoryWarStartNotificationTO = new com.torvinex.panda.proto.TerritoryWarStartNotificationTO();
                        ProtoReader.NoteObject(territoryWarStartNotificationTO, reader);
                        instance = territoryWarStartNotificationTO;
                    }
                    // The payload of an unmatched field is consumed so the next ReadFieldHeader
                    // starts at a real header.
                    reader.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarStartNotificationTO territoryWarStartNotificationTO2 = new com.torvinex.panda.proto.TerritoryWarStartNotificationTO();
                        ProtoReader.NoteObject(territoryWarStartNotificationTO2, reader);
                        instance = territoryWarStartNotificationTO2;
                    }
                    com.torvinex.panda.proto.TerritoryWarStartNotificationTO territoryWarStartNotificationTO3 = instance;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing the current territoryWar lets a repeated field 2 merge into the same
                    // object, and only a non-null result replaces the field.
                    com.torvinex.panda.proto.TerritoryWarTO territoryWarTO = PersistenceSerializer.Read(instance.territoryWar, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (territoryWarTO != null)
                    {
                        territoryWarStartNotificationTO3.territoryWar = territoryWarTO;
                    }
                }
            }
            else
            {
                if (instance == null)
                {
                    com.torvinex.panda.proto.TerritoryWarStartNotificationTO territoryWarStartNotificationTO4 = new com.torvinex.panda.proto.TerritoryWarStartNotificationTO();
                    ProtoReader.NoteObject(territoryWarStartNotificationTO4, reader);
                    instance = territoryWarStartNotificationTO4;
                }
                com.torvinex.panda.proto.TerritoryWarStartNotificationTO territoryWarStartNotificationTO5 = instance;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // clanWar merges the same way. The reader is bounded to the sub-item, so the
                // nested Read cannot run past the field's declared length.
                com.torvinex.panda.proto.ClanWarTO clanWarTO = PersistenceSerializer.Read(instance.clanWar, reader);
                ProtoReader.EndSubItem(token, reader);
                if (clanWarTO != null)
                {
                    territoryWarStartNotificationTO5.clanWar = clanWarTO;
                }
            }
        }
        // With no fields and no instance passed, an empty TerritoryWarStartNotificationTO is
        // created, so the method never returns null.
        if (instance == null)
        {
            com.torvinex.panda.proto.TerritoryWarStartNotificationTO territoryWarStartNotificationTO6 = new com.torvinex.panda.proto.TerritoryWarStartNotificationTO();
            ProtoReader.NoteObject(territoryWarStartNotificationTO6, reader);
            instance = territoryWarStartNotificationTO6;
        }
        return instance;
    }
}
