/*
 * Serializes and deserializes several message types with protobuf-net, pairing a Write and a Read
 * overload for each type on this TypeModel subclass. Each Write first rejects any runtime subtype,
 * then emits fields by number with their wire type, skipping some values that equal a default.
 * Nested messages are written and read inside StartSubItem/EndSubItem pairs by calling the
 * matching overload, so the static type of the argument picks the routine. Each Read loops over
 * field headers, creates the target object lazily on the first field, and can merge into an
 * instance passed in. Fields it does not recognise are kept as extension data, and Write appends
 * that data again at the end.
 */
#pragma warning disable CS0612, CS0618
using ProtoBuf;
using ProtoBuf.Meta;
using scg = global::System.Collections.Generic;
public sealed partial class PersistenceSerializer : TypeModel {
  /// <summary>
  /// Only the exact FinishUpgradingHeroAuditChange type is accepted; a subclass reaches
  /// ThrowUnexpectedSubtype before any bytes are written. heroType is omitted when it is null or
  /// empty, so an empty string and a null both read back as whatever value the target object
  /// already holds.
  /// </summary>
  private static void Write(global::com.torvinex.panda.proto.FinishUpgradingHeroAuditChange obj, ProtoWriter dest) { if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.panda.proto.FinishUpgradingHeroAuditChange))) { } else { ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.FinishUpgradingHeroAuditChange), obj.GetType()); }
    switch (obj.heroType) {
      case null: break;
      case "": break;
      default: ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(obj.heroType, dest); break;
    }
    // Re-emits unknown fields captured by the matching Read, so data from a newer schema survives
    // a read-then-write cycle.
    ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// When obj is non-null, incoming fields overwrite its values and fields absent from the stream
  /// leave them unchanged.
  /// </summary>
  private static global::com.torvinex.panda.proto.FinishUpgradingHeroAuditChange Read(global::com.torvinex.panda.proto.FinishUpgradingHeroAuditChange? obj, ProtoReader source) {
    int fieldNumber;
    // ReadFieldHeader returns zero or less at the end of the stream or of the current sub-item,
    // which ends the loop.
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1: {
          // The object is created only when the first field arrives, and the new instance is
          // registered with the reader through NoteObject.
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FinishUpgradingHeroAuditChange(), source); }
          var target = obj;
          // A null result is ignored, so the existing heroType is kept rather than cleared.
          switch (source.ReadString()) {
            case null: break;
            case string value: target.heroType = value; break;
          }
          break;
        }
        default: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FinishUpgradingHeroAuditChange(), source); }
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    // An empty message still produces a fresh instance, so the method returns a new or merged
    // object and never null.
    if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FinishUpgradingHeroAuditChange(), source); }
    return obj;
  }
  /// <summary>
  /// Unlike heroType, targetRefType is skipped only when null, so an empty string is written as a
  /// zero-length field 1.
  /// </summary>
  private static void Write(global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange obj, ProtoWriter dest) { if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange))) { } else { ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange), obj.GetType()); }
    switch (obj.targetRefType) {
      case null: break;
      default: ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(obj.targetRefType, dest); break;
    }
    // newLevel and productionBuildingId are written even when zero, so both appear in every
    // encoded message.
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.newLevel, dest);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.productionBuildingId, dest);
    // UpgradeType.Level is the value left implicit: it writes nothing, and a reader that finds no
    // field 4 keeps the target's existing upgradeType.
    switch (obj.upgradeType) {
      case global::com.torvinex.panda.proto.UpgradeType.Level: break;
      default: {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        // Maps each enum member to an explicit wire number, for example Variant to 2 and
        // SwitchMode to 3. Any other value throws after the field header has already been written
        // to dest.
        switch (obj.upgradeType) {
          default: ProtoWriter.ThrowEnumException(dest, obj.upgradeType); break;
          case global::com.torvinex.panda.proto.UpgradeType.Level: ProtoWriter.WriteInt32(1, dest); break;
          case global::com.torvinex.panda.proto.UpgradeType.Variant: ProtoWriter.WriteInt32(2, dest); break;
          case global::com.torvinex.panda.proto.UpgradeType.SwitchMode: ProtoWriter.WriteInt32(3, dest); break;
        }
        break;
      }
    }
    ProtoWriter.AppendExtensionData(obj, dest);
  }
  private static global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange Read(global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange? obj, ProtoReader source) {
    int fieldNumber;
    // Holds the decoded enum value while field 4 is being processed.
    global::com.torvinex.panda.proto.UpgradeType xtUpgradeType_1 = default;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange(), source); }
          var target = obj;
          switch (source.ReadString()) {
            case null: break;
            case string value: target.targetRefType = value; break;
          }
          break;
        }
        case 2: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange(), source); }
          obj.newLevel = source.ReadInt32();
          break;
        }
        case 3: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange(), source); }
          obj.productionBuildingId = source.ReadInt32();
          break;
        }
        case 4: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange(), source); }
          var target = obj;
          int wireValue = source.ReadInt32();
          // Only wire values 1 to 3 are accepted; 0, 4 or a negative number reaches
          // ThrowEnumException instead of being stored.
          switch (wireValue) {
            default: source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.UpgradeType), wireValue); break;
            case 1: xtUpgradeType_1 = global::com.torvinex.panda.proto.UpgradeType.Level; break;
            case 2: xtUpgradeType_1 = global::com.torvinex.panda.proto.UpgradeType.Variant; break;
            case 3: xtUpgradeType_1 = global::com.torvinex.panda.proto.UpgradeType.SwitchMode; break;
          }
          // This runs after the switch, so a recognised number has always replaced the default
          // held in xtUpgradeType_1 by the time it is assigned.
          target.upgradeType = xtUpgradeType_1;
          break;
        }
        default: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange(), source); }
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange(), source); }
    return obj;
  }
  /// <summary>
  /// oldVersion and newVersion are both written unconditionally, so a zero version still takes up a
  /// field on the wire.
  /// </summary>
  private static void Write(global::com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO obj, ProtoWriter dest) { if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO))) { } else { ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO), obj.GetType()); }
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.oldVersion, dest);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.newVersion, dest);
    ProtoWriter.AppendExtensionData(obj, dest);
  }
  private static global::com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO Read(global::com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO? obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO(), source); }
          obj.oldVersion = source.ReadInt32();
          break;
        }
        case 2: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO(), source); }
          obj.newVersion = source.ReadInt32();
          break;
        }
        default: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO(), source); }
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO(), source); }
    return obj;
  }
  /// <summary>
  /// friendClides is written as repeated field 5, with a separate header and string for each item
  /// in list order. A null list writes nothing.
  /// </summary>
  private static void Write(global::com.torvinex.panda.proto.FriendClanTO obj, ProtoWriter dest) { if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.panda.proto.FriendClanTO))) { } else { ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.FriendClanTO), obj.GetType()); }
    switch (obj.friendClides) {
      case null: break;
      default: {
        var scgIterator5 = obj.friendClides;
        for (int i = 0, count = scgIterator5.Count; i < count; ++i) { string item = scgIterator5[i];
          ProtoWriter.WriteFieldHeader(5, WireType.String, dest); ProtoWriter.WriteString(item, dest);
        }
        break;
      }
    }
    // clan goes into field 7 as a length-delimited nested message. The inner Write overload is
    // chosen by the static type of clan.
    switch (obj.clan) {
      case null: break;
      default: { ProtoWriter.WriteFieldHeader(7, WireType.String, dest); var token = ProtoWriter.StartSubItem(obj.clan, dest); Write(obj.clan, dest); ProtoWriter.EndSubItem(token, dest); break; }
    }
    ProtoWriter.AppendExtensionData(obj, dest);
  }
  private static global::com.torvinex.panda.proto.FriendClanTO Read(global::com.torvinex.panda.proto.FriendClanTO? obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 5: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FriendClanTO(), source); }
          // Items are added to the list that already exists on obj, so merging into an object with
          // entries appends to them rather than replacing them.
          var repeatedField3 = obj.friendClides ?? new scg::List<string>();
          // Remembers the current field number so that TryReadFieldHeader continues the loop only
          // while the next header repeats field 5. Any other header is left for the outer loop.
          int repeatedFieldArrayLength3 = source.FieldNumber;
          // The first string is read unconditionally because its header was already consumed by
          // ReadFieldHeader in the outer loop.
          do repeatedField3.Add(source.ReadString()); while (source.TryReadFieldHeader(repeatedFieldArrayLength3));
          break;
        }
        case 7: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FriendClanTO(), source); }
          var target = obj;
          // Passing the current clan lets the nested Read merge into it instead of starting from
          // an empty object.
          var existingClan = obj.clan;
          // The token limits the nested Read to the length-prefixed bytes of this field, and
          // EndSubItem checks that they were consumed.
          var token = ProtoReader.StartSubItem(source);
          var clan = Read(existingClan, source);
          ProtoReader.EndSubItem(token, source);
          if (clan != null) { target.clan = clan; }
          break;
        }
        default: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FriendClanTO(), source); }
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FriendClanTO(), source); }
    return obj;
  }
  /// <summary>
  /// clide is skipped only when null, while lastActiveNodeId and clanName are also skipped when
  /// empty. trophy is always written, but level is omitted when it equals 0.
  /// </summary>
  private static void Write(global::com.torvinex.panda.proto.FriendProfileTO obj, ProtoWriter dest) { if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.panda.proto.FriendProfileTO))) { } else { ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.FriendProfileTO), obj.GetType()); }
    switch (obj.clide) {
      case null: break;
      default: ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(obj.clide, dest); break;
    }
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.trophy, dest);
    switch (obj.lastActiveNodeId) {
      case null: break;
      case "": break;
      default: ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(obj.lastActiveNodeId, dest); break;
    }
    // A level of 0 is not sent, so on reading it leaves the target's level unchanged rather than
    // setting it to 0.
    if (obj.level != default) {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(obj.level, dest);
    }
    switch (obj.clanName) {
      case null: break;
      case "": break;
      default: ProtoWriter.WriteFieldHeader(5, WireType.String, dest); ProtoWriter.WriteString(obj.clanName, dest); break;
    }
    ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Each case assigns its field directly, so a field repeated in the stream ends with the last
  /// value read.
  /// </summary>
  private static global::com.torvinex.panda.proto.FriendProfileTO Read(global::com.torvinex.panda.proto.FriendProfileTO? obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FriendProfileTO(), source); }
          var target = obj;
          // clide is assigned only for a non-null string, so a missing value never wipes an
          // existing clide.
          switch (source.ReadString()) {
            case null: break;
            case string value: target.clide = value; break;
          }
          break;
        }
        case 2: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FriendProfileTO(), source); }
          obj.trophy = source.ReadInt32();
          break;
        }
        case 3: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FriendProfileTO(), source); }
          var target = obj;
          switch (source.ReadString()) {
            case null: break;
            case string value: target.lastActiveNodeId = value; break;
          }
          break;
        }
        case 4: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FriendProfileTO(), source); }
          obj.level = source.ReadInt32();
          break;
        }
        case 5: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FriendProfileTO(), source); }
          var target = obj;
          switch (source.ReadString()) {
            case null: break;
            case string value: target.clanName = value; break;
          }
          break;
        }
        default: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FriendProfileTO(), source); }
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FriendProfileTO(), source); }
    return obj;
  }
  /// <summary>
  /// The clan header in field 1 and each member in field 2 are written as separate length-delimited
  /// sub-messages. Members are written in list order.
  /// </summary>
  private static void Write(global::com.torvinex.panda.proto.FullClanSnapshotTO obj, ProtoWriter dest) { if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.panda.proto.FullClanSnapshotTO))) { } else { ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.FullClanSnapshotTO), obj.GetType()); }
    switch (obj.clan) {
      case null: break;
      default: { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); var token = ProtoWriter.StartSubItem(obj.clan, dest); Write(obj.clan, dest); ProtoWriter.EndSubItem(token, dest); break; }
    }
    switch (obj.member) {
      case null: break;
      default: {
        var scgIterator5 = obj.member;
        // Each member gets its own field-2 header and sub-item, so the list is encoded as repeated
        // entries and not as one block.
        for (int i = 0, count = scgIterator5.Count; i < count; ++i) { var item = scgIterator5[i];
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest); var token = ProtoWriter.StartSubItem(item, dest); Write(item, dest); ProtoWriter.EndSubItem(token, dest);
        }
        break;
      }
    }
    ProtoWriter.AppendExtensionData(obj, dest);
  }
  private static global::com.torvinex.panda.proto.FullClanSnapshotTO Read(global::com.torvinex.panda.proto.FullClanSnapshotTO? obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FullClanSnapshotTO(), source); }
          var target = obj;
          // The existing clan is reused as the merge target, so fields the nested message leaves
          // out keep their prior values.
          var existingClan = obj.clan;
          var token = ProtoReader.StartSubItem(source);
          var clan = Read(existingClan, source);
          ProtoReader.EndSubItem(token, source);
          if (clan != null) { target.clan = clan; }
          break;
        }
        case 2: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FullClanSnapshotTO(), source); }
          // Members are appended to the list already held by obj, so a merge adds to existing
          // members rather than replacing them.
          var repeatedField3 = obj.member ?? new scg::List<global::com.torvinex.panda.proto.SnapshotTO>();
          int repeatedFieldArrayLength3 = source.FieldNumber;
          do {
            var token = ProtoReader.StartSubItem(source);
            // Each member is read into a new object because null is passed, unlike clan, which
            // merges into the existing instance.
            var item = Read((global::com.torvinex.panda.proto.SnapshotTO)null, source);
            ProtoReader.EndSubItem(token, source);
            repeatedField3.Add(item);
          } while (source.TryReadFieldHeader(repeatedFieldArrayLength3));
          break;
        }
        default: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FullClanSnapshotTO(), source); }
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.FullClanSnapshotTO(), source); }
    return obj;
  }
  /// <summary>
  /// gachaClaimTimes is encoded as repeated field 1, one length-delimited GachaClaimTimeTO per
  /// element. A null list writes nothing, which Read cannot tell apart from an empty list.
  /// </summary>
  private static void Write(global::com.torvinex.panda.proto.GachaClaimTimeListTO obj, ProtoWriter dest) { if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.panda.proto.GachaClaimTimeListTO))) { } else { ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.GachaClaimTimeListTO), obj.GetType()); }
    switch (obj.gachaClaimTimes) {
      case null: break;
      default: {
        var scgIterator5 = obj.gachaClaimTimes;
        for (int i = 0, count = scgIterator5.Count; i < count; ++i) { var item = scgIterator5[i];
          // The item is written through the GachaClaimTimeTO overload below, wrapped in a sub-item
          // so that its length prefix is filled in by EndSubItem.
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest); var token = ProtoWriter.StartSubItem(item, dest); Write(item, dest); ProtoWriter.EndSubItem(token, dest);
        }
        break;
      }
    }
    ProtoWriter.AppendExtensionData(obj, dest);
  }
  private static global::com.torvinex.panda.proto.GachaClaimTimeListTO Read(global::com.torvinex.panda.proto.GachaClaimTimeListTO? obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GachaClaimTimeListTO(), source); }
          // New entries are appended after any already present on obj, so reading twice into one
          // instance duplicates the claim times.
          var repeatedField3 = obj.gachaClaimTimes ?? new scg::List<global::com.torvinex.panda.proto.GachaClaimTimeTO>();
          int repeatedFieldArrayLength3 = source.FieldNumber;
          do {
            var token = ProtoReader.StartSubItem(source);
            // Each entry is built from scratch by the GachaClaimTimeTO Read below, bounded by the
            // sub-item token.
            var item = Read((global::com.torvinex.panda.proto.GachaClaimTimeTO)null, source);
            ProtoReader.EndSubItem(token, source);
            repeatedField3.Add(item);
          } while (source.TryReadFieldHeader(repeatedFieldArrayLength3));
          break;
        }
        default: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GachaClaimTimeListTO(), source); }
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GachaClaimTimeListTO(), source); }
    return obj;
  }
  /// <summary>
  /// gachaTemplateId is skipped only when null, so an empty template id is still written as field
  /// 1.
  /// </summary>
  private static void Write(global::com.torvinex.panda.proto.GachaClaimTimeTO obj, ProtoWriter dest) { if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.panda.proto.GachaClaimTimeTO))) { } else { ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.GachaClaimTimeTO), obj.GetType()); }
    switch (obj.gachaTemplateId) {
      case null: break;
      default: ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(obj.gachaTemplateId, dest); break;
    }
    // A lastClaimedTime of 0 is not written. Any other value, including a negative one, is written
    // as a 64-bit varint in field 2.
    if (obj.lastClaimedTime != default) {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt64(obj.lastClaimedTime, dest);
    }
    ProtoWriter.AppendExtensionData(obj, dest);
  }
  private static global::com.torvinex.panda.proto.GachaClaimTimeTO Read(global::com.torvinex.panda.proto.GachaClaimTimeTO? obj, ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GachaClaimTimeTO(), source); }
          var target = obj;
          switch (source.ReadString()) {
            case null: break;
            case string value: target.gachaTemplateId = value; break;
          }
          break;
        }
        case 2: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GachaClaimTimeTO(), source); }
          // The full 64-bit value is read back, so timestamps beyond the Int32 range keep all of
          // their bits.
          obj.lastClaimedTime = source.ReadInt64();
          break;
        }
        default: {
          if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GachaClaimTimeTO(), source); }
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    // A claim entry with no fields becomes a new GachaClaimTimeTO, so each sub-item in the list
    // yields a non-null element.
    if (obj is null) { ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GachaClaimTimeTO(), source); }
    return obj;
  }
}
#pragma warning restore CS0612, CS0618
