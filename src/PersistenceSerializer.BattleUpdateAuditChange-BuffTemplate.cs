/*
 * Encodes and decodes four message classes in protobuf wire format, with one static Write and one
 * Read overload per class inside a partial TypeModel. Each Write checks that the object is exactly
 * its declared class. It then emits fields in ascending field-number order, skipping values equal
 * to their defaults, and finally re-emits any unknown fields kept from an earlier read. Each Read
 * loops over field headers, creates and registers the object when the first header arrives, and
 * assigns each known field. It keeps unrecognised fields as extension data and returns a non-null
 * object even for an empty message. BattleUpdateAuditChange nests BattleInputTO messages,
 * delegating them to that type's Write and Read overloads in this same partial class.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serialises a BattleUpdateAuditChange as field 1 (a string) and repeated field 2 (nested
    /// messages), followed by any retained unknown fields.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.BattleUpdateAuditChange obj, ProtoWriter writer)
    {
        // The field list below is fixed for this exact class, so a derived instance would lose its
        // extra members; it is rejected with an exception instead of being written partially.
        if ((object)(((object)obj).GetType()) != (object)typeof(com.torvinex.panda.proto.BattleUpdateAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BattleUpdateAuditChange), ((object)obj).GetType());
        }
        string defenderClide = obj.defenderClide;
        // Only null suppresses this field, so an empty string is still written as a present field.
        // Example: "ab" encodes as tag 0x0A ((1 << 3) | 2), length 0x02, then the two bytes.
        if (!((object)(defenderClide) == (object)(null)))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(defenderClide, writer);
        }
        List<com.torvinex.panda.proto.BattleInputTO> battleInputs = obj.battleInputs;
        // A null list and an empty list both produce no bytes, so the reader cannot tell them
        // apart.
        if (battleInputs != null)
        {
            List<com.torvinex.panda.proto.BattleInputTO> inputs = battleInputs;
            foreach (com.torvinex.panda.proto.BattleInputTO input in inputs)
            {
                // Each element carries its own header, because nested messages are written as
                // repeated length-delimited entries rather than packed.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // The token returned here must be handed to EndSubItem after the nested fields are
                // written, so the writer can complete the length-delimited wrapper around this
                // element.
                SubItemToken token = ProtoWriter.StartSubItem((object)input, writer);
                // Resolves to the BattleInputTO overload of this partial class, which writes the
                // element's own fields inside the sub-item.
                PersistenceSerializer.Write(input, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Writes back raw fields that an earlier Read could not match to any known number, placing
        // them after the known fields so that unknown data survives a read-then-write round trip.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Decodes into obj when a caller supplies an instance to merge into, or into a new instance
    /// when obj is null. It returns the object that received the fields.
    /// </summary>
    private static com.torvinex.panda.proto.BattleUpdateAuditChange Read(com.torvinex.panda.proto.BattleUpdateAuditChange obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader yields 0 at the end of the current message or sub-item, which stops the
        // loop. Any positive value is the field number of the next entry.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // The object is created lazily, on the first header of any kind, and is registered
                // with the reader through NoteObject before any value is stored in it.
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BattleUpdateAuditChange created = new com.torvinex.panda.proto.BattleUpdateAuditChange();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BattleUpdateAuditChange target = obj;
                string text = reader.ReadString();
                // A value is assigned only when ReadString returns non-null. If field 1 appears
                // more than once, the last occurrence wins.
                if (!((object)(text) == (object)(null)))
                {
                    target.defenderClide = text;
                }
                continue;
            }
            if (field == 2)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BattleUpdateAuditChange created = new com.torvinex.panda.proto.BattleUpdateAuditChange();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                // Decoded entries are appended after any entries the list already holds, so
                // merging into an existing object extends the list rather than replacing it.
                List<com.torvinex.panda.proto.BattleInputTO> battleInputs = obj.battleInputs;
                if (battleInputs == null)
                {
                    battleInputs = new List<com.torvinex.panda.proto.BattleInputTO>();
                }
                // The current field number is saved so that the loop below can keep consuming
                // directly adjacent entries that share it without returning to the outer loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<com.torvinex.panda.proto.BattleInputTO> list = battleInputs;
                    // The sub-item token bounds the nested read to the entry's declared length.
                    // EndSubItem then moves the reader past that entry.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing a typed null selects the BattleInputTO overload and makes it
                    // construct a fresh element for every entry.
                    com.torvinex.panda.proto.BattleInputTO input = PersistenceSerializer.Read((com.torvinex.panda.proto.BattleInputTO)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(input);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Any other field number is unknown to this class. The object is still created, and
            // the raw field is stored as extension data for a later Write.
            if ((object)(obj) == null)
            {
                com.torvinex.panda.proto.BattleUpdateAuditChange created = new com.torvinex.panda.proto.BattleUpdateAuditChange();
                ProtoReader.NoteObject((object)(created), reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        // Reached when the message held no fields at all, for example a zero-length sub-item. A
        // fresh, registered object is returned so callers never receive null.
        if ((object)(obj) == null)
        {
            com.torvinex.panda.proto.BattleUpdateAuditChange created = new com.torvinex.panda.proto.BattleUpdateAuditChange();
            ProtoReader.NoteObject((object)(created), reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serialises a BonusBundleTemplate. The id field is skipped only when null, the other strings
    /// are skipped when null or empty, and the int fields are skipped when zero.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.BonusBundleTemplate obj, ProtoWriter writer)
    {
        if ((object)(((object)obj).GetType()) != (object)typeof(com.torvinex.panda.proto.BonusBundleTemplate))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BonusBundleTemplate), ((object)obj).GetType());
        }
        string id = obj.id;
        // Unlike the other strings of this class, id has no empty-string check, so "" is still
        // written under field 1.
        if (!((object)(id) == (object)(null)))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        string buildingTemplate = obj.buildingTemplate;
        if (!((object)(buildingTemplate) == (object)(null)))
        {
            // An empty string is treated as the default and omitted. On reading, the field then
            // keeps whatever the newly constructed object holds.
            if (!(buildingTemplate == ""))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(buildingTemplate, writer);
            }
        }
        int timeDays = obj.timeDays;
        // Zero is treated as the default and omitted. Example: timeDays = 3 encodes as tag 0x18
        // ((3 << 3) | 0) followed by 0x03. A negative value is written as a ten-byte varint.
        if (timeDays != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(timeDays, writer);
        }
        string resourceType = obj.resourceType;
        if (!((object)(resourceType) == (object)(null)))
        {
            if (!(resourceType == ""))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(resourceType, writer);
            }
        }
        int resourceAmount = obj.resourceAmount;
        // Follows the same zero-omission rule as timeDays, using field 5 (tag 0x28).
        if (resourceAmount != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(resourceAmount, writer);
        }
        string upgradeBuildingType = obj.upgradeBuildingType;
        if (!((object)(upgradeBuildingType) == (object)(null)))
        {
            if (!(upgradeBuildingType == ""))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(upgradeBuildingType, writer);
            }
        }
        int claimTimeExpiryDays = obj.claimTimeExpiryDays;
        // Field 7 with varint wire type gives tag 0x38. A zero value is omitted like the other int
        // fields.
        if (claimTimeExpiryDays != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(claimTimeExpiryDays, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Decodes BonusBundleTemplate fields 1 to 7 into obj, or into a new instance when obj is null.
    /// Unknown numbers go to extension data.
    /// </summary>
    private static com.torvinex.panda.proto.BonusBundleTemplate Read(com.torvinex.panda.proto.BonusBundleTemplate obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BonusBundleTemplate created = new com.torvinex.panda.proto.BonusBundleTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BonusBundleTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.id = text;
                }
                continue;
            }
            if (field == 2)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BonusBundleTemplate created = new com.torvinex.panda.proto.BonusBundleTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BonusBundleTemplate target = obj;
                // Like field 1, only a non-null result overwrites the stored value, so an earlier
                // value stays in place otherwise.
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.buildingTemplate = text;
                }
                continue;
            }
            if (field == 3)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BonusBundleTemplate created = new com.torvinex.panda.proto.BonusBundleTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                // Int fields are assigned directly from the varint. A field that is absent from
                // the stream leaves the member at its constructed or pre-existing value.
                obj.timeDays = reader.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BonusBundleTemplate created = new com.torvinex.panda.proto.BonusBundleTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BonusBundleTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.resourceType = text;
                }
                continue;
            }
            if (field == 5)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BonusBundleTemplate created = new com.torvinex.panda.proto.BonusBundleTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                obj.resourceAmount = reader.ReadInt32();
                continue;
            }
            if (field == 6)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BonusBundleTemplate created = new com.torvinex.panda.proto.BonusBundleTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BonusBundleTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.upgradeBuildingType = text;
                }
                continue;
            }
            if (field == 7)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BonusBundleTemplate created = new com.torvinex.panda.proto.BonusBundleTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                obj.claimTimeExpiryDays = reader.ReadInt32();
                continue;
            }
            // Field numbers outside 1 to 7, for example 8, are kept as raw extension data rather
            // than being dropped.
            if ((object)(obj) == null)
            {
                com.torvinex.panda.proto.BonusBundleTemplate created = new com.torvinex.panda.proto.BonusBundleTemplate();
                ProtoReader.NoteObject((object)(created), reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        // An empty message still yields a new, registered instance.
        if ((object)(obj) == null)
        {
            com.torvinex.panda.proto.BonusBundleTemplate created = new com.torvinex.panda.proto.BonusBundleTemplate();
            ProtoReader.NoteObject((object)(created), reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serialises BoostBuildingAuditChange as a single varint field, followed by any retained
    /// unknown fields.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.BoostBuildingAuditChange obj, ProtoWriter writer)
    {
        if ((object)(((object)obj).GetType()) != (object)typeof(com.torvinex.panda.proto.BoostBuildingAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BoostBuildingAuditChange), ((object)obj).GetType());
        }
        int buildingId = obj.buildingId;
        // Unlike the int fields of the other classes, buildingId is always written, even when it
        // is zero. Example: 0 encodes as 0x08 0x00.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(buildingId, writer);
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads buildingId from field 1. If field 1 is absent, the member keeps its constructed value,
    /// and any other numbers become extension data.
    /// </summary>
    private static com.torvinex.panda.proto.BoostBuildingAuditChange Read(com.torvinex.panda.proto.BoostBuildingAuditChange obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BoostBuildingAuditChange created = new com.torvinex.panda.proto.BoostBuildingAuditChange();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                // A repeated field 1 overwrites the earlier value, so the last occurrence wins.
                obj.buildingId = reader.ReadInt32();
                continue;
            }
            if ((object)(obj) == null)
            {
                com.torvinex.panda.proto.BoostBuildingAuditChange created = new com.torvinex.panda.proto.BoostBuildingAuditChange();
                ProtoReader.NoteObject((object)(created), reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if ((object)(obj) == null)
        {
            com.torvinex.panda.proto.BoostBuildingAuditChange created = new com.torvinex.panda.proto.BoostBuildingAuditChange();
            ProtoReader.NoteObject((object)(created), reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serialises BuffTemplate fields 1 to 20. Several float multipliers treat 1 as their default,
    /// while the other floats and the int treat 0 as their default. Strings other than id are
    /// omitted when null or empty.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.BuffTemplate obj, ProtoWriter writer)
    {
        if ((object)(((object)obj).GetType()) != (object)typeof(com.torvinex.panda.proto.BuffTemplate))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BuffTemplate), ((object)obj).GetType());
        }
        string id = obj.id;
        // The id field is written for any non-null value, including "".
        if (!((object)(id) == (object)(null)))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        float walkSpeedMultiplier = obj.walkSpeedMultiplier;
        // This is an exact float comparison, so 1.0000001f or NaN is written while 1f is skipped.
        // Example: 1.5f encodes as tag 0x15 ((2 << 3) | 5) followed by 0x00 0x00 0xC0 0x3F, the
        // little-endian IEEE bits.
        if (walkSpeedMultiplier != 1f)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(walkSpeedMultiplier, writer);
        }
        float actionSpeedMultiplier = obj.actionSpeedMultiplier;
        // Field 3 uses the same rule: only a value exactly equal to 1f is omitted.
        if (actionSpeedMultiplier != 1f)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(actionSpeedMultiplier, writer);
        }
        string newTargetPref = obj.newTargetPref;
        if (!((object)(newTargetPref) == (object)(null)))
        {
            if (!(newTargetPref == ""))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(newTargetPref, writer);
            }
        }
        string icon = obj.icon;
        if (!((object)(icon) == (object)(null)))
        {
            if (!(icon == ""))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(icon, writer);
            }
        }
        string doesntApplyToUnitState = obj.doesntApplyToUnitState;
        if (!((object)(doesntApplyToUnitState) == (object)(null)))
        {
            if (!(doesntApplyToUnitState == ""))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(doesntApplyToUnitState, writer);
            }
        }
        float switchTargetTime = obj.switchTargetTime;
        // Values compared against 0f skip both 0f and -0f, because the two compare equal, so a
        // negative zero is never written.
        if (switchTargetTime != 0f)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(switchTargetTime, writer);
        }
        float healthOnApply = obj.healthOnApply;
        // Field 8 (tag 0x45) is written only for non-zero values.
        if (healthOnApply != 0f)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(healthOnApply, writer);
        }
        float healthPerSecond = obj.healthPerSecond;
        // Field 9 (tag 0x4D) is written only for non-zero values.
        if (healthPerSecond != 0f)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(healthPerSecond, writer);
        }
        string spawnedProjectile = obj.spawnedProjectile;
        if (!((object)(spawnedProjectile) == (object)(null)))
        {
            if (!(spawnedProjectile == ""))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(spawnedProjectile, writer);
            }
        }
        string spawnedTroop = obj.spawnedTroop;
        if (!((object)(spawnedTroop) == (object)(null)))
        {
            if (!(spawnedTroop == ""))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                ProtoWriter.WriteString(spawnedTroop, writer);
            }
        }
        float walkFpsMultiplier = obj.walkFpsMultiplier;
        // Fields 12 and 13 also use 1f as their default. Their tags need one byte each (0x65 and
        // 0x6D) because field numbers below 16 fit in a single varint byte.
        if (walkFpsMultiplier != 1f)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(walkFpsMultiplier, writer);
        }
        float actionFpsMultiplier = obj.actionFpsMultiplier;
        if (actionFpsMultiplier != 1f)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(actionFpsMultiplier, writer);
        }
        string effectPrefab = obj.effectPrefab;
        if (!((object)(effectPrefab) == (object)(null)))
        {
            if (!(effectPrefab == ""))
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                ProtoWriter.WriteString(effectPrefab, writer);
            }
        }
        float attackSpeedMultiplier = obj.attackSpeedMultiplier;
        // Field 15 (tag 0x7D) is the last float field, and the last one whose tag still fits in
        // one byte.
        if (attackSpeedMultiplier != 1f)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(attackSpeedMultiplier, writer);
        }
        List<string> projectiles = obj.projectiles;
        // Each list entry is written as its own field-16 string, in list order. Example: the tag
        // is (16 << 3) | 2 = 130, which takes two varint bytes, 0x82 0x01. A null or empty list
        // writes nothing.
        if (projectiles != null)
        {
            List<string> items = projectiles;
            foreach (string projectile in items)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                ProtoWriter.WriteString(projectile, writer);
            }
        }
        string statusFlags = obj.statusFlags;
        // Fields 17 to 19 are plain strings that are omitted when null or empty. Each tag takes
        // two bytes.
        if (!((object)(statusFlags) == (object)(null)))
        {
            if (!(statusFlags == ""))
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                ProtoWriter.WriteString(statusFlags, writer);
            }
        }
        string extraElementalDamages = obj.extraElementalDamages;
        if (!((object)(extraElementalDamages) == (object)(null)))
        {
            if (!(extraElementalDamages == ""))
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                ProtoWriter.WriteString(extraElementalDamages, writer);
            }
        }
        string extraElementalDamageSplashes = obj.extraElementalDamageSplashes;
        if (!((object)(extraElementalDamageSplashes) == (object)(null)))
        {
            if (!(extraElementalDamageSplashes == ""))
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                ProtoWriter.WriteString(extraElementalDamageSplashes, writer);
            }
        }
        int doesNotStack = obj.doesNotStack;
        // Example: doesNotStack = 1 encodes as tag 0xA0 0x01 ((20 << 3) | 0 = 160) followed by
        // 0x01. A zero value is omitted.
        if (doesNotStack != 0)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt32(doesNotStack, writer);
        }
        // Retained unknown fields are appended after field 20.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Decodes BuffTemplate fields 1 to 20 into obj, or into a new instance when obj is null, and
    /// stores unknown numbers as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.BuffTemplate Read(com.torvinex.panda.proto.BuffTemplate obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BuffTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.id = text;
                }
                continue;
            }
            if (field == 2)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                // Reads a Fixed32 float. Because the writer omits 1f for this field, an absent
                // field leaves whatever value the object was constructed with.
                obj.walkSpeedMultiplier = reader.ReadSingle();
                continue;
            }
            if (field == 3)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                obj.actionSpeedMultiplier = reader.ReadSingle();
                continue;
            }
            if (field == 4)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BuffTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.newTargetPref = text;
                }
                continue;
            }
            if (field == 5)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BuffTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.icon = text;
                }
                continue;
            }
            if (field == 6)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BuffTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.doesntApplyToUnitState = text;
                }
                continue;
            }
            if (field == 7)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                // Fields compared against 0f on the writing side behave the same way when absent:
                // the member keeps its existing value.
                obj.switchTargetTime = reader.ReadSingle();
                continue;
            }
            if (field == 8)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                obj.healthOnApply = reader.ReadSingle();
                continue;
            }
            if (field == 9)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                obj.healthPerSecond = reader.ReadSingle();
                continue;
            }
            if (field == 10)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BuffTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.spawnedProjectile = text;
                }
                continue;
            }
            if (field == 11)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BuffTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.spawnedTroop = text;
                }
                continue;
            }
            if (field == 12)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                obj.walkFpsMultiplier = reader.ReadSingle();
                continue;
            }
            if (field == 13)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                obj.actionFpsMultiplier = reader.ReadSingle();
                continue;
            }
            if (field == 14)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BuffTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.effectPrefab = text;
                }
                continue;
            }
            if (field == 15)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                obj.attackSpeedMultiplier = reader.ReadSingle();
                continue;
            }
            if (field == 16)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                // Read entries are appended after any the list already contains, so merging into
                // an existing object accumulates projectiles.
                List<string> projectiles = obj.projectiles;
                if (projectiles == null)
                {
                    projectiles = new List<string>();
                }
                // As with battleInputs, the saved number lets adjacent field-16 entries be read in
                // one pass. Entries that appear later, after another field, start a new pass.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<string> list = projectiles;
                    // Strings are length-delimited on their own, so no sub-item token is needed
                    // here, unlike nested messages.
                    string projectile = reader.ReadString();
                    list.Add(projectile);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field == 17)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BuffTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.statusFlags = text;
                }
                continue;
            }
            if (field == 18)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BuffTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.extraElementalDamages = text;
                }
                continue;
            }
            if (field == 19)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                com.torvinex.panda.proto.BuffTemplate target = obj;
                string text = reader.ReadString();
                if (!((object)(text) == (object)(null)))
                {
                    target.extraElementalDamageSplashes = text;
                }
                continue;
            }
            if (field == 20)
            {
                if ((object)(obj) == null)
                {
                    com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                    ProtoReader.NoteObject((object)(created), reader);
                    obj = created;
                }
                // Read as a plain varint. A value written as a ten-byte negative varint decodes
                // back to the same int.
                obj.doesNotStack = reader.ReadInt32();
                continue;
            }
            // Numbers above 20, or any other number not handled above, are kept as raw extension
            // data for the next Write.
            if ((object)(obj) == null)
            {
                com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
                ProtoReader.NoteObject((object)(created), reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        // A BuffTemplate message with no fields still yields a new instance, so the return value
        // is never null.
        if ((object)(obj) == null)
        {
            com.torvinex.panda.proto.BuffTemplate created = new com.torvinex.panda.proto.BuffTemplate();
            ProtoReader.NoteObject((object)(created), reader);
            obj = created;
        }
        return obj;
    }
}
