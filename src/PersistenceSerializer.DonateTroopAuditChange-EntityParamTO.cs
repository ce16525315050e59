public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Writes the known fields in ascending field-number order and then appends any retained
    /// unknown fields. The instance must be non-null, because GetType is called on it before
    /// anything else.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.DonateTroopAuditChange instance, ProtoBuf.ProtoWriter dest)
    {
        // The check is for the exact type, so an instance of a subclass throws here before any
        // byte is written, instead of being serialized as its base.
        if ((instance.GetType() != typeof(global::com.torvinex.panda.proto.DonateTroopAuditChange)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.DonateTroopAuditChange), instance.GetType());
        // requesterClide is written whenever it is non-null, even when empty. An empty string
        // therefore still produces field 1 with a zero-length payload, and a reader gets "" back
        // instead of keeping its own value.
        if ((null != instance.requesterClide))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.requesterClide, dest);
        }
        // troopRefID follows the same rule as requesterClide: it is written when non-null,
        // including the empty string.
        if ((null != instance.troopRefID))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.troopRefID, dest);
        }
        // variationRefId is skipped when it is null or empty. C# string inequality compares
        // contents, so any empty string is skipped, not just one particular instance. When the
        // field is absent, the reader leaves variationRefId at whatever value it already holds.
        if ((null != instance.variationRefId) && ("" != instance.variationRefId))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.variationRefId, dest);
        }
        // Writes back the unknown fields that the reader's default branch captured. Placing them
        // after the known fields lets data from newer senders survive a read-then-write round
        // trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// instance is null for a fresh read, or an existing instance to merge into. Fields present in the
    /// stream overwrite its members, and absent fields keep their current values. The instance is
    /// created on the first field and registered through NoteObject before its members are filled.
    /// </summary>
    private static global::com.torvinex.panda.proto.DonateTroopAuditChange Read(global::com.torvinex.panda.proto.DonateTroopAuditChange instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // Field headers are read until ReadFieldHeader returns zero or less, which marks the end
        // of this message. Each case ends with continue so the next header is fetched.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                // Fields may arrive in any order, and a repeated number overwrites the earlier
                // value. For example, if field 2 arrives as "a" and then as "b", troopRefID ends
                // as "b".
                case 1:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.DonateTroopAuditChange(), source);
                    {
                        string value = source.ReadString();
                        // The null guard means a null result from ReadString leaves the member's
                        // existing value in place instead of clearing it.
                        if (value != null)
                            instance.requesterClide = value;
                    }
                    continue;
                case 2:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.DonateTroopAuditChange(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.troopRefID = value;
                    }
                    continue;
                case 3:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.DonateTroopAuditChange(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.variationRefId = value;
                    }
                    continue;
                // Any number without a case, such as 4 or 99, is stored on the instance as
                // extension data instead of being dropped. That is what the writer's
                // AppendExtensionData later emits.
                default:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.DonateTroopAuditChange(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }
        // A message with no fields at all still yields a new instance registered with the reader,
        // so a read that starts from null returns an object and not null.
        if ((instance == null))
            ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.DonateTroopAuditChange(), source);
        return instance;
    }

    /// <summary>
    /// Serializes EndBattleTO, whose only declared member is frameNumber, followed by any retained
    /// unknown fields.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.EndBattleTO instance, ProtoBuf.ProtoWriter dest)
    {
        if ((instance.GetType() != typeof(global::com.torvinex.panda.proto.EndBattleTO)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.EndBattleTO), instance.GetType());
        {
            // frameNumber is written unconditionally, even when it is 0, unlike the zero-skipping
            // members elsewhere. An EndBattleTO with frameNumber 0 still costs two bytes: header
            // 0x08 (field 1 shifted left three, wire type 0) and value 0x00. A negative value is
            // sign-extended to ten varint bytes.
            int num = instance.frameNumber;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Follows the same merge rules as the DonateTroopAuditChange reader: the instance is created
    /// lazily on the first field, present fields overwrite members, and absent ones are left
    /// untouched.
    /// </summary>
    private static global::com.torvinex.panda.proto.EndBattleTO Read(global::com.torvinex.panda.proto.EndBattleTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EndBattleTO(), source);
                    // If field 1 appears more than once, the last value read is the one kept.
                    instance.frameNumber = source.ReadInt32();
                    continue;
                default:
                    // Field numbers other than 1 are kept as extension data so they can be written
                    // back out.
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EndBattleTO(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }
        // An empty message still produces a fresh registered EndBattleTO.
        if ((instance == null))
            ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EndBattleTO(), source);
        return instance;
    }

    /// <summary>
    /// Serializes EnergyScaleTemplate. Only id is written when empty; the other members are omitted
    /// when they hold an empty or zero value.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.EnergyScaleTemplate instance, ProtoBuf.ProtoWriter dest)
    {
        if ((instance.GetType() != typeof(global::com.torvinex.panda.proto.EnergyScaleTemplate)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.EnergyScaleTemplate), instance.GetType());
        // id is written whenever it is non-null, including the empty string, unlike scaleType just
        // below.
        if ((null != instance.id))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.id, dest);
        }
        // scaleType is omitted when it is null or "". On read, the member then keeps its existing
        // value.
        if ((null != instance.scaleType) && ("" != instance.scaleType))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.scaleType, dest);
        }
        // A zero appliesAfterMinutes is not written. A reader merging into an existing object
        // therefore cannot tell zero from absent, and it keeps the old value.
        if ((0 != instance.appliesAfterMinutes))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.appliesAfterMinutes, dest);
        }
        // The float is skipped only when it compares equal to 0F. Negative zero also compares
        // equal and is skipped, while NaN compares unequal and is written.
        if (instance.rechargeRateMultiplier != 0F)
        {
            // Fixed32 always takes four bytes regardless of magnitude. For example, 1.5F costs the
            // header byte 0x25 (field 4 shifted left three, plus wire type 5) and then four bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(instance.rechargeRateMultiplier, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads EnergyScaleTemplate fields in any order, merging into the given instance or a new one
    /// created on the first header.
    /// </summary>
    private static global::com.torvinex.panda.proto.EnergyScaleTemplate Read(global::com.torvinex.panda.proto.EnergyScaleTemplate instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyScaleTemplate(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.id = value;
                    }
                    continue;
                case 2:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyScaleTemplate(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.scaleType = value;
                    }
                    continue;
                case 3:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyScaleTemplate(), source);
                    // ReadInt32 parses the varint that the writer emits for appliesAfterMinutes.
                    instance.appliesAfterMinutes = source.ReadInt32();
                    continue;
                case 4:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyScaleTemplate(), source);
                    // ReadSingle consumes the four Fixed32 bytes written by WriteSingle.
                    instance.rechargeRateMultiplier = source.ReadSingle();
                    continue;
                // Unrecognised numbers, anything other than 1 to 4, are retained as extension
                // data.
                default:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyScaleTemplate(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }
        // Input with no fields still returns a new registered instance.
        if ((instance == null))
            ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyScaleTemplate(), source);
        return instance;
    }

    /// <summary>
    /// Serializes EnergyStateTO. The strings use two different emptiness rules, and the integers
    /// are skipped at zero.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.EnergyStateTO instance, ProtoBuf.ProtoWriter dest)
    {
        if ((instance.GetType() != typeof(global::com.torvinex.panda.proto.EnergyStateTO)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.EnergyStateTO), instance.GetType());
        // id is written when non-null, even if empty.
        if ((null != instance.id))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.id, dest);
        }
        // A zero quantity is not written and reads back as whatever the target instance already
        // holds.
        if ((0 != instance.quantity))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.quantity, dest);
        }
        // rechargeStartTime is a 64-bit varint and is omitted only when exactly 0. A negative
        // value takes ten bytes.
        if ((0 != instance.rechargeStartTime))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(instance.rechargeStartTime, dest);
        }
        // warId is left out when null or "".
        if ((null != instance.warId) && ("" != instance.warId))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.warId, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Uses the same lazy-create and overwrite-on-present merge pattern as the other readers.
    /// </summary>
    private static global::com.torvinex.panda.proto.EnergyStateTO Read(global::com.torvinex.panda.proto.EnergyStateTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyStateTO(), source);
                    {
                        string value = source.ReadString();
                        // A null ReadString result leaves id unchanged.
                        if (value != null)
                            instance.id = value;
                    }
                    continue;
                case 2:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyStateTO(), source);
                    instance.quantity = source.ReadInt32();
                    continue;
                case 3:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyStateTO(), source);
                    // ReadInt64 pairs with WriteInt64, so the full 64-bit value is read back
                    // without narrowing.
                    instance.rechargeStartTime = source.ReadInt64();
                    continue;
                case 4:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyStateTO(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.warId = value;
                    }
                    continue;
                // Numbers outside 1 to 4 are preserved as extension data.
                default:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyStateTO(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }
        // A fresh read of an empty message returns a new registered EnergyStateTO.
        if ((instance == null))
            ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyStateTO(), source);
        return instance;
    }

    /// <summary>
    /// Serializes EnergyTemplate's seven fields. id is written when non-null, the two other strings
    /// are skipped when null or empty, and the four integers are skipped when zero.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.EnergyTemplate instance, ProtoBuf.ProtoWriter dest)
    {
        if ((instance.GetType() != typeof(global::com.torvinex.panda.proto.EnergyTemplate)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.EnergyTemplate), instance.GetType());
        // id is the one string here that is written even when empty.
        if ((null != instance.id))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.id, dest);
        }
        // A maxCount of 0 emits nothing for field 2.
        if ((0 != instance.maxCount))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.maxCount, dest);
        }
        // rechargeType is skipped when null or "", so the reader keeps its current value.
        if ((null != instance.rechargeType) && ("" != instance.rechargeType))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.rechargeType, dest);
        }
        // rechargeTimeSeconds is omitted at 0, and the reader then keeps its existing value.
        if ((0 != instance.rechargeTimeSeconds))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.rechargeTimeSeconds, dest);
        }
        if ((0 != instance.rechargeNumber))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.rechargeNumber, dest);
        }
        // nameKey is skipped when null or "".
        if ((null != instance.nameKey) && ("" != instance.nameKey))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.nameKey, dest);
        }
        // spendingNumber is skipped at 0.
        if ((0 != instance.spendingNumber))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.spendingNumber, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads EnergyTemplate fields 1 to 7 in any order. A repeated number overwrites, so two
    /// occurrences of field 2 carrying 5 and then 8 leave maxCount at 8.
    /// </summary>
    private static global::com.torvinex.panda.proto.EnergyTemplate Read(global::com.torvinex.panda.proto.EnergyTemplate instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyTemplate(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.id = value;
                    }
                    continue;
                case 2:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyTemplate(), source);
                    instance.maxCount = source.ReadInt32();
                    continue;
                case 3:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyTemplate(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.rechargeType = value;
                    }
                    continue;
                case 4:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyTemplate(), source);
                    instance.rechargeTimeSeconds = source.ReadInt32();
                    continue;
                case 5:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyTemplate(), source);
                    instance.rechargeNumber = source.ReadInt32();
                    continue;
                case 6:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyTemplate(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.nameKey = value;
                    }
                    continue;
                case 7:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyTemplate(), source);
                    instance.spendingNumber = source.ReadInt32();
                    continue;
                // Numbers above 7, or any other unmatched number, go into extension data.
                default:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyTemplate(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }
        // Even with no fields, a registered instance is returned.
        if ((instance == null))
            ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnergyTemplate(), source);
        return instance;
    }

    /// <summary>
    /// EnrollLeagueAuditChange has no declared fields, so after the type check the output consists
    /// only of its retained extension data. If that data is empty, the output is empty.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.EnrollLeagueAuditChange instance, ProtoBuf.ProtoWriter dest)
    {
        if ((instance.GetType() != typeof(global::com.torvinex.panda.proto.EnrollLeagueAuditChange)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.EnrollLeagueAuditChange), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Every field number falls to the default branch, so the whole payload is kept as extension
    /// data on the instance.
    /// </summary>
    private static global::com.torvinex.panda.proto.EnrollLeagueAuditChange Read(global::com.torvinex.panda.proto.EnrollLeagueAuditChange instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                default:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnrollLeagueAuditChange(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }
        // Empty input, which is the common case for this message, still returns a new registered
        // instance.
        if ((instance == null))
            ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EnrollLeagueAuditChange(), source);
        return instance;
    }

    /// <summary>
    /// Serializes EntityParamTO. Field numbers run 1 to 4 and then jump to 10 to 15, and they are
    /// written in that ascending order.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.EntityParamTO instance, ProtoBuf.ProtoWriter dest)
    {
        if ((instance.GetType() != typeof(global::com.torvinex.panda.proto.EntityParamTO)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.EntityParamTO), instance.GetType());
        {
            // version is written unconditionally, even when 0, like frameNumber in EndBattleTO.
            int num = instance.version;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        // checksum is written whenever it is non-null, including "", so an empty checksum still
        // travels as a zero-length field 2.
        if ((null != instance.checksum))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.checksum, dest);
        }
        // signature follows the same non-null rule as checksum.
        if ((null != instance.signature))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.signature, dest);
        }
        // lookupId, and every id string after it, is omitted when null or empty.
        if ((null != instance.lookupId) && ("" != instance.lookupId))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.lookupId, dest);
        }
        // There is no member for numbers 5 to 9. troopId is field 10.
        if ((null != instance.troopId) && ("" != instance.troopId))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.troopId, dest);
        }
        if ((null != instance.buildingId) && ("" != instance.buildingId))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.buildingId, dest);
        }
        if ((null != instance.projectileId) && ("" != instance.projectileId))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.projectileId, dest);
        }
        if ((null != instance.troopVariationId) && ("" != instance.troopVariationId))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.troopVariationId, dest);
        }
        if ((null != instance.buildingVariationId) && ("" != instance.buildingVariationId))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.buildingVariationId, dest);
        }
        if ((null != instance.buildingBoostId) && ("" != instance.buildingBoostId))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.buildingBoostId, dest);
        }
        // Retained unknown fields, such as 5 to 9 if a sender used them, are appended after field
        // 15.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads EntityParamTO fields in any order, merging into the supplied instance or into one
    /// created on the first header.
    /// </summary>
    private static global::com.torvinex.panda.proto.EntityParamTO Read(global::com.torvinex.panda.proto.EntityParamTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EntityParamTO(), source);
                    // A repeated field 1 overwrites version, so the last occurrence wins.
                    instance.version = source.ReadInt32();
                    continue;
                case 2:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EntityParamTO(), source);
                    {
                        string value = source.ReadString();
                        // A null ReadString result leaves checksum unchanged.
                        if (value != null)
                            instance.checksum = value;
                    }
                    continue;
                case 3:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EntityParamTO(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.signature = value;
                    }
                    continue;
                case 4:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EntityParamTO(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.lookupId = value;
                    }
                    continue;
                // Cases resume at 10. Numbers 5 to 9 have no member and reach the default branch.
                case 10:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EntityParamTO(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.troopId = value;
                    }
                    continue;
                case 11:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EntityParamTO(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.buildingId = value;
                    }
                    continue;
                case 12:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EntityParamTO(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.projectileId = value;
                    }
                    continue;
                case 13:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EntityParamTO(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.troopVariationId = value;
                    }
                    continue;
                case 14:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EntityParamTO(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.buildingVariationId = value;
                    }
                    continue;
                case 15:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EntityParamTO(), source);
                    {
                        string value = source.ReadString();
                        if (value != null)
                            instance.buildingBoostId = value;
                    }
                    continue;
                // Numbers 5 to 9, or above 15, are preserved as extension data so Write can emit
                // them again.
                default:
                    if ((instance == null))
                        ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EntityParamTO(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }
        // A message with no fields still returns a new registered EntityParamTO instead of null.
        if ((instance == null))
            ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.EntityParamTO(), source);
        return instance;
    }
}
