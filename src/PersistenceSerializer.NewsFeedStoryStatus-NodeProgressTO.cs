/*
 * Converts news-feed stories, whole news feeds and per-node progress records to and from the
 * protobuf wire format by hand, using protobuf-net's ProtoWriter and ProtoReader inside a
 * TypeModel. Each message type has a Write overload that emits its fields in ascending
 * field-number order and a Read overload that loops over field headers in whatever order they
 * arrive. The feed writer and reader call the story writer and reader for each nested story, and
 * those call the NewsFeedStoryItemTO overloads for each item, with StartSubItem and EndSubItem
 * framing every nested message. The status enum is converted through one fixed table (1 Draft, 2
 * Preview, 3 Live, 4 Stopped, 5 Trashed). Field numbers the readers do not recognise are kept as
 * extension data and written back out after the known fields.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : TypeModel {
  /// <summary>
  /// Maps a varint token read from the wire to a NewsFeedStoryStatus using the same 1-5 table that
  /// the NewsFeedStoryTO reader and writer use. Each matched case returns immediately. Any other
  /// token, such as 0 or 6, falls out of the switch into ThrowEnumException, so an unknown status
  /// makes the read fail rather than return a default value.
  /// </summary>
  private static com.torvinex.panda.proto.NewsFeedStoryStatus Read(com.torvinex.panda.proto.NewsFeedStoryStatus instance, ProtoBuf.ProtoReader source)
  {
    com.torvinex.panda.proto.NewsFeedStoryStatus result = default(com.torvinex.panda.proto.NewsFeedStoryStatus);
    int token = source.ReadInt32();
    switch (token)
    {
      case 1:
        result = com.torvinex.panda.proto.NewsFeedStoryStatus.Draft;
        return result;
      case 2:
        result = com.torvinex.panda.proto.NewsFeedStoryStatus.Preview;
        return result;
      case 3:
        result = com.torvinex.panda.proto.NewsFeedStoryStatus.Live;
        return result;
      case 4:
        result = com.torvinex.panda.proto.NewsFeedStoryStatus.Stopped;
        return result;
      case 5:
        result = com.torvinex.panda.proto.NewsFeedStoryStatus.Trashed;
        return result;
    }
    source.ThrowEnumException(typeof(com.torvinex.panda.proto.NewsFeedStoryStatus), token);
    return result;
  }
  /// <summary>
  /// Writes every field as a header (field number and wire type) followed by its value, in three
  /// groups. Status, publishTime and pinned are always written. Id and templateId are written when
  /// they are not null. The rest are written only when they hold something other than zero, false
  /// or an empty string. A reader therefore cannot tell an omitted default from one that was set on
  /// purpose.
  /// </summary>
  private static void Write(com.torvinex.panda.proto.NewsFeedStoryTO data, ProtoBuf.ProtoWriter dest)
  {
    // Only an exact NewsFeedStoryTO gets past this check. For a subclass, ThrowUnexpectedSubtype
    // is called before any byte reaches dest, because this writer knows only the fields declared
    // on NewsFeedStoryTO.
    if((object)((object)data).GetType() != (object)typeof(com.torvinex.panda.proto.NewsFeedStoryTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.NewsFeedStoryTO), ((object)data).GetType());
    {
      string tmp = data.id;
      // Only null is skipped here. An empty id still passes the check and goes out as a
      // zero-length field 1, unlike macroConditions, storyRef and notes below.
      if(tmp != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(tmp, dest);
      }
    }
    {
      com.torvinex.panda.proto.NewsFeedStoryStatus tmp = data.status;
      // Status is written unconditionally, so its value must be one of the five named members. Any
      // other value reaches the default branch, which throws after the field-2 header has already
      // been written.
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      {
        com.torvinex.panda.proto.NewsFeedStoryStatus val = tmp;
        // The wire numbers come from this switch, not from the enum's own values. For example,
        // Live is always written as the literal 3 and read back as Live by the table in Read.
        switch (val)
        {
          case com.torvinex.panda.proto.NewsFeedStoryStatus.Draft:
            ProtoBuf.ProtoWriter.WriteInt32((int)(1), dest);
            break;
          case com.torvinex.panda.proto.NewsFeedStoryStatus.Preview:
            ProtoBuf.ProtoWriter.WriteInt32((int)(2), dest);
            break;
          case com.torvinex.panda.proto.NewsFeedStoryStatus.Live:
            ProtoBuf.ProtoWriter.WriteInt32((int)(3), dest);
            break;
          case com.torvinex.panda.proto.NewsFeedStoryStatus.Stopped:
            ProtoBuf.ProtoWriter.WriteInt32((int)(4), dest);
            break;
          case com.torvinex.panda.proto.NewsFeedStoryStatus.Trashed:
            ProtoBuf.ProtoWriter.WriteInt32((int)(5), dest);
            break;
          default:
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)val);
            break;
        }
      }
    }
    {
      // PublishTime goes out even when it is 0, unlike startTime and endTime below. A story whose
      // publishTime is zero therefore still produces a field 3 on the wire.
      long val = data.publishTime;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt64(val, dest);
    }
    {
      long val = data.startTime;
      // A zero startTime is left off the wire. On read, the field then keeps whatever value the
      // target instance already holds, rather than being set to 0 explicitly.
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
      }
    }
    {
      long val = data.endTime;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
      }
    }
    {
      string tmp = data.templateId;
      if(tmp != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(tmp, dest);
      }
    }
    {
      // Pinned is always written, false included, whereas popup below is written only when it is
      // true.
      bool val = data.pinned;
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
    }
    {
      bool val = data.popup;
      if(val) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
      }
    }
    {
      string tmp = data.macroConditions;
      // MacroConditions, storyRef and notes treat null and empty alike and skip both. An empty
      // value written here therefore reads back as the target instance's existing value.
      if(tmp != null && tmp != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(tmp, dest);
      }
    }
    {
      long val = data.createdAt;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
      }
    }
    {
      long val = data.lastEditedAt;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
      }
    }
    {
      string tmp = data.storyRef;
      if(tmp != null && tmp != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(tmp, dest);
      }
    }
    {
      string tmp = data.notes;
      if(tmp != null && tmp != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(tmp, dest);
      }
    }
    // Each item becomes its own field-20 entry rather than one packed block, and an empty list
    // writes nothing. The elements are enumerated only when items is a List of
    // NewsFeedStoryItemTO.
    if (data.items != null)
    {
      System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryItemTO> list = data.items as System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryItemTO>;
      if(list != null)
      {
        System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryItemTO>.Enumerator en = list.GetEnumerator();
        while(en.MoveNext())
        {
          // The order matters. The header comes first, then StartSubItem opens the
          // length-delimited frame, the nested Write fills the body, and EndSubItem closes the
          // frame so the item's length prefix matches its bytes.
          ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
          ProtoBuf.SubItemToken tmp = ProtoBuf.ProtoWriter.StartSubItem((object)(en.Current), dest);
          Write((com.torvinex.panda.proto.NewsFeedStoryItemTO)(en.Current), dest);
          ProtoBuf.ProtoWriter.EndSubItem(tmp, dest);
        }
      }
    }
    // Raw fields that an earlier Read put aside in its default case are emitted after all known
    // fields. This lets fields this code does not know survive a read-then-write cycle.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, (ProtoBuf.ProtoWriter)dest);
  }
  /// <summary>
  /// Reads field headers until ReadFieldHeader returns 0 at the end of the stream or of the current
  /// sub-item, and dispatches on the field number. Fields may therefore come in any order, and a
  /// repeated scalar field ends up with its last value. If instance is non-null, fields are merged
  /// into it and absent fields keep their values; if it is null, an object is created on the first
  /// field.
  /// </summary>
  private static com.torvinex.panda.proto.NewsFeedStoryTO Read(com.torvinex.panda.proto.NewsFeedStoryTO instance, ProtoBuf.ProtoReader source)
  {
    int fieldNum;
    while((fieldNum = source.ReadFieldHeader()) > 0)
      switch (fieldNum)
      {
        case 1:
          {
            // Every case creates the instance on demand and registers it with the reader through
            // NoteObject before assigning anything. The same three-line block repeats in each
            // case, so any field can be the first one to arrive.
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = (com.torvinex.panda.proto.NewsFeedStoryTO)instance;
              {
                string tmp0 = source.ReadString();
                // A null from ReadString leaves id unchanged. An empty string from the wire is
                // stored as empty, so a zero-length field 1 does overwrite an existing id.
                if (tmp0 != null)
                {
                  tmp.id = (string)tmp0;
                }
              }
            }
            break;
          }
        case 2:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = (com.torvinex.panda.proto.NewsFeedStoryTO)instance;
              {
                // This is the same 1-5 table as the standalone status Read. A token outside it,
                // such as 7, throws through ThrowEnumException instead of storing anything in
                // status.
                int token = source.ReadInt32();
                switch (token)
                {
                  case 1:
                    tmp.status = (com.torvinex.panda.proto.NewsFeedStoryStatus)(com.torvinex.panda.proto.NewsFeedStoryStatus.Draft);
                    break;
                  case 2:
                    tmp.status = (com.torvinex.panda.proto.NewsFeedStoryStatus)(com.torvinex.panda.proto.NewsFeedStoryStatus.Preview);
                    break;
                  case 3:
                    tmp.status = (com.torvinex.panda.proto.NewsFeedStoryStatus)(com.torvinex.panda.proto.NewsFeedStoryStatus.Live);
                    break;
                  case 4:
                    tmp.status = (com.torvinex.panda.proto.NewsFeedStoryStatus)(com.torvinex.panda.proto.NewsFeedStoryStatus.Stopped);
                    break;
                  case 5:
                    tmp.status = (com.torvinex.panda.proto.NewsFeedStoryStatus)(com.torvinex.panda.proto.NewsFeedStoryStatus.Trashed);
                    break;
                  default:
                    source.ThrowEnumException(typeof(com.torvinex.panda.proto.NewsFeedStoryStatus), token);
                    break;
                }
              }
            }
            break;
          }
        case 3:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            // The value is read as a plain varint int64, matching the WriteInt64 calls on the
            // write side. A value written as 0 is normally absent for fields 4, 5, 10 and 11, so
            // it never reaches this path.
            instance.publishTime = source.ReadInt64();
            break;
          }
        case 4:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            instance.startTime = source.ReadInt64();
            break;
          }
        case 5:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            instance.endTime = source.ReadInt64();
            break;
          }
        case 6:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = (com.torvinex.panda.proto.NewsFeedStoryTO)instance;
              {
                string tmp0 = source.ReadString();
                if (tmp0 != null)
                {
                  tmp.templateId = (string)tmp0;
                }
              }
            }
            break;
          }
        case 7:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            // ReadBoolean treats any non-zero varint as true. Pinned is always present in output
            // from the writer above, while popup appears only when it was true.
            instance.pinned = source.ReadBoolean();
            break;
          }
        case 8:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            instance.popup = source.ReadBoolean();
            break;
          }
        case 9:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = (com.torvinex.panda.proto.NewsFeedStoryTO)instance;
              {
                string tmp0 = source.ReadString();
                if (tmp0 != null)
                {
                  tmp.macroConditions = (string)tmp0;
                }
              }
            }
            break;
          }
        case 10:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            instance.createdAt = source.ReadInt64();
            break;
          }
        case 11:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            instance.lastEditedAt = source.ReadInt64();
            break;
          }
        case 12:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = (com.torvinex.panda.proto.NewsFeedStoryTO)instance;
              {
                string tmp0 = source.ReadString();
                if (tmp0 != null)
                {
                  tmp.storyRef = (string)tmp0;
                }
              }
            }
            break;
          }
        case 13:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = (com.torvinex.panda.proto.NewsFeedStoryTO)instance;
              {
                string tmp0 = source.ReadString();
                if (tmp0 != null)
                {
                  tmp.notes = (string)tmp0;
                }
              }
            }
            break;
          }
        case 20:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            // Elements are appended to the list already in items when there is one. Reading into
            // an existing instance therefore adds items after the ones it already holds instead of
            // replacing them.
            System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryItemTO> tmp2 = ((System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryItemTO>)instance.items);
            if(tmp2 == null)
            {
              tmp2 = (System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryItemTO>)(new System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryItemTO>());
            }
            // The current field number (20) is captured so the loop below keeps consuming elements
            // while the next header carries that same number. This reads a run of consecutive
            // items in one pass. A field-20 entry that appears later, after some other field,
            // enters this case again.
            fieldNum = source.FieldNumber;
            do
            {
              {
                System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryItemTO> tmpList = tmp2;
                // StartSubItem limits the reader to this element's length prefix, so the nested
                // Read's header loop stops at the element's last byte. EndSubItem then returns the
                // reader to the enclosing story.
                ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoReader.StartSubItem(source);
                com.torvinex.panda.proto.NewsFeedStoryItemTO tmpItem = default(com.torvinex.panda.proto.NewsFeedStoryItemTO);
                tmpItem = (com.torvinex.panda.proto.NewsFeedStoryItemTO)Read((com.torvinex.panda.proto.NewsFeedStoryItemTO)null, source);
                ProtoBuf.ProtoReader.EndSubItem(tmpToken, source);
                tmpList.Add(tmpItem);
              }
            }
            while(source.TryReadFieldHeader(fieldNum));
          }
          break;
        // Any field number not handled above, including 14 to 19 and anything above 20, is passed
        // to AppendExtensionData. That stores the raw field on the instance, where the writer's
        // final AppendExtensionData call finds it again.
        default:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
          }
          break;
      }
    // With empty input no case ran, so the instance is created here. As a result the method never
    // returns null, and a zero-length story decodes to a fresh NewsFeedStoryTO with its initial
    // values.
    if(object.ReferenceEquals((object)instance, (object)null))
    {
      com.torvinex.panda.proto.NewsFeedStoryTO tmp = new com.torvinex.panda.proto.NewsFeedStoryTO();
      ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
      instance = tmp;
    }
    return instance;
  }
  /// <summary>
  /// Writes each story as its own length-delimited field-1 entry through the story Write above,
  /// then version as field 2 only when it is non-zero, then any stored extension data. An empty
  /// stories list and a zero version together produce an empty body.
  /// </summary>
  private static void Write(com.torvinex.panda.proto.NewsFeedTO data, ProtoBuf.ProtoWriter dest)
  {
    // Only an exact NewsFeedTO passes; for a subclass, ThrowUnexpectedSubtype is called before
    // anything is written.
    if((object)((object)data).GetType() != (object)typeof(com.torvinex.panda.proto.NewsFeedTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.NewsFeedTO), ((object)data).GetType());
    if (data.stories != null)
    {
      System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryTO> list = data.stories as System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryTO>;
      if(list != null)
      {
        System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryTO>.Enumerator en = list.GetEnumerator();
        while(en.MoveNext())
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
          ProtoBuf.SubItemToken tmp = ProtoBuf.ProtoWriter.StartSubItem((object)(en.Current), dest);
          Write((com.torvinex.panda.proto.NewsFeedStoryTO)(en.Current), dest);
          ProtoBuf.ProtoWriter.EndSubItem(tmp, dest);
        }
      }
    }
    {
      // A zero version is omitted, so reading that output into an existing NewsFeedTO leaves its
      // current version in place rather than setting it to 0.
      int tmp = data.version;
      if(tmp != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, (ProtoBuf.ProtoWriter)dest);
  }
  /// <summary>
  /// Uses the same header loop as the story reader. Field 1 collects stories, field 2 sets version,
  /// and any other number goes to extension data. Even an empty input yields a non-null NewsFeedTO.
  /// </summary>
  private static com.torvinex.panda.proto.NewsFeedTO Read(com.torvinex.panda.proto.NewsFeedTO instance, ProtoBuf.ProtoReader source)
  {
    int fieldNum;
    while((fieldNum = source.ReadFieldHeader()) > 0)
      switch (fieldNum)
      {
        case 1:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedTO tmp = new com.torvinex.panda.proto.NewsFeedTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            // Stories are appended to the list already held in stories when it is non-null, so
            // merging into an existing feed keeps its earlier stories ahead of the new ones.
            System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryTO> tmp2 = ((System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryTO>)instance.stories);
            if(tmp2 == null)
            {
              tmp2 = (System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryTO>)(new System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryTO>());
            }
            // Runs of consecutive field-1 headers are consumed here in one pass. A later field-1
            // entry that appears after a field-2 entry comes back through this case and is
            // appended as well.
            fieldNum = source.FieldNumber;
            do
            {
              {
                System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryTO> tmpList = tmp2;
                ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoReader.StartSubItem(source);
                com.torvinex.panda.proto.NewsFeedStoryTO tmpItem = default(com.torvinex.panda.proto.NewsFeedStoryTO);
                // Each story is read with a null instance, so the story Read creates a new object,
                // and it never returns null. The bounds set by StartSubItem make that Read's
                // header loop end at the story's last byte.
                tmpItem = (com.torvinex.panda.proto.NewsFeedStoryTO)Read((com.torvinex.panda.proto.NewsFeedStoryTO)null, source);
                ProtoBuf.ProtoReader.EndSubItem(tmpToken, source);
                tmpList.Add(tmpItem);
              }
            }
            while(source.TryReadFieldHeader(fieldNum));
          }
          break;
        case 2:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedTO tmp = new com.torvinex.panda.proto.NewsFeedTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            instance.version = source.ReadInt32();
          }
          break;
        default:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NewsFeedTO tmp = new com.torvinex.panda.proto.NewsFeedTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
          }
          break;
      }
    if(object.ReferenceEquals((object)instance, (object)null))
    {
      com.torvinex.panda.proto.NewsFeedTO tmp = new com.torvinex.panda.proto.NewsFeedTO();
      ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
      instance = tmp;
    }
    return instance;
  }
  /// <summary>
  /// Field numbers jump from 2 to 10. NodeId and completed use 1 and 2, while stars and the two
  /// stolen-resource counters use 10 to 12. Completed is always written, nodeId only when it is not
  /// null, and each counter only when it is non-zero.
  /// </summary>
  private static void Write(com.torvinex.panda.proto.NodeProgressTO data, ProtoBuf.ProtoWriter dest)
  {
    if((object)((object)data).GetType() != (object)typeof(com.torvinex.panda.proto.NodeProgressTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.NodeProgressTO), ((object)data).GetType());
    {
      string tmp = data.nodeId;
      if(tmp != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(tmp, dest);
      }
    }
    {
      bool val = data.completed;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
    }
    {
      int val = data.stars;
      // A negative count is non-zero and is therefore written. As a varint int32, a negative value
      // takes ten bytes on the wire because it is sign-extended to 64 bits.
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      int val = data.solidResourceStolen;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      int val = data.liquidResourceStolen;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, (ProtoBuf.ProtoWriter)dest);
  }
  /// <summary>
  /// Uses the same field numbers as the writer. Numbers 3 to 9 and any other unknown number fall to
  /// the default case and are kept as extension data rather than rejected.
  /// </summary>
  private static com.torvinex.panda.proto.NodeProgressTO Read(com.torvinex.panda.proto.NodeProgressTO instance, ProtoBuf.ProtoReader source)
  {
    int fieldNum;
    while((fieldNum = source.ReadFieldHeader()) > 0)
      switch (fieldNum)
      {
        case 1:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NodeProgressTO tmp = new com.torvinex.panda.proto.NodeProgressTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            {
              com.torvinex.panda.proto.NodeProgressTO tmp = (com.torvinex.panda.proto.NodeProgressTO)instance;
              {
                string tmp0 = source.ReadString();
                if (tmp0 != null)
                {
                  tmp.nodeId = (string)tmp0;
                }
              }
            }
            break;
          }
        case 2:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NodeProgressTO tmp = new com.torvinex.panda.proto.NodeProgressTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            // Completed is always written by the writer above, so a message produced there always
            // sets it here, false included.
            instance.completed = source.ReadBoolean();
            break;
          }
        case 10:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NodeProgressTO tmp = new com.torvinex.panda.proto.NodeProgressTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            // A counter that was zero when written is absent from the message and keeps the target
            // instance's current value. When merging into an existing object, that value is not
            // necessarily zero.
            instance.stars = source.ReadInt32();
            break;
          }
        case 11:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NodeProgressTO tmp = new com.torvinex.panda.proto.NodeProgressTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            instance.solidResourceStolen = source.ReadInt32();
            break;
          }
        case 12:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NodeProgressTO tmp = new com.torvinex.panda.proto.NodeProgressTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            instance.liquidResourceStolen = source.ReadInt32();
            break;
          }
        default:
          {
            if(object.ReferenceEquals((object)instance, (object)null))
            {
              com.torvinex.panda.proto.NodeProgressTO tmp = new com.torvinex.panda.proto.NodeProgressTO();
              ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
              instance = tmp;
            }
            // Unknown fields are stored on the instance so that the NodeProgressTO writer can
            // append them again after field 12.
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
          }
          break;
      }
    // If the message had no fields at all, a new NodeProgressTO is created and registered here, so
    // callers never get null back for an empty record.
    if(object.ReferenceEquals((object)instance, (object)null))
    {
      com.torvinex.panda.proto.NodeProgressTO tmp = new com.torvinex.panda.proto.NodeProgressTO();
      ProtoBuf.ProtoReader.NoteObject((object)tmp, source);
      instance = tmp;
    }
    return instance;
  }
}
