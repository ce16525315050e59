public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes the message as field 1, then fields 2 and 3, then any unknown fields kept from an
    /// earlier read. Fields 2 and 3 are nested messages, each wrapped in its own length-prefixed
    /// block.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespDebugAttackPlayer obj, ProtoBuf.ProtoWriter dest) {
        // The type must match exactly, not just be assignable. A subclass is rejected because only
        // the base type's fields would be written, and its extra state would be lost without
        // warning.
        if ((object)obj.GetType() != (object)typeof(com.torvinex.panda.proto.RespDebugAttackPlayer)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespDebugAttackPlayer), obj.GetType());
        }

        // Unlike the optional fields below, this bool has no default check. Field 1 is emitted on
        // every write, even when false: one header byte plus one value byte, 0 or 1.
        bool canBeAttacked = obj.canBeAttacked;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(canBeAttacked, dest);
        com.torvinex.panda.proto.PlayerRivalTO playerRival = obj.playerRival;
        // A null nested object produces no header at all. The reader then never sees field 2 and
        // leaves whatever value the target object already holds.
        if ((object)playerRival != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // StartSubItem opens a length-prefixed block for the nested message, and EndSubItem
            // closes it using the returned token. The nested Write must run between the two calls,
            // and each token must be closed exactly once, in nesting order.
            ProtoBuf.SubItemToken rivalToken = ProtoBuf.ProtoWriter.StartSubItem(playerRival, dest);
            Write(playerRival, dest);
            ProtoBuf.ProtoWriter.EndSubItem(rivalToken, dest);
        }

        // Field 3 follows the same pattern as field 2: it is skipped when null, and otherwise
        // written as its own length-prefixed nested block.
        com.torvinex.panda.proto.ClanWarTO clanwar = obj.clanwar;
        if ((object)clanwar != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken clanWarToken = ProtoBuf.ProtoWriter.StartSubItem(clanwar, dest);
            Write(clanwar, dest);
            ProtoBuf.ProtoWriter.EndSubItem(clanWarToken, dest);
        }

        // Unknown fields captured by Read are appended after the known ones. A message from a peer
        // with extra field numbers can therefore pass through this code and be re-sent without
        // losing them.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Fills obj, or a new instance when obj is null, from fields arriving in any order. The loop
    /// stops when ReadFieldHeader returns zero or less, which happens at the end of the input or of
    /// the enclosing nested block.
    /// </summary>
    private static com.torvinex.panda.proto.RespDebugAttackPlayer Read(com.torvinex.panda.proto.RespDebugAttackPlayer obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    // The instance is created lazily, on whichever field arrives first, so the
                    // same block appears in every case. NoteObject registers it with the reader
                    // before its fields are filled.
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespDebugAttackPlayer created = new com.torvinex.panda.proto.RespDebugAttackPlayer();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    // If field 1 appears more than once, each read overwrites the last, so the
                    // final value in the stream wins.
                    obj.canBeAttacked = source.ReadBoolean();
                    continue;
                case 2:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespDebugAttackPlayer created = new com.torvinex.panda.proto.RespDebugAttackPlayer();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    // The existing nested value is handed to the nested Read as its starting
                    // object, the same way this method takes obj. If that value is null, the
                    // nested Read creates one.
                    com.torvinex.panda.proto.RespDebugAttackPlayer rivalTarget = obj;
                    com.torvinex.panda.proto.PlayerRivalTO currentRival = obj.playerRival;
                    // StartSubItem consumes the length prefix and limits the reader to that many
                    // bytes. This is why the nested Read's loop ends at the block boundary, and
                    // EndSubItem then returns the reader to this message.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.panda.proto.PlayerRivalTO readRival = Read(currentRival, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result leaves the current field value alone rather than clearing it.
                    if ((object)readRival != null) {
                        rivalTarget.playerRival = readRival;
                    }

                    continue;
                case 3:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespDebugAttackPlayer created = new com.torvinex.panda.proto.RespDebugAttackPlayer();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    // Field 3 is handled like field 2: the current clan war value is passed in as
                    // the starting object, and it is replaced only by a non-null result.
                    com.torvinex.panda.proto.RespDebugAttackPlayer clanWarTarget = obj;
                    com.torvinex.panda.proto.ClanWarTO currentClanWar = obj.clanwar;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.panda.proto.ClanWarTO readClanWar = Read(currentClanWar, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if ((object)readClanWar != null) {
                        clanWarTarget.clanwar = readClanWar;
                    }

                    continue;
                // Field numbers not listed above are kept as extension data on obj rather than
                // skipped. The Write method re-emits them through AppendExtensionData.
                default:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespDebugAttackPlayer created = new com.torvinex.panda.proto.RespDebugAttackPlayer();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    source.AppendExtensionData(obj);
                    continue;
            }
        }

        // An input with no fields still yields an object, never null. For example, a zero-length
        // payload skips the loop entirely, so a fresh instance with only its initial field values
        // is created and registered here.
        if ((object)obj == null) {
            com.torvinex.panda.proto.RespDebugAttackPlayer created = new com.torvinex.panda.proto.RespDebugAttackPlayer();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// This type has no declared fields. Only its exact type is checked and any stored extension
    /// data is written, so with none stored the encoded message is zero bytes long.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespDebugEndClanWar obj, ProtoBuf.ProtoWriter dest) {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.panda.proto.RespDebugEndClanWar)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespDebugEndClanWar), obj.GetType());
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// With no known fields there is no switch. Every field header read goes straight into
    /// extension data, after the lazily created instance is ensured.
    /// </summary>
    private static com.torvinex.panda.proto.RespDebugEndClanWar Read(com.torvinex.panda.proto.RespDebugEndClanWar obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if ((object)obj == null) {
                com.torvinex.panda.proto.RespDebugEndClanWar created = new com.torvinex.panda.proto.RespDebugEndClanWar();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }

            source.AppendExtensionData(obj);
        }

        // An empty input returns a new instance, so callers get an object even when nothing was
        // sent.
        if ((object)obj == null) {
            com.torvinex.panda.proto.RespDebugEndClanWar created = new com.torvinex.panda.proto.RespDebugEndClanWar();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes the single string field 1 and then extension data. The string is skipped when it is
    /// null or empty, so both of those encode identically.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespDebugGameContent obj, ProtoBuf.ProtoWriter dest) {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.panda.proto.RespDebugGameContent)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespDebugGameContent), obj.GetType());
        }

        string contentJson = obj.contentJson;
        // Both null and "" mean no field. After a round trip through this pair of methods, an
        // empty string comes back as whatever contentJson the fresh object starts with, not
        // necessarily "".
        if (contentJson != null && contentJson != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(contentJson, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads field 1 as a string and routes every other field number to extension data. As in the
    /// other Read methods, obj is created only when needed.
    /// </summary>
    private static com.torvinex.panda.proto.RespDebugGameContent Read(com.torvinex.panda.proto.RespDebugGameContent obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespDebugGameContent created = new com.torvinex.panda.proto.RespDebugGameContent();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    com.torvinex.panda.proto.RespDebugGameContent contentTarget = obj;
                    // A peer that explicitly sent an empty string still gets "" stored here. Only
                    // a null from ReadString leaves the field unchanged.
                    string contentJson = source.ReadString();
                    if (contentJson != null) {
                        contentTarget.contentJson = contentJson;
                    }

                    continue;
                default:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespDebugGameContent created = new com.torvinex.panda.proto.RespDebugGameContent();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    source.AppendExtensionData(obj);
                    continue;
            }
        }

        // An input without fields yields a new instance instead of null.
        if ((object)obj == null) {
            com.torvinex.panda.proto.RespDebugGameContent created = new com.torvinex.panda.proto.RespDebugGameContent();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Like the other field-less messages, this writes only the preserved extension data after the
    /// exact-type check.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespDebugGiveBonusBundle obj, ProtoBuf.ProtoWriter dest) {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.panda.proto.RespDebugGiveBonusBundle)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespDebugGiveBonusBundle), obj.GetType());
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Every incoming field is unknown to this type, so each one is appended as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.RespDebugGiveBonusBundle Read(com.torvinex.panda.proto.RespDebugGiveBonusBundle obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if ((object)obj == null) {
                com.torvinex.panda.proto.RespDebugGiveBonusBundle created = new com.torvinex.panda.proto.RespDebugGiveBonusBundle();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }

            source.AppendExtensionData(obj);
        }

        // An empty input still produces a registered new instance.
        if ((object)obj == null) {
            com.torvinex.panda.proto.RespDebugGiveBonusBundle created = new com.torvinex.panda.proto.RespDebugGiveBonusBundle();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Another field-less message: the exact-type check, then extension data only.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespDebugStartClanWar obj, ProtoBuf.ProtoWriter dest) {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.panda.proto.RespDebugStartClanWar)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespDebugStartClanWar), obj.GetType());
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// No field numbers are declared, so all fields read are stored as extension data and written
    /// back unchanged by Write.
    /// </summary>
    private static com.torvinex.panda.proto.RespDebugStartClanWar Read(com.torvinex.panda.proto.RespDebugStartClanWar obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if ((object)obj == null) {
                com.torvinex.panda.proto.RespDebugStartClanWar created = new com.torvinex.panda.proto.RespDebugStartClanWar();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }

            source.AppendExtensionData(obj);
        }

        // Guarantees a non-null return even when the input carries no fields.
        if ((object)obj == null) {
            com.torvinex.panda.proto.RespDebugStartClanWar created = new com.torvinex.panda.proto.RespDebugStartClanWar();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes the donation status as field 1, using explicit wire numbers 0 to 5, then extension
    /// data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespDonateTroop obj, ProtoBuf.ProtoWriter dest) {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.panda.proto.RespDonateTroop)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespDonateTroop), obj.GetType());
        }

        com.torvinex.panda.proto.TroopDonationStatus acceptStatus = obj.acceptStatus;
        // TroopDonationStatusUnknown is treated as the default and left out of the output. A
        // reader receiving no field 1 keeps the acceptStatus its object already has.
        if (acceptStatus != com.torvinex.panda.proto.TroopDonationStatus.TroopDonationStatusUnknown) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // Each enum member is mapped to a fixed wire number, so the encoding does not depend
            // on the enum's underlying values. Any other value, such as an int cast into the enum,
            // throws through ThrowEnumException.
            switch (acceptStatus) {
                case com.torvinex.panda.proto.TroopDonationStatus.TroopDonationStatusUnknown:
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case com.torvinex.panda.proto.TroopDonationStatus.RequestAccepted:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case com.torvinex.panda.proto.TroopDonationStatus.RequesterNotFound:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case com.torvinex.panda.proto.TroopDonationStatus.RequesterNotInClan:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case com.torvinex.panda.proto.TroopDonationStatus.RequesterInDiffClan:
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case com.torvinex.panda.proto.TroopDonationStatus.NoEnoughDonationSpace:
                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, acceptStatus);
                    break;
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static com.torvinex.panda.proto.RespDonateTroop Read(com.torvinex.panda.proto.RespDonateTroop obj, ProtoBuf.ProtoReader source) {
        // Declared outside the loop and overwritten on each field 1. If the field is repeated, the
        // last valid value is the one assigned.
        com.torvinex.panda.proto.TroopDonationStatus status = default(com.torvinex.panda.proto.TroopDonationStatus);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespDonateTroop created = new com.torvinex.panda.proto.RespDonateTroop();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    com.torvinex.panda.proto.RespDonateTroop statusTarget = obj;
                    // The raw varint is translated back through the same table the writer uses.
                    // For example, raw 4 gives RequesterInDiffClan, while raw 9 matches no case
                    // and throws.
                    int rawStatus = source.ReadInt32();
                    switch (rawStatus) {
                        case 0:
                            status = com.torvinex.panda.proto.TroopDonationStatus.TroopDonationStatusUnknown;
                            break;
                        case 1:
                            status = com.torvinex.panda.proto.TroopDonationStatus.RequestAccepted;
                            break;
                        case 2:
                            status = com.torvinex.panda.proto.TroopDonationStatus.RequesterNotFound;
                            break;
                        case 3:
                            status = com.torvinex.panda.proto.TroopDonationStatus.RequesterNotInClan;
                            break;
                        case 4:
                            status = com.torvinex.panda.proto.TroopDonationStatus.RequesterInDiffClan;
                            break;
                        case 5:
                            status = com.torvinex.panda.proto.TroopDonationStatus.NoEnoughDonationSpace;
                            break;
                        default:
                            source.ThrowEnumException(typeof(com.torvinex.panda.proto.TroopDonationStatus), rawStatus);
                            break;
                    }

                    // Assignment happens only after the mapping succeeds. A thrown enum exception
                    // leaves acceptStatus as it was.
                    statusTarget.acceptStatus = status;
                    continue;
                default:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespDonateTroop created = new com.torvinex.panda.proto.RespDonateTroop();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    // Unknown field numbers are preserved so that Write can append them again.
                    source.AppendExtensionData(obj);
                    continue;
            }
        }

        // An empty input returns a new instance rather than null.
        if ((object)obj == null) {
            com.torvinex.panda.proto.RespDonateTroop created = new com.torvinex.panda.proto.RespDonateTroop();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes the donation result as field 1, the taken resource as field 2 and the latest war
    /// chest as field 3, each only when it differs from its skip value.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespDonateWarChest obj, ProtoBuf.ProtoWriter dest) {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.panda.proto.RespDonateWarChest)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespDonateWarChest), obj.GetType());
        }

        com.torvinex.panda.proto.WarChestDonationResult result = obj.result;
        // donateSuccess is the value that is left out. Only donateNotInClan actually reaches the
        // switch and is written as 2; any value outside the two members throws.
        if (result != com.torvinex.panda.proto.WarChestDonationResult.donateSuccess) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // The wire numbers start at 1 here: donateSuccess maps to 1 and donateNotInClan to 2.
            // Zero is not part of this table.
            switch (result) {
                case com.torvinex.panda.proto.WarChestDonationResult.donateSuccess:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case com.torvinex.panda.proto.WarChestDonationResult.donateNotInClan:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, result);
                    break;
            }
        }

        // The nested resource is written only when non-null, inside its own length-prefixed block
        // opened and closed by the token pair.
        com.torvinex.panda.proto.ResourceTO resourceTaken = obj.resourceTaken;
        if ((object)resourceTaken != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken resourceToken = ProtoBuf.ProtoWriter.StartSubItem(resourceTaken, dest);
            Write(resourceTaken, dest);
            ProtoBuf.ProtoWriter.EndSubItem(resourceToken, dest);
        }

        // Field 3 uses the same nested pattern; a null war chest is simply omitted.
        com.torvinex.panda.proto.WarChestTO latestWarChest = obj.latestWarChest;
        if ((object)latestWarChest != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken warChestToken = ProtoBuf.ProtoWriter.StartSubItem(latestWarChest, dest);
            Write(latestWarChest, dest);
            ProtoBuf.ProtoWriter.EndSubItem(warChestToken, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static com.torvinex.panda.proto.RespDonateWarChest Read(com.torvinex.panda.proto.RespDonateWarChest obj, ProtoBuf.ProtoReader source) {
        // Holds the last decoded result across loop iterations. It is assigned to the object only
        // inside case 1.
        com.torvinex.panda.proto.WarChestDonationResult result = default(com.torvinex.panda.proto.WarChestDonationResult);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespDonateWarChest created = new com.torvinex.panda.proto.RespDonateWarChest();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    com.torvinex.panda.proto.RespDonateWarChest resultTarget = obj;
                    // Only raw values 1 and 2 are accepted. For example, raw 2 becomes
                    // donateNotInClan, while raw 0 or 3 throws through ThrowEnumException.
                    int rawResult = source.ReadInt32();
                    switch (rawResult) {
                        case 1:
                            result = com.torvinex.panda.proto.WarChestDonationResult.donateSuccess;
                            break;
                        case 2:
                            result = com.torvinex.panda.proto.WarChestDonationResult.donateNotInClan;
                            break;
                        default:
                            source.ThrowEnumException(typeof(com.torvinex.panda.proto.WarChestDonationResult), rawResult);
                            break;
                    }

                    // When field 1 is absent, as it is for donateSuccess on the write side, this
                    // line never runs and result stays at the object's initial value.
                    resultTarget.result = result;
                    continue;
                case 2:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespDonateWarChest created = new com.torvinex.panda.proto.RespDonateWarChest();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    // The current resource is passed in as the starting object for the nested
                    // Read, inside the length-limited block, and it is replaced only by a non-null
                    // result.
                    com.torvinex.panda.proto.RespDonateWarChest resourceTarget = obj;
                    com.torvinex.panda.proto.ResourceTO currentResource = obj.resourceTaken;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.panda.proto.ResourceTO readResource = Read(currentResource, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if ((object)readResource != null) {
                        resourceTarget.resourceTaken = readResource;
                    }

                    continue;
                case 3:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespDonateWarChest created = new com.torvinex.panda.proto.RespDonateWarChest();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    // Field 3 is read the same way; the war chest is replaced only when the nested
                    // Read returns an object.
                    com.torvinex.panda.proto.RespDonateWarChest warChestTarget = obj;
                    com.torvinex.panda.proto.WarChestTO currentWarChest = obj.latestWarChest;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.panda.proto.WarChestTO readWarChest = Read(currentWarChest, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if ((object)readWarChest != null) {
                        warChestTarget.latestWarChest = readWarChest;
                    }

                    continue;
                default:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespDonateWarChest created = new com.torvinex.panda.proto.RespDonateWarChest();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    // Fields other than 1 to 3 are kept as extension data for later re-writing.
                    source.AppendExtensionData(obj);
                    continue;
            }
        }

        // No fields in the input still yields a registered new instance.
        if ((object)obj == null) {
            com.torvinex.panda.proto.RespDonateWarChest created = new com.torvinex.panda.proto.RespDonateWarChest();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// The int status is always written as field 1, zero included. A negative value is encoded as a
    /// sign-extended varint of ten bytes.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespEnrollContest obj, ProtoBuf.ProtoWriter dest) {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.panda.proto.RespEnrollContest)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespEnrollContest), obj.GetType());
        }

        int status = obj.status;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(status, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static com.torvinex.panda.proto.RespEnrollContest Read(com.torvinex.panda.proto.RespEnrollContest obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespEnrollContest created = new com.torvinex.panda.proto.RespEnrollContest();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    // Field 1 is read as a plain int with no range check. A repeated field keeps
                    // its last value.
                    obj.status = source.ReadInt32();
                    continue;
                default:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespEnrollContest created = new com.torvinex.panda.proto.RespEnrollContest();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    source.AppendExtensionData(obj);
                    continue;
            }
        }

        // An empty input returns a new instance, which keeps status at its initial value.
        if ((object)obj == null) {
            com.torvinex.panda.proto.RespEnrollContest created = new com.torvinex.panda.proto.RespEnrollContest();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes up to three optional fields: two strings, omitted when null or empty, and a long,
    /// omitted when zero.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespEnrollLeague obj, ProtoBuf.ProtoWriter dest) {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.panda.proto.RespEnrollLeague)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespEnrollLeague), obj.GetType());
        }

        string leagueTemplateId = obj.leagueTemplateId;
        // An empty template id and a null one produce the same bytes, namely no field 1.
        if (leagueTemplateId != null && leagueTemplateId != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(leagueTemplateId, dest);
        }

        string roomId = obj.roomId;
        if (roomId != null && roomId != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(roomId, dest);
        }

        // Zero is treated as unset and omitted. A nonzero value, including a negative one, is
        // written as an int64 varint.
        long roomStartTime = obj.roomStartTime;
        if (roomStartTime != 0L) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(roomStartTime, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static com.torvinex.panda.proto.RespEnrollLeague Read(com.torvinex.panda.proto.RespEnrollLeague obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespEnrollLeague created = new com.torvinex.panda.proto.RespEnrollLeague();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    com.torvinex.panda.proto.RespEnrollLeague templateTarget = obj;
                    // Only a null from ReadString is ignored; an explicitly sent empty string is
                    // stored.
                    string leagueTemplateId = source.ReadString();
                    if (leagueTemplateId != null) {
                        templateTarget.leagueTemplateId = leagueTemplateId;
                    }

                    continue;
                case 2:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespEnrollLeague created = new com.torvinex.panda.proto.RespEnrollLeague();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    com.torvinex.panda.proto.RespEnrollLeague roomTarget = obj;
                    string roomId = source.ReadString();
                    if (roomId != null) {
                        roomTarget.roomId = roomId;
                    }

                    continue;
                case 3:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespEnrollLeague created = new com.torvinex.panda.proto.RespEnrollLeague();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    // The long is assigned directly. When field 3 is missing, roomStartTime keeps
                    // the object's initial value.
                    obj.roomStartTime = source.ReadInt64();
                    continue;
                default:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespEnrollLeague created = new com.torvinex.panda.proto.RespEnrollLeague();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    // Field numbers other than 1 to 3 are preserved as extension data.
                    source.AppendExtensionData(obj);
                    continue;
            }
        }

        // Even with no fields present, the caller receives a registered new instance.
        if ((object)obj == null) {
            com.torvinex.panda.proto.RespEnrollLeague created = new com.torvinex.panda.proto.RespEnrollLeague();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// status is always written as field 1, even when zero. The room id follows as field 2 only
    /// when it is non-empty.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespEnrollTournament obj, ProtoBuf.ProtoWriter dest) {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.panda.proto.RespEnrollTournament)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespEnrollTournament), obj.GetType());
        }

        int status = obj.status;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(status, dest);
        string tournamentRoomId = obj.tournamentRoomId;
        // A null or empty room id produces no field 2, so the reader leaves tournamentRoomId
        // untouched.
        if (tournamentRoomId != null && tournamentRoomId != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tournamentRoomId, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static com.torvinex.panda.proto.RespEnrollTournament Read(com.torvinex.panda.proto.RespEnrollTournament obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespEnrollTournament created = new com.torvinex.panda.proto.RespEnrollTournament();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    // Field 1 is taken as an int without validation, and a repeated field keeps
                    // its last value.
                    obj.status = source.ReadInt32();
                    continue;
                case 2:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespEnrollTournament created = new com.torvinex.panda.proto.RespEnrollTournament();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    com.torvinex.panda.proto.RespEnrollTournament roomTarget = obj;
                    // The string is stored unless ReadString returns null, so an explicitly sent
                    // empty string is kept.
                    string tournamentRoomId = source.ReadString();
                    if (tournamentRoomId != null) {
                        roomTarget.tournamentRoomId = tournamentRoomId;
                    }

                    continue;
                default:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespEnrollTournament created = new com.torvinex.panda.proto.RespEnrollTournament();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    source.AppendExtensionData(obj);
                    continue;
            }
        }

        // An input with no fields still returns a new, registered instance.
        if ((object)obj == null) {
            com.torvinex.panda.proto.RespEnrollTournament created = new com.torvinex.panda.proto.RespEnrollTournament();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes the replay as nested field 1 when present, then extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespGetBattleReplay obj, ProtoBuf.ProtoWriter dest) {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.panda.proto.RespGetBattleReplay)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespGetBattleReplay), obj.GetType());
        }

        com.torvinex.panda.proto.BattleReplayTO replay = obj.replay;
        // A null replay writes nothing for field 1, leaving the output with only extension data.
        if ((object)replay != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken replayToken = ProtoBuf.ProtoWriter.StartSubItem(replay, dest);
            Write(replay, dest);
            ProtoBuf.ProtoWriter.EndSubItem(replayToken, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the nested replay from field 1 into obj, creating obj if needed, and keeps all other
    /// fields as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.RespGetBattleReplay Read(com.torvinex.panda.proto.RespGetBattleReplay obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespGetBattleReplay created = new com.torvinex.panda.proto.RespGetBattleReplay();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    com.torvinex.panda.proto.RespGetBattleReplay replayTarget = obj;
                    // The existing replay is passed in as the starting object. The nested Read is
                    // confined to the length-prefixed block between StartSubItem and EndSubItem.
                    com.torvinex.panda.proto.BattleReplayTO currentReplay = obj.replay;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.panda.proto.BattleReplayTO readReplay = Read(currentReplay, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result keeps the current replay instead of clearing it.
                    if ((object)readReplay != null) {
                        replayTarget.replay = readReplay;
                    }

                    continue;
                default:
                    if ((object)obj == null) {
                        com.torvinex.panda.proto.RespGetBattleReplay created = new com.torvinex.panda.proto.RespGetBattleReplay();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }

                    source.AppendExtensionData(obj);
                    continue;
            }
        }

        // With no fields read, a new instance is created and registered so the method never
        // returns null.
        if ((object)obj == null) {
            com.torvinex.panda.proto.RespGetBattleReplay created = new com.torvinex.panda.proto.RespGetBattleReplay();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }
}
