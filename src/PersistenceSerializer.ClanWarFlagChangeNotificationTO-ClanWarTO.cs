public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    private static com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO Read(com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // sub-item, so the loop stops there. Because it dispatches on the field number, fields may
        // arrive in any order and may repeat; a later value of a repeated field overwrites an
        // earlier one.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The object is created only when the first field is seen, and the
                        // incoming instance is merged into when the caller passes one. NoteObject
                        // registers the new object with the reader before any nested read so that
                        // reference tracking can resolve it. The same block recurs in every case
                        // below.
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        var tmp = instance;
                        // Field 1 is length-delimited text. The null check means a null read
                        // result leaves any clanId already on a merged instance untouched.
                        string clanId = source.ReadString();
                        if (clanId != null)
                        {
                            tmp.clanId = clanId;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        var tmp = instance;
                        // The existing flagSetting is passed on so that the Read overload for its
                        // type can merge into it instead of replacing it. The nested result is
                        // assigned back only when it is non-null.
                        var tmp1 = instance.flagSetting;
                        // StartSubItem limits the reader to the length-prefixed bytes of field 2,
                        // so the nested Read loop stops at the sub-item's end instead of running
                        // into the outer message. The token must go back to EndSubItem before the
                        // next outer field is read.
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var flagSetting = Read(tmp1, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (flagSetting != null)
                        {
                            tmp.flagSetting = flagSetting;
                        }
                        break;
                    }
                default:
                    {
                        // Any field number other than 1 or 2 is not dropped. It is stored on the
                        // instance, and a write of the same object can emit it again through
                        // ProtoWriter.AppendExtensionData.
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // An empty payload never enters the loop, so this final check guarantees a non-null
        // result: reading zero bytes yields a default-valued object.
        if (instance == null)
        {
            var __newinst = new com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO();
            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
            instance = __newinst;
        }
        return instance;
    }
    /// <summary>
    /// Writes a ClanWarRewards as fields 2, 3 and 4, all varint int32. There is no field 1 here,
    /// and the matching Read keeps a field 1 found on the wire as extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanWarRewards instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted; a subclass instance is rejected here. A null instance
        // fails on GetType with a NullReferenceException, so callers must pass a real object.
        if (instance.GetType() != typeof(com.torvinex.panda.proto.ClanWarRewards))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanWarRewards), instance.GetType());
        }
        {
            // honourLevel is written even when it is zero, unlike the two fields below. For
            // example, honourLevel 0 emits the bytes 0x10 0x00, where the tag is (2 << 3) | 0.
            int honourLevel = instance.honourLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,  global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(honourLevel, dest);
        }
        {
            int premium = instance.premium;
            // A zero premium is skipped. A reader building a new object gets 0 either way, but
            // when merging into an existing object the skipped field leaves that object's old
            // value in place. clanXP below follows the same rule.
            if (premium != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,  global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(premium, dest);
            }
        }
        {
            int clanXP = instance.clanXP;
            if (clanXP != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,  global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(clanXP, dest);
            }
        }
        // Unknown fields kept by the Read counterpart are written after the known ones, so a
        // read-then-write round trip keeps them.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Mirrors the Write above. Cases 2 to 4 overwrite their int fields directly with whatever
    /// ReadInt32 returns. Fields absent from the stream keep the instance's current values, and the
    /// last occurrence of a repeated field wins.
    /// </summary>
    private static com.torvinex.panda.proto.ClanWarRewards Read(com.torvinex.panda.proto.ClanWarRewards instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 2:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRewards();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        // ReadInt32 decodes the varint. A negative int32 is ten bytes on the wire
                        // in standard protobuf encoding but reads back as the same number.
                        instance.honourLevel = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRewards();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.premium = source.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRewards();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.clanXP = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        // Field 1 and every number above 4 land here and are kept as extension
                        // data instead of failing the read.
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRewards();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // Same fallback as the other readers: an empty message still returns a new ClanWarRewards
        // with all of its ints at 0.
        if (instance == null)
        {
            var __newinst = new com.torvinex.panda.proto.ClanWarRewards();
            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
            instance = __newinst;
        }
        return instance;
    }
    /// <summary>
    /// Writes a ClanWarRewardV2Template as six fields. Which fields are skipped at their default
    /// differs from field to field, so the checks below are not interchangeable.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanWarRewardV2Template instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.panda.proto.ClanWarRewardV2Template))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanWarRewardV2Template), instance.GetType());
        }
        {
            string id = instance.id;
            // id is skipped only when null. An empty id is still written, as tag 0x0A, which is (1
            // << 3) | 2, followed by a zero length byte.
            if (id != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,  global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(id, dest);
            }
        }
        {
            // winningPosition and honourLevel are written unconditionally, so a template with both
            // at 0 still carries fields 2 and 3 on the wire.
            int winningPosition = instance.winningPosition;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,  global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(winningPosition, dest);
        }
        {
            int honourLevel = instance.honourLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,  global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(honourLevel, dest);
        }
        {
            int resourceAmount = instance.resourceAmount;
            // resourceAmount and clanXP are omitted at 0. On read, a new object then gets 0 for
            // them, just as if they had been sent.
            if (resourceAmount != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,  global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(resourceAmount, dest);
            }
        }
        {
            string resourceType = instance.resourceType;
            // resourceType is omitted when it is null and also when it is empty. Both cases
            // therefore produce no field 5 and cannot be told apart after a round trip.
            if (resourceType != null)
            {
                if (resourceType != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5,  global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(resourceType, dest);
                }
            }
        }
        {
            int clanXP = instance.clanXP;
            if (clanXP != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6,  global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(clanXP, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a ClanWarRewardV2Template field by field. Strings are applied only when non-null,
    /// while ints always overwrite.
    /// </summary>
    private static com.torvinex.panda.proto.ClanWarRewardV2Template Read(com.torvinex.panda.proto.ClanWarRewardV2Template instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRewardV2Template();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        var tmp = instance;
                        string id = source.ReadString();
                        if (id != null)
                        {
                            tmp.id = id;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRewardV2Template();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.winningPosition = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRewardV2Template();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.honourLevel = source.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRewardV2Template();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.resourceAmount = source.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRewardV2Template();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        var tmp = instance;
                        // A zero-length field 5 coming from another writer is stored as read. Only
                        // the Write above treats an empty resourceType as absent.
                        string resourceType = source.ReadString();
                        if (resourceType != null)
                        {
                            tmp.resourceType = resourceType;
                        }
                        break;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRewardV2Template();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.clanXP = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        // Unknown field numbers, including any above 6, are kept as extension
                        // data.
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRewardV2Template();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // Empty input still yields a new template rather than null.
        if (instance == null)
        {
            var __newinst = new com.torvinex.panda.proto.ClanWarRewardV2Template();
            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
            instance = __newinst;
        }
        return instance;
    }
    /// <summary>
    /// Writes a ClanWarRivalTO across eleven field numbers. Three of them are nested messages (5, 8
    /// and 9), each written by the Write overload for its own type.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanWarRivalTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.panda.proto.ClanWarRivalTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanWarRivalTO), instance.GetType());
        }
        {
            string clanId = instance.clanId;
            if (clanId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,  global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(clanId, dest);
            }
        }
        {
            // warPoints is written even when zero, while startTrophies and level below are skipped
            // at zero.
            int warPoints = instance.warPoints;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,  global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(warPoints, dest);
        }
        {
            int startTrophies = instance.startTrophies;
            if (startTrophies != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,  global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(startTrophies, dest);
            }
        }
        {
            int level = instance.level;
            if (level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,  global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
            }
        }
        {
            // A nested message goes out as a length-delimited field with WireType.String.
            // StartSubItem reserves the length prefix and EndSubItem completes it once the nested
            // Write has run, so the two calls must stay paired around it.
            var clanFlagSetting = instance.clanFlagSetting;
            if (clanFlagSetting != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5,  global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(clanFlagSetting, dest);
                Write(clanFlagSetting, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            int premiumPrize = instance.premiumPrize;
            if (premiumPrize != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6,  global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(premiumPrize, dest);
            }
        }
        {
            string clanName = instance.clanName;
            if (clanName != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7,  global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(clanName, dest);
            }
        }
        {
            // Each list element becomes its own field 8 entry, in list order, each with its own
            // length prefix. A null list and an empty list both write nothing, so a reader cannot
            // tell them apart.
            var placedWeapons = instance.placedWeapons;
            if (placedWeapons != null)
            {
                foreach (var item in placedWeapons)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8,  global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            // chestInWar follows the same nested pattern as clanFlagSetting and is skipped when
            // null.
            var chestInWar = instance.chestInWar;
            if (chestInWar != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9,  global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(chestInWar, dest);
                Write(chestInWar, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            // lastPointsUpdateTime is carried as text and is omitted when null or empty.
            string lastPointsUpdateTime = instance.lastPointsUpdateTime;
            if (lastPointsUpdateTime != null)
            {
                if (lastPointsUpdateTime != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10,  global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(lastPointsUpdateTime, dest);
                }
            }
        }
        {
            int finishPosition = instance.finishPosition;
            if (finishPosition != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11,  global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(finishPosition, dest);
            }
        }
        // Extension data is appended after field 11, so unknown fields always follow the known
        // ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a ClanWarRivalTO. The nested fields 5 and 9 merge into any existing objects, while
    /// field 8 is read as a run of repeated entries.
    /// </summary>
    private static com.torvinex.panda.proto.ClanWarRivalTO Read(com.torvinex.panda.proto.ClanWarRivalTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        var tmp = instance;
                        string clanId = source.ReadString();
                        if (clanId != null)
                        {
                            tmp.clanId = clanId;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.warPoints = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.startTrophies = source.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.level = source.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        var tmp = instance;
                        // Same merge rule as flagSetting: the current clanFlagSetting is passed to
                        // the nested Read and is replaced only by a non-null result.
                        var tmp1 = instance.clanFlagSetting;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var clanFlagSetting = Read(tmp1, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (clanFlagSetting != null)
                        {
                            tmp.clanFlagSetting = clanFlagSetting;
                        }
                        break;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.premiumPrize = source.ReadInt32();
                        break;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        var tmp = instance;
                        string clanName = source.ReadString();
                        if (clanName != null)
                        {
                            tmp.clanName = clanName;
                        }
                        break;
                    }
                case 8:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        var placedWeapons = instance.placedWeapons;
                        if (placedWeapons == null) placedWeapons = new global::System.Collections.Generic.List<com.torvinex.panda.proto.ActiveWarWeaponTO>();
                        // FieldNumber holds the header just read, here 8. The do-while reads the
                        // first entry, then TryReadFieldHeader(8) moves on only when the next
                        // header is also 8. For example, a stream of 8, 8, 7 reads two items in
                        // one pass and leaves 7 for the next outer iteration; an 8 that appears
                        // later, after other fields, enters this case again.
                        int num1 = source.FieldNumber;
                        do
                        {
                            var list = placedWeapons;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // No existing element is passed in, so nothing is merged into earlier
                            // list items. Each entry is read from its own sub-item.
                            var item = Read((com.torvinex.panda.proto.ActiveWarWeaponTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(num1));
                        break;
                    }
                case 9:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        var tmp = instance;
                        // chestInWar is merged the same way as clanFlagSetting: the existing value
                        // is handed to the nested Read and replaced only by a non-null result.
                        var tmp1 = instance.chestInWar;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var chestInWar = Read(tmp1, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (chestInWar != null)
                        {
                            tmp.chestInWar = chestInWar;
                        }
                        break;
                    }
                case 10:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        var tmp = instance;
                        // The time is stored exactly as the string read, with no parsing here.
                        string lastPointsUpdateTime = source.ReadString();
                        if (lastPointsUpdateTime != null)
                        {
                            tmp.lastPointsUpdateTime = lastPointsUpdateTime;
                        }
                        break;
                    }
                case 11:
                    {
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        instance.finishPosition = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        // Unknown field numbers, including any above 11, are preserved as
                        // extension data.
                        if (instance == null)
                        {
                            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
                            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                            instance = __newinst;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // Empty input still yields a new ClanWarRivalTO whose ints are 0.
        if (instance == null)
        {
            var __newinst = new com.torvinex.panda.proto.ClanWarRivalTO();
            global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
            instance = __newinst;
        }
        return instance;
    }
    /// <summary>
    /// Writes a standalone ClanWarStatusTO as field 1 varint. Each of the four named members maps
    /// to 0 to 3; Finished, for example, emits 0x08 0x03.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanWarStatusTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,  global::ProtoBuf.WireType.Variant, dest);
        switch (instance)
        {
            case com.torvinex.panda.proto.ClanWarStatusTO.NotInWar:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
                break;
            case com.torvinex.panda.proto.ClanWarStatusTO.WaitingForRivals:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                break;
            case com.torvinex.panda.proto.ClanWarStatusTO.InProgress:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                break;
            case com.torvinex.panda.proto.ClanWarStatusTO.Finished:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                break;
            default:
                // Any other value, such as an int cast to the enum outside that set, reaches
                // ThrowEnumException. This happens after the field header has already been written
                // to dest.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
                break;
        }
    }
    /// <summary>
    /// Reads a ClanWarStatusTO from a single varint. The incoming instance is not consulted; the
    /// result depends only on the number read.
    /// </summary>
    private static com.torvinex.panda.proto.ClanWarStatusTO Read(com.torvinex.panda.proto.ClanWarStatusTO instance, global::ProtoBuf.ProtoReader source)
    {
        com.torvinex.panda.proto.ClanWarStatusTO result = default(com.torvinex.panda.proto.ClanWarStatusTO);
        int num = source.ReadInt32();
        // Numbers 0 to 3 map back to the four members; for example, 2 becomes InProgress. Any
        // other number goes to ThrowEnumException, so an unknown status is not stored as a raw
        // value.
        switch (num)
        {
            case (int)0:
                result = com.torvinex.panda.proto.ClanWarStatusTO.NotInWar;
                break;
            case (int)1:
                result = com.torvinex.panda.proto.ClanWarStatusTO.WaitingForRivals;
                break;
            case (int)2:
                result = com.torvinex.panda.proto.ClanWarStatusTO.InProgress;
                break;
            case (int)3:
                result = com.torvinex.panda.proto.ClanWarStatusTO.Finished;
                break;
            default:
                source.ThrowEnumException(typeof(com.torvinex.panda.proto.ClanWarStatusTO), num);
                break;
        }
        return result;
    }
    /// <summary>
    /// Writes a ClanWarTO: repeated rivals, two int64 times, the status, two flags, two strings and
    /// a float, followed by extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanWarTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.panda.proto.ClanWarTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanWarTO), instance.GetType());
        }
        {
            // Every rival is written as its own field 1 entry through the ClanWarRivalTO writer
            // above. A null or empty rivals list emits nothing.
            var rivals = instance.rivals;
            if (rivals != null)
            {
                foreach (var item in rivals)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,  global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            // starttime and endtime are always written as int64 varints, even when 0. For example,
            // a value of 300 takes the two bytes 0xAC 0x02: the low seven bits carry a
            // continuation flag, and the remaining bits hold 2.
            long starttime = instance.starttime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,  global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(starttime, dest);
        }
        {
            long endtime = instance.endtime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,  global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(endtime, dest);
        }
        {
            // The status is always written, including NotInWar, as field 4 varint with the same 0
            // to 3 mapping as the standalone ClanWarStatusTO writer. An unlisted value throws
            // after the field 4 header is already in dest.
            var clanwarStatus = instance.clanwarStatus;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,  global::ProtoBuf.WireType.Variant, dest);
            switch (clanwarStatus)
            {
                case com.torvinex.panda.proto.ClanWarStatusTO.NotInWar:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
                    break;
                case com.torvinex.panda.proto.ClanWarStatusTO.WaitingForRivals:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                    break;
                case com.torvinex.panda.proto.ClanWarStatusTO.InProgress:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                    break;
                case com.torvinex.panda.proto.ClanWarStatusTO.Finished:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, clanwarStatus);
                    break;
            }
        }
        {
            // rewarded and isTerritoryWar are written only when true, so false and absent read the
            // same way on a new object.
            bool rewarded = instance.rewarded;
            if (rewarded != default(bool))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5,  global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(rewarded, dest);
            }
        }
        {
            // warId and territoryWarTemplateId are skipped when null or empty, so neither value
            // survives a round trip as an empty string distinct from null.
            string warId = instance.warId;
            if (warId != null)
            {
                if (warId != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6,  global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(warId, dest);
                }
            }
        }
        {
            string territoryWarTemplateId = instance.territoryWarTemplateId;
            if (territoryWarTemplateId != null)
            {
                if (territoryWarTemplateId != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7,  global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(territoryWarTemplateId, dest);
                }
            }
        }
        {
            bool isTerritoryWar = instance.isTerritoryWar;
            if (isTerritoryWar != default(bool))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8,  global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(isTerritoryWar, dest);
            }
        }
        {
            // rewardMultiplier uses WireType.Fixed32, which is always four little-endian bytes;
            // 1.5f is sent as tag 0x4D followed by 00 00 C0 3F. Because -0F == 0F in C#, a
            // negative zero is skipped too, while NaN compares unequal to 0F and is written.
            float rewardMultiplier = instance.rewardMultiplier;
            if (rewardMultiplier != 0F)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(rewardMultiplier, dest);
            }
        }
        // Unknown fields kept from an earlier read are appended last, after field 9.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
