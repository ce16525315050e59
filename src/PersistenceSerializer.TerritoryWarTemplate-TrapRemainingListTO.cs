/*
 * Serializes six message types to and from the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader: TerritoryWarTemplate, TerritoryWarTO,
 * TerritoryWarWhitelistedClanTemplate, TimeSpanConfig, TopUpTroopsAuditChange and
 * TrapRemainingListTO. Each Write overload rejects subtypes, emits its fields in ascending
 * field-number order, mostly skipping default values, and ends by appending unknown fields kept
 * from an earlier read. Each Read overload loops over field headers until the reader reports the
 * end of the message. It creates the target object on the first field it meets and registers it
 * with the reader, and returns a fresh empty instance if no field arrives. Nested lists are
 * written and read as length-delimited sub-items through the other Write and Read overloads of
 * this partial class.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Writes up to twelve fields numbered 1 to 12. Strings other than id are skipped when null or
    /// empty, and numbers and the flag are skipped at zero or false, so a reader falls back to the
    /// type's defaults for anything absent.
    /// </summary>
    private static void Write(
      TerritoryWarTemplate value,
      ProtoWriter writer)
    {
      // The check is for the exact type, so a subclass instance throws here instead of being
      // written with only the base fields.
      if (value.GetType() != typeof (TerritoryWarTemplate))
        TypeModel.ThrowUnexpectedSubtype(typeof (TerritoryWarTemplate), value.GetType());
      string id = value.id;
      // Unlike the other strings, id is only checked for null, so an empty id is still written as
      // field 1 with a zero-length payload.
      if (id != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(id, writer);
      }
      string energy = value.energy;
      // Both null and empty are left off the wire, so after a round trip a reader cannot tell
      // which of the two was set.
      if (energy != null && energy != "")
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(energy, writer);
      }
      string mapId = value.territoryMapId;
      if (mapId != null && mapId != "")
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(mapId, writer);
      }
      float warTimeMinutes = value.warTimeMinutes;
      // The float is widened to double before comparing, so 0.0 and -0.0 are both treated as zero
      // and skipped, while NaN compares unequal and is written as four fixed bytes.
      if ((double) warTimeMinutes != 0.0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(warTimeMinutes, writer);
      }
      List<string> weaponTypes = value.weaponTypes;
      if (weaponTypes != null)
      {
        // Each element gets its own field-5 header, which is the unpacked repeated layout. An
        // empty list writes nothing and so looks the same as a null list to the reader.
        foreach (string str in weaponTypes)
        {
          ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
          ProtoWriter.WriteString(str, writer);
        }
      }
      string energyScaleType = value.energyScaleType;
      if (energyScaleType != null && energyScaleType != "")
      {
        ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
        ProtoWriter.WriteString(energyScaleType, writer);
      }
      bool whitelisted = value.whitelisted;
      // Only true is written. False is the default and produces no bytes.
      if (whitelisted)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(whitelisted, writer);
      }
      int cooldownMinutes = value.cooldownMinutes;
      // A negative int32 is written as a varint of the sign-extended 64-bit value, so for example
      // -1 takes ten bytes plus the header.
      if (cooldownMinutes != 0)
      {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(cooldownMinutes, writer);
      }
      string cooldownText = value.cooldownText;
      if (cooldownText != null && cooldownText != "")
      {
        ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
        ProtoWriter.WriteString(cooldownText, writer);
      }
      string cooldownImage = value.cooldownImage;
      if (cooldownImage != null && cooldownImage != "")
      {
        ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
        ProtoWriter.WriteString(cooldownImage, writer);
      }
      string cooldownHeader = value.cooldownHeader;
      if (cooldownHeader != null && cooldownHeader != "")
      {
        ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
        ProtoWriter.WriteString(cooldownHeader, writer);
      }
      long joinClanCooldownMilliseconds = value.joinClanCooldownMilliseconds;
      // Written as a plain varint with no zigzag encoding, so negative durations cost ten bytes as
      // well.
      if (joinClanCooldownMilliseconds != 0L)
      {
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt64(joinClanCooldownMilliseconds, writer);
      }
      // Appends fields that a previous Read kept as extension data because it did not know their
      // numbers, so those fields survive a read-write round trip. They always come after the known
      // fields.
      ProtoWriter.AppendExtensionData((IExtensible) value, writer);
    }

    /// <summary>
    /// Merges the incoming fields into value when the caller passes an instance, otherwise builds a
    /// new one. For scalar fields the last occurrence on the wire wins.
    /// </summary>
    private static TerritoryWarTemplate Read(
      TerritoryWarTemplate value,
      ProtoReader reader)
    {
      int num;
      // ReadFieldHeader returns 0 at the end of the message or at the end of the current sub-item,
      // which ends the loop.
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            // The object is created only when a field actually arrives, and NoteObject registers
            // it with the reader before any field is read into it. That lets reference tracking in
            // the reader resolve the instance.
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            TerritoryWarTemplate territoryWarTemplate1 = value;
            string str1 = reader.ReadString();
            // A non-null string replaces any value already on the object.
            if (str1 != null)
              territoryWarTemplate1.id = str1;
            break;
          case 2:
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            TerritoryWarTemplate territoryWarTemplate2 = value;
            string str2 = reader.ReadString();
            if (str2 != null)
              territoryWarTemplate2.energy = str2;
            break;
          case 3:
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            TerritoryWarTemplate territoryWarTemplate3 = value;
            string str3 = reader.ReadString();
            if (str3 != null)
              territoryWarTemplate3.territoryMapId = str3;
            break;
          case 4:
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            // Field 4 is read as a four-byte float, which matches the Fixed32 wire type used when
            // writing.
            value.warTimeMinutes = reader.ReadSingle();
            break;
          case 5:
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            List<string> warTypes = value.weaponTypes;
            if (warTypes == null)
              warTypes = new List<string>();
            // The current field number is remembered so that TryReadFieldHeader consumes the next
            // header only when it is also field 5. A run of consecutive entries is read here in
            // one pass, while entries separated by other fields come back through this case again.
            int fieldNumber1 = reader.FieldNumber;
            do
            {
              warTypes.Add(reader.ReadString());
            }
            while (reader.TryReadFieldHeader(fieldNumber1));
            break;
          case 6:
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            TerritoryWarTemplate territoryWarTemplate4 = value;
            string str4 = reader.ReadString();
            if (str4 != null)
              territoryWarTemplate4.energyScaleType = str4;
            break;
          case 7:
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            value.whitelisted = reader.ReadBoolean();
            break;
          case 8:
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            value.cooldownMinutes = reader.ReadInt32();
            break;
          case 9:
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            TerritoryWarTemplate territoryWarTemplate5 = value;
            string str5 = reader.ReadString();
            if (str5 != null)
              territoryWarTemplate5.cooldownText = str5;
            break;
          case 10:
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            TerritoryWarTemplate territoryWarTemplate6 = value;
            string str6 = reader.ReadString();
            if (str6 != null)
              territoryWarTemplate6.cooldownImage = str6;
            break;
          case 11:
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            TerritoryWarTemplate territoryWarTemplate7 = value;
            string str7 = reader.ReadString();
            if (str7 != null)
              territoryWarTemplate7.cooldownHeader = str7;
            break;
          case 12:
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            value.joinClanCooldownMilliseconds = reader.ReadInt64();
            break;
          // Any unrecognised field number is stored on the object as extension data instead of
          // being dropped, so Write can emit it again later.
          default:
            if (value == null)
            {
              TerritoryWarTemplate instance = new TerritoryWarTemplate();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            reader.AppendExtensionData((IExtensible) value);
            break;
        }
      }
      // A message with no fields, for example a zero-length sub-item, still yields a registered,
      // default-valued instance and never null.
      if (value == null)
      {
        TerritoryWarTemplate instance = new TerritoryWarTemplate();
        ProtoReader.NoteObject((object) instance, reader);
        value = instance;
      }
      return value;
    }

    /// <summary>
    /// Writes the template id as field 1 and each node as a length-delimited field-2 sub-item. An
    /// empty id is written, and only a null id is skipped.
    /// </summary>
    private static void Write(TerritoryWarTO value, ProtoWriter writer)
    {
      if (value.GetType() != typeof (TerritoryWarTO))
        TypeModel.ThrowUnexpectedSubtype(typeof (TerritoryWarTO), value.GetType());
      string templateId = value.territoryWarTemplateId;
      if (templateId != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(templateId, writer);
      }
      List<TerritoryNodeTO> nodes = value.nodes;
      if (nodes != null)
      {
        foreach (TerritoryNodeTO instance in nodes)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          // StartSubItem opens a length-prefixed region and returns a token. The nested Write
          // fills the region, and EndSubItem must receive that same token to close it and fix the
          // length, so the three calls stay paired and in this order.
          SubItemToken token = ProtoWriter.StartSubItem((object) instance, writer);
          Write(instance, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      ProtoWriter.AppendExtensionData((IExtensible) value, writer);
    }

    /// <summary>
    /// Reads the template id and the repeated node sub-items. Any other field number goes to
    /// extension data.
    /// </summary>
    private static TerritoryWarTO Read(TerritoryWarTO value, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (value == null)
            {
              TerritoryWarTO instance = new TerritoryWarTO();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            TerritoryWarTO territoryWarTo = value;
            string str = reader.ReadString();
            if (str != null)
              territoryWarTo.territoryWarTemplateId = str;
            break;
          case 2:
            if (value == null)
            {
              TerritoryWarTO instance = new TerritoryWarTO();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            List<TerritoryNodeTO> nodes = value.nodes;
            if (nodes == null)
              nodes = new List<TerritoryNodeTO>();
            // Each node is read by passing null, so every entry becomes a new TerritoryNodeTO
            // instead of merging into an earlier one.
            int fieldNumber1 = reader.FieldNumber;
            do
            {
              List<TerritoryNodeTO> nodeList = nodes;
              // StartSubItem limits the reader to the length of this entry, so the nested Read
              // loop stops at the entry's end and not at the end of the outer message.
              SubItemToken token = ProtoReader.StartSubItem(reader);
              TerritoryNodeTO territoryNodeTo = Read((TerritoryNodeTO) null, reader);
              ProtoReader.EndSubItem(token, reader);
              nodeList.Add(territoryNodeTo);
            }
            while (reader.TryReadFieldHeader(fieldNumber1));
            break;
          default:
            if (value == null)
            {
              TerritoryWarTO instance = new TerritoryWarTO();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            reader.AppendExtensionData((IExtensible) value);
            break;
        }
      }
      if (value == null)
      {
        TerritoryWarTO instance = new TerritoryWarTO();
        ProtoReader.NoteObject((object) instance, reader);
        value = instance;
      }
      return value;
    }

    /// <summary>
    /// Writes a single field, clanId as field 1, skipping it only when it is null, followed by any
    /// stored unknown fields.
    /// </summary>
    private static void Write(
      TerritoryWarWhitelistedClanTemplate value,
      ProtoWriter writer)
    {
      if (value.GetType() != typeof (TerritoryWarWhitelistedClanTemplate))
        TypeModel.ThrowUnexpectedSubtype(typeof (TerritoryWarWhitelistedClanTemplate), value.GetType());
      string clanId = value.clanId;
      if (clanId != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(clanId, writer);
      }
      ProtoWriter.AppendExtensionData((IExtensible) value, writer);
    }

    /// <summary>
    /// Uses an if/else in place of a switch. Field 1 sets clanId, and any other field number is
    /// kept as extension data.
    /// </summary>
    private static TerritoryWarWhitelistedClanTemplate Read(
      TerritoryWarWhitelistedClanTemplate value,
      ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (value == null)
          {
            TerritoryWarWhitelistedClanTemplate instance = new TerritoryWarWhitelistedClanTemplate();
            ProtoReader.NoteObject((object) instance, reader);
            value = instance;
          }
          reader.AppendExtensionData((IExtensible) value);
        }
        else
        {
          if (value == null)
          {
            TerritoryWarWhitelistedClanTemplate instance = new TerritoryWarWhitelistedClanTemplate();
            ProtoReader.NoteObject((object) instance, reader);
            value = instance;
          }
          TerritoryWarWhitelistedClanTemplate whitelistedClanTemplate = value;
          string str = reader.ReadString();
          // A null result leaves clanId as it was, and any other string overwrites it.
          if (str != null)
            whitelistedClanTemplate.clanId = str;
        }
      }
      if (value == null)
      {
        TerritoryWarWhitelistedClanTemplate instance = new TerritoryWarWhitelistedClanTemplate();
        ProtoReader.NoteObject((object) instance, reader);
        value = instance;
      }
      return value;
    }

    /// <summary>
    /// A zero duration writes no field at all, so it becomes an empty message that reads back as a
    /// default TimeSpanConfig.
    /// </summary>
    private static void Write(TimeSpanConfig value, ProtoWriter writer)
    {
      if (value.GetType() != typeof (TimeSpanConfig))
        TypeModel.ThrowUnexpectedSubtype(typeof (TimeSpanConfig), value.GetType());
      long milliseconds = value.milliseconds;
      if (milliseconds != 0L)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(milliseconds, writer);
      }
      ProtoWriter.AppendExtensionData((IExtensible) value, writer);
    }

    /// <summary>
    /// Only field 1 is understood, read as a varint into milliseconds. All other field numbers are
    /// preserved as extension data.
    /// </summary>
    private static TimeSpanConfig Read(TimeSpanConfig value, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (value == null)
          {
            TimeSpanConfig instance = new TimeSpanConfig();
            ProtoReader.NoteObject((object) instance, reader);
            value = instance;
          }
          reader.AppendExtensionData((IExtensible) value);
        }
        else
        {
          if (value == null)
          {
            TimeSpanConfig instance = new TimeSpanConfig();
            ProtoReader.NoteObject((object) instance, reader);
            value = instance;
          }
          // Repeated occurrences of field 1 overwrite each other, so the last one on the wire
          // wins.
          value.milliseconds = reader.ReadInt64();
        }
      }
      if (value == null)
      {
        TimeSpanConfig instance = new TimeSpanConfig();
        ProtoReader.NoteObject((object) instance, reader);
        value = instance;
      }
      return value;
    }

    /// <summary>
    /// Unlike the other writers here, premiumSpent is written even when it is zero. A zero value
    /// produces the header byte 0x08, which is field 1 shifted left by three with wire type 0,
    /// followed by the byte 0x00.
    /// </summary>
    private static void Write(TopUpTroopsAuditChange value, ProtoWriter writer)
    {
      if (value.GetType() != typeof (TopUpTroopsAuditChange))
        TypeModel.ThrowUnexpectedSubtype(typeof (TopUpTroopsAuditChange), value.GetType());
      int premiumSpent = value.premiumSpent;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(premiumSpent, writer);
      List<TroopTO> troops = value.troops;
      if (troops != null)
      {
        // Each troop is written through the TroopTO overload inside its own length-delimited
        // field-2 sub-item.
        foreach (TroopTO instance in troops)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem((object) instance, writer);
          Write(instance, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      ProtoWriter.AppendExtensionData((IExtensible) value, writer);
    }

    /// <summary>
    /// Reads premiumSpent from field 1 and the troops from repeated field 2. Anything else is kept
    /// as extension data.
    /// </summary>
    private static TopUpTroopsAuditChange Read(
      TopUpTroopsAuditChange value,
      ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (value == null)
            {
              TopUpTroopsAuditChange instance = new TopUpTroopsAuditChange();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            value.premiumSpent = reader.ReadInt32();
            break;
          case 2:
            if (value == null)
            {
              TopUpTroopsAuditChange instance = new TopUpTroopsAuditChange();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            List<TroopTO> troops = value.troops;
            if (troops == null)
              troops = new List<TroopTO>();
            // The current field number is kept so that consecutive field-2 entries are consumed in
            // this single loop. Each entry is read into a fresh TroopTO by passing null.
            int fieldNumber1 = reader.FieldNumber;
            do
            {
              List<TroopTO> troopList = troops;
              // The sub-item token bounds the nested Read to one troop's bytes and must be handed
              // back to EndSubItem before the next entry is started.
              SubItemToken token = ProtoReader.StartSubItem(reader);
              TroopTO troopTo = Read((TroopTO) null, reader);
              ProtoReader.EndSubItem(token, reader);
              troopList.Add(troopTo);
            }
            while (reader.TryReadFieldHeader(fieldNumber1));
            break;
          default:
            if (value == null)
            {
              TopUpTroopsAuditChange instance = new TopUpTroopsAuditChange();
              ProtoReader.NoteObject((object) instance, reader);
              value = instance;
            }
            reader.AppendExtensionData((IExtensible) value);
            break;
        }
      }
      if (value == null)
      {
        TopUpTroopsAuditChange instance = new TopUpTroopsAuditChange();
        ProtoReader.NoteObject((object) instance, reader);
        value = instance;
      }
      return value;
    }

    /// <summary>
    /// Writes each entry of trapsRemaining as a field-1 sub-item. A null or empty list leaves only
    /// the extension data in the output.
    /// </summary>
    private static void Write(TrapRemainingListTO value, ProtoWriter writer)
    {
      if (value.GetType() != typeof (TrapRemainingListTO))
        TypeModel.ThrowUnexpectedSubtype(typeof (TrapRemainingListTO), value.GetType());
      List<BuildingTrapRemainingTO> trapsRemaining = value.trapsRemaining;
      if (trapsRemaining != null)
      {
        foreach (BuildingTrapRemainingTO instance in trapsRemaining)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem((object) instance, writer);
          Write(instance, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      ProtoWriter.AppendExtensionData((IExtensible) value, writer);
    }

    /// <summary>
    /// Field 1 holds the repeated BuildingTrapRemainingTO entries, and every other field number is
    /// stored as extension data.
    /// </summary>
    private static TrapRemainingListTO Read(TrapRemainingListTO value, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (value == null)
          {
            TrapRemainingListTO instance = new TrapRemainingListTO();
            ProtoReader.NoteObject((object) instance, reader);
            value = instance;
          }
          reader.AppendExtensionData((IExtensible) value);
        }
        else
        {
          if (value == null)
          {
            TrapRemainingListTO instance = new TrapRemainingListTO();
            ProtoReader.NoteObject((object) instance, reader);
            value = instance;
          }
          List<BuildingTrapRemainingTO> remainingList = value.trapsRemaining;
          if (remainingList == null)
            remainingList = new List<BuildingTrapRemainingTO>();
          // Consecutive field-1 headers are consumed here by TryReadFieldHeader. Each entry is
          // read from null into a new BuildingTrapRemainingTO, bounded by its own sub-item token.
          int fieldNumber1 = reader.FieldNumber;
          do
          {
            List<BuildingTrapRemainingTO> trapList = remainingList;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            BuildingTrapRemainingTO buildingTrapRemainingTo = Read((BuildingTrapRemainingTO) null, reader);
            ProtoReader.EndSubItem(token, reader);
            trapList.Add(buildingTrapRemainingTo);
          }
          while (reader.TryReadFieldHeader(fieldNumber1));
        }
      }
      // A message with no fields still returns a registered, empty TrapRemainingListTO instead of
      // null.
      if (value == null)
      {
        TrapRemainingListTO instance = new TrapRemainingListTO();
        ProtoReader.NoteObject((object) instance, reader);
        value = instance;
      }
      return value;
    }
}
