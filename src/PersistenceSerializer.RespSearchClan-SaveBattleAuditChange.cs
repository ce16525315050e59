public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads a RespSearchClan from the reader. It merges into value when one is passed, and
    /// otherwise creates an instance only when the first field arrives. ReadFieldHeader returns the
    /// next field number, and 0 at the end of the current message or sub-item, which ends the loop.
    /// A handled field jumps straight to the next header with continue. Any other number drops out
    /// of the switch into the shared tail below. For example, a stream holding field 2 = true and
    /// an unknown field 9 ends with unavailable set and field 9 kept as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.RespSearchClan Read(com.torvinex.panda.proto.RespSearchClan value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    // Every case starts with this lazy creation, so the object exists before any
                    // member is assigned. NoteObject registers the new instance with the reader
                    // before any nested content is read.
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespSearchClan created = new com.torvinex.panda.proto.RespSearchClan();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    // The list is taken from value.clans, or made new when that member is null.
                    // The loop below appends the decoded entries to this local list.
                    System.Collections.Generic.List<com.torvinex.panda.proto.ClanTO> clans = value.clans;
                    if (clans == null) {
                        clans = new System.Collections.Generic.List<com.torvinex.panda.proto.ClanTO>();
                    }
                    {
                        // Each entry of this repeated field arrives as its own length-delimited
                        // record with its own header. The current field number is kept so the loop
                        // can keep consuming entries while the next header carries the same
                        // number.
                        int fieldNumber = reader.FieldNumber;
                        int expectedField = fieldNumber;
                        do {
                            System.Collections.Generic.List<com.torvinex.panda.proto.ClanTO> list = clans;
                            // StartSubItem limits reading to the current entry's length, so the
                            // nested Read sees header 0 where the entry ends. EndSubItem must
                            // follow it to move the reader back to the outer message before the
                            // next header is read.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the ClanTO overload build a fresh object for each
                            // entry. Entries are never merged into one another.
                            com.torvinex.panda.proto.ClanTO item = Read((com.torvinex.panda.proto.ClanTO)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(expectedField));
                        // Skips the extension-data tail, because the entries were consumed above.
                        continue;
                    }
                }
                case 2: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespSearchClan created = new com.torvinex.panda.proto.RespSearchClan();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    // A repeated field 2 simply overwrites the flag, so the last occurrence on the
                    // wire wins.
                    value.unavailable = reader.ReadBoolean();
                    continue;
                }
            }
            // Reached only for a field number with no case above. The raw field is stored on the
            // object through IExtensible so that Write can append it again unchanged.
            if ((object)value == null) {
                com.torvinex.panda.proto.RespSearchClan created = new com.torvinex.panda.proto.RespSearchClan();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                value = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)(object)value);
        }
        // If the stream holds no fields, the loop never runs and value can still be null here.
        // This creates an empty instance, so callers always get an object back.
        if ((object)value == null) {
            com.torvinex.panda.proto.RespSearchClan created = new com.torvinex.panda.proto.RespSearchClan();
            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a RespSetLocaleConfig. It first rejects any runtime type other than exactly
    /// RespSetLocaleConfig by calling ThrowUnexpectedSubtype. Its one known field, localeConfig, is
    /// written as field 1 only when it is not null. Extension data captured during reading is
    /// appended after it.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespSetLocaleConfig value, ProtoBuf.ProtoWriter writer) {
        if ((object)((object)value).GetType() != typeof(com.torvinex.panda.proto.RespSetLocaleConfig)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespSetLocaleConfig), ((object)value).GetType());
        }
        com.torvinex.panda.proto.LocaleTO localeConfig = value.localeConfig;
        if (!((object)localeConfig == (object)null)) {
            // WireType.String marks a length-delimited record. StartSubItem reserves room for the
            // length, and EndSubItem fills it in once the nested bytes are known. The order of
            // header, StartSubItem, nested Write and EndSubItem has to stay as it is.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)localeConfig, writer);
            // The compiler picks the LocaleTO overload of Write from the static type, so the
            // nested object is encoded by that type's own writer.
            Write(localeConfig, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Runs after all known fields, so unknown fields kept by Read go back onto the wire after
        // them.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)value, writer);
    }

    /// <summary>
    /// Reads a RespSetLocaleConfig using the same loop shape as the other Read methods. Field 1 is
    /// merged into any existing localeConfig: a second field 1 on the wire updates the object built
    /// from the first one rather than replacing it.
    /// </summary>
    private static com.torvinex.panda.proto.RespSetLocaleConfig Read(com.torvinex.panda.proto.RespSetLocaleConfig value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if ((object)value == null) {
                    com.torvinex.panda.proto.RespSetLocaleConfig created = new com.torvinex.panda.proto.RespSetLocaleConfig();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    value = created;
                }
                // The alias holds the target object so the merged nested result can be stored back
                // after the sub-item is read.
                com.torvinex.panda.proto.RespSetLocaleConfig respSetLocaleConfig = value;
                com.torvinex.panda.proto.LocaleTO localeConfig = value.localeConfig;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The current localeConfig, which may be null, is handed to the nested Read so it
                // can update that object in place or create one.
                com.torvinex.panda.proto.LocaleTO localeConfig2 = Read(localeConfig, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // Only a non-null result is stored, so an existing localeConfig stays in place
                // when the nested Read returns null.
                if ((object)localeConfig2 != null) {
                    respSetLocaleConfig.localeConfig = localeConfig2;
                }
                continue;
            }
            if ((object)value == null) {
                com.torvinex.panda.proto.RespSetLocaleConfig created = new com.torvinex.panda.proto.RespSetLocaleConfig();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                value = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)(object)value);
        }
        if ((object)value == null) {
            com.torvinex.panda.proto.RespSetLocaleConfig created = new com.torvinex.panda.proto.RespSetLocaleConfig();
            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a RespSyncProfile as fields 2 to 7 in ascending order; this method writes no field 1.
    /// Sub-messages are skipped when null and the two longs are skipped when 0. Example:
    /// waitingTime = 0 and serverTime = 42 produce no field 3, then a field 4 header followed by
    /// the varint 42. Extension data is appended last.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespSyncProfile value, ProtoBuf.ProtoWriter writer) {
        // One token variable serves all four sub-messages, because each Start/End pair finishes
        // before the next one begins.
        ProtoBuf.SubItemToken token;
        if ((object)((object)value).GetType() != typeof(com.torvinex.panda.proto.RespSyncProfile)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespSyncProfile), ((object)value).GetType());
        }
        com.torvinex.panda.proto.PlayerStateTO playerState = value.playerState;
        if (!((object)playerState == (object)null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // The token opened here has to be closed by the EndSubItem just below, before the next
            // field header is written.
            token = ProtoBuf.ProtoWriter.StartSubItem((object)playerState, writer);
            Write(playerState, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        long waitingTime = value.waitingTime;
        // A 0 is not written, so a reader sees no field 3 and the member keeps whatever value a
        // new instance holds. Negative values go out as plain varints, which take ten bytes each.
        if (waitingTime != 0L) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(waitingTime, writer);
        }
        long serverTime = value.serverTime;
        // Same zero-skip rule as waitingTime; serverTime goes out as field 4.
        if (serverTime != 0L) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(serverTime, writer);
        }
        com.torvinex.panda.proto.GameContentTO gameContent = value.gameContent;
        // Each nested message below is written as its own length-delimited field, and a null
        // member leaves no trace on the wire.
        if (!((object)gameContent == (object)null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem((object)gameContent, writer);
            Write(gameContent, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        com.torvinex.panda.proto.NotificationsTO historicNotifications = value.historicNotifications;
        if (!((object)historicNotifications == (object)null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem((object)historicNotifications, writer);
            Write(historicNotifications, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        com.torvinex.panda.proto.LocaleTO locale = value.locale;
        if (!((object)locale == (object)null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem((object)locale, writer);
            Write(locale, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)value, writer);
    }

    /// <summary>
    /// Reads a RespSyncProfile, handling fields 2 to 7 and sending any other number, including 1,
    /// to extension data. The four nested messages are merged into whatever the members already
    /// hold, while the two longs are overwritten. Each case ends with continue so that handled
    /// fields never reach the extension tail.
    /// </summary>
    private static com.torvinex.panda.proto.RespSyncProfile Read(com.torvinex.panda.proto.RespSyncProfile value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 2: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespSyncProfile created = new com.torvinex.panda.proto.RespSyncProfile();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    // Keeps the target object for storing the merged PlayerStateTO after
                    // EndSubItem.
                    com.torvinex.panda.proto.RespSyncProfile respSyncProfile = value;
                    com.torvinex.panda.proto.PlayerStateTO playerState = value.playerState;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing the existing playerState lets its own Read merge new data into it. A
                    // null member results in a fresh object.
                    com.torvinex.panda.proto.PlayerStateTO playerState2 = Read(playerState, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // A null result leaves the current playerState as it was.
                    if ((object)playerState2 != null) {
                        respSyncProfile.playerState = playerState2;
                    }
                    continue;
                }
                case 3: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespSyncProfile created = new com.torvinex.panda.proto.RespSyncProfile();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    // Reads the varint written by Write. If field 3 appears more than once, the
                    // last value is kept.
                    value.waitingTime = reader.ReadInt64();
                    continue;
                }
                case 4: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespSyncProfile created = new com.torvinex.panda.proto.RespSyncProfile();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    // Field 4 works the same way as field 3 and is stored in serverTime.
                    value.serverTime = reader.ReadInt64();
                    continue;
                }
                case 5: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespSyncProfile created = new com.torvinex.panda.proto.RespSyncProfile();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.RespSyncProfile respSyncProfile2 = value;
                    com.torvinex.panda.proto.GameContentTO gameContent = value.gameContent;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing gameContent is passed in for merging, and the result is stored
                    // back only when it is not null.
                    com.torvinex.panda.proto.GameContentTO gameContent2 = Read(gameContent, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)gameContent2 != null) {
                        respSyncProfile2.gameContent = gameContent2;
                    }
                    continue;
                }
                case 6: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespSyncProfile created = new com.torvinex.panda.proto.RespSyncProfile();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.RespSyncProfile respSyncProfile3 = value;
                    com.torvinex.panda.proto.NotificationsTO historicNotifications = value.historicNotifications;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing historicNotifications object is passed in so that a repeated
                    // field 6 merges into one object.
                    com.torvinex.panda.proto.NotificationsTO notificationsTO = Read(historicNotifications, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)notificationsTO != null) {
                        respSyncProfile3.historicNotifications = notificationsTO;
                    }
                    continue;
                }
                case 7: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespSyncProfile created = new com.torvinex.panda.proto.RespSyncProfile();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.RespSyncProfile respSyncProfile4 = value;
                    com.torvinex.panda.proto.LocaleTO locale = value.locale;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing locale is passed in for merging, the same way as localeConfig
                    // in RespSetLocaleConfig.
                    com.torvinex.panda.proto.LocaleTO locale2 = Read(locale, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)locale2 != null) {
                        respSyncProfile4.locale = locale2;
                    }
                    continue;
                }
            }
            if ((object)value == null) {
                com.torvinex.panda.proto.RespSyncProfile created = new com.torvinex.panda.proto.RespSyncProfile();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                value = created;
            }
            // Keeps fields this reader does not handle, so a later Write can append them again.
            reader.AppendExtensionData((ProtoBuf.IExtensible)(object)value);
        }
        // Makes sure an empty stream still yields a RespSyncProfile instance.
        if ((object)value == null) {
            com.torvinex.panda.proto.RespSyncProfile created = new com.torvinex.panda.proto.RespSyncProfile();
            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a RespValidateReceipt. The result enum is written as field 1 only when its underlying
    /// value is not 0. Only the values 0, 1 and 2 are written, and any other underlying value goes
    /// to ThrowEnumException. The flags retry and bug are written only when true, and the two
    /// reward counts only when not zero. Extension data follows the known fields.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RespValidateReceipt value, ProtoBuf.ProtoWriter writer) {
        if ((object)((object)value).GetType() != typeof(com.torvinex.panda.proto.RespValidateReceipt)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RespValidateReceipt), ((object)value).GetType());
        }
        com.torvinex.panda.proto.ValidationResultType result = value.result;
        if (result != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Converts the enum to its integer case by case. For example, an underlying value of 2
            // writes the varint 2, while a value of 5 reaches the default branch.
            switch ((int)result) {
                case 0:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case 1:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case 2:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)result);
                    break;
            }
        }
        bool retry = value.retry;
        // A false flag is never written, so the reading side gets false only from the instance's
        // initial state.
        if (retry) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(retry, writer);
        }
        bool bug = value.bug;
        if (bug) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(bug, writer);
        }
        int currencyRewarded = value.currencyRewarded;
        // Zero counts are left out. Negative counts are written as ten-byte varints by WriteInt32.
        if (currencyRewarded != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(currencyRewarded, writer);
        }
        int onyxRewarded = value.onyxRewarded;
        if (onyxRewarded != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(onyxRewarded, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)value, writer);
    }

    /// <summary>
    /// Reads a RespValidateReceipt. Field 1 is checked against the enum's known numbers before it
    /// is stored. Fields 2 to 5 are read as plain booleans and ints, each later occurrence
    /// overwriting the earlier one. Other field numbers are kept as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.RespValidateReceipt Read(com.torvinex.panda.proto.RespValidateReceipt value, ProtoBuf.ProtoReader reader) {
        // Declared once, outside the loop, and assigned by the switch below before each store into
        // value.result.
        com.torvinex.panda.proto.ValidationResultType result = default(com.torvinex.panda.proto.ValidationResultType);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespValidateReceipt created = new com.torvinex.panda.proto.RespValidateReceipt();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.RespValidateReceipt respValidateReceipt = value;
                    // The raw varint has to be one of 0, 1 or 2. For example, a raw value of 3
                    // reaches the default branch, which passes the enum type and the number 3 to
                    // ThrowEnumException.
                    int rawResult = reader.ReadInt32();
                    switch (rawResult) {
                        case 0:
                            result = (com.torvinex.panda.proto.ValidationResultType)rawResult;
                            break;
                        case 1:
                            result = (com.torvinex.panda.proto.ValidationResultType)rawResult;
                            break;
                        case 2:
                            result = (com.torvinex.panda.proto.ValidationResultType)rawResult;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(com.torvinex.panda.proto.ValidationResultType), rawResult);
                            break;
                    }
                    // The checked value is copied onto the object through the alias taken above.
                    respValidateReceipt.result = result;
                    continue;
                }
                case 2: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespValidateReceipt created = new com.torvinex.panda.proto.RespValidateReceipt();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    // Field 2 is stored in retry. The writer emits it only when true, so a stream
                    // from Write carries true here.
                    value.retry = reader.ReadBoolean();
                    continue;
                }
                case 3: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespValidateReceipt created = new com.torvinex.panda.proto.RespValidateReceipt();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    value.bug = reader.ReadBoolean();
                    continue;
                }
                case 4: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespValidateReceipt created = new com.torvinex.panda.proto.RespValidateReceipt();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    // Both reward counts are read as signed 32-bit varints, matching WriteInt32 on
                    // the writing side.
                    value.currencyRewarded = reader.ReadInt32();
                    continue;
                }
                case 5: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RespValidateReceipt created = new com.torvinex.panda.proto.RespValidateReceipt();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    value.onyxRewarded = reader.ReadInt32();
                    continue;
                }
            }
            if ((object)value == null) {
                com.torvinex.panda.proto.RespValidateReceipt created = new com.torvinex.panda.proto.RespValidateReceipt();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                value = created;
            }
            // Any field outside 1 to 5 ends up here as extension data.
            reader.AppendExtensionData((ProtoBuf.IExtensible)(object)value);
        }
        if ((object)value == null) {
            com.torvinex.panda.proto.RespValidateReceipt created = new com.torvinex.panda.proto.RespValidateReceipt();
            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a RewardTokenTemplate as fields 1 to 9 in order. The id is written whenever it is not
    /// null, even when it is empty, while each of the other strings is skipped when null or empty.
    /// purchasePrice is skipped when 0. Unknown data captured on read is appended at the end.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.RewardTokenTemplate value, ProtoBuf.ProtoWriter writer) {
        if ((object)((object)value).GetType() != typeof(com.torvinex.panda.proto.RewardTokenTemplate)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RewardTokenTemplate), ((object)value).GetType());
        }
        string id = value.id;
        // Unlike the other strings, an empty id is still written. It therefore reaches the reader
        // as an empty string rather than being absent.
        if (id != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        string shopCategory = value.shopCategory;
        // Both null and "" are left off the wire, so after a round trip the member holds whatever
        // a new instance starts with, not necessarily "".
        if (shopCategory != null && !(shopCategory == "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(shopCategory, writer);
        }
        int purchasePrice = value.purchasePrice;
        // A purchasePrice of 0 is omitted, the same as the other numeric fields in this
        // serializer.
        if (purchasePrice != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(purchasePrice, writer);
        }
        string purchaseResource = value.purchaseResource;
        if (purchaseResource != null && !(purchaseResource == "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(purchaseResource, writer);
        }
        string shopNameKey = value.shopNameKey;
        if (shopNameKey != null && !(shopNameKey == "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(shopNameKey, writer);
        }
        string shopDescKey = value.shopDescKey;
        if (shopDescKey != null && !(shopDescKey == "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(shopDescKey, writer);
        }
        string reqNotMetKey = value.reqNotMetKey;
        if (reqNotMetKey != null && !(reqNotMetKey == "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(reqNotMetKey, writer);
        }
        string shopImage = value.shopImage;
        if (shopImage != null && !(shopImage == "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(shopImage, writer);
        }
        string shopConfirmKey = value.shopConfirmKey;
        if (shopConfirmKey != null && !(shopConfirmKey == "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(shopConfirmKey, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)value, writer);
    }

    /// <summary>
    /// Reads a RewardTokenTemplate, mapping fields 1 to 9 to the same members that Write emits in
    /// that order. Each string is assigned only when ReadString returns something other than null,
    /// so the member keeps its previous value otherwise. purchasePrice is overwritten directly.
    /// </summary>
    private static com.torvinex.panda.proto.RewardTokenTemplate Read(com.torvinex.panda.proto.RewardTokenTemplate value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RewardTokenTemplate created = new com.torvinex.panda.proto.RewardTokenTemplate();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.RewardTokenTemplate rewardTokenTemplate = value;
                    // The null check applies to every string case below.
                    string text = reader.ReadString();
                    if (text != null) {
                        rewardTokenTemplate.id = text;
                    }
                    continue;
                }
                case 2: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RewardTokenTemplate created = new com.torvinex.panda.proto.RewardTokenTemplate();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.RewardTokenTemplate rewardTokenTemplate2 = value;
                    string text2 = reader.ReadString();
                    if (text2 != null) {
                        rewardTokenTemplate2.shopCategory = text2;
                    }
                    continue;
                }
                case 3: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RewardTokenTemplate created = new com.torvinex.panda.proto.RewardTokenTemplate();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    // Field 3 is the only numeric member and is stored without a guard.
                    value.purchasePrice = reader.ReadInt32();
                    continue;
                }
                case 4: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RewardTokenTemplate created = new com.torvinex.panda.proto.RewardTokenTemplate();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.RewardTokenTemplate rewardTokenTemplate3 = value;
                    string text3 = reader.ReadString();
                    if (text3 != null) {
                        rewardTokenTemplate3.purchaseResource = text3;
                    }
                    continue;
                }
                case 5: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RewardTokenTemplate created = new com.torvinex.panda.proto.RewardTokenTemplate();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.RewardTokenTemplate rewardTokenTemplate4 = value;
                    string text4 = reader.ReadString();
                    if (text4 != null) {
                        rewardTokenTemplate4.shopNameKey = text4;
                    }
                    continue;
                }
                case 6: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RewardTokenTemplate created = new com.torvinex.panda.proto.RewardTokenTemplate();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.RewardTokenTemplate rewardTokenTemplate5 = value;
                    string text5 = reader.ReadString();
                    if (text5 != null) {
                        rewardTokenTemplate5.shopDescKey = text5;
                    }
                    continue;
                }
                case 7: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RewardTokenTemplate created = new com.torvinex.panda.proto.RewardTokenTemplate();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.RewardTokenTemplate rewardTokenTemplate6 = value;
                    string text6 = reader.ReadString();
                    if (text6 != null) {
                        rewardTokenTemplate6.reqNotMetKey = text6;
                    }
                    continue;
                }
                case 8: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RewardTokenTemplate created = new com.torvinex.panda.proto.RewardTokenTemplate();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.RewardTokenTemplate rewardTokenTemplate7 = value;
                    string text7 = reader.ReadString();
                    if (text7 != null) {
                        rewardTokenTemplate7.shopImage = text7;
                    }
                    continue;
                }
                case 9: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.RewardTokenTemplate created = new com.torvinex.panda.proto.RewardTokenTemplate();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.RewardTokenTemplate rewardTokenTemplate8 = value;
                    string text8 = reader.ReadString();
                    if (text8 != null) {
                        rewardTokenTemplate8.shopConfirmKey = text8;
                    }
                    continue;
                }
            }
            if ((object)value == null) {
                com.torvinex.panda.proto.RewardTokenTemplate created = new com.torvinex.panda.proto.RewardTokenTemplate();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                value = created;
            }
            // Fields above 9 or below 1 that reach this point are kept as extension data.
            reader.AppendExtensionData((ProtoBuf.IExtensible)(object)value);
        }
        if ((object)value == null) {
            com.torvinex.panda.proto.RewardTokenTemplate created = new com.torvinex.panda.proto.RewardTokenTemplate();
            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            value = created;
        }
        // A stream with no fields still produces an empty RewardTokenTemplate.
        return value;
    }

    /// <summary>
    /// Writes a SaveBattleAuditChange: battleResult as field 1 and battleReplay as field 2, each
    /// skipped when null. Every element of battleEntities is then written as its own field-4
    /// record. No field 3 is written. A null list and an empty list both write nothing for field 4.
    /// Extension data is appended last.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.SaveBattleAuditChange value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.SubItemToken token;
        if ((object)((object)value).GetType() != typeof(com.torvinex.panda.proto.SaveBattleAuditChange)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SaveBattleAuditChange), ((object)value).GetType());
        }
        com.torvinex.panda.proto.BattleResultTO battleResult = value.battleResult;
        if (!((object)battleResult == (object)null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // The shared token is reused across every sub-message in this method, since each pair
            // finishes before the next opens.
            token = ProtoBuf.ProtoWriter.StartSubItem((object)battleResult, writer);
            Write(battleResult, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        com.torvinex.panda.proto.BattleReplayTO battleReplay = value.battleReplay;
        if (!((object)battleReplay == (object)null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem((object)battleReplay, writer);
            Write(battleReplay, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        System.Collections.Generic.List<com.torvinex.panda.proto.EntityParamTO> battleEntities = value.battleEntities;
        if (battleEntities != null) {
            System.Collections.Generic.List<com.torvinex.panda.proto.EntityParamTO> list = battleEntities;
            {
                // Each entity gets its own field-4 header and length-delimited body. For example,
                // a list of three entities produces three consecutive field-4 records, which the
                // Read loop consumes one by one.
                foreach (com.torvinex.panda.proto.EntityParamTO item in list) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    token = ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Appended after the list, so unknown fields keep their place after all known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)value, writer);
    }

    /// <summary>
    /// Reads a SaveBattleAuditChange. It merges fields 1 and 2 into any existing nested objects and
    /// decodes field 4 entries one at a time. There is no case for field 3, so a field 3 on the
    /// wire is kept as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.SaveBattleAuditChange Read(com.torvinex.panda.proto.SaveBattleAuditChange value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.SaveBattleAuditChange created = new com.torvinex.panda.proto.SaveBattleAuditChange();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.SaveBattleAuditChange saveBattleAuditChange = value;
                    com.torvinex.panda.proto.BattleResultTO battleResult = value.battleResult;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing battleResult is handed to the nested Read so that repeated
                    // field-1 records merge into one object.
                    com.torvinex.panda.proto.BattleResultTO battleResult2 = Read(battleResult, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)battleResult2 != null) {
                        saveBattleAuditChange.battleResult = battleResult2;
                    }
                    continue;
                }
                case 2: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.SaveBattleAuditChange created = new com.torvinex.panda.proto.SaveBattleAuditChange();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    com.torvinex.panda.proto.SaveBattleAuditChange saveBattleAuditChange2 = value;
                    com.torvinex.panda.proto.BattleReplayTO battleReplay = value.battleReplay;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing battleReplay is passed in, and the result is stored only when
                    // it is not null.
                    com.torvinex.panda.proto.BattleReplayTO battleReplayTO = Read(battleReplay, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)battleReplayTO != null) {
                        saveBattleAuditChange2.battleReplay = battleReplayTO;
                    }
                    continue;
                }
                case 4: {
                    if ((object)value == null) {
                        com.torvinex.panda.proto.SaveBattleAuditChange created = new com.torvinex.panda.proto.SaveBattleAuditChange();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        value = created;
                    }
                    // Taken from value.battleEntities, or made new when that member is null. The
                    // decoded entities are appended to this local list.
                    System.Collections.Generic.List<com.torvinex.panda.proto.EntityParamTO> battleEntities = value.battleEntities;
                    if (battleEntities == null) {
                        battleEntities = new System.Collections.Generic.List<com.torvinex.panda.proto.EntityParamTO>();
                    }
                    {
                        // Kept so the loop can keep reading field-4 entries while the next header
                        // repeats the same number.
                        int fieldNumber = reader.FieldNumber;
                        int expectedField = fieldNumber;
                        do {
                            System.Collections.Generic.List<com.torvinex.panda.proto.EntityParamTO> list = battleEntities;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A null argument makes the EntityParamTO reader build a separate
                            // object for each entry.
                            com.torvinex.panda.proto.EntityParamTO item = Read((com.torvinex.panda.proto.EntityParamTO)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(expectedField));
                        continue;
                    }
                }
            }
            if ((object)value == null) {
                com.torvinex.panda.proto.SaveBattleAuditChange created = new com.torvinex.panda.proto.SaveBattleAuditChange();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                value = created;
            }
            // Unhandled field numbers, including 3, are stored as extension data here.
            reader.AppendExtensionData((ProtoBuf.IExtensible)(object)value);
        }
        // Makes sure a stream with no fields still returns a SaveBattleAuditChange instance.
        if ((object)value == null) {
            com.torvinex.panda.proto.SaveBattleAuditChange created = new com.torvinex.panda.proto.SaveBattleAuditChange();
            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            value = created;
        }
        return value;
    }
}
