/*
 * Reads and writes protocol buffer wire data for five message types: a queued-notification audit
 * change, a production item, a production queue, profile data and profile settings. Each Write
 * emits only fields that differ from that field's chosen default, nests child messages between
 * StartSubItem and EndSubItem, and ends by re-emitting any unknown fields kept on the instance.
 * Each Read loops over field headers, creates its target lazily and registers it with NoteObject,
 * merges into an instance passed in, and stores unrecognised field numbers as extension data.
 * Nested messages recurse into the Read or Write overload for the child type, so ProfileDataTO
 * pulls in ProfileSettingsTO and ProductionQueueTO pulls in ProductionItemTO.
 */
#pragma warning disable CS0612, CS1591
public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {


    /// <summary>
    /// Merges the current message into instance, or into a new object when instance is null, and
    /// returns it. Field 1 is a string, while fields 2 and 3 are nested messages. Each nested
    /// message is decoded by the Read overload that matches that field's declared type, and that
    /// overload receives the field's current value.
    /// </summary>
    private static com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange Read(com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange instance, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message, or at the end of the
        // sub-item the caller opened, which ends the loop.
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1: {
                    // Every case starts with this same lazy creation, so a message with no fields
                    // allocates nothing until the end of the method. NoteObject registers the new
                    // object with the reader before any of its fields are filled.
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange _tmp = new com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }

                    var obj = instance; var val = source.ReadString();
                    // A null result leaves any earlier value in place rather than clearing it.
                    if(val != null) obj.sequencedTimestamp = val;
                    continue;
                }
                case 2: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange _tmp = new com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    {
                        // Passing the current child lets a second occurrence of field 2 merge into
                        // the object built by the first, following the protobuf rule that repeated
                        // singular message fields merge.
                        var obj = instance; var _reference = instance.buildingAdded;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the recursive Read sees header 0 at the child's end.
                        // EndSubItem must then run with the same token to restore the outer limit
                        // before the next outer field is read.
                        var _token = ProtoBuf.ProtoReader.StartSubItem(source);
                        var _value = Read(_reference, source);
                        ProtoBuf.ProtoReader.EndSubItem(_token, source);
                        // Only a non-null result replaces the field, so a child that yields null
                        // keeps the previous value.
                        if(_value != null) obj.buildingAdded = _value;
                    } continue;
                }
                case 3: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange _tmp = new com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    {
                        var obj = instance; var _reference = instance.buildingUpgraded;
                        var _token = ProtoBuf.ProtoReader.StartSubItem(source);
                        var _value = Read(_reference, source);
                        ProtoBuf.ProtoReader.EndSubItem(_token, source);
                        if(_value != null) obj.buildingUpgraded = _value;
                    } continue;
                }
                default: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange _tmp = new com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    // Unknown field numbers are stored on the instance instead of being skipped,
                    // so a later Write of the same type can emit them again via
                    // ProtoWriter.AppendExtensionData.
                    source.AppendExtensionData(instance);
                    continue;
                }
            }

        }
        // Reached only when the message contained no fields at all, e.g. a zero-length
        // sub-message. The caller still gets a fresh registered object instead of null.
        if((object) instance == null) {
            com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange _tmp = new com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange();
            ProtoBuf.ProtoReader.NoteObject(_tmp, source);
            instance = _tmp;
        }
        return instance;
    }
    /// <summary>
    /// Writes id as field 1 and queuedTime as field 2, then any retained unknown fields. Here only
    /// a null id is skipped, so an empty string is still written, which differs from the
    /// ProductionQueueTO id rule.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ProductionItemTO instance, ProtoBuf.ProtoWriter dest) {
        // Only the exact type passes. For a derived instance this method would write just the base
        // fields, so it throws instead.
        if(((object)instance).GetType() != typeof(com.torvinex.panda.proto.ProductionItemTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ProductionItemTO), ((object)instance).GetType());
        {
            string val = instance.id;
            if(val != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            long val = instance.queuedTime;
            // Zero is treated as the default and not written. A nonzero value is a varint, e.g.
            // 100 takes one byte, while any negative value such as -1 takes ten.
            if(val != default(long)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
        }
        // Called last, so retained unknown fields follow the known ones; protobuf readers accept
        // fields in any order.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Scalar fields overwrite whatever instance held. A queuedTime of 0 is never written by the
    /// matching Write, so on reading, an absent field 2 leaves the target's value as it was.
    /// </summary>
    private static com.torvinex.panda.proto.ProductionItemTO Read(com.torvinex.panda.proto.ProductionItemTO instance, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProductionItemTO _tmp = new com.torvinex.panda.proto.ProductionItemTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }

                    var obj = instance; var val = source.ReadString();
                    if(val != null) obj.id = val;
                    continue;
                }
                case 2: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProductionItemTO _tmp = new com.torvinex.panda.proto.ProductionItemTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    instance.queuedTime = source.ReadInt64();
                    continue;
                }
                default: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProductionItemTO _tmp = new com.torvinex.panda.proto.ProductionItemTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }

        }
        if((object) instance == null) {
            com.torvinex.panda.proto.ProductionItemTO _tmp = new com.torvinex.panda.proto.ProductionItemTO();
            ProtoBuf.ProtoReader.NoteObject(_tmp, source);
            instance = _tmp;
        }
        return instance;
    }
    /// <summary>
    /// Writes id as field 1 unless null or empty, endTime as field 2 unless 0, each queuedIDs entry
    /// as its own field 4 record, productionBlocked as field 5 only when true, and each queuedItems
    /// entry as a length-delimited field 6 sub-message via the ProductionItemTO Write. Lists are
    /// unpacked, one header per element, so three IDs yield three field 4 headers. Field number 3
    /// is used by neither this Write nor the matching Read.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ProductionQueueTO instance, ProtoBuf.ProtoWriter dest) {
        if(((object)instance).GetType() != typeof(com.torvinex.panda.proto.ProductionQueueTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ProductionQueueTO), ((object)instance).GetType());
        {
            string val = instance.id;
            // An empty id is handled like null, e.g. "" produces no field 1 bytes at all.
            if(val != null && val != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // An endTime of 0 is omitted, so after reading, endTime is whatever the target
            // instance already held.
            long val = instance.endTime;
            if(val != default(long)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
        }
        { var val = instance.queuedIDs; if(val != null) { foreach(var item in ((System.Collections.Generic.List<string>)val)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(item, dest); } } }
        {
            // false is the default and is not written. true costs two bytes: the one-byte header
            // for field 5 with wire type Variant, then the value 1.
            bool val = instance.productionBlocked;
            if(val == true) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        { var val = instance.queuedItems; if(val != null) { foreach(var item in ((System.Collections.Generic.List<com.torvinex.panda.proto.ProductionItemTO>)val)) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest); var tok = ProtoBuf.ProtoWriter.StartSubItem(item, dest); Write(item, dest); ProtoBuf.ProtoWriter.EndSubItem(tok, dest); } } }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// The list locals are scratch variables reused by the repeated-field cases, and num holds the
    /// field number being repeated. Field 3, having no case of its own, falls to the default branch
    /// and is kept as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ProductionQueueTO Read(com.torvinex.panda.proto.ProductionQueueTO instance, ProtoBuf.ProtoReader source) {
        System.Collections.Generic.List<string> item;
        System.Collections.Generic.List<com.torvinex.panda.proto.ProductionItemTO> item0;
        int num;
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProductionQueueTO _tmp = new com.torvinex.panda.proto.ProductionQueueTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }

                    var obj = instance; var val = source.ReadString();
                    if(val != null) obj.id = val;
                    continue;
                }
                case 2: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProductionQueueTO _tmp = new com.torvinex.panda.proto.ProductionQueueTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    instance.endTime = source.ReadInt64();
                    continue;
                }
                case 4: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProductionQueueTO _tmp = new com.torvinex.panda.proto.ProductionQueueTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    item = instance.queuedIDs ?? new System.Collections.Generic.List<string>();

                    // num records the current field number, so TryReadFieldHeader consumes only
                    // directly following headers with that same number. Fields 4, 4, 5, 4 read two
                    // IDs in this pass, then field 5, then the last ID in a second pass through
                    // this case.
                    num = source.FieldNumber;
                    // A do-while is used because the header that brought control here is already
                    // consumed, so one value must be read before checking for more.
                    do item.Add(source.ReadString());
                    while(source.TryReadFieldHeader(num));
                    continue;
                }
                case 5: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProductionQueueTO _tmp = new com.torvinex.panda.proto.ProductionQueueTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    instance.productionBlocked = source.ReadBoolean();
                    continue;
                }
                case 6: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProductionQueueTO _tmp = new com.torvinex.panda.proto.ProductionQueueTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    item0 = instance.queuedItems ?? new System.Collections.Generic.List<com.torvinex.panda.proto.ProductionItemTO>();

                    num = source.FieldNumber;
                    do {
                        // Each element is read with a null target, so every field 6 record becomes
                        // a new ProductionItemTO rather than a merge into an existing element.
                        var obj = item0; var tok = ProtoBuf.ProtoReader.StartSubItem(source); var val = Read((com.torvinex.panda.proto.ProductionItemTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        obj.Add(val);
                    }
                    while(source.TryReadFieldHeader(num));
                    continue;
                }
                default: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProductionQueueTO _tmp = new com.torvinex.panda.proto.ProductionQueueTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }

        }
        if((object) instance == null) {
            com.torvinex.panda.proto.ProductionQueueTO _tmp = new com.torvinex.panda.proto.ProductionQueueTO();
            ProtoBuf.ProtoReader.NoteObject(_tmp, source);
            instance = _tmp;
        }
        return instance;
    }
    /// <summary>
    /// Writes settings as sub-message field 1 when non-null, then repeated fields 31 and 51 to 56
    /// in that order, each element with its own header. String and message lists use
    /// length-delimited records. videoGachaClaimTimes is written unpacked as varint field 56
    /// records. A null or empty list writes nothing.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ProfileDataTO instance, ProtoBuf.ProtoWriter dest) {
        if(((object)instance).GetType() != typeof(com.torvinex.panda.proto.ProfileDataTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ProfileDataTO), ((object)instance).GetType());
        {
            com.torvinex.panda.proto.ProfileSettingsTO obj = instance.settings;
            if(obj != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested Write so the settings are emitted
                // as one length-prefixed field 1 value. The token returned by the first call must
                // be handed to the second.
                var tok = ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                Write(obj, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }
        { var val = instance.rewardTokenIds; if(val != null) { foreach(var item in ((System.Collections.Generic.List<string>)val)) { ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(item, dest); } } }
        { var val = instance.starterPacks; if(val != null) { foreach(var item in ((System.Collections.Generic.List<com.torvinex.panda.proto.StarterPackDetailsTO>)val)) { ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.String, dest); var tok = ProtoBuf.ProtoWriter.StartSubItem(item, dest); Write(item, dest); ProtoBuf.ProtoWriter.EndSubItem(tok, dest); } } }
        { var val = instance.latestSessions; if(val != null) { foreach(var item in ((System.Collections.Generic.List<com.torvinex.panda.proto.SessionTO>)val)) { ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.String, dest); var tok = ProtoBuf.ProtoWriter.StartSubItem(item, dest); Write(item, dest); ProtoBuf.ProtoWriter.EndSubItem(tok, dest); } } }
        { var val = instance.badgeIds; if(val != null) { foreach(var item in ((System.Collections.Generic.List<string>)val)) { ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(item, dest); } } }
        { var val = instance.gachaClaimTimes; if(val != null) { foreach(var item in ((System.Collections.Generic.List<com.torvinex.panda.proto.GachaClaimTimeTO>)val)) { ProtoBuf.ProtoWriter.WriteFieldHeader(54, ProtoBuf.WireType.String, dest); var tok = ProtoBuf.ProtoWriter.StartSubItem(item, dest); Write(item, dest); ProtoBuf.ProtoWriter.EndSubItem(tok, dest); } } }
        { var val = instance.claimedGachaRewardIds; if(val != null) { foreach(var item in ((System.Collections.Generic.List<string>)val)) { ProtoBuf.ProtoWriter.WriteFieldHeader(55, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(item, dest); } } }
        { var val = instance.videoGachaClaimTimes; if(val != null) { foreach(var item in ((System.Collections.Generic.List<long>)val)) { ProtoBuf.ProtoWriter.WriteFieldHeader(56, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt64(item, dest); } } }
        // Retained unknown fields are written after field 56, the highest known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// The repeated cases share scratch locals: item serves fields 31, 53 and 55, which are all
    /// string lists, and item0 to item3 serve the four typed lists. Each case consumes its run of
    /// adjacent same-numbered records and then returns to the header loop.
    /// </summary>
    private static com.torvinex.panda.proto.ProfileDataTO Read(com.torvinex.panda.proto.ProfileDataTO instance, ProtoBuf.ProtoReader source) {
        System.Collections.Generic.List<string> item;
        System.Collections.Generic.List<com.torvinex.panda.proto.StarterPackDetailsTO> item0;
        System.Collections.Generic.List<com.torvinex.panda.proto.SessionTO> item1;
        System.Collections.Generic.List<com.torvinex.panda.proto.GachaClaimTimeTO> item2;
        System.Collections.Generic.List<long> item3;
        int num;
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileDataTO _tmp = new com.torvinex.panda.proto.ProfileDataTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    {
                        var obj = instance; var _reference = instance.settings;
                        var _token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The existing settings object, if any, is passed to the ProfileSettingsTO
                        // Read, so a second field 1 changes only the flags that record contains.
                        var _value = Read(_reference, source);
                        ProtoBuf.ProtoReader.EndSubItem(_token, source);
                        if(_value != null) obj.settings = _value;
                    } continue;
                }
                case 31: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileDataTO _tmp = new com.torvinex.panda.proto.ProfileDataTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    item = instance.rewardTokenIds ?? new System.Collections.Generic.List<string>();

                    // This uses the same adjacent-repeat pattern as queuedIDs; num is overwritten
                    // by each repeated case before use.
                    num = source.FieldNumber;
                    do item.Add(source.ReadString());
                    while(source.TryReadFieldHeader(num));
                    continue;
                }
                case 51: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileDataTO _tmp = new com.torvinex.panda.proto.ProfileDataTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    item0 = instance.starterPacks ?? new System.Collections.Generic.List<com.torvinex.panda.proto.StarterPackDetailsTO>();

                    num = source.FieldNumber;
                    do {
                        // Every element starts from null, so each field 51 record adds a separate
                        // entry.
                        var obj = item0; var tok = ProtoBuf.ProtoReader.StartSubItem(source); var val = Read((com.torvinex.panda.proto.StarterPackDetailsTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        obj.Add(val);
                    }
                    while(source.TryReadFieldHeader(num));
                    continue;
                }
                case 52: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileDataTO _tmp = new com.torvinex.panda.proto.ProfileDataTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    item1 = instance.latestSessions ?? new System.Collections.Generic.List<com.torvinex.panda.proto.SessionTO>();

                    num = source.FieldNumber;
                    do {
                        var obj = item1; var tok = ProtoBuf.ProtoReader.StartSubItem(source); var val = Read((com.torvinex.panda.proto.SessionTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        obj.Add(val);
                    }
                    while(source.TryReadFieldHeader(num));
                    continue;
                }
                case 53: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileDataTO _tmp = new com.torvinex.panda.proto.ProfileDataTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    item = instance.badgeIds ?? new System.Collections.Generic.List<string>();

                    num = source.FieldNumber;
                    do item.Add(source.ReadString());
                    while(source.TryReadFieldHeader(num));
                    continue;
                }
                case 54: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileDataTO _tmp = new com.torvinex.panda.proto.ProfileDataTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    item2 = instance.gachaClaimTimes ?? new System.Collections.Generic.List<com.torvinex.panda.proto.GachaClaimTimeTO>();

                    num = source.FieldNumber;
                    do {
                        var obj = item2; var tok = ProtoBuf.ProtoReader.StartSubItem(source); var val = Read((com.torvinex.panda.proto.GachaClaimTimeTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        obj.Add(val);
                    }
                    while(source.TryReadFieldHeader(num));
                    continue;
                }
                case 55: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileDataTO _tmp = new com.torvinex.panda.proto.ProfileDataTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    item = instance.claimedGachaRewardIds ?? new System.Collections.Generic.List<string>();

                    num = source.FieldNumber;
                    do item.Add(source.ReadString());
                    while(source.TryReadFieldHeader(num));
                    continue;
                }
                case 56: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileDataTO _tmp = new com.torvinex.panda.proto.ProfileDataTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    item3 = instance.videoGachaClaimTimes ?? new System.Collections.Generic.List<long>();

                    // Field 56 can arrive in two encodings. Unpacked has one varint per header,
                    // which is what this class's Write emits. Packed is a single length-delimited
                    // record holding back-to-back varints. For example, values 5 and 7 packed form
                    // one record of length 2 with bytes 05 07.
                    if(source.WireType != ProtoBuf.WireType.String) {
                        num = source.FieldNumber;
                        do item3.Add(source.ReadInt64());
                        while(source.TryReadFieldHeader(num));
                    }
                    else {
                        // The packed block is opened as a sub-item, so HasSubValue turns false at
                        // its end and stops the loop. EndSubItem then restores the outer limit.
                        var token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) item3.Add(source.ReadInt64());
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                }
                default: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileDataTO _tmp = new com.torvinex.panda.proto.ProfileDataTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }

        }
        if((object) instance == null) {
            com.torvinex.panda.proto.ProfileDataTO _tmp = new com.torvinex.panda.proto.ProfileDataTO();
            ProtoBuf.ProtoReader.NoteObject(_tmp, source);
            instance = _tmp;
        }
        return instance;
    }
    /// <summary>
    /// Writes seven optional bool fields that use two different defaults. music, sfx, campSplitting
    /// and fyberVideoAds are written only when false, while advancedMode, energySaving and
    /// hideGlobalChatRooster are written only when true. An instance with every flag at those
    /// defaults writes nothing except any extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ProfileSettingsTO instance, ProtoBuf.ProtoWriter dest) {
        if(((object)instance).GetType() != typeof(com.torvinex.panda.proto.ProfileSettingsTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ProfileSettingsTO), ((object)instance).GetType());
        {
            bool val = instance.music;
            // Because only false is written, a round trip of true depends on the reader's target
            // already holding true. The Read below leaves music untouched when field 1 is absent.
            if(val != true) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            bool val = instance.sfx;
            if(val != true) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            bool val = instance.advancedMode;
            // The opposite default from music: false is omitted and only true is written.
            if(val == true) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            bool val = instance.energySaving;
            if(val == true) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            bool val = instance.campSplitting;
            if(val != true) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            bool val = instance.hideGlobalChatRooster;
            if(val == true) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            bool val = instance.fyberVideoAds;
            if(val != true) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        // Unknown settings fields read earlier are appended after field 7, so they are written
        // back unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Each field that is present overwrites its flag. An absent field leaves the flag at whatever
    /// value instance already had, or at the value a new ProfileSettingsTO starts with. When the
    /// ProfileDataTO Read passes existing settings, only the flags present in the message change.
    /// </summary>
    private static com.torvinex.panda.proto.ProfileSettingsTO Read(com.torvinex.panda.proto.ProfileSettingsTO instance, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileSettingsTO _tmp = new com.torvinex.panda.proto.ProfileSettingsTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    instance.music = source.ReadBoolean();
                    continue;
                }
                case 2: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileSettingsTO _tmp = new com.torvinex.panda.proto.ProfileSettingsTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    instance.sfx = source.ReadBoolean();
                    continue;
                }
                case 3: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileSettingsTO _tmp = new com.torvinex.panda.proto.ProfileSettingsTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    instance.advancedMode = source.ReadBoolean();
                    continue;
                }
                case 4: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileSettingsTO _tmp = new com.torvinex.panda.proto.ProfileSettingsTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    instance.energySaving = source.ReadBoolean();
                    continue;
                }
                case 5: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileSettingsTO _tmp = new com.torvinex.panda.proto.ProfileSettingsTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    instance.campSplitting = source.ReadBoolean();
                    continue;
                }
                case 6: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileSettingsTO _tmp = new com.torvinex.panda.proto.ProfileSettingsTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    instance.hideGlobalChatRooster = source.ReadBoolean();
                    continue;
                }
                case 7: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileSettingsTO _tmp = new com.torvinex.panda.proto.ProfileSettingsTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    instance.fyberVideoAds = source.ReadBoolean();
                    continue;
                }
                // Field numbers above 7 or otherwise unlisted are kept as extension data, so the
                // Write above re-emits them.
                default: {
                    if((object) instance == null) {
                        com.torvinex.panda.proto.ProfileSettingsTO _tmp = new com.torvinex.panda.proto.ProfileSettingsTO();
                        ProtoBuf.ProtoReader.NoteObject(_tmp, source);
                        instance = _tmp;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }

        }
        if((object) instance == null) {
            com.torvinex.panda.proto.ProfileSettingsTO _tmp = new com.torvinex.panda.proto.ProfileSettingsTO();
            ProtoBuf.ProtoReader.NoteObject(_tmp, source);
            instance = _tmp;
        }
        return instance;
    }
}
#pragma warning restore CS0612, CS1591
