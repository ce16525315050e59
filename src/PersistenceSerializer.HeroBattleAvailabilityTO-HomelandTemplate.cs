/*
 * Converts hero and homeland message objects to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as one slice of a partial TypeModel. Each Write
 * rejects subclasses and emits fields in ascending field-number order, mostly omitting nulls,
 * empty strings and zeros. It ends by replaying any unknown fields held in the object's extension
 * data. Each Read loops over field headers until the current message or sub-item ends, creating
 * the target lazily and registering it with the reader, so passing an existing object merges into
 * it. HeroDamagesTO nests HeroDamageTO entries as length-prefixed sub-messages, and the overload
 * for each step is picked by static type.
 */
using System;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes one HeroBattleAvailabilityTO into the current message body, while the caller supplies
    /// any enclosing header and length. obj must be non-null, since GetType on a null reference
    /// throws NullReferenceException.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.HeroBattleAvailabilityTO obj, global::ProtoBuf.ProtoWriter writer) {
        // The comparison is exact, so a subclass instance throws here. Otherwise it would be
        // written with only the base fields and its extra members dropped.
        if((((object)obj).GetType() != typeof(global::com.torvinex.panda.proto.HeroBattleAvailabilityTO))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.HeroBattleAvailabilityTO), ((object)obj).GetType());
        }
        {
            // Only null suppresses this field, unlike most strings in this document. An empty
            // string is still written as header 0x0A plus a zero length byte, so on read it
            // replaces the target's value.
            string __tmp_type = obj.type;
            if((__tmp_type != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_type, writer);
            }
        }
        {
            // There is no default check, so available is always emitted. A false value costs two
            // bytes (header 0x10, value 0x00), and a reader merging into an existing object always
            // gets the flag overwritten.
            bool __tmp_available = obj.available;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(__tmp_available, writer);
        }
        // Writes back fields that an earlier Read did not recognise and stored as extension data.
        // They go after the known fields, so unknown data survives a read-modify-write cycle.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields into obj, or into a fresh instance if obj is null, so callers must use the
    /// return value. An existing obj is merged into, and fields absent from the stream keep their
    /// current values.
    /// </summary>
    private static global::com.torvinex.panda.proto.HeroBattleAvailabilityTO Read(global::com.torvinex.panda.proto.HeroBattleAvailabilityTO obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader yields 0 at the end of the stream or of the current length-limited
        // sub-item, which ends the loop. The field number alone picks the case.
        while((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                // The instance is created lazily on the first field seen. NoteObject registers it
                // with the reader as the object under construction before any of its members are
                // filled.
                if((obj == default(global::com.torvinex.panda.proto.HeroBattleAvailabilityTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroBattleAvailabilityTO()), reader);
                }
                {
                    // A null result leaves the previous value intact. An empty string is assigned,
                    // so "" from the wire replaces whatever the target held.
                    string val = reader.ReadString();
                    if((val != null)) {
                        obj.type = val;
                    }
                }
                break;
                case 2:
                if((obj == default(global::com.torvinex.panda.proto.HeroBattleAvailabilityTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroBattleAvailabilityTO()), reader);
                }
                // Each occurrence of field 2 overwrites the flag, so if the stream repeats it, the
                // last one wins.
                obj.available = reader.ReadBoolean();
                break;
                default:
                if((obj == default(global::com.torvinex.panda.proto.HeroBattleAvailabilityTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroBattleAvailabilityTO()), reader);
                }
                // Fields with unrecognised numbers are kept in obj's extension data rather than
                // discarded. This is what lets AppendExtensionData in Write emit them again.
                reader.AppendExtensionData(obj);
                break;
            }
        }
        // A message with zero fields never enters the switch, so this step guarantees a non-null
        // result with every member at its default.
        if((obj == default(global::com.torvinex.panda.proto.HeroBattleAvailabilityTO))) {
            global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroBattleAvailabilityTO()), reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes each damages entry as a repeated field 1. A null list and an empty list both write
    /// nothing, so the two cases are indistinguishable on the wire.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.HeroDamagesTO obj, global::ProtoBuf.ProtoWriter writer) {
        if((((object)obj).GetType() != typeof(global::com.torvinex.panda.proto.HeroDamagesTO))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.HeroDamagesTO), ((object)obj).GetType());
        }
        {
            System.Collections.Generic.List<com.torvinex.panda.proto.HeroDamageTO> list = obj.damages;
            if((list != null)) {
                // The List enumerator is used directly, so if the list is changed while this loop
                // runs, MoveNext throws InvalidOperationException.
                System.Collections.Generic.List<com.torvinex.panda.proto.HeroDamageTO>.Enumerator enumerator = list.GetEnumerator();
                while(enumerator.MoveNext()) {
                    global::com.torvinex.panda.proto.HeroDamageTO objItem = enumerator.Current;
                    // Field 1 with the length-delimited String wire type gives header byte 0x0A,
                    // which is followed by a length prefix and the nested item's bytes.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem reserves room for the length before the item's size is known,
                    // and EndSubItem fills it in afterwards. These three calls must stay in this
                    // order and pair one to one, with the token tying them together.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)objItem, writer);
                    // Overload resolution by static type selects the HeroDamageTO Write, which
                    // repeats the exact-type check for each entry.
                    Write(objItem, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a HeroDamagesTO whose only known field is 1, holding repeated HeroDamageTO
    /// sub-messages. Every other field number goes to extension data.
    /// </summary>
    private static global::com.torvinex.panda.proto.HeroDamagesTO Read(global::com.torvinex.panda.proto.HeroDamagesTO obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                if((obj == default(global::com.torvinex.panda.proto.HeroDamagesTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroDamagesTO()), reader);
                }
                {
                    System.Collections.Generic.List<com.torvinex.panda.proto.HeroDamageTO> list = obj.damages;
                    if((list == null)) {
                        list = new System.Collections.Generic.List<com.torvinex.panda.proto.HeroDamageTO>();
                    }
                    // Keeping the field number lets the do/while consume a run of consecutive
                    // field-1 entries in one visit. For example, three back-to-back entries loop
                    // three times. An entry after some other field re-enters case 1 on a later
                    // pass of the outer loop.
                    int field = reader.FieldNumber;
                    do {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read's header loop returns 0 at the item's end.
                        // EndSubItem then restores the outer limit.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing default makes Read create a new HeroDamageTO for each entry
                        // instead of merging into an earlier one.
                        global::com.torvinex.panda.proto.HeroDamageTO item = Read(default(global::com.torvinex.panda.proto.HeroDamageTO), reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while((reader.TryReadFieldHeader(field)));
                }
                break;
                default:
                if((obj == default(global::com.torvinex.panda.proto.HeroDamagesTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroDamagesTO()), reader);
                }
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if((obj == default(global::com.torvinex.panda.proto.HeroDamagesTO))) {
            global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroDamagesTO()), reader);
        }
        return obj;
    }
    /// <summary>
    /// Both HeroDamageTO fields are dropped at their defaults. An entry with heroId null or "" and
    /// healthRemaining 0 therefore encodes to zero bytes and appears in its parent only as header
    /// 0x0A and length 0x00.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.HeroDamageTO obj, global::ProtoBuf.ProtoWriter writer) {
        if((((object)obj).GetType() != typeof(global::com.torvinex.panda.proto.HeroDamageTO))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.HeroDamageTO), ((object)obj).GetType());
        }
        {
            string __tmp_heroId = obj.heroId;
            // Null and "" are both treated as unset and skipped. On read, absence leaves heroId at
            // whatever the target held, so an empty heroId does not round-trip as distinct from
            // null.
            if(((__tmp_heroId != null)
                        && (__tmp_heroId != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_heroId, writer);
            }
        }
        {
            // Zero is skipped. A negative value is sign-extended to 64 bits as a varint and takes
            // ten bytes, so -1 becomes header 0x10, then nine 0xFF bytes and 0x01.
            int __tmp_healthRemaining = obj.healthRemaining;
            if((__tmp_healthRemaining != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__tmp_healthRemaining, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Uses the same lazy-create-and-merge pattern: field 1 sets heroId, field 2 sets
    /// healthRemaining, and other numbers go to extension data.
    /// </summary>
    private static global::com.torvinex.panda.proto.HeroDamageTO Read(global::com.torvinex.panda.proto.HeroDamageTO obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                if((obj == default(global::com.torvinex.panda.proto.HeroDamageTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroDamageTO()), reader);
                }
                {
                    string val = reader.ReadString();
                    if((val != null)) {
                        obj.heroId = val;
                    }
                }
                break;
                case 2:
                if((obj == default(global::com.torvinex.panda.proto.HeroDamageTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroDamageTO()), reader);
                }
                // ReadInt32 undoes the sign extension, so the ten-byte -1 written above reads back
                // as -1.
                obj.healthRemaining = reader.ReadInt32();
                break;
                default:
                if((obj == default(global::com.torvinex.panda.proto.HeroDamageTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroDamageTO()), reader);
                }
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if((obj == default(global::com.torvinex.panda.proto.HeroDamageTO))) {
            global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroDamageTO()), reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes HeroTemplate fields 1 to 11 in order, followed by extension data. id is written
    /// whenever it is non-null, while the other strings and the numbers are dropped when empty or
    /// zero.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.HeroTemplate obj, global::ProtoBuf.ProtoWriter writer) {
        if((((object)obj).GetType() != typeof(global::com.torvinex.panda.proto.HeroTemplate))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.HeroTemplate), ((object)obj).GetType());
        }
        {
            // Like HeroBattleAvailabilityTO.type, id is only null-checked, so an empty id still
            // produces header 0x0A and a zero length.
            string __tmp_id = obj.id;
            if((__tmp_id != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_id, writer);
            }
        }
        {
            string __tmp_heroType = obj.heroType;
            if(((__tmp_heroType != null)
                        && (__tmp_heroType != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_heroType, writer);
            }
        }
        {
            int __tmp_heroLevel = obj.heroLevel;
            if((__tmp_heroLevel != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__tmp_heroLevel, writer);
            }
        }
        {
            string __tmp_troopTemplateId = obj.troopTemplateId;
            if(((__tmp_troopTemplateId != null)
                        && (__tmp_troopTemplateId != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_troopTemplateId, writer);
            }
        }
        {
            // This field follows the same rule as rechargeTimeForDeath, upgradePrice and
            // upgradeTime: zero is omitted. A zero therefore cannot overwrite a non-zero value
            // when the bytes are read into an existing template.
            int __tmp_rechargeTimePerHp = obj.rechargeTimePerHp;
            if((__tmp_rechargeTimePerHp != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__tmp_rechargeTimePerHp, writer);
            }
        }
        {
            int __tmp_rechargeTimeForDeath = obj.rechargeTimeForDeath;
            if((__tmp_rechargeTimeForDeath != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__tmp_rechargeTimeForDeath, writer);
            }
        }
        {
            string __tmp_upgradeResource = obj.upgradeResource;
            if(((__tmp_upgradeResource != null)
                        && (__tmp_upgradeResource != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_upgradeResource, writer);
            }
        }
        {
            int __tmp_upgradePrice = obj.upgradePrice;
            if((__tmp_upgradePrice != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__tmp_upgradePrice, writer);
            }
        }
        {
            int __tmp_upgradeTime = obj.upgradeTime;
            if((__tmp_upgradeTime != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__tmp_upgradeTime, writer);
            }
        }
        {
            string __tmp_tokenRequired = obj.tokenRequired;
            if(((__tmp_tokenRequired != null)
                        && (__tmp_tokenRequired != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_tokenRequired, writer);
            }
        }
        {
            // Float equality skips both 0.0 and -0.0 but writes NaN, because NaN compares unequal
            // to everything. Fixed32 always takes four little-endian bytes after header (11<<3)|5
            // = 93, or 0x5D.
            float __tmp_rechargeTimeSecsPerHp = obj.rechargeTimeSecsPerHp;
            if((__tmp_rechargeTimeSecsPerHp != 0F)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(__tmp_rechargeTimeSecsPerHp, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Cases 1 to 11 mirror the Write order, but the loop accepts fields in any order, and a
    /// repeated scalar keeps the last value read.
    /// </summary>
    private static global::com.torvinex.panda.proto.HeroTemplate Read(global::com.torvinex.panda.proto.HeroTemplate obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
                }
                {
                    string val = reader.ReadString();
                    if((val != null)) {
                        obj.id = val;
                    }
                }
                break;
                case 2:
                if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
                }
                {
                    string val = reader.ReadString();
                    if((val != null)) {
                        obj.heroType = val;
                    }
                }
                break;
                case 3:
                if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
                }
                obj.heroLevel = reader.ReadInt32();
                break;
                case 4:
                if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
                }
                {
                    string val = reader.ReadString();
                    if((val != null)) {
                        obj.troopTemplateId = val;
                    }
                }
                break;
                case 5:
                if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
                }
                obj.rechargeTimePerHp = reader.ReadInt32();
                break;
                case 6:
                if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
                }
                obj.rechargeTimeForDeath = reader.ReadInt32();
                break;
                case 7:
                if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
                }
                {
                    string val = reader.ReadString();
                    if((val != null)) {
                        obj.upgradeResource = val;
                    }
                }
                break;
                case 8:
                if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
                }
                obj.upgradePrice = reader.ReadInt32();
                break;
                case 9:
                if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
                }
                obj.upgradeTime = reader.ReadInt32();
                break;
                case 10:
                if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
                }
                {
                    string val = reader.ReadString();
                    if((val != null)) {
                        obj.tokenRequired = val;
                    }
                }
                break;
                case 11:
                if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
                }
                // ReadSingle decodes the four-byte Fixed32 form that WriteSingle produces for
                // field 11.
                obj.rechargeTimeSecsPerHp = reader.ReadSingle();
                break;
                default:
                if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
                }
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if((obj == default(global::com.torvinex.panda.proto.HeroTemplate))) {
            global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTemplate()), reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes a HeroTO's type, level and two 64-bit values, each dropped when empty or zero.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.HeroTO obj, global::ProtoBuf.ProtoWriter writer) {
        if((((object)obj).GetType() != typeof(global::com.torvinex.panda.proto.HeroTO))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.HeroTO), ((object)obj).GetType());
        }
        {
            string __tmp_type = obj.type;
            if(((__tmp_type != null)
                        && (__tmp_type != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_type, writer);
            }
        }
        {
            int __tmp_level = obj.level;
            if((__tmp_level != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__tmp_level, writer);
            }
        }
        {
            // Encodes as a Variant with header 0x18. For example, 300 is written as 0x18 0xAC
            // 0x02, with the low seven bits first and the continuation bit set on all but the last
            // byte.
            long __tmp_rechargeFinishTime = obj.rechargeFinishTime;
            if((__tmp_rechargeFinishTime != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__tmp_rechargeFinishTime, writer);
            }
        }
        {
            // Field 4 uses header 0x20. A zero is omitted, so a reader merging into an existing
            // HeroTO keeps that object's previous upgradeFinishTime.
            long __tmp_upgradeFinishTime = obj.upgradeFinishTime;
            if((__tmp_upgradeFinishTime != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__tmp_upgradeFinishTime, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a HeroTO with the same lazy-create-and-merge loop: fields 1 to 4 map to type, level
    /// and the two 64-bit values.
    /// </summary>
    private static global::com.torvinex.panda.proto.HeroTO Read(global::com.torvinex.panda.proto.HeroTO obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                if((obj == default(global::com.torvinex.panda.proto.HeroTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTO()), reader);
                }
                {
                    string val = reader.ReadString();
                    if((val != null)) {
                        obj.type = val;
                    }
                }
                break;
                case 2:
                if((obj == default(global::com.torvinex.panda.proto.HeroTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTO()), reader);
                }
                obj.level = reader.ReadInt32();
                break;
                case 3:
                if((obj == default(global::com.torvinex.panda.proto.HeroTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTO()), reader);
                }
                // ReadInt64 covers the full long range. Negative values arrive as ten-byte
                // varints, as with the 32-bit fields.
                obj.rechargeFinishTime = reader.ReadInt64();
                break;
                case 4:
                if((obj == default(global::com.torvinex.panda.proto.HeroTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTO()), reader);
                }
                obj.upgradeFinishTime = reader.ReadInt64();
                break;
                default:
                if((obj == default(global::com.torvinex.panda.proto.HeroTO))) {
                    global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTO()), reader);
                }
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if((obj == default(global::com.torvinex.panda.proto.HeroTO))) {
            global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.HeroTO()), reader);
        }
        return obj;
    }
    /// <summary>
    /// HomelandTemplate mixes single strings, two ints and two repeated string lists. Its field
    /// numbers run from 1 to 17, and those from 16 up need a two-byte header.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.HomelandTemplate obj, global::ProtoBuf.ProtoWriter writer) {
        if((((object)obj).GetType() != typeof(global::com.torvinex.panda.proto.HomelandTemplate))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.HomelandTemplate), ((object)obj).GetType());
        }
        {
            string __tmp_id = obj.id;
            if((__tmp_id != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_id, writer);
            }
        }
        {
            string __tmp_image = obj.image;
            if(((__tmp_image != null)
                        && (__tmp_image != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_image, writer);
            }
        }
        {
            // hideInShop is an int written as a varint when non-zero, so values other than 0 and 1
            // are carried through unchanged.
            int __tmp_hideInShop = obj.hideInShop;
            if((__tmp_hideInShop != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__tmp_hideInShop, writer);
            }
        }
        {
            int __tmp_castleLevelRequired = obj.castleLevelRequired;
            if((__tmp_castleLevelRequired != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__tmp_castleLevelRequired, writer);
            }
        }
        {
            // Each tokensRequired string becomes its own field-5 entry in list order, so the
            // sequence is kept on decode. A null list and an empty list both write nothing.
            System.Collections.Generic.List<string> list = obj.tokensRequired;
            if((list != null)) {
                System.Collections.Generic.List<string>.Enumerator enumerator = list.GetEnumerator();
                while(enumerator.MoveNext()) {
                    string objItem = enumerator.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    // Elements are not filtered the way scalar strings are. An empty element is
                    // written as header 0x2A plus a zero length, so it stays in the list on
                    // decode.
                    global::ProtoBuf.ProtoWriter.WriteString(objItem, writer);
                }
            }
        }
        {
            string __tmp_unlockDesc = obj.unlockDesc;
            if(((__tmp_unlockDesc != null)
                        && (__tmp_unlockDesc != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_unlockDesc, writer);
            }
        }
        {
            string __tmp_border = obj.border;
            if(((__tmp_border != null)
                        && (__tmp_border != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_border, writer);
            }
        }
        {
            string __tmp_floor = obj.floor;
            if(((__tmp_floor != null)
                        && (__tmp_floor != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_floor, writer);
            }
        }
        {
            string __tmp_borderEffect = obj.borderEffect;
            if(((__tmp_borderEffect != null)
                        && (__tmp_borderEffect != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_borderEffect, writer);
            }
        }
        {
            string __tmp_floorEffect = obj.floorEffect;
            if(((__tmp_floorEffect != null)
                        && (__tmp_floorEffect != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_floorEffect, writer);
            }
        }
        {
            string __tmp_camEffect = obj.camEffect;
            if(((__tmp_camEffect != null)
                        && (__tmp_camEffect != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_camEffect, writer);
            }
        }
        {
            string __tmp_prefab = obj.prefab;
            if(((__tmp_prefab != null)
                        && (__tmp_prefab != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_prefab, writer);
            }
        }
        {
            // Uses the same per-element scheme as tokensRequired, as field 13 with header
            // (13<<3)|2 = 106, or 0x6A.
            System.Collections.Generic.List<string> list = obj.tags;
            if((list != null)) {
                System.Collections.Generic.List<string>.Enumerator enumerator = list.GetEnumerator();
                while(enumerator.MoveNext()) {
                    string objItem = enumerator.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(objItem, writer);
                }
            }
        }
        {
            string __tmp_name = obj.name;
            if(((__tmp_name != null)
                        && (__tmp_name != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_name, writer);
            }
        }
        {
            string __tmp_smallImage = obj.smallImage;
            if(((__tmp_smallImage != null)
                        && (__tmp_smallImage != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_smallImage, writer);
            }
        }
        {
            // From field 16 on, the tag exceeds 127, so the header varint takes two bytes:
            // (16<<3)|2 = 130 is written as 0x82 0x01.
            string __tmp_color = obj.color;
            if(((__tmp_color != null)
                        && (__tmp_color != ""))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__tmp_color, writer);
            }
        }
        {
            // Field 17 as a Variant gives (17<<3)|0 = 136, written as header bytes 0x88 0x01, and
            // a zero ordering is omitted.
            int __tmp_ordering = obj.ordering;
            if((__tmp_ordering != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__tmp_ordering, writer);
            }
        }
        // Extension data goes after field 17, so any unknown fields follow every known one in the
        // output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
