/*
 * Protocol-buffer write and read routines for a message-parameter list, a message with an enum
 * type, a building-move change, a news-feed story item, and two enums. Each Write emits known
 * fields in ascending field-number order. Nested messages go inside length-delimited frames, with
 * the element type's own overload filling each frame. Unknown fields captured during a read are
 * appended at the end of the write. Each message Read loops over field headers and creates the
 * target object lazily on the first field, registering it with NoteObject. Unknown field numbers
 * are kept as extension data, and a message with no fields still yields a new instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Serializes a MessageParamTOList as one field-1 record per element of messageParams, each a
    /// length-delimited sub-message. A null list and an empty list both produce no field-1 records,
    /// so only extension data is written.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.MessageParamTOList obj, ProtoWriter dest)
    {
        // Exact-type check: this writer handles only this class's own fields, so any derived
        // instance is rejected through ThrowUnexpectedSubtype rather than written with its extra
        // members dropped.
        if (obj.GetType() != typeof(global::com.torvinex.panda.proto.MessageParamTOList))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.MessageParamTOList), obj.GetType());
        List<com.torvinex.panda.proto.MessageParamTO> __messageParams = obj.messageParams;
        if (__messageParams != null)
        {
            // Walks the list with List<T>'s struct enumerator; if the list is modified during the
            // walk, MoveNext throws InvalidOperationException and the write stops partway.
            List<com.torvinex.panda.proto.MessageParamTO>.Enumerator en = __messageParams.GetEnumerator();
            while (en.MoveNext())
            {
                var obj_ = en.Current;
                // Every element gets its own header (field 1, wire type String, meaning
                // length-delimited). Three params produce three separate field-1 records, not one
                // combined block.
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-prefixed frame for obj_. The MessageParamTO overload
                // writes its fields into that frame, and EndSubItem closes it with the returned
                // token. The calls must stay paired and in this order, or the frame is left
                // unterminated.
                SubItemToken token = ProtoWriter.StartSubItem(obj_, dest);
                {
                    Write(obj_, dest);
                }
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Writes back any unknown fields stored on this instance by an earlier Read, after all
        // known fields. This lets fields that this code does not model survive a read-then-write
        // round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills obj if one is passed in; otherwise it creates the instance on the first field. The
    /// while loop ends when ReadFieldHeader returns 0, either at the end of input or at the end of
    /// the enclosing sub-item.
    /// </summary>
    private static com.torvinex.panda.proto.MessageParamTOList Read(com.torvinex.panda.proto.MessageParamTOList obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            {
                // Lazy creation: NoteObject registers the new instance with the reader before any
                // of its contents are read.
                if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageParamTOList(), source);
                // Uses the list already on obj when there is one, so items read here are added
                // after its existing entries. When obj has no list, a fresh list is started
                // instead.
                var __messageParams = obj.messageParams ?? new List<com.torvinex.panda.proto.MessageParamTO>();
                // Keeps the header number just read (1 in this case), so the do-while below can
                // keep taking back-to-back records that share it.
                fieldNumber = source.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    {
                        // Each element is decoded inside its own sub-item frame by the
                        // MessageParamTO overload. Passing null makes that overload build a new
                        // instance for every element.
                        com.torvinex.panda.proto.MessageParamTO obj_ = Read((com.torvinex.panda.proto.MessageParamTO)null, source);
                        __messageParams.Add(obj_);
                    }
                    ProtoReader.EndSubItem(token, source);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                break;
            }
            default:
            {
                if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageParamTOList(), source);
                // Unknown field numbers are stored on obj as extension data rather than dropped;
                // Write appends this data back when the object is serialized again.
                source.AppendExtensionData(obj);
                break;
            }
        }
        // When the input holds no fields at all (for example, a zero-length sub-item), a new empty
        // instance is still created and returned, so this method never returns null.
        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageParamTOList(), source);
        return obj;
    }
    /// <summary>
    /// Field 1, timestamp, is written unconditionally, including a zero value. Fields 2 and 4 are
    /// written whenever they are non-null, so an empty string is still sent. Field 3 holds repeated
    /// sub-messages, field 5 the message type, and field 6 repeated strings.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.MessageTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::com.torvinex.panda.proto.MessageTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.MessageTO), obj.GetType());
        long __timestamp = obj.timestamp;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(__timestamp, dest);
        string __messageKey = obj.messageKey;
        if (__messageKey != null)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__messageKey, dest);
        }
        List<com.torvinex.panda.proto.MessageParamTO> __messageParams = obj.messageParams;
        if (__messageParams != null)
        {
            List<com.torvinex.panda.proto.MessageParamTO>.Enumerator en = __messageParams.GetEnumerator();
            while (en.MoveNext())
            {
                var obj_ = en.Current;
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj_, dest);
                {
                    Write(obj_, dest);
                }
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        string __senderClide = obj.senderClide;
        if (__senderClide != null)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__senderClide, dest);
        }
        global::com.torvinex.panda.proto.MessageTypeTO __messageType = obj.messageType;
        // A messageType equal to the enum's zero value is not written. On reading, the absence of
        // field 5 leaves messageType as the new instance holds it.
        if (__messageType != default(global::com.torvinex.panda.proto.MessageTypeTO))
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            // Only named members are written. Any other integer cast into MessageTypeTO reaches
            // ThrowEnumException, and the write aborts after field 5's header has already been
            // emitted.
            switch (__messageType)
            {
                case global::com.torvinex.panda.proto.MessageTypeTO.MsgUnknown: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgUnknown, dest); break;
                case global::com.torvinex.panda.proto.MessageTypeTO.MsgJoinClan: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgJoinClan, dest); break;
                case global::com.torvinex.panda.proto.MessageTypeTO.MsgLeaveClan: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgLeaveClan, dest); break;
                case global::com.torvinex.panda.proto.MessageTypeTO.MsgKickedFromClan: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgKickedFromClan, dest); break;
                case global::com.torvinex.panda.proto.MessageTypeTO.MsgPromotion: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgPromotion, dest); break;
                case global::com.torvinex.panda.proto.MessageTypeTO.MsgDemotion: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgDemotion, dest); break;
                case global::com.torvinex.panda.proto.MessageTypeTO.MsgRecruitmentStart: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgRecruitmentStart, dest); break;
                case global::com.torvinex.panda.proto.MessageTypeTO.MsgTwitter: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgTwitter, dest); break;
                case global::com.torvinex.panda.proto.MessageTypeTO.MsgRallyClan: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgRallyClan, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, __messageType); break;
            }
        }
        List<string> __macro = obj.macro;
        if (__macro != null)
        {
            // Each string in macro becomes its own field-6 record, in list order; a null list
            // writes none.
            List<string>.Enumerator en = __macro.GetEnumerator();
            while (en.MoveNext())
            {
                ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(en.Current, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static com.torvinex.panda.proto.MessageTO Read(com.torvinex.panda.proto.MessageTO obj, ProtoReader source)
    {
        // Holds the decoded value for case 5 and starts at the enum's zero value. It is only
        // copied onto obj once a field-5 record has been read.
        global::com.torvinex.panda.proto.MessageTypeTO __messageType = default(global::com.torvinex.panda.proto.MessageTypeTO);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
        case 1:
            if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageTO(), source);
            // Scalar fields are assigned directly, so if field 1 appears more than once, the last
            // value read wins.
            obj.timestamp = source.ReadInt64();
            break;
        case 2:
            {
                if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageTO(), source);
                com.torvinex.panda.proto.MessageTO __typedObj = obj;
                string __value = source.ReadString();
                // A null result from ReadString leaves messageKey as it was. Any non-null string,
                // including an empty one, replaces it.
                if(__value != null) __typedObj.messageKey = __value; 
                break;
            }
        case 3:
            {
                if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageTO(), source);
                // The same pattern as the list reader above: obj's existing list is used when
                // present, and each MessageParamTO is read in its own sub-item frame until the
                // field number changes.
                var __messageParams = obj.messageParams ?? new List<com.torvinex.panda.proto.MessageParamTO>();
                fieldNumber = source.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    {
                        com.torvinex.panda.proto.MessageParamTO obj_ = Read((com.torvinex.panda.proto.MessageParamTO)null, source);
                        __messageParams.Add(obj_);
                    }
                    ProtoReader.EndSubItem(token, source);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                break;
            }
        case 4:
            {
                if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageTO(), source);
                com.torvinex.panda.proto.MessageTO __typedObj = obj;
                string __value = source.ReadString();
                if(__value != null) __typedObj.senderClide = __value; 
                break;
            }
        case 5:
		{
			if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageTO(), source);
			com.torvinex.panda.proto.MessageTO __typedObj = obj;
			// The value is read as a varint Int32 and stored only if it matches a named
			// MessageTypeTO member. Any other number goes to ThrowEnumException instead of being
			// kept as an unnamed enum value.
			int __enumValue = source.ReadInt32();
			switch (__enumValue)
			{
				case (int)com.torvinex.panda.proto.MessageTypeTO.MsgUnknown: __messageType = com.torvinex.panda.proto.MessageTypeTO.MsgUnknown; break;
				case (int)com.torvinex.panda.proto.MessageTypeTO.MsgJoinClan: __messageType = com.torvinex.panda.proto.MessageTypeTO.MsgJoinClan; break;
				case (int)com.torvinex.panda.proto.MessageTypeTO.MsgLeaveClan: __messageType = com.torvinex.panda.proto.MessageTypeTO.MsgLeaveClan; break;
				case (int)com.torvinex.panda.proto.MessageTypeTO.MsgKickedFromClan: __messageType = com.torvinex.panda.proto.MessageTypeTO.MsgKickedFromClan; break;
				case (int)com.torvinex.panda.proto.MessageTypeTO.MsgPromotion: __messageType = com.torvinex.panda.proto.MessageTypeTO.MsgPromotion; break;
				case (int)com.torvinex.panda.proto.MessageTypeTO.MsgDemotion: __messageType = com.torvinex.panda.proto.MessageTypeTO.MsgDemotion; break;
				case (int)com.torvinex.panda.proto.MessageTypeTO.MsgRecruitmentStart: __messageType = com.torvinex.panda.proto.MessageTypeTO.MsgRecruitmentStart; break;
				case (int)com.torvinex.panda.proto.MessageTypeTO.MsgTwitter: __messageType = com.torvinex.panda.proto.MessageTypeTO.MsgTwitter; break;
				case (int)com.torvinex.panda.proto.MessageTypeTO.MsgRallyClan: __messageType = com.torvinex.panda.proto.MessageTypeTO.MsgRallyClan; break;
				default: source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.MessageTypeTO), __enumValue); break;
			}
			__typedObj.messageType = __messageType;
			break;
        }
        case 6:
        {
        	if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageTO(), source);
            // Uses obj's existing macro list when present, otherwise a new list, and then gathers
            // consecutive field-6 records in the loop below.
            var __list = obj.macro ?? new List<string>();
            fieldNumber = source.FieldNumber;
            do
            {
                // Unlike the message lists, strings are read inline without StartSubItem, because
                // a string is a plain length-delimited value and not a nested message.
                __list.Add(source.ReadString());
            }
            while (source.TryReadFieldHeader(fieldNumber));
            break;
        }
        default:
        {
            if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageTO(), source);
            source.AppendExtensionData(obj);
            break;
        }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageTO(), source);
        return obj;
    }
    /// <summary>
    /// Writes a bare MessageTypeTO as field 1 with varint encoding. Only the nine named members are
    /// accepted; anything else throws through ThrowEnumException after the header is written.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.MessageTypeTO obj, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj)
        {
            case global::com.torvinex.panda.proto.MessageTypeTO.MsgUnknown: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgUnknown, dest); break;
            case global::com.torvinex.panda.proto.MessageTypeTO.MsgJoinClan: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgJoinClan, dest); break;
            case global::com.torvinex.panda.proto.MessageTypeTO.MsgLeaveClan: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgLeaveClan, dest); break;
            case global::com.torvinex.panda.proto.MessageTypeTO.MsgKickedFromClan: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgKickedFromClan, dest); break;
            case global::com.torvinex.panda.proto.MessageTypeTO.MsgPromotion: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgPromotion, dest); break;
            case global::com.torvinex.panda.proto.MessageTypeTO.MsgDemotion: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgDemotion, dest); break;
            case global::com.torvinex.panda.proto.MessageTypeTO.MsgRecruitmentStart: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgRecruitmentStart, dest); break;
            case global::com.torvinex.panda.proto.MessageTypeTO.MsgTwitter: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgTwitter, dest); break;
            case global::com.torvinex.panda.proto.MessageTypeTO.MsgRallyClan: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.MessageTypeTO.MsgRallyClan, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, obj); break;
        }
    }
    /// <summary>
    /// Reads a single varint and maps it to a named member, with no field header read here. The
    /// caller must therefore have positioned source at the value. Unknown numbers throw instead of
    /// returning the zero value.
    /// </summary>
    private static com.torvinex.panda.proto.MessageTypeTO Read(com.torvinex.panda.proto.MessageTypeTO obj, ProtoReader source)
    {
        global::com.torvinex.panda.proto.MessageTypeTO result = default(global::com.torvinex.panda.proto.MessageTypeTO);
        int __enumValue = source.ReadInt32();
        switch (__enumValue)
        {
            case (int)com.torvinex.panda.proto.MessageTypeTO.MsgUnknown: result = com.torvinex.panda.proto.MessageTypeTO.MsgUnknown; break;
            case (int)com.torvinex.panda.proto.MessageTypeTO.MsgJoinClan: result = com.torvinex.panda.proto.MessageTypeTO.MsgJoinClan; break;
            case (int)com.torvinex.panda.proto.MessageTypeTO.MsgLeaveClan: result = com.torvinex.panda.proto.MessageTypeTO.MsgLeaveClan; break;
            case (int)com.torvinex.panda.proto.MessageTypeTO.MsgKickedFromClan: result = com.torvinex.panda.proto.MessageTypeTO.MsgKickedFromClan; break;
            case (int)com.torvinex.panda.proto.MessageTypeTO.MsgPromotion: result = com.torvinex.panda.proto.MessageTypeTO.MsgPromotion; break;
            case (int)com.torvinex.panda.proto.MessageTypeTO.MsgDemotion: result = com.torvinex.panda.proto.MessageTypeTO.MsgDemotion; break;
            case (int)com.torvinex.panda.proto.MessageTypeTO.MsgRecruitmentStart: result = com.torvinex.panda.proto.MessageTypeTO.MsgRecruitmentStart; break;
            case (int)com.torvinex.panda.proto.MessageTypeTO.MsgTwitter: result = com.torvinex.panda.proto.MessageTypeTO.MsgTwitter; break;
            case (int)com.torvinex.panda.proto.MessageTypeTO.MsgRallyClan: result = com.torvinex.panda.proto.MessageTypeTO.MsgRallyClan; break;
            default: source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.MessageTypeTO), __enumValue); break;
        }
        return result;
    }
    /// <summary>
    /// All three ints are written unconditionally, so zero values (for example, targetX = 0) still
    /// appear on the wire. As protobuf varints, negative Int32 values take ten bytes each.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.MoveBuildingsAuditChange obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::com.torvinex.panda.proto.MoveBuildingsAuditChange))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.MoveBuildingsAuditChange), obj.GetType());
        int __buildingId = obj.buildingId;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(__buildingId, dest);
        int __targetX = obj.targetX;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(__targetX, dest);
        int __targetY = obj.targetY;
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(__targetY, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static com.torvinex.panda.proto.MoveBuildingsAuditChange Read(com.torvinex.panda.proto.MoveBuildingsAuditChange obj, ProtoReader source)
    {
        int fieldNumber;
        // Fields may arrive in any order, and each case assigns its property directly. Repeated
        // records overwrite earlier ones, and fields that never arrive keep the new instance's
        // values.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
                if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MoveBuildingsAuditChange(), source);
                obj.buildingId = source.ReadInt32();
                break;
            case 2:
                if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MoveBuildingsAuditChange(), source);
                obj.targetX = source.ReadInt32();
                break;
            case 3:
                if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MoveBuildingsAuditChange(), source);
                obj.targetY = source.ReadInt32();
                break;
            default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MoveBuildingsAuditChange(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MoveBuildingsAuditChange(), source);
        return obj;
    }
    /// <summary>
    /// The field numbers here are not contiguous: 1 to 6 are text, 12 holds repeated GameMacroTO
    /// sub-messages, and 20 to 22 are URL strings. The reader's cases below must use the same
    /// numbers.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.NewsFeedStoryItemTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::com.torvinex.panda.proto.NewsFeedStoryItemTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.NewsFeedStoryItemTO), obj.GetType());
        string __languageCode = obj.languageCode;
        // languageCode is written whenever it is non-null, even when empty. Every other string
        // below is skipped when null or empty. As a result, an empty headerText, for example,
        // reads back as whatever the new instance starts with, not as "".
        if (__languageCode != null)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__languageCode, dest);
        }
        string __inheritLanguageCode = obj.inheritLanguageCode;
        if (__inheritLanguageCode != null && __inheritLanguageCode != "")
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__inheritLanguageCode, dest);
        }
        string __headerText = obj.headerText;
        if (__headerText != null && __headerText != "")
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__headerText, dest);
        }
        string __bodyText = obj.bodyText;
        if (__bodyText != null && __bodyText != "")
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__bodyText, dest);
        }
        string __thumbnailText = obj.thumbnailText;
        if (__thumbnailText != null && __thumbnailText != "")
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__thumbnailText, dest);
        }
        string __callToActionButtonText = obj.callToActionButtonText;
        if (__callToActionButtonText != null && __callToActionButtonText != "")
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__callToActionButtonText, dest);
        }
        List<com.torvinex.panda.proto.GameMacroTO> __callToActionMacro = obj.callToActionMacro;
        if (__callToActionMacro != null)
        {
            List<com.torvinex.panda.proto.GameMacroTO>.Enumerator en = __callToActionMacro.GetEnumerator();
            while (en.MoveNext())
            {
                var obj_ = en.Current;
                // Each macro becomes its own field-12 record framed as a sub-item, and the
                // GameMacroTO overload writes its contents.
                ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj_, dest);
                {
                    Write(obj_, dest);
                }
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        string __storyImageUrl = obj.storyImageUrl;
        if (__storyImageUrl != null && __storyImageUrl != "")
        {
            ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__storyImageUrl, dest);
        }
        string __thumbnailImageUrl = obj.thumbnailImageUrl;
        if (__thumbnailImageUrl != null && __thumbnailImageUrl != "")
        {
            ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__thumbnailImageUrl, dest);
        }
        string __buttonImageUrl = obj.buttonImageUrl;
        if (__buttonImageUrl != null && __buttonImageUrl != "")
        {
            ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__buttonImageUrl, dest);
        }
        // Unknown fields kept from an earlier Read are written last, after field 22.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the writer's field numbers (1 to 6, 12, 20 to 22). A string field is replaced only
    /// when ReadString returns non-null, and numbers outside these cases become extension data.
    /// </summary>
    private static com.torvinex.panda.proto.NewsFeedStoryItemTO Read(com.torvinex.panda.proto.NewsFeedStoryItemTO obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.NewsFeedStoryItemTO(), source);
                    com.torvinex.panda.proto.NewsFeedStoryItemTO __typedObj = obj;
                    string __value = source.ReadString();
                    if(__value != null) __typedObj.languageCode = __value; 
                    break;
                }
            case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.NewsFeedStoryItemTO(), source);
                    com.torvinex.panda.proto.NewsFeedStoryItemTO __typedObj = obj;
                    string __value = source.ReadString();
                    if(__value != null) __typedObj.inheritLanguageCode = __value; 
                    break;
                }
            case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.NewsFeedStoryItemTO(), source);
                    com.torvinex.panda.proto.NewsFeedStoryItemTO __typedObj = obj;
                    string __value = source.ReadString();
                    if(__value != null) __typedObj.headerText = __value; 
                    break;
                }
            case 4:
                {if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.NewsFeedStoryItemTO(), source);
                    com.torvinex.panda.proto.NewsFeedStoryItemTO __typedObj = obj;
                    string __value = source.ReadString();
                    if(__value != null) __typedObj.bodyText = __value; 
                    break;
                }
            case 5:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.NewsFeedStoryItemTO(), source);
                    com.torvinex.panda.proto.NewsFeedStoryItemTO __typedObj = obj;
                    string __value = source.ReadString();
                    if(__value != null) __typedObj.thumbnailText = __value; 
                    break;
                }
            case 6:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.NewsFeedStoryItemTO(), source);
                    com.torvinex.panda.proto.NewsFeedStoryItemTO __typedObj = obj;
                    string __value = source.ReadString();
                    if(__value != null) __typedObj.callToActionButtonText = __value; 
                    break;
                }
            case 12:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.NewsFeedStoryItemTO(), source);
                    // Reads consecutive field-12 records, each framed as a sub-item and decoded by
                    // the GameMacroTO overload with a fresh instance. These are added to obj's
                    // existing list when present, otherwise to a new one.
                    var __callToActionMacro = obj.callToActionMacro ?? new List<com.torvinex.panda.proto.GameMacroTO>();
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        {
                            com.torvinex.panda.proto.GameMacroTO obj_ = Read((com.torvinex.panda.proto.GameMacroTO)null, source);
                            __callToActionMacro.Add(obj_);
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
            case 20:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.NewsFeedStoryItemTO(), source);
                    com.torvinex.panda.proto.NewsFeedStoryItemTO __typedObj = obj;
                    string __value = source.ReadString();
                    if(__value != null) __typedObj.storyImageUrl = __value; 
                    break;
                }
            case 21:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.NewsFeedStoryItemTO(), source);
                    com.torvinex.panda.proto.NewsFeedStoryItemTO __typedObj = obj;
                    string __value = source.ReadString();
                    if(__value != null) __typedObj.thumbnailImageUrl = __value; 
                    break;
                }
            case 22:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.NewsFeedStoryItemTO(), source);
                    com.torvinex.panda.proto.NewsFeedStoryItemTO __typedObj = obj;
                    string __value = source.ReadString();
                    if(__value != null) __typedObj.buttonImageUrl = __value; 
                    break;
                }
            default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.NewsFeedStoryItemTO(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
        }
        // Guarantees a non-null return even when the item had no fields.
        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.NewsFeedStoryItemTO(), source);
        return obj;
    }
    /// <summary>
    /// Writes a NewsFeedStoryStatus as field 1 with varint encoding. Only the five named statuses
    /// are accepted, and any other integer cast into the enum throws through ThrowEnumException
    /// after the header is written.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.NewsFeedStoryStatus obj, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj)
        {
            case global::com.torvinex.panda.proto.NewsFeedStoryStatus.Draft: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.NewsFeedStoryStatus.Draft, dest); break;
            case global::com.torvinex.panda.proto.NewsFeedStoryStatus.Preview: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.NewsFeedStoryStatus.Preview, dest); break;
            case global::com.torvinex.panda.proto.NewsFeedStoryStatus.Live: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.NewsFeedStoryStatus.Live, dest); break;
            case global::com.torvinex.panda.proto.NewsFeedStoryStatus.Stopped: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.NewsFeedStoryStatus.Stopped, dest); break;
            case global::com.torvinex.panda.proto.NewsFeedStoryStatus.Trashed: ProtoWriter.WriteInt32((int)global::com.torvinex.panda.proto.NewsFeedStoryStatus.Trashed, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, obj); break;
        }
    }
}
