public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    private static com.torvinex.panda.proto.ChatTO Read(com.torvinex.panda.proto.ChatTO value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Fields may arrive in any order, and when a field number repeats, the later value
        // overwrites the earlier one (last one wins).
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The object is created only when the first field arrives, so an instance
                    // passed in by the caller is updated in place instead of replaced. NoteObject
                    // registers the new instance with the reader for protobuf-net's reference
                    // tracking, right after construction and before any field is assigned.
                    if (value == default(com.torvinex.panda.proto.ChatTO))
                    {
                        value = new com.torvinex.panda.proto.ChatTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // Field 1 is read as a 64-bit varint into timestamp. Whatever wrote it must
                    // have used the same varint encoding for the value to come back unchanged.
                    value.timestamp = reader.ReadInt64();
                    continue;
                case 2:
                    if (value == default(com.torvinex.panda.proto.ChatTO))
                    {
                        value = new com.torvinex.panda.proto.ChatTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string message = reader.ReadString();
                    // Only a non-null string replaces the current text, so when merging into an
                    // existing ChatTO its message is kept unless a new field 2 is read.
                    if (message != default(string))
                    {
                        value.message = message;
                    }
                    continue;
                case 3:
                    if (value == default(com.torvinex.panda.proto.ChatTO))
                    {
                        value = new com.torvinex.panda.proto.ChatTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // Fields 3 and 4 follow the same pattern as field 2: the string read from the
                    // wire goes into senderClide or senderName only when it is non-null.
                    string senderClide = reader.ReadString();
                    if (senderClide != default(string))
                    {
                        value.senderClide = senderClide;
                    }
                    continue;
                case 4:
                    if (value == default(com.torvinex.panda.proto.ChatTO))
                    {
                        value = new com.torvinex.panda.proto.ChatTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string senderName = reader.ReadString();
                    if (senderName != default(string))
                    {
                        value.senderName = senderName;
                    }
                    continue;
                case 5:
                    if (value == default(com.torvinex.panda.proto.ChatTO))
                    {
                        value = new com.torvinex.panda.proto.ChatTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // muted arrives as a varint, and any nonzero value reads as true. A missing
                    // field 5 leaves muted at whatever value it had before Read was called.
                    value.muted = reader.ReadBoolean();
                    continue;
                // Unknown field numbers are not dropped. AppendExtensionData copies the raw field
                // into the object's extension store, so a later Write of the same object can emit
                // it again alongside the known fields.
                default:
                    if (value == default(com.torvinex.panda.proto.ChatTO))
                    {
                        value = new com.torvinex.panda.proto.ChatTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        // Reached when the stream held no fields and value was null on entry, so a ChatTO Read
        // returns a new, empty object rather than null; every other path has already created or
        // kept an instance.
        if (value == default(com.torvinex.panda.proto.ChatTO))
        {
            value = new com.torvinex.panda.proto.ChatTO();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Serializes a ClaimCollectionRewardAuditChange: collectionId as string field 1, then
    /// buildingAdded as a nested length-delimited message in field 2, then any stored extension
    /// data. A null member is omitted, while an empty collectionId is still written as a
    /// zero-length record.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClaimCollectionRewardAuditChange value, ProtoBuf.ProtoWriter writer)
    {
        // The check compares exact runtime types, so a subclass instance makes
        // ThrowUnexpectedSubtype throw instead of being written with only the base type's fields.
        if ((object)(value.GetType()) != typeof(com.torvinex.panda.proto.ClaimCollectionRewardAuditChange))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClaimCollectionRewardAuditChange), value.GetType());
        }
        string collectionId = value.collectionId;
        if (collectionId != default(string))
        {
            // The header packs field number and wire type into one tag: for field 1 with the
            // length-delimited type this is (1 << 3) | 2 = 10, which fits in a single byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(collectionId, writer);
        }
        com.torvinex.panda.proto.BuildingTO buildingAdded = value.buildingAdded;
        if (buildingAdded != default(com.torvinex.panda.proto.BuildingTO))
        {
            // StartSubItem and EndSubItem bracket the nested body so the writer can produce its
            // length prefix. Each StartSubItem must be closed by the EndSubItem of its own token,
            // in nested order.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(buildingAdded, writer);
            // The cast selects the BuildingTO overload of Write in this class, which writes the
            // building's own fields inside the sub-item opened above.
            Write(((com.torvinex.panda.proto.BuildingTO)buildingAdded), writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Extension data goes last, after all known fields, so unknown fields captured by an
        // earlier Read travel on with the object.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a ClaimCollectionRewardAuditChange. collectionId comes from field 1 and buildingAdded
    /// from the nested message in field 2; any other field number is stored as extension data. The
    /// method returns a non-null instance even for an empty message.
    /// </summary>
    private static com.torvinex.panda.proto.ClaimCollectionRewardAuditChange Read(com.torvinex.panda.proto.ClaimCollectionRewardAuditChange value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == default(com.torvinex.panda.proto.ClaimCollectionRewardAuditChange))
                    {
                        value = new com.torvinex.panda.proto.ClaimCollectionRewardAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string collectionId = reader.ReadString();
                    if (collectionId != default(string))
                    {
                        value.collectionId = collectionId;
                    }
                    continue;
                case 2:
                    if (value == default(com.torvinex.panda.proto.ClaimCollectionRewardAuditChange))
                    {
                        value = new com.torvinex.panda.proto.ClaimCollectionRewardAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // StartSubItem limits the reader to the nested message's length. Because of
                    // that limit, the BuildingTO Read loop sees ReadFieldHeader return 0 at the
                    // end of the building, not at the end of the outer message.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing the current buildingAdded means a second field-2 record merges into
                    // the existing building instead of replacing it. When the field is still null,
                    // the BuildingTO overload receives null and builds the object itself.
                    com.torvinex.panda.proto.BuildingTO buildingAdded = Read(value.buildingAdded, reader);
                    // EndSubItem restores the outer message's limit so the loop above continues
                    // with the next field of the audit change.
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (buildingAdded != default(com.torvinex.panda.proto.BuildingTO))
                    {
                        value.buildingAdded = buildingAdded;
                    }
                    continue;
                default:
                    if (value == default(com.torvinex.panda.proto.ClaimCollectionRewardAuditChange))
                    {
                        value = new com.torvinex.panda.proto.ClaimCollectionRewardAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        if (value == default(com.torvinex.panda.proto.ClaimCollectionRewardAuditChange))
        {
            value = new com.torvinex.panda.proto.ClaimCollectionRewardAuditChange();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes a ClaimConversionAuditChange, whose single known field is buildingId as a varint in
    /// field 1, followed by any extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClaimConversionAuditChange value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)(value.GetType()) != typeof(com.torvinex.panda.proto.ClaimConversionAuditChange))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClaimConversionAuditChange), value.GetType());
        }
        int buildingId = value.buildingId;
        // A buildingId of 0 is omitted, so reading the bytes back leaves buildingId at its value
        // after construction. A negative id is written as a 10-byte varint, as protobuf int32
        // encoding requires.
        if (buildingId != default(int))
        {
            // The varint wire type gives field 1 the tag (1 << 3) | 0 = 8.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(buildingId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a ClaimConversionAuditChange. Field 1 is decoded as an int32 varint into buildingId,
    /// and every other field number is kept as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ClaimConversionAuditChange Read(com.torvinex.panda.proto.ClaimConversionAuditChange value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == default(com.torvinex.panda.proto.ClaimConversionAuditChange))
                    {
                        value = new com.torvinex.panda.proto.ClaimConversionAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // ReadInt32 accepts the 10-byte form produced for negative values, so a
                    // negative buildingId written by Write reads back unchanged. A repeated field
                    // 1 keeps only the last value.
                    value.buildingId = reader.ReadInt32();
                    continue;
                default:
                    if (value == default(com.torvinex.panda.proto.ClaimConversionAuditChange))
                    {
                        value = new com.torvinex.panda.proto.ClaimConversionAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        if (value == default(com.torvinex.panda.proto.ClaimConversionAuditChange))
        {
            value = new com.torvinex.panda.proto.ClaimConversionAuditChange();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes claimedGachaRewardTemplateIds as repeated field 1, where each string gets its own
    /// header and length prefix rather than one packed block. For example, a list holding "a" and
    /// "b" produces two field-1 records in list order. A null or empty list writes no field-1
    /// record at all.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)(value.GetType()) != typeof(com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO), value.GetType());
        }
        System.Collections.Generic.List<string> claimedGachaRewardTemplateIds = value.claimedGachaRewardTemplateIds;
        if (claimedGachaRewardTemplateIds != default(System.Collections.Generic.List<string>))
        {
            // The List struct enumerator is used directly, so adding to or removing from the list
            // while it is being written makes MoveNext throw InvalidOperationException.
            System.Collections.Generic.List<string>.Enumerator en = (claimedGachaRewardTemplateIds).GetEnumerator();
            while (en.MoveNext())
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(en.Current, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a ClaimedGachaRewardIdsListTO, where each field-1 record carries one template id
    /// string. Any other field number goes to extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO Read(com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == default(com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO))
                    {
                        value = new com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // The method starts from the message's existing list, so when the message
                    // already holds one, new ids are appended after the ids already in it.
                    System.Collections.Generic.List<string> claimedGachaRewardTemplateIds = value.claimedGachaRewardTemplateIds;
                    if (claimedGachaRewardTemplateIds == default(System.Collections.Generic.List<string>))
                    {
                        claimedGachaRewardTemplateIds = new System.Collections.Generic.List<string>();
                    }
                    // reader.FieldNumber is the number of the header just consumed by the outer
                    // loop, which is 1 here. That number is what the loop below compares the
                    // following headers against.
                    int fieldNumber1 = reader.FieldNumber;
                    // The do-while reads a string before testing because the first header was
                    // already consumed. TryReadFieldHeader takes the next header only when its
                    // number matches; otherwise it leaves the header for the outer
                    // ReadFieldHeader. Ids split into non-adjacent groups come back here through
                    // case 1 again.
                    do
                    {
                        claimedGachaRewardTemplateIds.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber1));
                    continue;
                // Unknown fields are stored by AppendExtensionData, so a record written with a
                // different field number is preserved rather than read as a template id.
                default:
                    if (value == default(com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO))
                    {
                        value = new com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        if (value == default(com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO))
        {
            value = new com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes a ClaimViralAuditChange with viralId as string field 1, omitted only when null, then
    /// its extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClaimViralAuditChange value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)(value.GetType()) != typeof(com.torvinex.panda.proto.ClaimViralAuditChange))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClaimViralAuditChange), value.GetType());
        }
        string viralId = value.viralId;
        if (viralId != default(string))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(viralId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a ClaimViralAuditChange. Field 1 sets viralId when the string is non-null, and all
    /// other fields become extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ClaimViralAuditChange Read(com.torvinex.panda.proto.ClaimViralAuditChange value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == default(com.torvinex.panda.proto.ClaimViralAuditChange))
                    {
                        value = new com.torvinex.panda.proto.ClaimViralAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string viralId = reader.ReadString();
                    if (viralId != default(string))
                    {
                        value.viralId = viralId;
                    }
                    continue;
                default:
                    if (value == default(com.torvinex.panda.proto.ClaimViralAuditChange))
                    {
                        value = new com.torvinex.panda.proto.ClaimViralAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        if (value == default(com.torvinex.panda.proto.ClaimViralAuditChange))
        {
            value = new com.torvinex.panda.proto.ClaimViralAuditChange();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes a ClanContestChangeNotificationTO: clanId as field 1, contestId as field 2,
    /// contestPoints as field 3, and one nested MemberContestChangeTO message per list entry under
    /// field 4. Extension data follows last.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanContestChangeNotificationTO value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)(value.GetType()) != typeof(com.torvinex.panda.proto.ClanContestChangeNotificationTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanContestChangeNotificationTO), value.GetType());
        }
        string clanId = value.clanId;
        // clanId is skipped only when null, so an empty clanId is still sent as a zero-length
        // string.
        if (clanId != default(string))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(clanId, writer);
        }
        string contestId = value.contestId;
        // contestId is skipped when it is null or empty, so "" never reaches the wire. Reading the
        // bytes back then leaves contestId at the value it had after construction.
        if ((contestId != default(string)) 
                    && (contestId != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(contestId, writer);
        }
        int contestPoints = value.contestPoints;
        // Zero points are omitted, and negative points take a 10-byte varint.
        if (contestPoints != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(contestPoints, writer);
        }
        System.Collections.Generic.List<com.torvinex.panda.proto.MemberContestChangeTO> memberContestChange = value.memberContestChange;
        if (memberContestChange != default(System.Collections.Generic.List<com.torvinex.panda.proto.MemberContestChangeTO>))
        {
            // Each list entry becomes its own length-delimited field-4 record with a separate
            // sub-item token. For example, three members produce three field-4 records in list
            // order.
            System.Collections.Generic.List<com.torvinex.panda.proto.MemberContestChangeTO>.Enumerator en = (memberContestChange).GetEnumerator();
            while (en.MoveNext())
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                Write(((com.torvinex.panda.proto.MemberContestChangeTO)(en.Current)), writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a ClanContestChangeNotificationTO. Fields 1 to 3 map onto clanId, contestId and
    /// contestPoints, each field-4 record becomes one MemberContestChangeTO, and unknown fields go
    /// to extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ClanContestChangeNotificationTO Read(com.torvinex.panda.proto.ClanContestChangeNotificationTO value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == default(com.torvinex.panda.proto.ClanContestChangeNotificationTO))
                    {
                        value = new com.torvinex.panda.proto.ClanContestChangeNotificationTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string clanId = reader.ReadString();
                    if (clanId != default(string))
                    {
                        value.clanId = clanId;
                    }
                    continue;
                case 2:
                    if (value == default(com.torvinex.panda.proto.ClanContestChangeNotificationTO))
                    {
                        value = new com.torvinex.panda.proto.ClanContestChangeNotificationTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string contestId = reader.ReadString();
                    if (contestId != default(string))
                    {
                        value.contestId = contestId;
                    }
                    continue;
                case 3:
                    if (value == default(com.torvinex.panda.proto.ClanContestChangeNotificationTO))
                    {
                        value = new com.torvinex.panda.proto.ClanContestChangeNotificationTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.contestPoints = reader.ReadInt32();
                    continue;
                case 4:
                    if (value == default(com.torvinex.panda.proto.ClanContestChangeNotificationTO))
                    {
                        value = new com.torvinex.panda.proto.ClanContestChangeNotificationTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    System.Collections.Generic.List<com.torvinex.panda.proto.MemberContestChangeTO> memberContestChange = value.memberContestChange;
                    if (memberContestChange == default(System.Collections.Generic.List<com.torvinex.panda.proto.MemberContestChangeTO>))
                    {
                        memberContestChange = new System.Collections.Generic.List<com.torvinex.panda.proto.MemberContestChangeTO>();
                    }
                    // Consecutive field-4 records are read in one pass. The first header was
                    // consumed by the outer loop, and TryReadFieldHeader takes the next header
                    // only when it is also field 4.
                    int fieldNumber1 = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.panda.proto.MemberContestChangeTO> subValue = memberContestChange;
                        // Each element is wrapped in its own sub-item, so its length bounds the
                        // MemberContestChangeTO Read loop and keeps it from consuming the
                        // following records.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read with a null starting value, so the
                        // MemberContestChangeTO overload builds a fresh object per record rather
                        // than merging several records into one.
                        com.torvinex.panda.proto.MemberContestChangeTO item = Read(default(com.torvinex.panda.proto.MemberContestChangeTO), reader);
                        // EndSubItem restores the outer limit before the item is added. It must
                        // match the StartSubItem of the same iteration.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        subValue.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber1));
                    continue;
                default:
                    if (value == default(com.torvinex.panda.proto.ClanContestChangeNotificationTO))
                    {
                        value = new com.torvinex.panda.proto.ClanContestChangeNotificationTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        if (value == default(com.torvinex.panda.proto.ClanContestChangeNotificationTO))
        {
            value = new com.torvinex.panda.proto.ClanContestChangeNotificationTO();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes a ClanFlagColor: id as string field 1 and color as string field 2, each omitted only
    /// when null, followed by extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanFlagColor value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)(value.GetType()) != typeof(com.torvinex.panda.proto.ClanFlagColor))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanFlagColor), value.GetType());
        }
        string id = value.id;
        if (id != default(string))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        string color = value.color;
        if (color != default(string))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(color, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a ClanFlagColor. Fields 1 and 2 fill id and color when the strings are non-null, and
    /// the rest go to extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ClanFlagColor Read(com.torvinex.panda.proto.ClanFlagColor value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == default(com.torvinex.panda.proto.ClanFlagColor))
                    {
                        value = new com.torvinex.panda.proto.ClanFlagColor();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string id = reader.ReadString();
                    if (id != default(string))
                    {
                        value.id = id;
                    }
                    continue;
                case 2:
                    if (value == default(com.torvinex.panda.proto.ClanFlagColor))
                    {
                        value = new com.torvinex.panda.proto.ClanFlagColor();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string color = reader.ReadString();
                    if (color != default(string))
                    {
                        value.color = color;
                    }
                    continue;
                default:
                    if (value == default(com.torvinex.panda.proto.ClanFlagColor))
                    {
                        value = new com.torvinex.panda.proto.ClanFlagColor();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        if (value == default(com.torvinex.panda.proto.ClanFlagColor))
        {
            value = new com.torvinex.panda.proto.ClanFlagColor();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes a ClanFlagSettingTO using field numbers 10 to 13 for flagIcon, flagIconColor, flag
    /// and flagColor, and Read must use the same numbers. Each of the four strings is skipped when
    /// null or empty, so a setting with all four empty writes only its extension data, which may be
    /// nothing.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanFlagSettingTO value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)(value.GetType()) != typeof(com.torvinex.panda.proto.ClanFlagSettingTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanFlagSettingTO), value.GetType());
        }
        string flagIcon = value.flagIcon;
        if ((flagIcon != default(string)) 
                    && (flagIcon != ""))
        {
            // With wire type 2, field 10 gives the tag (10 << 3) | 2 = 82. That is below 128, so
            // each of the tags for fields 10 to 13 still takes one byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(flagIcon, writer);
        }
        string flagIconColor = value.flagIconColor;
        if ((flagIconColor != default(string)) 
                    && (flagIconColor != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(flagIconColor, writer);
        }
        string flag = value.flag;
        if ((flag != default(string)) 
                    && (flag != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(flag, writer);
        }
        string flagColor = value.flagColor;
        if ((flagColor != default(string)) 
                    && (flagColor != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(flagColor, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a ClanFlagSettingTO. Only field numbers 10 to 13 are known, so any field numbered 1 to
    /// 9 found in the stream ends up in extension data rather than in a property.
    /// </summary>
    private static com.torvinex.panda.proto.ClanFlagSettingTO Read(com.torvinex.panda.proto.ClanFlagSettingTO value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 10:
                    if (value == default(com.torvinex.panda.proto.ClanFlagSettingTO))
                    {
                        value = new com.torvinex.panda.proto.ClanFlagSettingTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string flagIcon = reader.ReadString();
                    if (flagIcon != default(string))
                    {
                        value.flagIcon = flagIcon;
                    }
                    continue;
                case 11:
                    if (value == default(com.torvinex.panda.proto.ClanFlagSettingTO))
                    {
                        value = new com.torvinex.panda.proto.ClanFlagSettingTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string flagIconColor = reader.ReadString();
                    if (flagIconColor != default(string))
                    {
                        value.flagIconColor = flagIconColor;
                    }
                    continue;
                case 12:
                    if (value == default(com.torvinex.panda.proto.ClanFlagSettingTO))
                    {
                        value = new com.torvinex.panda.proto.ClanFlagSettingTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string flag = reader.ReadString();
                    if (flag != default(string))
                    {
                        value.flag = flag;
                    }
                    continue;
                case 13:
                    if (value == default(com.torvinex.panda.proto.ClanFlagSettingTO))
                    {
                        value = new com.torvinex.panda.proto.ClanFlagSettingTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string flagColor = reader.ReadString();
                    if (flagColor != default(string))
                    {
                        value.flagColor = flagColor;
                    }
                    continue;
                default:
                    if (value == default(com.torvinex.panda.proto.ClanFlagSettingTO))
                    {
                        value = new com.torvinex.panda.proto.ClanFlagSettingTO();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // Extension data collected here is emitted again by Write after the four known
                    // fields, keeping unknown settings through a read-write round trip.
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        if (value == default(com.torvinex.panda.proto.ClanFlagSettingTO))
        {
            value = new com.torvinex.panda.proto.ClanFlagSettingTO();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes a ClanFlagSprite: id as field 1 and sprite as field 2 are strings omitted only when
    /// null, and layer is varint field 3, followed by extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanFlagSprite value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)(value.GetType()) != typeof(com.torvinex.panda.proto.ClanFlagSprite))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanFlagSprite), value.GetType());
        }
        string id = value.id;
        if (id != default(string))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        string sprite = value.sprite;
        if (sprite != default(string))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(sprite, writer);
        }
        // layer is written unconditionally, unlike the int fields of the other messages here. A
        // layer of 0 therefore still produces a field-3 record with tag (3 << 3) | 0 = 24 and
        // reads back as an explicit 0. A negative layer such as -1 takes a 10-byte varint.
        int layer = value.layer;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(layer, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a ClanFlagSprite. Fields 1 to 3 fill id, sprite and layer, and a missing field 3
    /// leaves layer at its value after construction. The method returns a new empty sprite when the
    /// stream has no fields.
    /// </summary>
    private static com.torvinex.panda.proto.ClanFlagSprite Read(com.torvinex.panda.proto.ClanFlagSprite value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == default(com.torvinex.panda.proto.ClanFlagSprite))
                    {
                        value = new com.torvinex.panda.proto.ClanFlagSprite();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string id = reader.ReadString();
                    if (id != default(string))
                    {
                        value.id = id;
                    }
                    continue;
                case 2:
                    if (value == default(com.torvinex.panda.proto.ClanFlagSprite))
                    {
                        value = new com.torvinex.panda.proto.ClanFlagSprite();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    string sprite = reader.ReadString();
                    if (sprite != default(string))
                    {
                        value.sprite = sprite;
                    }
                    continue;
                case 3:
                    if (value == default(com.torvinex.panda.proto.ClanFlagSprite))
                    {
                        value = new com.torvinex.panda.proto.ClanFlagSprite();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // If field 3 appears more than once, the last value read wins.
                    value.layer = reader.ReadInt32();
                    continue;
                default:
                    if (value == default(com.torvinex.panda.proto.ClanFlagSprite))
                    {
                        value = new com.torvinex.panda.proto.ClanFlagSprite();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // Any field number other than 1 to 3 is appended to the sprite's extension
                    // data, so Write can output it again after the layer field.
                    reader.AppendExtensionData(value);
                    continue;
            }
        }
        if (value == default(com.torvinex.panda.proto.ClanFlagSprite))
        {
            value = new com.torvinex.panda.proto.ClanFlagSprite();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
