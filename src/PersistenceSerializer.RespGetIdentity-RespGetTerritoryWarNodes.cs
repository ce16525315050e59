public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a RespGetIdentity into dest. The uid message is written as field 1 in
    /// length-delimited form. Any unknown fields kept from an earlier Read are appended after it,
    /// so they survive a read/write round trip.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespGetIdentity obj, ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted, because only the fields of RespGetIdentity are written.
        // A subclass instance makes ThrowUnexpectedSubtype throw. A null obj fails earlier, at the
        // GetType call.
        if(obj.GetType() != typeof(com.torvinex.panda.proto.RespGetIdentity))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespGetIdentity), obj.GetType());
        }
        com.torvinex.panda.proto.IdentityTO tmp = obj.uid;
        // A null uid writes nothing for field 1, so a reader merging this message leaves its own
        // uid untouched.
        if (tmp != null) { 
            // The header for field 1 with wire type String (2) encodes as (1 << 3) | 2 = 10, the
            // single byte 0x0A.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested Write so the length prefix covers
            // exactly the bytes the IdentityTO overload emits. The token must go back to
            // EndSubItem for the same level, and nesting must close in reverse order.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
            Write(tmp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Extension data is appended after all known fields. Unknown fields therefore follow field
        // 1 in the output, whatever their original position.
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
    }

    /// <summary>
    /// Reads field headers until ReadFieldHeader returns 0, which marks the end of this message or
    /// sub-item. When obj is non-null, fields are merged into that instance. When it is null, an
    /// instance is created on the first field or at the end.
    /// </summary>
    private static com.torvinex.panda.proto.RespGetIdentity Read(com.torvinex.panda.proto.RespGetIdentity obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field numbers this method does not map are stored as extension data on the
                // instance, so Write can emit them again. The instance must exist first because it
                // holds that store.
                default:
                    // NoteObject registers the new instance with the reader right after
                    // construction and before any of its fields are filled. The same
                    // create-and-note step repeats in every case because whichever field arrives
                    // first decides where creation happens.
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetIdentity(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetIdentity(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        com.torvinex.panda.proto.RespGetIdentity obj_deref = obj;
                        // The existing uid is passed to the nested Read, so a second field-1
                        // entry, or a pre-filled obj, is merged into the same IdentityTO rather
                        // than replaced.
                        com.torvinex.panda.proto.IdentityTO val = obj.uid;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.IdentityTO newval = Read(val, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The nested Read returns its target or a new instance. The null check
                        // only guards the assignment.
                        if(newval != null) {
                            obj_deref.uid = newval;
                        }
                    }
                    break;
            }
        }
        // Empty input gives no headers, so obj may still be null here. A fresh empty instance is
        // then returned, so callers never receive null.
        if(obj == null) { obj = new com.torvinex.panda.proto.RespGetIdentity(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes each ProfileTO in topPlayers as its own field-1 entry, not as a packed block. A null
    /// list and an empty list both produce no field-1 bytes, so they cannot be told apart after
    /// reading.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespGetLeaderboard obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.panda.proto.RespGetLeaderboard))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespGetLeaderboard), obj.GetType());
        }
        System.Collections.Generic.List<com.torvinex.panda.proto.ProfileTO> list = obj.topPlayers;
        if (list != null) { 
            // The List enumerator is a struct, disposed in finally. If the list is changed while
            // Write runs, MoveNext throws InvalidOperationException.
            System.Collections.Generic.List<com.torvinex.panda.proto.ProfileTO>.Enumerator enumerator = list.GetEnumerator();
            try {
                while(enumerator.MoveNext()) {
                    com.torvinex.panda.proto.ProfileTO tmp = enumerator.Current;
                    // Every element repeats the header 0x0A followed by its own length prefix.
                    // Three players produce three separate length-delimited entries.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
    }

    /// <summary>
    /// Same loop and lazy creation as the RespGetIdentity Read. Field 1 is a repeated ProfileTO;
    /// every other number goes to extension data.
    /// </summary>
    private static com.torvinex.panda.proto.RespGetLeaderboard Read(com.torvinex.panda.proto.RespGetLeaderboard obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetLeaderboard(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetLeaderboard(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        // Reuses obj.topPlayers when it is present, so entries read here are
                        // appended after whatever the list already held instead of replacing them.
                        System.Collections.Generic.List<com.torvinex.panda.proto.ProfileTO> tmp17 = obj.topPlayers;
                        if(tmp17 == null) tmp17 = new System.Collections.Generic.List<com.torvinex.panda.proto.ProfileTO>();
                        // The current field number is saved so the loop below can keep consuming
                        // entries that carry the same number.
                        int tmp16 = source.FieldNumber;
                        // ReadFieldHeader has already consumed the first header, hence do-while.
                        // TryReadFieldHeader consumes the next header only if its number matches.
                        // Three adjacent field-1 entries are read in one pass. A field-1 entry
                        // that appears after some other field re-enters this case and appends
                        // again.
                        do {
                            System.Collections.Generic.List<com.torvinex.panda.proto.ProfileTO> val = tmp17;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element is read into a fresh instance, since null is passed.
                            // Repeated entries therefore stay separate elements, unlike a singular
                            // nested field, which merges.
                            com.torvinex.panda.proto.ProfileTO newval = Read(((com.torvinex.panda.proto.ProfileTO)null), source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            val.Add(newval);
                        } while(source.TryReadFieldHeader(tmp16));
                    }
                    break;
            }
        }
        if(obj == null) { obj = new com.torvinex.panda.proto.RespGetLeaderboard(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes a RespGetLeagueRoom using default-skipping rules. An empty or null template id and
    /// zero scores are left out. The players list is emitted as one field-2 entry per element.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespGetLeagueRoom obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.panda.proto.RespGetLeagueRoom))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespGetLeagueRoom), obj.GetType());
        }
        string tmp = obj.leagueTemplateId;
        if (tmp != null) { 
            // Both null and "" skip field 1. Reading such output leaves leagueTemplateId at
            // whatever the target already held.
            if (tmp != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        System.Collections.Generic.List<com.torvinex.panda.proto.PlayerTournamentTO> list = obj.players;
        if (list != null) { 
            System.Collections.Generic.List<com.torvinex.panda.proto.PlayerTournamentTO>.Enumerator enumerator = list.GetEnumerator();
            try {
                while(enumerator.MoveNext()) {
                    com.torvinex.panda.proto.PlayerTournamentTO tmp19 = enumerator.Current;
                    // The header for field 2 with wire type String is (2 << 3) | 2 = 18, the byte
                    // 0x12, repeated before every player.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp19, dest);
                    Write(tmp19, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        long tmp3 = obj.streakScore;
        // A zero score is omitted. For example, streakScore 5 is written as 0x18 0x05, since (3 <<
        // 3) | 0 = 24. WriteInt64 as a plain varint encodes a negative value in ten bytes.
        if (tmp3 != ((long)0)) { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(tmp3, dest);
        }
        long tmp4 = obj.maxStreakScore;
        // maxStreakScore follows the same rule as field 4, with header byte 0x20. The two scores
        // are written independently, with no check that one bounds the other.
        if (tmp4 != ((long)0)) { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(tmp4, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
    }

    /// <summary>
    /// Merges fields 1 to 4 into obj, or into a lazily created instance. Scalar and string fields
    /// take the last value seen; the players list accumulates.
    /// </summary>
    private static com.torvinex.panda.proto.RespGetLeagueRoom Read(com.torvinex.panda.proto.RespGetLeagueRoom obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetLeagueRoom(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetLeagueRoom(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        com.torvinex.panda.proto.RespGetLeagueRoom obj_deref24 = obj;
                        // A later field-1 entry overwrites an earlier one, so the last template id
                        // wins.
                        string newval24 = source.ReadString();
                        if(newval24 != null) {
                            obj_deref24.leagueTemplateId = newval24;
                        }
                    }
                    break;
                case 2:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetLeagueRoom(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        // Reuses the existing players list so new entries are appended, following
                        // the same same-number run pattern as the leaderboard list.
                        System.Collections.Generic.List<com.torvinex.panda.proto.PlayerTournamentTO> tmp25 = obj.players;
                        if(tmp25 == null) tmp25 = new System.Collections.Generic.List<com.torvinex.panda.proto.PlayerTournamentTO>();
                        int tmp24 = source.FieldNumber;
                        do {
                            System.Collections.Generic.List<com.torvinex.panda.proto.PlayerTournamentTO> val = tmp25;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            com.torvinex.panda.proto.PlayerTournamentTO newval = Read(((com.torvinex.panda.proto.PlayerTournamentTO)null), source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            val.Add(newval);
                        } while(source.TryReadFieldHeader(tmp24));
                    }
                    break;
                case 3:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetLeagueRoom(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        // Overwrites streakScore. If field 3 is absent, which the writer does for
                        // zero, a pre-filled obj keeps its previous value rather than being reset
                        // to 0.
                        obj.streakScore = source.ReadInt64();
                    }
                    break;
                case 4:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetLeagueRoom(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        // maxStreakScore has the same last-wins and absent-keeps-old behaviour as
                        // field 3.
                        obj.maxStreakScore = source.ReadInt64();
                    }
                    break;
            }
        }
        if(obj == null) { obj = new com.torvinex.panda.proto.RespGetLeagueRoom(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes the news feed flag and payload. Unlike the long fields in this file, the bool is
    /// written unconditionally.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespGetNewsFeed obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.panda.proto.RespGetNewsFeed))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespGetNewsFeed), obj.GetType());
        }
        bool tmp = obj.newNewsFeedExists;
            // false still costs two bytes, 0x08 0x00; true is 0x08 0x01. A reader therefore always
            // sees field 1, even when the value is false.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(tmp, dest);
        byte[] tmp3 = obj.newsFeed;
        // Only a null array is skipped. An empty non-null array is still written as header 0x12
        // followed by length 0x00.
        if (tmp3 != null) { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteBytes(tmp3, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
    }

    private static com.torvinex.panda.proto.RespGetNewsFeed Read(com.torvinex.panda.proto.RespGetNewsFeed obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNewsFeed(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNewsFeed(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        // Last occurrence wins. Because the writer always emits field 1, a full
                        // round trip always sets this flag.
                        obj.newNewsFeedExists = source.ReadBoolean();
                    }
                    break;
                case 2:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNewsFeed(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        com.torvinex.panda.proto.RespGetNewsFeed obj_deref = obj;
                        byte[] val = obj.newsFeed;
                        // AppendBytes appends the bytes read to the existing array instead of
                        // replacing it. If newsFeed already holds 3 bytes and field 2 carries 2
                        // more, the result is 5 bytes. Two field-2 entries are concatenated the
                        // same way.
                        byte[] newval = ProtoBuf.ProtoReader.AppendBytes(val, source);
                        if(newval != null) {
                            obj_deref.newsFeed = newval;
                        }
                    }
                    break;
            }
        }
        if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNewsFeed(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes each NodeProgressTO in nodeProgress as a separate field-1 entry. A null or empty list
    /// writes nothing but extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespGetNodeProgress obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.panda.proto.RespGetNodeProgress))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespGetNodeProgress), obj.GetType());
        }
        System.Collections.Generic.List<com.torvinex.panda.proto.NodeProgressTO> list = obj.nodeProgress;
        if (list != null) { 
            System.Collections.Generic.List<com.torvinex.panda.proto.NodeProgressTO>.Enumerator enumerator = list.GetEnumerator();
            try {
                while(enumerator.MoveNext()) {
                    com.torvinex.panda.proto.NodeProgressTO tmp = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
    }

    /// <summary>
    /// Same repeated-message read pattern as topPlayers. Entries append to an existing nodeProgress
    /// list, and unmapped fields become extension data.
    /// </summary>
    private static com.torvinex.panda.proto.RespGetNodeProgress Read(com.torvinex.panda.proto.RespGetNodeProgress obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNodeProgress(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNodeProgress(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        System.Collections.Generic.List<com.torvinex.panda.proto.NodeProgressTO> tmp17 = obj.nodeProgress;
                        if(tmp17 == null) tmp17 = new System.Collections.Generic.List<com.torvinex.panda.proto.NodeProgressTO>();
                        int tmp16 = source.FieldNumber;
                        do {
                            System.Collections.Generic.List<com.torvinex.panda.proto.NodeProgressTO> val = tmp17;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // A fresh NodeProgressTO is read for each entry, so no two entries
                            // share an instance.
                            com.torvinex.panda.proto.NodeProgressTO newval = Read(((com.torvinex.panda.proto.NodeProgressTO)null), source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            val.Add(newval);
                        } while(source.TryReadFieldHeader(tmp16));
                    }
                    break;
            }
        }
        if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNodeProgress(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes the optional village message as field 1, length-delimited. A null village is skipped.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespGetNodeWorld obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.panda.proto.RespGetNodeWorld))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespGetNodeWorld), obj.GetType());
        }
        com.torvinex.panda.proto.VillageTO tmp = obj.village;
        if (tmp != null) { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
            Write(tmp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
    }

    /// <summary>
    /// Merges field 1 into the existing village when one is present, so repeated field-1 entries
    /// combine into one VillageTO.
    /// </summary>
    private static com.torvinex.panda.proto.RespGetNodeWorld Read(com.torvinex.panda.proto.RespGetNodeWorld obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNodeWorld(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNodeWorld(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        com.torvinex.panda.proto.RespGetNodeWorld obj_deref = obj;
                        com.torvinex.panda.proto.VillageTO val = obj.village;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The current village is passed in, making this a merge rather than a
                        // replacement. Values already in the village survive unless the input
                        // overrides them.
                        com.torvinex.panda.proto.VillageTO newval = Read(val, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if(newval != null) {
                            obj_deref.village = newval;
                        }
                    }
                    break;
            }
        }
        if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNodeWorld(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes startTime as field 1 and historicNotifications as field 2. startTime is written even
    /// when it is zero.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespGetNotifications obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.panda.proto.RespGetNotifications))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespGetNotifications), obj.GetType());
        }
        long tmp = obj.startTime;
            // A startTime of 0 is still emitted, as 0x08 0x00. A negative value takes ten bytes as
            // a plain int64 varint.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
        com.torvinex.panda.proto.NotificationsTO tmp2 = obj.historicNotifications;
        // A null historicNotifications omits field 2 entirely.
        if (tmp2 != null) { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp2, dest);
            Write(tmp2, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
    }

    private static com.torvinex.panda.proto.RespGetNotifications Read(com.torvinex.panda.proto.RespGetNotifications obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNotifications(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNotifications(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        // Overwrites startTime, so the last field-1 entry wins.
                        obj.startTime = source.ReadInt64();
                    }
                    break;
                case 2:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNotifications(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        com.torvinex.panda.proto.RespGetNotifications obj_deref = obj;
                        com.torvinex.panda.proto.NotificationsTO val = obj.historicNotifications;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Merges into the existing NotificationsTO when one is present, as with
                        // the other singular nested fields in this file.
                        com.torvinex.panda.proto.NotificationsTO newval = Read(val, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if(newval != null) {
                            obj_deref.historicNotifications = newval;
                        }
                    }
                    break;
            }
        }
        if(obj == null) { obj = new com.torvinex.panda.proto.RespGetNotifications(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes playerState under field number 2; nothing is written under field 1. The write order
    /// is playerState first, then extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespGetProfile obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.panda.proto.RespGetProfile))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespGetProfile), obj.GetType());
        }
        com.torvinex.panda.proto.PlayerStateTO tmp = obj.playerState;
        if (tmp != null) { 
            // The header for field 2 with wire type String is byte 0x12.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
            Write(tmp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
    }

    /// <summary>
    /// Only field 2 is mapped. A field-1 entry in the input falls to the default case and is kept
    /// as extension data, so Write emits it again after playerState.
    /// </summary>
    private static com.torvinex.panda.proto.RespGetProfile Read(com.torvinex.panda.proto.RespGetProfile obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetProfile(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 2:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetProfile(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        com.torvinex.panda.proto.RespGetProfile obj_deref = obj;
                        com.torvinex.panda.proto.PlayerStateTO val = obj.playerState;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The existing playerState is merged with the incoming one rather than
                        // replaced.
                        com.torvinex.panda.proto.PlayerStateTO newval = Read(val, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if(newval != null) {
                            obj_deref.playerState = newval;
                        }
                    }
                    break;
            }
        }
        if(obj == null) { obj = new com.torvinex.panda.proto.RespGetProfile(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes each ClanLeaderboardTO in topClans as a separate field-1 entry. A null or empty list
    /// emits no field-1 bytes.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespGetTerritoryWarLeaderboard obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.panda.proto.RespGetTerritoryWarLeaderboard))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespGetTerritoryWarLeaderboard), obj.GetType());
        }
        System.Collections.Generic.List<com.torvinex.panda.proto.ClanLeaderboardTO> list = obj.topClans;
        if (list != null) { 
            System.Collections.Generic.List<com.torvinex.panda.proto.ClanLeaderboardTO>.Enumerator enumerator = list.GetEnumerator();
            try {
                while(enumerator.MoveNext()) {
                    com.torvinex.panda.proto.ClanLeaderboardTO tmp = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
    }

    /// <summary>
    /// Reads repeated field 1 into topClans, appending to any entries already there. All other
    /// numbers go to extension data.
    /// </summary>
    private static com.torvinex.panda.proto.RespGetTerritoryWarLeaderboard Read(com.torvinex.panda.proto.RespGetTerritoryWarLeaderboard obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetTerritoryWarLeaderboard(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetTerritoryWarLeaderboard(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        System.Collections.Generic.List<com.torvinex.panda.proto.ClanLeaderboardTO> tmp17 = obj.topClans;
                        if(tmp17 == null) tmp17 = new System.Collections.Generic.List<com.torvinex.panda.proto.ClanLeaderboardTO>();
                        int tmp16 = source.FieldNumber;
                        do {
                            System.Collections.Generic.List<com.torvinex.panda.proto.ClanLeaderboardTO> val = tmp17;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each clan entry is decoded into its own new instance.
                            com.torvinex.panda.proto.ClanLeaderboardTO newval = Read(((com.torvinex.panda.proto.ClanLeaderboardTO)null), source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            val.Add(newval);
                        } while(source.TryReadFieldHeader(tmp16));
                    }
                    break;
            }
        }
        if(obj == null) { obj = new com.torvinex.panda.proto.RespGetTerritoryWarLeaderboard(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes the nodes list under field number 2, with header byte 0x12 for each node. No field-1
    /// bytes are produced.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespGetTerritoryWarNodes obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.panda.proto.RespGetTerritoryWarNodes))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespGetTerritoryWarNodes), obj.GetType());
        }
        System.Collections.Generic.List<com.torvinex.panda.proto.TerritoryNodeTO> list = obj.nodes;
        if (list != null) { 
            System.Collections.Generic.List<com.torvinex.panda.proto.TerritoryNodeTO>.Enumerator enumerator = list.GetEnumerator();
            try {
                while(enumerator.MoveNext()) {
                    com.torvinex.panda.proto.TerritoryNodeTO tmp = enumerator.Current;
                    // Each TerritoryNodeTO gets its own header and length prefix, so the encoding
                    // is repeated and not packed.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
    }

    /// <summary>
    /// Only field 2 is mapped to nodes. A field-1 entry, like any other unmapped number, is kept as
    /// extension data and re-emitted by Write.
    /// </summary>
    private static com.torvinex.panda.proto.RespGetTerritoryWarNodes Read(com.torvinex.panda.proto.RespGetTerritoryWarNodes obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetTerritoryWarNodes(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 2:
                    if(obj == null) { obj = new com.torvinex.panda.proto.RespGetTerritoryWarNodes(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    {
                        System.Collections.Generic.List<com.torvinex.panda.proto.TerritoryNodeTO> tmp17 = obj.nodes;
                        if(tmp17 == null) tmp17 = new System.Collections.Generic.List<com.torvinex.panda.proto.TerritoryNodeTO>();
                        // Adjacent field-2 entries are consumed in one do-while pass. Field-2
                        // entries that are not adjacent re-enter the case and keep appending.
                        int tmp16 = source.FieldNumber;
                        do {
                            System.Collections.Generic.List<com.torvinex.panda.proto.TerritoryNodeTO> val = tmp17;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            com.torvinex.panda.proto.TerritoryNodeTO newval = Read(((com.torvinex.panda.proto.TerritoryNodeTO)null), source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            val.Add(newval);
                        } while(source.TryReadFieldHeader(tmp16));
                    }
                    break;
            }
        }
        // With no fields in the input, a new empty RespGetTerritoryWarNodes is still created and
        // noted, so the result is never null.
        if(obj == null) { obj = new com.torvinex.panda.proto.RespGetTerritoryWarNodes(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

}
