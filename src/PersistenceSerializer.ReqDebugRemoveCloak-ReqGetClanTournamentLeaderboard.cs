/*
 * Reads and writes protobuf-net wire data for a group of request messages, with one static Write
 * and one static Read per message type. Overload resolution on the message type picks the routine,
 * so the nested war chest resource is handled by calling the ResourceTO overloads between
 * StartSubItem and EndSubItem. Each Read loops over field headers until the reader reports none
 * left, creates its instance lazily and registers it with NoteObject, and sends unrecognised field
 * numbers into the object's extension data. Each Write rejects subclasses, skips fields that still
 * hold their default value, and ends by appending any stored extension data, so unknown fields
 * survive a read-then-write round trip.
 */
using System;
#pragma warning disable 414, 3021

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills the given instance from the reader, or creates one if it is null, and returns it. A
    /// non-null argument is merged into: fields absent from the data keep their current values.
    /// </summary>
    private static com.torvinex.panda.proto.ReqDebugRemoveCloak Read(com.torvinex.panda.proto.ReqDebugRemoveCloak instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader yields a positive field number per field and zero once the current
        // message or sub-item is exhausted, which ends the loop.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    // Unknown field numbers are not skipped but stored through IExtensible, so the
                    // instance must exist before the cast. The cast throws if the message type
                    // does not implement IExtensible.
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugRemoveCloak(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.IExtensible extensionObject = (global::ProtoBuf.IExtensible)instance;
                    source.AppendExtensionData(extensionObject);
                    break;
                }
                case 1:
                {
                    // NoteObject registers the new object with the reader right after
                    // construction, before any field is read into it. The same lazy
                    // create-and-note guard appears in each case, because any field may arrive
                    // first.
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugRemoveCloak(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    // A null result leaves the existing value alone. An empty string is stored,
                    // since only null is filtered.
                    if (value != null) instance.clide = value;
                    break;
                }
            }
        }
        // Covers a message with no fields at all: the caller still gets a fresh, registered
        // instance and never null.
        if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugRemoveCloak(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Writes clide as field 1 and nothing else besides extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ReqDebugRemoveShield instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Requires the exact type. A derived instance throws here instead of being written as the
        // base type, because this routine only emits the fields it lists.
        if(instance.GetType() != typeof(com.torvinex.panda.proto.ReqDebugRemoveShield)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDebugRemoveShield), instance.GetType());
        // The string default is null, so only null is skipped. An empty string is still written,
        // as a field header followed by a zero length.
        if(instance.clide != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.clide, dest); }
        // Extension data captured by an earlier Read goes after the known fields, which keeps
        // fields this code does not understand in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Same shape as the cloak reader: field 1 goes to clide, every other field number goes to
    /// extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ReqDebugRemoveShield Read(com.torvinex.panda.proto.ReqDebugRemoveShield instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugRemoveShield(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.IExtensible extensionObject = (global::ProtoBuf.IExtensible)instance;
                    source.AppendExtensionData(extensionObject);
                    break;
                }
                case 1:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugRemoveShield(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    if (value != null) instance.clide = value;
                    break;
                }
            }
        }
        // Guarantees a non-null result when the input held no fields.
        if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugRemoveShield(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Emits up to four clan identifiers, clanId1 through clanId4, as fields 1 to 4 in that order.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ReqDebugStartClanWar instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.ReqDebugStartClanWar)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDebugStartClanWar), instance.GetType());
        // Each identifier is checked on its own. For example, with only clanId1 and clanId3 set,
        // the output has fields 1 and 3, and a reader leaves clanId2 and clanId4 as the new
        // instance had them.
        if(instance.clanId1 != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.clanId1, dest); }
        if(instance.clanId2 != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.clanId2, dest); }
        if(instance.clanId3 != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.clanId3, dest); }
        if(instance.clanId4 != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.clanId4, dest); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    
    private static com.torvinex.panda.proto.ReqDebugStartClanWar Read(com.torvinex.panda.proto.ReqDebugStartClanWar instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // Fields may come in any order and may repeat. For a repeated string field, the later
        // occurrence overwrites the earlier one.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugStartClanWar(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.IExtensible extensionObject = (global::ProtoBuf.IExtensible)instance;
                    source.AppendExtensionData(extensionObject);
                    break;
                }
                case 1:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugStartClanWar(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    if (value != null) instance.clanId1 = value;
                    break;
                }
                case 2:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugStartClanWar(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    if (value != null) instance.clanId2 = value;
                    break;
                }
                case 3:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugStartClanWar(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    if (value != null) instance.clanId3 = value;
                    break;
                }
                case 4:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugStartClanWar(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    if (value != null) instance.clanId4 = value;
                    break;
                }
            }
        }
        // An empty message still produces an instance whose four identifiers were never assigned
        // by this method.
        if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugStartClanWar(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Writes clide as field 1, using the same null-only skip rule as the other single-string
    /// messages.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ReqDebugTroopRequestOverride instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.ReqDebugTroopRequestOverride)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDebugTroopRequestOverride), instance.GetType());
        if(instance.clide != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.clide, dest); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Reads field 1 into clide and keeps every other field number as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ReqDebugTroopRequestOverride Read(com.torvinex.panda.proto.ReqDebugTroopRequestOverride instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugTroopRequestOverride(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.IExtensible extensionObject = (global::ProtoBuf.IExtensible)instance;
                    source.AppendExtensionData(extensionObject);
                    break;
                }
                case 1:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugTroopRequestOverride(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    if (value != null) instance.clide = value;
                    break;
                }
            }
        }
        if (instance == null) { instance = new com.torvinex.panda.proto.ReqDebugTroopRequestOverride(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Writes the requester, the troop reference and an optional variation as fields 1 to 3.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ReqDonateTroop instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.ReqDonateTroop)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDonateTroop), instance.GetType());
        // requesterClide and troopRefID are skipped only when null, so empty strings for them
        // reach the wire.
        if(instance.requesterClide != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.requesterClide, dest); }
        if(instance.troopRefID != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.troopRefID, dest); }
        // variationRefId is also skipped when empty. For example, requesterClide "a", troopRefID
        // "b" and variationRefId "" produce only fields 1 and 2.
        if(instance.variationRefId != default(string) && instance.variationRefId != "") { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.variationRefId, dest); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    
    private static com.torvinex.panda.proto.ReqDonateTroop Read(com.torvinex.panda.proto.ReqDonateTroop instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDonateTroop(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.IExtensible extensionObject = (global::ProtoBuf.IExtensible)instance;
                    source.AppendExtensionData(extensionObject);
                    break;
                }
                case 1:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDonateTroop(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    if (value != null) instance.requesterClide = value;
                    break;
                }
                case 2:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDonateTroop(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    if (value != null) instance.troopRefID = value;
                    break;
                }
                case 3:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDonateTroop(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    // The reader stores an empty string if one arrives. The writer above never
                    // emits one for this field, so after a round trip an empty variation comes
                    // back as whatever the new instance started with.
                    if (value != null) instance.variationRefId = value;
                    break;
                }
            }
        }
        if (instance == null) { instance = new com.torvinex.panda.proto.ReqDonateTroop(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Writes a single nested ResourceTO message as field 1.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ReqDonateWarChest instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.ReqDonateWarChest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDonateWarChest), instance.GetType());
        // A null resource writes nothing for field 1, so the message may consist of extension data
        // only.
        if(instance.resourceToDonate != default(com.torvinex.panda.proto.ResourceTO))
        {
            // Nested messages use the length-delimited wire type, the same one strings use.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); 
            // The token from StartSubItem must be handed to EndSubItem once the nested fields are
            // written. That pairing lets the writer close the nested message and settle its length
            // prefix.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(instance.resourceToDonate, dest);
            // Resolves to the ResourceTO overload of Write in this class, which writes the
            // resource's own fields inside the sub-item.
            Write(instance.resourceToDonate, dest); 
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Reads field 1 as a nested ResourceTO and keeps unknown fields as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ReqDonateWarChest Read(com.torvinex.panda.proto.ReqDonateWarChest instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDonateWarChest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.IExtensible extensionObject = (global::ProtoBuf.IExtensible)instance;
                    source.AppendExtensionData(extensionObject);
                    break;
                }
                case 1:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqDonateWarChest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // StartSubItem limits the reader to the nested message's bytes. The nested
                    // Read's header loop then stops at the end of the resource instead of
                    // consuming the parent's remaining fields.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The current resourceToDonate is passed in, so a repeated field 1 merges into
                    // the existing resource object instead of replacing it.
                    com.torvinex.panda.proto.ResourceTO item = Read(instance.resourceToDonate, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // Assigns only a non-null result, so a failed or empty nested read cannot
                    // clear an existing resource.
                    if (item != null) instance.resourceToDonate = item;
                    break;
                }
            }
        }
        // Returns a fresh instance when no fields were present.
        if (instance == null) { instance = new com.torvinex.panda.proto.ReqDonateWarChest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Writes contestId as field 1 when it is not null.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ReqEnrollContest instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.ReqEnrollContest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqEnrollContest), instance.GetType());
        if(instance.contestId != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.contestId, dest); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Reads field 1 into contestId and keeps other field numbers as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ReqEnrollContest Read(com.torvinex.panda.proto.ReqEnrollContest instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqEnrollContest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.IExtensible extensionObject = (global::ProtoBuf.IExtensible)instance;
                    source.AppendExtensionData(extensionObject);
                    break;
                }
                case 1:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqEnrollContest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    if (value != null) instance.contestId = value;
                    break;
                }
            }
        }
        if (instance == null) { instance = new com.torvinex.panda.proto.ReqEnrollContest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// This message has no known fields, so only the type check and extension data take part in the
    /// output.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ReqEnrollLeague instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.ReqEnrollLeague)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqEnrollLeague), instance.GetType());
        // With no extension data stored, the written message is empty.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    
    private static com.torvinex.panda.proto.ReqEnrollLeague Read(com.torvinex.panda.proto.ReqEnrollLeague instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // The switch has only the default branch, so every incoming field, whatever its
            // number, ends up in extension data.
            switch (fieldNumber)
            {
                default:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqEnrollLeague(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.IExtensible extensionObject = (global::ProtoBuf.IExtensible)instance;
                    source.AppendExtensionData(extensionObject);
                    break;
                }
            }
        }
        // An empty input is the normal case for this message, and it still yields a registered
        // instance.
        if (instance == null) { instance = new com.torvinex.panda.proto.ReqEnrollLeague(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Same wire layout as the contest enrolment: contestId as field 1.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ReqEnrollTournament instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.ReqEnrollTournament)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqEnrollTournament), instance.GetType());
        if(instance.contestId != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.contestId, dest); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Field 1 fills contestId, and the other field numbers are kept as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ReqEnrollTournament Read(com.torvinex.panda.proto.ReqEnrollTournament instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqEnrollTournament(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.IExtensible extensionObject = (global::ProtoBuf.IExtensible)instance;
                    source.AppendExtensionData(extensionObject);
                    break;
                }
                case 1:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqEnrollTournament(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    if (value != null) instance.contestId = value;
                    break;
                }
            }
        }
        if (instance == null) { instance = new com.torvinex.panda.proto.ReqEnrollTournament(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Writes replayID as field 1 when it is not null.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ReqGetBattleReplay instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.ReqGetBattleReplay)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqGetBattleReplay), instance.GetType());
        if(instance.replayID != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.replayID, dest); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Reads field 1 into replayID and preserves unknown fields.
    /// </summary>
    private static com.torvinex.panda.proto.ReqGetBattleReplay Read(com.torvinex.panda.proto.ReqGetBattleReplay instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqGetBattleReplay(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.IExtensible extensionObject = (global::ProtoBuf.IExtensible)instance;
                    source.AppendExtensionData(extensionObject);
                    break;
                }
                case 1:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqGetBattleReplay(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    if (value != null) instance.replayID = value;
                    break;
                }
            }
        }
        if (instance == null) { instance = new com.torvinex.panda.proto.ReqGetBattleReplay(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Writes clanId as field 1 when it is not null.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ReqGetClan instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.ReqGetClan)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqGetClan), instance.GetType());
        if(instance.clanId != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.clanId, dest); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Field 1 fills clanId, and other field numbers become extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ReqGetClan Read(com.torvinex.panda.proto.ReqGetClan instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqGetClan(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.IExtensible extensionObject = (global::ProtoBuf.IExtensible)instance;
                    source.AppendExtensionData(extensionObject);
                    break;
                }
                case 1:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqGetClan(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string value = source.ReadString();
                    if (value != null) instance.clanId = value;
                    break;
                }
            }
        }
        if (instance == null) { instance = new com.torvinex.panda.proto.ReqGetClan(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Writes two paging integers, numOfClans and startIndex, as varint fields 1 and 2.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ReqGetClanLeaderboard instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.ReqGetClanLeaderboard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqGetClanLeaderboard), instance.GetType());
        // Zero is the int default and is omitted. For example, numOfClans 20 with startIndex 0
        // writes only field 1. A negative value written as a varint Int32 is sign-extended and
        // takes ten bytes.
        if(instance.numOfClans != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(instance.numOfClans, dest); }
        if(instance.startIndex != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(instance.startIndex, dest); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Reads numOfClans and startIndex, and keeps any other field numbers as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ReqGetClanLeaderboard Read(com.torvinex.panda.proto.ReqGetClanLeaderboard instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqGetClanLeaderboard(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.IExtensible extensionObject = (global::ProtoBuf.IExtensible)instance;
                    source.AppendExtensionData(extensionObject);
                    break;
                }
                case 1:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqGetClanLeaderboard(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // An integer is assigned directly with no null check. An absent field leaves
                    // the value untouched, and a repeated one keeps the last occurrence.
                    instance.numOfClans = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (instance == null) { instance = new com.torvinex.panda.proto.ReqGetClanLeaderboard(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.startIndex = source.ReadInt32();
                    break;
                }
            }
        }
        // When neither integer arrived, both keep whatever the new instance starts with, which is
        // how the zero values skipped by the writer are recovered.
        if (instance == null) { instance = new com.torvinex.panda.proto.ReqGetClanLeaderboard(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Uses the same paging fields 1 and 2 as the clan leaderboard, plus a tournament identifier as
    /// field 3.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard), instance.GetType());
        // Both integers follow the zero-skip rule, so a request for the first page with startIndex
        // 0 carries only numOfClans.
        if(instance.numOfClans != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(instance.numOfClans, dest); }
        if(instance.startIndex != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(instance.startIndex, dest); }
        // The tournament identifier is omitted when it is null or empty. For example, numOfClans
        // 10, startIndex 0 and clanTournamentId "" produce only field 1.
        if(instance.clanTournamentId != default(string) && instance.clanTournamentId != "") { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.clanTournamentId, dest); }
        // Any extension data held by the instance is appended last, after the three known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
}
