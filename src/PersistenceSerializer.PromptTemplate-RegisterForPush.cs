/*
 * Converts a set of message types and enums to and from the protocol-buffer wire format, as part
 * of the PersistenceSerializer type model, through paired static Write and Read overloads. Each
 * Write checks the exact runtime type, emits a field header (field number plus wire type) and then
 * the value for each populated field, and finally appends unknown fields kept from an earlier
 * read. Each Read loops over field headers until the reader returns zero, creates the target
 * object lazily when the first field arrives, and dispatches by field number. Unrecognised numbers
 * go to extension data, so they can be written out again. Nested messages are framed with
 * StartSubItem/EndSubItem tokens and handed to the overload for the nested type, while enums are
 * mapped member by member to fixed integers.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Provides protocol-buffer serialization capability for concrete, attributed types.
/// </summary>
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class PersistenceSerializer : TypeModel {
        
    /// <summary>
    /// Rebuilds a PromptTemplate from the current message, filling in the instance passed as obj
    /// or, when obj is null, creating one as soon as the first field arrives. Fields 1 to 13, 15,
    /// 16, 18 and 19 are strings, field 14 is a 32-bit integer and field 17 is a single-precision
    /// float; every other field number goes to extension data. Fields may arrive in any order, and
    /// a repeated field number overwrites the earlier value because each case assigns rather than
    /// accumulates.
    /// </summary>
    private static global::com.torvinex.panda.proto.PromptTemplate Read(global::com.torvinex.panda.proto.PromptTemplate obj, ProtoReader reader)
    {
        int num;
        // The loop ends when ReadFieldHeader returns zero, which marks the end of the message or
        // of the enclosing sub-item; any positive result is the field number used for dispatch.
        while((num = reader.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1:
                {
                    // NoteObject registers the new instance with the reader right after
                    // construction, before any field is assigned. Every case repeats this null
                    // check because any field may be the first one in the stream.
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    // The local alias points at the same instance as obj, so assigning through it
                    // changes the object that is finally returned.
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__id = reader.ReadString();
                    // The value is assigned only when it is not null, so a null result leaves the
                    // field at whatever value it already held, either from the constructor or from
                    // an earlier occurrence of field 1.
                    if(__pbn__id != null) __pbn__this.id = __pbn__id;
                    break;
                }
                case 2:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__setflags = reader.ReadString();
                    if(__pbn__setflags != null) __pbn__this.setflags = __pbn__setflags;
                    break;
                }
                case 3:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__showprompt = reader.ReadString();
                    if(__pbn__showprompt != null) __pbn__this.showprompt = __pbn__showprompt;
                    break;
                }
                case 4:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__macro = reader.ReadString();
                    if(__pbn__macro != null) __pbn__this.macro = __pbn__macro;
                    break;
                }
                case 5:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__trigger = reader.ReadString();
                    if(__pbn__trigger != null) __pbn__this.trigger = __pbn__trigger;
                    break;
                }
                case 6:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__highlight = reader.ReadString();
                    if(__pbn__highlight != null) __pbn__this.highlight = __pbn__highlight;
                    break;
                }
                case 7:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__title = reader.ReadString();
                    if(__pbn__title != null) __pbn__this.title = __pbn__title;
                    break;
                }
                case 8:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__title2 = reader.ReadString();
                    if(__pbn__title2 != null) __pbn__this.title2 = __pbn__title2;
                    break;
                }
                case 9:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__text = reader.ReadString();
                    if(__pbn__text != null) __pbn__this.text = __pbn__text;
                    break;
                }
                case 10:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__text2 = reader.ReadString();
                    if(__pbn__text2 != null) __pbn__this.text2 = __pbn__text2;
                    break;
                }
                case 11:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__image = reader.ReadString();
                    if(__pbn__image != null) __pbn__this.image = __pbn__image;
                    break;
                }
                case 12:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__image2 = reader.ReadString();
                    if(__pbn__image2 != null) __pbn__this.image2 = __pbn__image2;
                    break;
                }
                case 13:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__template = reader.ReadString();
                    if(__pbn__template != null) __pbn__this.template = __pbn__template;
                    break;
                }
                case 14:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    // Numeric fields are assigned directly without a null guard, so a zero read
                    // from the wire overwrites any earlier value of hideOnTap.
                    obj.hideOnTap = reader.ReadInt32();
                    break;
                }
                case 15:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__sound = reader.ReadString();
                    if(__pbn__sound != null) __pbn__this.sound = __pbn__sound;
                    break;
                }
                case 16:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__music = reader.ReadString();
                    if(__pbn__music != null) __pbn__this.music = __pbn__music;
                    break;
                }
                case 17:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    // This is the only floating-point field of the message; like field 14 it is
                    // assigned without a guard.
                    obj.autodismiss = reader.ReadSingle();
                    break;
                }
                case 18:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__event = reader.ReadString();
                    // The member is written as @event because event is a C# keyword; the prefix
                    // only escapes the identifier and is not part of the member's name.
                    if(__pbn__event != null) __pbn__this.@event = __pbn__event;
                    break;
                }
                case 19:
                {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    global::com.torvinex.panda.proto.PromptTemplate __pbn__this = obj;
                    string __pbn__backdrop = reader.ReadString();
                    if(__pbn__backdrop != null) __pbn__this.backdrop = __pbn__backdrop;
                    break;
                }
                // An unrecognised field number still forces the object into existence, because
                // extension data has to be stored on an instance. AppendExtensionData keeps the
                // raw field so that a later Write can emit it again.
                default:
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        
        // An empty message never enters the loop body, so this final check guarantees a non-null
        // result even when no field at all was present.
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.PromptTemplate(), reader);
        return obj;
    }

        /// <summary>
        /// Writes a QueuedNotificationTO as fields 2, 3 and 4. Field number 1 is used in neither
        /// direction, so a field 1 met on the wire is kept as extension data by the matching Read.
        /// </summary>
        private static void Write(global::com.torvinex.panda.proto.QueuedNotificationTO obj, ProtoWriter writer)
        {
            // Only the exact type is accepted; an instance of a subclass throws, because this
            // layout covers only the declared fields. obj must not be null, since GetType is
            // called on it before anything else.
            if(obj.GetType() != typeof(global::com.torvinex.panda.proto.QueuedNotificationTO))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.QueuedNotificationTO), obj.GetType());
            {
                // Strings are written only when non-null, so a null timestamp produces no bytes at
                // all and, after a round trip, leaves whatever the constructor sets.
                string __pbn__timestamp = obj.timestamp;
                if(__pbn__timestamp != null)
                {
                    // WireType.String is the length-delimited wire type, used here for text and
                    // elsewhere in this class for nested messages.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(__pbn__timestamp, writer);
                }
            }
            {
                string __pbn__notification = obj.notification;
                if(__pbn__notification != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(__pbn__notification, writer);
                }
            }
            {
                // expiry is skipped when it equals zero: an expiry of 0 writes nothing, while 1700
                // writes header (4, Variant) followed by its varint. Because of this, a zero and
                // an absent field look the same on the wire.
                long __pbn__expiry = obj.expiry;
                if(__pbn__expiry != default(long))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(__pbn__expiry, writer);
                }
            }
            // Extension data kept from a previous Read is appended after the known fields, so
            // unknown fields are emitted last whatever their original position was.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    
        /// <summary>
        /// Mirrors the Write above: fields 2 and 3 are strings, field 4 is a 64-bit integer, and
        /// every other number, including 1, falls through to extension data.
        /// </summary>
        private static global::com.torvinex.panda.proto.QueuedNotificationTO Read(global::com.torvinex.panda.proto.QueuedNotificationTO obj, ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 2:
                    {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.QueuedNotificationTO(), reader);
                        global::com.torvinex.panda.proto.QueuedNotificationTO __pbn__this = obj;
                        string __pbn__timestamp = reader.ReadString();
                        if(__pbn__timestamp != null) __pbn__this.timestamp = __pbn__timestamp;
                        break;
                    }
                    case 3:
                    {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.QueuedNotificationTO(), reader);
                        global::com.torvinex.panda.proto.QueuedNotificationTO __pbn__this = obj;
                        string __pbn__notification = reader.ReadString();
                        if(__pbn__notification != null) __pbn__this.notification = __pbn__notification;
                        break;
                    }
                    case 4:
                    {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.QueuedNotificationTO(), reader);
                        // Read as a signed 64-bit integer to match the WriteInt64 call in Write; a
                        // missing field 4 leaves expiry at the value the constructor gave it.
                        obj.expiry = reader.ReadInt64();
                        break;
                    }
                    default:
                        // The null check comes first so that the extension data is attached to the
                        // instance that will be returned.
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.QueuedNotificationTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.QueuedNotificationTO(), reader);
            return obj;
        }

        /// <summary>
        /// RallyTheAllianceAuditChange has no declared fields here, so writing it emits nothing but
        /// stored extension data. An instance that was never read from the wire produces an empty
        /// message.
        /// </summary>
        private static void Write(global::com.torvinex.panda.proto.RallyTheAllianceAuditChange obj, ProtoWriter writer)
        {
            if(obj.GetType() != typeof(global::com.torvinex.panda.proto.RallyTheAllianceAuditChange))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RallyTheAllianceAuditChange), obj.GetType());
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    
        /// <summary>
        /// Every field header goes straight to extension data, so the object carries whatever
        /// fields the stream held without interpreting any of them.
        /// </summary>
        private static global::com.torvinex.panda.proto.RallyTheAllianceAuditChange Read(global::com.torvinex.panda.proto.RallyTheAllianceAuditChange obj, ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {
                // The instance is created inside the loop only on the first field; later
                // iterations skip the construction and keep appending to the same object.
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RallyTheAllianceAuditChange(), reader);
                reader.AppendExtensionData(obj);
            }
            // As in the other Read methods, an empty message still yields a new instance rather
            // than null.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RallyTheAllianceAuditChange(), reader);
            return obj;
        }

        /// <summary>
        /// Writes ReceiptType as field 1 with varint encoding, mapping the five members to the
        /// numbers 0 through 4. Any other value, such as one cast from an unlisted integer, makes
        /// ThrowEnumException throw.
        /// </summary>
        private static void Write(global::com.torvinex.panda.proto.ReceiptType obj, ProtoWriter writer)
        {
            // The field header is written before the switch, so it has already been emitted when
            // an invalid value reaches the default branch.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (obj)
            {
            case global::com.torvinex.panda.proto.ReceiptType.UnknownPurchaseType:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::com.torvinex.panda.proto.ReceiptType.ApplePurchase:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::com.torvinex.panda.proto.ReceiptType.GooglePurchase:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::com.torvinex.panda.proto.ReceiptType.TapjoyPurchase:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case global::com.torvinex.panda.proto.ReceiptType.DebugPurchase:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                break;
            }
        }
    
        /// <summary>
        /// Reads only the raw varint; no ReadFieldHeader call is made here, so the reader must
        /// already be positioned on the value, unlike Write, which emits header 1 itself. The
        /// incoming value argument is not consulted, so the result depends only on the number on
        /// the wire.
        /// </summary>
        private static global::com.torvinex.panda.proto.ReceiptType Read(global::com.torvinex.panda.proto.ReceiptType value, ProtoReader reader)
        {
            // Starts at the enum's default so that the variable is definitely assigned on every
            // path, including the one that throws.
            var __pbn__value = default(global::com.torvinex.panda.proto.ReceiptType);
            int __pbn__raw = reader.ReadInt32();
            // For example, a raw value of 2 yields the third member and 4 yields the fifth; 5 or
            // -1 reach the default branch and throw.
            switch (__pbn__raw)
            {
            case (int)0:
                __pbn__value = global::com.torvinex.panda.proto.ReceiptType.UnknownPurchaseType;
                break;
            case (int)1:
                __pbn__value = global::com.torvinex.panda.proto.ReceiptType.ApplePurchase;
                break;
            case (int)2:
                __pbn__value = global::com.torvinex.panda.proto.ReceiptType.GooglePurchase;
                break;
            case (int)3:
                __pbn__value = global::com.torvinex.panda.proto.ReceiptType.TapjoyPurchase;
                break;
            case (int)4:
                __pbn__value = global::com.torvinex.panda.proto.ReceiptType.DebugPurchase;
                break;
            default:
                reader.ThrowEnumException(typeof(global::com.torvinex.panda.proto.ReceiptType), __pbn__raw);
                break;
            }
            return __pbn__value;
        }

        /// <summary>
        /// Writes two nested messages, the new state as field 1 and the old state as field 2, each
        /// omitted when null. The nested body comes from the Write overload that matches the type
        /// of these members.
        /// </summary>
        private static void Write(global::com.torvinex.panda.proto.RechargeEnergyAuditChange obj, ProtoWriter writer)
        {
            if(obj.GetType() != typeof(global::com.torvinex.panda.proto.RechargeEnergyAuditChange))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RechargeEnergyAuditChange), obj.GetType());
            {
                var __pbn__newEnergyState = obj.newEnergyState;
                if(__pbn__newEnergyState != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-delimited frame and returns a token; EndSubItem
                    // must be called with that same token after the nested Write, so that the
                    // length prefix covers exactly the nested bytes.
                    global::ProtoBuf.SubItemToken __pbn__token = ProtoWriter.StartSubItem(__pbn__newEnergyState, writer);
                    Write(__pbn__newEnergyState, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__pbn__token, writer);
                }
            }
            {
                var __pbn__oldEnergyState = obj.oldEnergyState;
                if(__pbn__oldEnergyState != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken __pbn__token = ProtoWriter.StartSubItem(__pbn__oldEnergyState, writer);
                    Write(__pbn__oldEnergyState, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__pbn__token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    
        /// <summary>
        /// Reads the two nested state messages; each one is parsed inside its own sub-item frame by
        /// the Read overload for its type.
        /// </summary>
        private static global::com.torvinex.panda.proto.RechargeEnergyAuditChange Read(global::com.torvinex.panda.proto.RechargeEnergyAuditChange obj, ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1:
                    {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RechargeEnergyAuditChange(), reader);
                        global::com.torvinex.panda.proto.RechargeEnergyAuditChange __pbn__this = obj;
                        // The member's current value is passed into the nested Read, so if field 1
                        // appears more than once the later occurrence is merged into the existing
                        // nested object instead of replacing it.
                        var __pbn__newEnergyState = obj.newEnergyState;
                        // StartSubItem limits the reader to the nested length, so the inner Read
                        // loop stops at the end of the nested message; EndSubItem then restores
                        // the outer limit.
                        global::ProtoBuf.SubItemToken __pbn__token = ProtoReader.StartSubItem(reader);
                        var __pbn__value = Read(__pbn__newEnergyState, reader);
                        ProtoReader.EndSubItem(__pbn__token, reader);
                        // A null result leaves newEnergyState untouched, as with the string fields
                        // elsewhere.
                        if(__pbn__value != null) __pbn__this.newEnergyState = __pbn__value;
                        break;
                    }
                    case 2:
                    {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RechargeEnergyAuditChange(), reader);
                        global::com.torvinex.panda.proto.RechargeEnergyAuditChange __pbn__this = obj;
                        var __pbn__oldEnergyState = obj.oldEnergyState;
                        global::ProtoBuf.SubItemToken __pbn__token = ProtoReader.StartSubItem(reader);
                        var __pbn__value = Read(__pbn__oldEnergyState, reader);
                        ProtoReader.EndSubItem(__pbn__token, reader);
                        if(__pbn__value != null) __pbn__this.oldEnergyState = __pbn__value;
                        break;
                    }
                    default:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RechargeEnergyAuditChange(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            
            // An empty message yields a fresh instance whose two state members are left as the
            // constructor sets them.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RechargeEnergyAuditChange(), reader);
            return obj;
        }

        /// <summary>
        /// Writes a RefillTrapAuditChange; the three integer fields are always written, even when
        /// zero, while trapRefId is skipped when null.
        /// </summary>
        private static void Write(global::com.torvinex.panda.proto.RefillTrapAuditChange obj, ProtoWriter writer)
        {
            if(obj.GetType() != typeof(global::com.torvinex.panda.proto.RefillTrapAuditChange))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RefillTrapAuditChange), obj.GetType());
            {
                // There is no zero check here, unlike expiry in QueuedNotificationTO: a trapId of
                // 0 still produces header (1, Variant) followed by a single zero byte.
                int __pbn__trapId = obj.trapId;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__pbn__trapId, writer);
            }
            {
                string __pbn__trapRefId = obj.trapRefId;
                if(__pbn__trapRefId != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(__pbn__trapRefId, writer);
                }
            }
            {
                int __pbn__trapChargesRemainingBefore = obj.trapChargesRemainingBefore;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__pbn__trapChargesRemainingBefore, writer);
            }
            {
                int __pbn__trapChargesRemainingAfter = obj.trapChargesRemainingAfter;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__pbn__trapChargesRemainingAfter, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    
        /// <summary>
        /// Reads fields 1, 3 and 4 as 32-bit integers and field 2 as a string. Because Write always
        /// emits the integers, a round trip restores them exactly, zeros included.
        /// </summary>
        private static global::com.torvinex.panda.proto.RefillTrapAuditChange Read(global::com.torvinex.panda.proto.RefillTrapAuditChange obj, ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1:
                    {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RefillTrapAuditChange(), reader);
                        // Assigned without a guard, so the last occurrence of field 1 in the
                        // stream wins.
                        obj.trapId = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RefillTrapAuditChange(), reader);
                        global::com.torvinex.panda.proto.RefillTrapAuditChange __pbn__this = obj;
                        string __pbn__trapRefId = reader.ReadString();
                        if(__pbn__trapRefId != null) __pbn__this.trapRefId = __pbn__trapRefId;
                        break;
                    }
                    case 3:
                    {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RefillTrapAuditChange(), reader);
                        obj.trapChargesRemainingBefore = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RefillTrapAuditChange(), reader);
                        obj.trapChargesRemainingAfter = reader.ReadInt32();
                        break;
                    }
                    default:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RefillTrapAuditChange(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RefillTrapAuditChange(), reader);
            return obj;
        }

        /// <summary>
        /// Writes the single string nodeId as field 1 when it is not null, followed by any retained
        /// extension data.
        /// </summary>
        private static void Write(global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange obj, ProtoWriter writer)
        {
            if(obj.GetType() != typeof(global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange), obj.GetType());
            {
                string __pbn__nodeId = obj.nodeId;
                if(__pbn__nodeId != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(__pbn__nodeId, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    
        /// <summary>
        /// Field 1 fills nodeId; every other field number goes to extension data on the same
        /// instance.
        /// </summary>
        private static global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange Read(global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange obj, ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1:
                    {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange(), reader);
                        global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange __pbn__this = obj;
                        string __pbn__nodeId = reader.ReadString();
                        if(__pbn__nodeId != null) __pbn__this.nodeId = __pbn__nodeId;
                        break;
                    }
                    default:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange(), reader);
            return obj;
        }

        /// <summary>
        /// Writes a RegisterForPush with deviceToken as field 1 when non-null, then deviceType as
        /// field 2, which is always written whatever its value.
        /// </summary>
        private static void Write(global::com.torvinex.panda.proto.RegisterForPush obj, ProtoWriter writer)
        {
            if(obj.GetType() != typeof(global::com.torvinex.panda.proto.RegisterForPush))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RegisterForPush), obj.GetType());
            {
                string __pbn__deviceToken = obj.deviceToken;
                if(__pbn__deviceToken != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(__pbn__deviceToken, writer);
                }
            }
            {
                global::com.torvinex.panda.proto.DeviceType __pbn__deviceType = obj.deviceType;
                    // The header for field 2 is emitted before the value is checked, so an
                    // unlisted device type throws with the header already in the output.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                // Maps each of the twelve members to a fixed number from 1 to 12 instead of using
                // the enum's underlying values; for example, the sixth listed member writes 6. A
                // value matching none of the cases, such as one cast from an unlisted integer,
                // reaches ThrowEnumException.
                switch (__pbn__deviceType)
                {
                case global::com.torvinex.panda.proto.DeviceType.Apple_Enterprise_Panda_Production:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case global::com.torvinex.panda.proto.DeviceType.Apple_Enterprise_Panda_Sandbox:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                    break;
                case global::com.torvinex.panda.proto.DeviceType.Apple_Standard_Panda_Production:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                    break;
                case global::com.torvinex.panda.proto.DeviceType.Apple_Standard_Panda_Sandbox:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                    break;
                case global::com.torvinex.panda.proto.DeviceType.Apple_Etest_Panda_Production:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer);
                    break;
                case global::com.torvinex.panda.proto.DeviceType.Apple_Etest_Panda_Sandbox:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)6, writer);
                    break;
                case global::com.torvinex.panda.proto.DeviceType.Android_Enterprise_Panda_Production:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)7, writer);
                    break;
                case global::com.torvinex.panda.proto.DeviceType.Android_Enterprise_Panda_Sandbox:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)8, writer);
                    break;
                case global::com.torvinex.panda.proto.DeviceType.Android_Standard_Panda_Production:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)9, writer);
                    break;
                case global::com.torvinex.panda.proto.DeviceType.Android_Standard_Panda_Sandbox:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer);
                    break;
                case global::com.torvinex.panda.proto.DeviceType.Android_Etest_Panda_Production:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)11, writer);
                    break;
                case global::com.torvinex.panda.proto.DeviceType.Android_Etest_Panda_Sandbox:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)12, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, __pbn__deviceType);
                    break;
                }
            }
            // Retained unknown fields follow field 2, so a RegisterForPush that was read and then
            // written again keeps them.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
