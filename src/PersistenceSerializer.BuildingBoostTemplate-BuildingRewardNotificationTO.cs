/*
 * Hand-written protobuf-net serialization for five message types: building boost templates,
 * building caps with their per-level entries, building lists, building resource snapshots and
 * building reward notifications. Each Write overload rejects subclasses, emits fields in ascending
 * field-number order, usually skips default values, and ends by re-emitting any captured extension
 * data. Nested messages and list elements are framed with StartSubItem/EndSubItem and handed to
 * the Write or Read overload for their static type. Each Read overload loops over field headers,
 * creates the target lazily on its first field, and keeps unknown fields as extension data. When
 * nothing was read, it returns an empty object.
 */
using System;
using System.Collections.Generic; using System.Diagnostics; using System.Text; using ProtoBuf; using ProtoBuf.Meta;
using com.torvinex.panda.proto;
  public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes a boost template as up to seventeen fields, numbered 1 to 17, each emitted only when
    /// it differs from its type's default, except that an empty id is still written.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.BuildingBoostTemplate obj, global::ProtoBuf.ProtoWriter writer) {
    // Requires the exact runtime type, so an instance of a derived class throws instead of being
    // silently written with only this type's fields.
    if(object.ReferenceEquals(obj.GetType(), typeof(com.torvinex.panda.proto.BuildingBoostTemplate))) {} else { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BuildingBoostTemplate), obj.GetType()); }
    // The id is written whenever it is non-null, so an empty id is emitted and round-trips as an
    // empty string. The string fields 11, 12, 14, 15 and 17 are skipped when empty.
    string val0 = obj.id;
    if(val0 != null) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
    ProtoWriter.WriteString(val0, writer); } else {}
    float val1 = obj.resourceProductionPerSec;
    // Zero floats are omitted. Negative zero also compares equal to 0f and is dropped, while NaN
    // never equals 0f and is always written as four fixed bytes.
    if(val1 != default(float)) { ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
    ProtoWriter.WriteSingle(val1, writer); } else {}
    float val2 = obj.resourceStorage;
    if(val2 != default(float)) { ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
    ProtoWriter.WriteSingle(val2, writer); } else {}
    float val3 = obj.HP;
    if(val3 != default(float)) { ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
    ProtoWriter.WriteSingle(val3, writer); } else {}
    float val4 = obj.damagePerHit;
    if(val4 != default(float)) { ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
    ProtoWriter.WriteSingle(val4, writer); } else {}
    float val5 = obj.secondsPerAttack;
    if(val5 != default(float)) { ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
    ProtoWriter.WriteSingle(val5, writer); } else {}
    float val6 = obj.attackRangeTiles;
    if(val6 != default(float)) { ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
    ProtoWriter.WriteSingle(val6, writer); } else {}
    float val7 = obj.minAttackRangeTiles;
    if(val7 != default(float)) { ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
    ProtoWriter.WriteSingle(val7, writer); } else {}
    float val8 = obj.splashDamageTiles;
    if(val8 != default(float)) { ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
    ProtoWriter.WriteSingle(val8, writer); } else {}
    float val9 = obj.knockbackForce;
    if(val9 != default(float)) { ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, writer);
    ProtoWriter.WriteSingle(val9, writer); } else {}
    string val10 = obj.boostDescKey;
    // Both null and empty strings are skipped, so after a round trip this field holds whatever the
    // freshly created object holds rather than an empty string.
    if(val10 != null && val10 != "") { ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
    ProtoWriter.WriteString(val10, writer); } else {}
    string val11 = obj.boostIcon;
    if(val11 != null && val11 != "") { ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
    ProtoWriter.WriteString(val11, writer); } else {}
    int val12 = obj.transportedTroopQuantity;
    // Int32 uses varint encoding: 5 encodes in one byte, 300 in two, and any negative count in
    // ten, because protobuf sign-extends negative int32 values.
    if(val12 != default(int)) { ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(val12, writer); } else {}
    string val13 = obj.transportedTroopId;
    if(val13 != null && val13 != "") { ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
    ProtoWriter.WriteString(val13, writer); } else {}
    string val14 = obj.bonusTroopId;
    if(val14 != null && val14 != "") { ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
    ProtoWriter.WriteString(val14, writer); } else {}
    int val15 = obj.bonusTroopCount;
    if(val15 != default(int)) { ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(val15, writer); } else {}
    string val16 = obj.replacementOverlay;
    if(val16 != null && val16 != "") { ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
    ProtoWriter.WriteString(val16, writer); } else {}
    // Re-emits unknown fields captured by Read, so data from a newer schema survives a
    // read-then-write cycle. It must come after all known fields.
    ProtoWriter.AppendExtensionData(obj, writer); }
    /// <summary>
    /// Passing an existing obj merges into it: fields present in the stream overwrite, and absent
    /// fields keep their current values. Passing null yields a new instance.
    /// </summary>
    private static com.torvinex.panda.proto.BuildingBoostTemplate Read(com.torvinex.panda.proto.BuildingBoostTemplate obj, global::ProtoBuf.ProtoReader reader) { int num;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        // Every case creates the object on first use and registers it with NoteObject for the
        // reader's object tracking. If a field number repeats, the last value wins.
        case 1: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.id = reader.ReadString(); break;
        case 2: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.resourceProductionPerSec = reader.ReadSingle(); break;
        case 3: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.resourceStorage = reader.ReadSingle(); break;
        case 4: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.HP = reader.ReadSingle(); break;
        case 5: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.damagePerHit = reader.ReadSingle(); break;
        case 6: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.secondsPerAttack = reader.ReadSingle(); break;
        case 7: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.attackRangeTiles = reader.ReadSingle(); break;
        case 8: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.minAttackRangeTiles = reader.ReadSingle(); break;
        case 9: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.splashDamageTiles = reader.ReadSingle(); break;
        case 10: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.knockbackForce = reader.ReadSingle(); break;
        case 11: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.boostDescKey = reader.ReadString(); break;
        case 12: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.boostIcon = reader.ReadString(); break;
        case 13: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.transportedTroopQuantity = reader.ReadInt32(); break;
        case 14: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.transportedTroopId = reader.ReadString(); break;
        case 15: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.bonusTroopId = reader.ReadString(); break;
        case 16: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.bonusTroopCount = reader.ReadInt32(); break;
        case 17: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingBoostTemplate();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.replacementOverlay = reader.ReadString(); break;
        // Field numbers outside 1 to 17, for example 18, are stored on the object as extension
        // data and are not discarded.
        default:
          if (obj == null) {
            obj = new com.torvinex.panda.proto.BuildingBoostTemplate();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    // An empty message or sub-item still produces a non-null object with default values.
    if (obj == null) {
    obj = new com.torvinex.panda.proto.BuildingBoostTemplate();
    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj; }
    /// <summary>
    /// Writes a cap type (field 1) followed by one length-delimited field-2 record per entry in
    /// caps. A null or empty list writes no field 2 at all.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.BuildingCap obj, global::ProtoBuf.ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(com.torvinex.panda.proto.BuildingCap))) {} else { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BuildingCap), obj.GetType()); }
    string val0 = obj.type;
    if(val0 != null) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
    ProtoWriter.WriteString(val0, writer); } else {}
    System.Collections.Generic.List<com.torvinex.panda.proto.BuildingLevelCap> data = obj.caps;
    if(data != null) {
    foreach(BuildingLevelCap child in data) {
    // Repeated messages are not packed: three entries produce three separate field-2 headers, each
    // with its own length prefix.
    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
    // The token from StartSubItem must be passed to EndSubItem after the nested Write, so the
    // writer can fix up the child's length prefix.
    global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(child, writer);
    Write(child, writer);
    ProtoWriter.EndSubItem(token, writer); } } else {}
    ProtoWriter.AppendExtensionData(obj, writer); }
    /// <summary>
    /// Field 1 sets the type string. Each field-2 record is decoded as a fresh BuildingLevelCap and
    /// added to a list.
    /// </summary>
    private static com.torvinex.panda.proto.BuildingCap Read(com.torvinex.panda.proto.BuildingCap obj, global::ProtoBuf.ProtoReader reader) { int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingCap();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.type = reader.ReadString(); break;
        // When obj.caps already holds a list, the decoded entries are appended to it, so merging
        // into an existing object adds entries rather than replacing them.
        case 2: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingCap();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} {
        System.Collections.Generic.List<com.torvinex.panda.proto.BuildingLevelCap> caps = obj.caps;
        if (caps == null) {
        caps = new System.Collections.Generic.List<com.torvinex.panda.proto.BuildingLevelCap>();
        }
        // Remembers field 2, so the do-while can consume a run of consecutive field-2 records
        // without going back through the outer switch.
        int fieldNumber = reader.FieldNumber;
        do {
        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
        // Passing null makes the nested Read build a new element for every record instead of
        // merging into an earlier one.
        com.torvinex.panda.proto.BuildingLevelCap item = Read((com.torvinex.panda.proto.BuildingLevelCap)null, reader);
        ProtoReader.EndSubItem(token, reader);
        caps.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        }
        break;
        default:
          if (obj == null) {
            obj = new com.torvinex.panda.proto.BuildingCap();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null) {
    obj = new com.torvinex.panda.proto.BuildingCap();
    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj; }
    /// <summary>
    /// Writes level and cap unconditionally, so a zero level or cap is always present on the wire,
    /// unlike the default-skipping used by the other messages here.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.BuildingLevelCap obj, global::ProtoBuf.ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(com.torvinex.panda.proto.BuildingLevelCap))) {} else { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BuildingLevelCap), obj.GetType()); }
    // With level 0 and cap 0, this still emits four bytes: header 0x08, value 0x00, header 0x10,
    // value 0x00.
    int val0 = obj.level;
    {ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(val0, writer);}
    int val1 = obj.cap;
    {ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(val1, writer);}
    ProtoWriter.AppendExtensionData(obj, writer); }
    /// <summary>
    /// Reads field 1 as level and field 2 as cap. Any other field is kept as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.BuildingLevelCap Read(com.torvinex.panda.proto.BuildingLevelCap obj, global::ProtoBuf.ProtoReader reader) { int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingLevelCap();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.level = reader.ReadInt32(); break;
        case 2: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingLevelCap();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.cap = reader.ReadInt32(); break;
        default:
          if (obj == null) {
            obj = new com.torvinex.panda.proto.BuildingLevelCap();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null) {
    obj = new com.torvinex.panda.proto.BuildingLevelCap();
    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj; }
    /// <summary>
    /// Writes each BuildingTO in buildings as its own length-delimited field-1 record, using the
    /// BuildingTO overload of Write.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.BuildingListTO obj, global::ProtoBuf.ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(com.torvinex.panda.proto.BuildingListTO))) {} else { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BuildingListTO), obj.GetType()); }
    System.Collections.Generic.List<com.torvinex.panda.proto.BuildingTO> data = obj.buildings;
    if(data != null) {
    foreach(BuildingTO child in data) {
    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
    global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(child, writer);
    Write(child, writer);
    ProtoWriter.EndSubItem(token, writer); } } else {}
    ProtoWriter.AppendExtensionData(obj, writer); }
    /// <summary>
    /// Decodes consecutive field-1 records into BuildingTO elements, using the same run-reading
    /// pattern as the cap list.
    /// </summary>
    private static com.torvinex.panda.proto.BuildingListTO Read(com.torvinex.panda.proto.BuildingListTO obj, global::ProtoBuf.ProtoReader reader) { int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingListTO();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} {
        // As with caps, the decoded buildings are appended when obj.buildings is already set, so
        // merging extends the existing list.
        System.Collections.Generic.List<com.torvinex.panda.proto.BuildingTO> buildings = obj.buildings;
        if (buildings == null) {
        buildings = new System.Collections.Generic.List<com.torvinex.panda.proto.BuildingTO>();
        }
        // The field number is captured before the loop because TryReadFieldHeader compares each
        // following header against it.
        int fieldNumber = reader.FieldNumber;
        do {
        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
        // Each element is read with a null target, so every record becomes a separate BuildingTO.
        com.torvinex.panda.proto.BuildingTO item = Read((com.torvinex.panda.proto.BuildingTO)null, reader);
        ProtoReader.EndSubItem(token, reader);
        buildings.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        }
        break;
        default:
          if (obj == null) {
            obj = new com.torvinex.panda.proto.BuildingListTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null) {
    obj = new com.torvinex.panda.proto.BuildingListTO();
    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj; }
    /// <summary>
    /// The field numbers of this message start at 4: resource is field 4, gatherTime is field 5 and
    /// snapshotAmount is field 6.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.BuildingResourceTO obj, global::ProtoBuf.ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(com.torvinex.panda.proto.BuildingResourceTO))) {} else { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BuildingResourceTO), obj.GetType()); }
    com.torvinex.panda.proto.ResourceTO val0 = obj.resource;
    // A null resource writes nothing. A non-null one is framed as a sub-item and serialized by the
    // ResourceTO overload.
    if(val0 != null) { ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
    global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val0, writer);
    Write(val0, writer);
    ProtoWriter.EndSubItem(token, writer); } else {}
    long val1 = obj.gatherTime;
    // The 64-bit value is written as a varint and skipped when zero. Large positive values take up
    // to ten bytes.
    if(val1 != default(long)) { ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt64(val1, writer); } else {}
    int val2 = obj.snapshotAmount;
    if(val2 != default(int)) { ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(val2, writer); } else {}
    ProtoWriter.AppendExtensionData(obj, writer); }
    /// <summary>
    /// Reads the nested resource by merging into it, and reads the two numeric fields by
    /// overwriting.
    /// </summary>
    private static com.torvinex.panda.proto.BuildingResourceTO Read(com.torvinex.panda.proto.BuildingResourceTO obj, global::ProtoBuf.ProtoReader reader) { int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 4: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingResourceTO();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} {
        // The current resource is passed to the nested Read, so fields repeated for field 4 merge
        // into the existing instance instead of replacing it.
        com.torvinex.panda.proto.ResourceTO current = obj.resource;
        com.torvinex.panda.proto.BuildingResourceTO target = obj;
        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
        com.torvinex.panda.proto.ResourceTO result = Read(current, reader);
        ProtoReader.EndSubItem(token, reader);
        // Assigns the result only when it is non-null, so an existing resource is never cleared by
        // this step.
        if(result != null) { target.resource = result; }
        } break;
        // Read as Int64 to match the varint written by WriteInt64.
        case 5: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingResourceTO();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.gatherTime = reader.ReadInt64(); break;
        case 6: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingResourceTO();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.snapshotAmount = reader.ReadInt32(); break;
        default:
          if (obj == null) {
            obj = new com.torvinex.panda.proto.BuildingResourceTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null) {
    obj = new com.torvinex.panda.proto.BuildingResourceTO();
    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj; }
    /// <summary>
    /// Writes buildingRefId whenever it is non-null, including an empty string, and writes
    /// expiresDays only when it is non-zero.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.BuildingRewardNotificationTO obj, global::ProtoBuf.ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(com.torvinex.panda.proto.BuildingRewardNotificationTO))) {} else { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BuildingRewardNotificationTO), obj.GetType()); }
    string val0 = obj.buildingRefId;
    if(val0 != null) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
    ProtoWriter.WriteString(val0, writer); } else {}
    int val1 = obj.expiresDays;
    // An expiresDays of 0 is omitted, so a reader sees 0 only if the new object defaults it to 0.
    if(val1 != default(int)) { ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(val1, writer); } else {}
    ProtoWriter.AppendExtensionData(obj, writer); }
    /// <summary>
    /// Reads field 1 into buildingRefId and field 2 into expiresDays. Other fields become extension
    /// data.
    /// </summary>
    private static com.torvinex.panda.proto.BuildingRewardNotificationTO Read(com.torvinex.panda.proto.BuildingRewardNotificationTO obj, global::ProtoBuf.ProtoReader reader) { int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingRewardNotificationTO();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.buildingRefId = reader.ReadString(); break;
        case 2: if(obj==null) {obj = new com.torvinex.panda.proto.BuildingRewardNotificationTO();global::ProtoBuf.ProtoReader.NoteObject(obj, reader);} obj.expiresDays = reader.ReadInt32(); break;
        default:
          if (obj == null) {
            obj = new com.torvinex.panda.proto.BuildingRewardNotificationTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    // A notification with no fields on the wire still comes back as a new, empty instance.
    if (obj == null) {
    obj = new com.torvinex.panda.proto.BuildingRewardNotificationTO();
    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj; }
  }
