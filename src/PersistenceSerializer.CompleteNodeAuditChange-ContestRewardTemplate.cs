/*
 * Converts four message types, CompleteNodeAuditChange, ContentDiff, ContestResultTO and
 * ContestRewardTemplate, to and from the protobuf wire format using protobuf-net's low-level
 * ProtoWriter and ProtoReader. Each Write method first rejects any runtime type other than the
 * exact one. It then emits every set field as a numbered header plus value, nests child messages
 * as length-prefixed sub-items through the matching Write overload, and ends by re-emitting stored
 * unknown fields. Each Read method loops over field headers and creates its object lazily on the
 * first field, registering it with the reader. It dispatches on the field number and hands any
 * unrecognized number to extension storage, so unknown data survives a read followed by a write.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Writes obj as fields 1 to 7: the node progress as one nested message, four lists as repeated
    /// nested messages, and the donated-troops flag as a varint. obj must not be null, because
    /// GetType is called on it before anything else.
    /// </summary>
    private static void Write(CompleteNodeAuditChange obj, ProtoWriter writer)
    {
        // Only the exact type passes; a derived instance is rejected through
        // ThrowUnexpectedSubtype rather than being written as if it were the base type.
        if ((object) ((object) obj).GetType() != typeof (CompleteNodeAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (CompleteNodeAuditChange), ((object) obj).GetType());
        }
        NodeProgressTO nodeProgress = obj.nodeProgress;
        if (nodeProgress != null)
        {
            // Wire type String is the length-delimited type, so the header for field 1 is the
            // single byte (1 << 3) | 2 = 10. StartSubItem and EndSubItem then wrap the nested
            // message's bytes with their length.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The token returned here must be handed to the matching EndSubItem after the nested
            // Write finishes. Start and end calls must pair up in this order for the length prefix
            // to come out right.
            SubItemToken token = ProtoWriter.StartSubItem(nodeProgress, writer);
            PersistenceSerializer.Write(nodeProgress, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        List<ResourceTO> resourceBefore = obj.resourceBefore;
        // A null list writes nothing, and so does an empty one, because the loop never runs. Each
        // element gets its own header, so the list goes out as repeated, unpacked entries under
        // field 2.
        if (resourceBefore != null)
        {
            foreach (ResourceTO resourceTO in resourceBefore)
            {
                // Field 2 with wire type 2 gives header byte 18. For example, a list of three
                // resources produces three separate sub-messages, each preceded by 18 and its own
                // length.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(resourceTO, writer);
                PersistenceSerializer.Write(resourceTO, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<ResourceTO> resourceAfter = obj.resourceAfter;
        // Same repeated layout as resourceBefore, but under field 3 (header byte 26), so a reader
        // can tell the before and after lists apart.
        if (resourceAfter != null)
        {
            foreach (ResourceTO resourceTO in resourceAfter)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(resourceTO, writer);
                PersistenceSerializer.Write(resourceTO, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<SpentTroopTypeTO> troopsSpent = obj.troopsSpent;
        // Spent troop types use field 4, header byte (4 << 3) | 2 = 34, one sub-message per list
        // entry.
        if (troopsSpent != null)
        {
            foreach (SpentTroopTypeTO spentTroopTypeTO in troopsSpent)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(spentTroopTypeTO, writer);
                PersistenceSerializer.Write(spentTroopTypeTO, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        bool attackDonatedTroopsUsed = obj.attackDonatedTroopsUsed;
        // false is treated as the default and not written. true goes out as field 5 with the
        // varint header (5 << 3) | 0 = 40, followed by the value byte 1.
        if (attackDonatedTroopsUsed)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(attackDonatedTroopsUsed, writer);
        }
        List<HeroDamageTO> heroDamageTaken = obj.heroDamageTaken;
        // Hero damage entries use field 6, header byte 50, one sub-message per entry.
        if (heroDamageTaken != null)
        {
            foreach (HeroDamageTO heroDamageTo in heroDamageTaken)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(heroDamageTo, writer);
                PersistenceSerializer.Write(heroDamageTo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<SpentCampTO> spentCamps = obj.spentCamps;
        // Spent camps use field 7, header byte 58, one sub-message per entry.
        if (spentCamps != null)
        {
            foreach (SpentCampTO spentCampTo in spentCamps)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(spentCampTo, writer);
                PersistenceSerializer.Write(spentCampTo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Re-emits the fields that Read stored as extension data because they had no case. This
        // runs last, so those fields follow all the known ones in the output.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills obj, or a new CompleteNodeAuditChange when obj is null, from the fields of the current
    /// message and returns it. The object is created on the first field of any number, or after the
    /// loop if the message had no fields, so the result is never null.
    /// </summary>
    private static CompleteNodeAuditChange Read(CompleteNodeAuditChange obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns the next field number, and a value of 0 or less once the current
        // message or sub-item is exhausted, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // Every case repeats this lazy creation because fields may arrive in any
                    // order. NoteObject registers the new instance with the reader right after it
                    // is built.
                    if (obj == null)
                    {
                        obj = new CompleteNodeAuditChange();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    CompleteNodeAuditChange target = obj;
                    // The current nodeProgress is passed in, so if field 1 appears twice, the
                    // second sub-message is read into the same instance rather than a new one.
                    NodeProgressTO nodeTo = obj.nodeProgress;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested Read stops at the sub-message's end. EndSubItem then
                    // restores the outer limit.
                    SubItemToken nodeToken = ProtoReader.StartSubItem(reader);
                    NodeProgressTO nodeProgressTo = PersistenceSerializer.Read(nodeTo, reader);
                    ProtoReader.EndSubItem(nodeToken, reader);
                    // Only a non-null result is stored; both branches move on to the next header.
                    if (nodeProgressTo != null)
                    {
                        target.nodeProgress = nodeProgressTo;
                        continue;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new CompleteNodeAuditChange();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<ResourceTO> beforeList = obj.resourceBefore;
                    if (beforeList == null)
                        beforeList = new List<ResourceTO>();
                    // FieldNumber still holds 2 here. The do-while reads one element, then
                    // TryReadFieldHeader consumes the next header only if it has the same number.
                    // A run of consecutive field-2 entries is therefore read inside this one case,
                    // and a header with any other number is left for the outer loop.
                    int beforeField = reader.FieldNumber;
                    do
                    {
                        List<ResourceTO> resourceList = beforeList;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // A null instance is passed, so each element is a fresh ResourceTO built
                        // by its own Read overload.
                        ResourceTO resourceTo = PersistenceSerializer.Read((ResourceTO) null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        resourceList.Add(resourceTo);
                    }
                    while (reader.TryReadFieldHeader(beforeField));
                    continue;
                case 3:
                    if (obj == null)
                    {
                        obj = new CompleteNodeAuditChange();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<ResourceTO> afterList = obj.resourceAfter;
                    if (afterList == null)
                        afterList = new List<ResourceTO>();
                    // Same run-collecting loop, keyed on field 3. For example, entries tagged 3,
                    // 3, 2 read two resources here; the field-2 header is not consumed and is
                    // picked up by the next ReadFieldHeader call.
                    int afterField = reader.FieldNumber;
                    do
                    {
                        List<ResourceTO> resourceList = afterList;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        ResourceTO resourceTo = PersistenceSerializer.Read((ResourceTO) null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        resourceList.Add(resourceTo);
                    }
                    while (reader.TryReadFieldHeader(afterField));
                    continue;
                case 4:
                    if (obj == null)
                    {
                        obj = new CompleteNodeAuditChange();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<SpentTroopTypeTO> spentTroopTypeToList = obj.troopsSpent;
                    if (spentTroopTypeToList == null)
                        spentTroopTypeToList = new List<SpentTroopTypeTO>();
                    // Run of consecutive field-4 entries, each read as a fresh SpentTroopTypeTO.
                    int troopsField = reader.FieldNumber;
                    do
                    {
                        List<SpentTroopTypeTO> troopList = spentTroopTypeToList;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        SpentTroopTypeTO spentTroopTypeTo = PersistenceSerializer.Read((SpentTroopTypeTO) null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        troopList.Add(spentTroopTypeTo);
                    }
                    while (reader.TryReadFieldHeader(troopsField));
                    continue;
                case 5:
                    if (obj == null)
                    {
                        obj = new CompleteNodeAuditChange();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Plain assignment, so if field 5 occurs more than once, the last occurrence
                    // wins.
                    obj.attackDonatedTroopsUsed = reader.ReadBoolean();
                    continue;
                case 6:
                    if (obj == null)
                    {
                        obj = new CompleteNodeAuditChange();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<HeroDamageTO> heroDamageList = obj.heroDamageTaken;
                    if (heroDamageList == null)
                        heroDamageList = new List<HeroDamageTO>();
                    // Run of consecutive field-6 entries, each read as a fresh HeroDamageTO.
                    int heroField = reader.FieldNumber;
                    do
                    {
                        List<HeroDamageTO> damageList = heroDamageList;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        HeroDamageTO heroDamageTo = PersistenceSerializer.Read((HeroDamageTO) null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        damageList.Add(heroDamageTo);
                    }
                    while (reader.TryReadFieldHeader(heroField));
                    continue;
                case 7:
                    if (obj == null)
                    {
                        obj = new CompleteNodeAuditChange();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<SpentCampTO> spentCampToList = obj.spentCamps;
                    if (spentCampToList == null)
                        spentCampToList = new List<SpentCampTO>();
                    // Run of consecutive field-7 entries, each read as a fresh SpentCampTO.
                    int campsField = reader.FieldNumber;
                    do
                    {
                        List<SpentCampTO> campList = spentCampToList;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        SpentCampTO spentCampTo = PersistenceSerializer.Read((SpentCampTO) null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        campList.Add(spentCampTo);
                    }
                    while (reader.TryReadFieldHeader(campsField));
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new CompleteNodeAuditChange();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // A field number with no case is stored on obj as extension data instead of
                    // being skipped. This lets the Write method's AppendExtensionData call put it
                    // back.
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        // Reached only when the message carried no fields at all, for example a zero-length
        // sub-item. Callers then still get an object, holding whatever values its constructor
        // sets.
        if (obj == null)
        {
            obj = new CompleteNodeAuditChange();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes obj as fields 1 to 8: two int64 times as varints and six strings. A zero time is
    /// omitted, and every string is omitted when null; every string except group is also omitted
    /// when empty.
    /// </summary>
    private static void Write(ContentDiff obj, ProtoWriter writer)
    {
        if ((object) ((object) obj).GetType() != typeof (ContentDiff))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (ContentDiff), ((object) obj).GetType());
        }
        long startTime = obj.startTime;
        // Zero counts as unset and is not written. A negative time is still written, as a ten-byte
        // varint, because int64 varints encode the two's-complement value.
        if (startTime != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(startTime, writer);
        }
        long endTime = obj.endTime;
        if (endTime != 0L)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(endTime, writer);
        }
        string group = obj.group;
        // group is the one string here that is written even when empty. An empty group yields
        // header 26 followed by a length byte of 0, while an empty refId, key, value, tags or id
        // yields nothing.
        if (group != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(group, writer);
        }
        string refId = obj.refId;
        // The empty-string test means refId only reaches the wire with at least one character,
        // under header (4 << 3) | 2 = 34.
        if (refId != null && refId != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(refId, writer);
        }
        string key = obj.key;
        if (key != null && key != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(key, writer);
        }
        string diffValue = obj.value;
        if (diffValue != null && diffValue != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(diffValue, writer);
        }
        string tags = obj.tags;
        if (tags != null && tags != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(tags, writer);
        }
        string id = obj.id;
        if (id != null && id != "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        // Unknown fields captured by Read go out after field 8.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Same lazy-create, dispatch-by-number pattern as the audit-change reader, but every field
    /// here is scalar. A field missing from the stream leaves obj's current value as it is.
    /// </summary>
    private static ContentDiff Read(ContentDiff obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new ContentDiff();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Plain assignment, so a repeated field 1 keeps only its last value; field 2
                    // behaves the same way.
                    obj.startTime = reader.ReadInt64();
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new ContentDiff();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    obj.endTime = reader.ReadInt64();
                    continue;
                case 3:
                    if (obj == null)
                    {
                        obj = new ContentDiff();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ContentDiff groupTarget = obj;
                    string group = reader.ReadString();
                    // The string is stored only when non-null. An empty string read from the wire
                    // is stored as read, so an empty group written by Write comes back empty
                    // rather than unset.
                    if (group != null)
                    {
                        groupTarget.group = group;
                        continue;
                    }
                    continue;
                case 4:
                    if (obj == null)
                    {
                        obj = new ContentDiff();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ContentDiff refIdTarget = obj;
                    string refId = reader.ReadString();
                    if (refId != null)
                    {
                        refIdTarget.refId = refId;
                        continue;
                    }
                    continue;
                case 5:
                    if (obj == null)
                    {
                        obj = new ContentDiff();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ContentDiff keyTarget = obj;
                    string key = reader.ReadString();
                    if (key != null)
                    {
                        keyTarget.key = key;
                        continue;
                    }
                    continue;
                case 6:
                    if (obj == null)
                    {
                        obj = new ContentDiff();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ContentDiff valueTarget = obj;
                    string diffValue = reader.ReadString();
                    if (diffValue != null)
                    {
                        valueTarget.value = diffValue;
                        continue;
                    }
                    continue;
                case 7:
                    if (obj == null)
                    {
                        obj = new ContentDiff();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ContentDiff tagsTarget = obj;
                    string tags = reader.ReadString();
                    if (tags != null)
                    {
                        tagsTarget.tags = tags;
                        continue;
                    }
                    continue;
                case 8:
                    if (obj == null)
                    {
                        obj = new ContentDiff();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ContentDiff idTarget = obj;
                    string id = reader.ReadString();
                    if (id != null)
                    {
                        idTarget.id = id;
                        continue;
                    }
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new ContentDiff();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Unrecognized field numbers are kept as extension data for the next Write.
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        // An empty message still produces a ContentDiff, so the method never returns null.
        if (obj == null)
        {
            obj = new ContentDiff();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes obj as fields 1 to 7: five strings, a nested ClanFlagSettingTO under field 4 and a
    /// varint score under field 5. contestId is written whenever it is non-null, even if empty; the
    /// other strings are written only when non-empty.
    /// </summary>
    private static void Write(ContestResultTO obj, ProtoWriter writer)
    {
        if ((object) ((object) obj).GetType() != typeof (ContestResultTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (ContestResultTO), ((object) obj).GetType());
        }
        string contestId = obj.contestId;
        if (contestId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(contestId, writer);
        }
        string clanId = obj.clanId;
        if (clanId != null && clanId != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(clanId, writer);
        }
        string clanName = obj.clanName;
        if (clanName != null && clanName != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(clanName, writer);
        }
        ClanFlagSettingTO flag = obj.flag;
        if (flag != null)
        {
            // The flag is written as a length-prefixed sub-message with header (4 << 3) | 2 = 34,
            // by the ClanFlagSettingTO overload of Write.
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(flag, writer);
            PersistenceSerializer.Write(flag, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int score = obj.score;
        // A score of 0 is not written. A negative score is written in ten bytes, because int32
        // varints are sign-extended to 64 bits.
        if (score != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(score, writer);
        }
        string clide = obj.clide;
        // clide is written as it stands under field 6 (header 50), only when non-empty.
        if (clide != null && clide != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        }
        string playerName = obj.playerName;
        if (playerName != null && playerName != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(playerName, writer);
        }
        // Captured unknown fields follow the seven known ones.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills obj, or a new ContestResultTO, field by field until the message ends, and always
    /// returns a non-null instance.
    /// </summary>
    private static ContestResultTO Read(ContestResultTO obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new ContestResultTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ContestResultTO contestIdTarget = obj;
                    string contestId = reader.ReadString();
                    if (contestId != null)
                    {
                        contestIdTarget.contestId = contestId;
                        continue;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new ContestResultTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ContestResultTO clanIdTarget = obj;
                    string clanId = reader.ReadString();
                    if (clanId != null)
                    {
                        clanIdTarget.clanId = clanId;
                        continue;
                    }
                    continue;
                case 3:
                    if (obj == null)
                    {
                        obj = new ContestResultTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ContestResultTO clanNameTarget = obj;
                    string clanName = reader.ReadString();
                    if (clanName != null)
                    {
                        clanNameTarget.clanName = clanName;
                        continue;
                    }
                    continue;
                case 4:
                    if (obj == null)
                    {
                        obj = new ContestResultTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ContestResultTO flagTarget = obj;
                    // The existing flag is handed to the nested Read, so repeated field-4 entries
                    // are read into one ClanFlagSettingTO instead of each creating a new one.
                    ClanFlagSettingTO flagTo = obj.flag;
                    SubItemToken flagToken = ProtoReader.StartSubItem(reader);
                    ClanFlagSettingTO clanFlagSettingTo = PersistenceSerializer.Read(flagTo, reader);
                    ProtoReader.EndSubItem(flagToken, reader);
                    if (clanFlagSettingTo != null)
                    {
                        flagTarget.flag = clanFlagSettingTo;
                        continue;
                    }
                    continue;
                case 5:
                    if (obj == null)
                    {
                        obj = new ContestResultTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Plain assignment; the last field-5 value wins.
                    obj.score = reader.ReadInt32();
                    continue;
                case 6:
                    if (obj == null)
                    {
                        obj = new ContestResultTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ContestResultTO clideTarget = obj;
                    string clide = reader.ReadString();
                    if (clide != null)
                    {
                        clideTarget.clide = clide;
                        continue;
                    }
                    continue;
                case 7:
                    if (obj == null)
                    {
                        obj = new ContestResultTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ContestResultTO playerNameTarget = obj;
                    string playerName = reader.ReadString();
                    if (playerName != null)
                    {
                        playerNameTarget.playerName = playerName;
                        continue;
                    }
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new ContestResultTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Unknown numbers go to extension storage, which Write re-emits.
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        // No fields at all still yields a fresh ContestResultTO registered with the reader.
        if (obj == null)
        {
            obj = new ContestResultTO();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes obj using field numbers 1 to 5 and 7 to 14, with strings as length-delimited values
    /// and int32 counts and thresholds as varints. No field 6 header is produced. id is written
    /// whenever it is non-null, even if empty, while the other strings are skipped when empty and
    /// every int is skipped when zero.
    /// </summary>
    private static void Write(ContestRewardTemplate obj, ProtoWriter writer)
    {
        if ((object) ((object) obj).GetType() != typeof (ContestRewardTemplate))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (ContestRewardTemplate), ((object) obj).GetType());
        }
        string id = obj.id;
        if (id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        string rewardType = obj.rewardType;
        if (rewardType != null && rewardType != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(rewardType, writer);
        }
        int pointsThreshold = obj.pointsThreshold;
        // A threshold of 0 is omitted. For example, 250 needs two varint bytes after header 24,
        // because it is above 127.
        if (pointsThreshold != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(pointsThreshold, writer);
        }
        string rewardObject = obj.rewardObject;
        if (rewardObject != null && rewardObject != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(rewardObject, writer);
        }
        string contestId = obj.contestId;
        if (contestId != null && contestId != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(contestId, writer);
        }
        string baseSprite = obj.baseSprite;
        // baseSprite is written under field 7 (header 58), directly after contestId's field 5.
        if (baseSprite != null && baseSprite != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(baseSprite, writer);
        }
        string rewardNameKey = obj.rewardNameKey;
        if (rewardNameKey != null && rewardNameKey != "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(rewardNameKey, writer);
        }
        string rewardDescKey = obj.rewardDescKey;
        if (rewardDescKey != null && rewardDescKey != "")
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(rewardDescKey, writer);
        }
        string rewardImage = obj.rewardImage;
        if (rewardImage != null && rewardImage != "")
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(rewardImage, writer);
        }
        int rewardQuantity = obj.rewardQuantity;
        // A zero quantity is not written. For example, a quantity of 5 becomes header (11 << 3) |
        // 0 = 88 followed by the byte 5.
        if (rewardQuantity != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardQuantity, writer);
        }
        int rewardTimeDays = obj.rewardTimeDays;
        // For example, a rewardTimeDays of 30 is written as header byte (12 << 3) | 0 = 96
        // followed by the single varint byte 30.
        if (rewardTimeDays != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardTimeDays, writer);
        }
        string leaderboardPositionRange = obj.leaderboardPositionRange;
        // The range is written as an opaque string under field 13 (header 106); this method does
        // not parse or check its contents.
        if (leaderboardPositionRange != null && leaderboardPositionRange != "")
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(leaderboardPositionRange, writer);
        }
        int expiryDays = obj.claimTimeExpiryDays;
        // claimTimeExpiryDays is written under field 14, the highest number here. Its header is
        // still one byte, since 14 << 3 = 112 is below 128.
        if (expiryDays != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(expiryDays, writer);
        }
        // Appended last, so any captured unknown fields follow field 14.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
