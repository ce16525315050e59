/*
 * Converts three protobuf message types to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader. GachaRewardTemplate, GachaTemplate and
 * GainPerkAuditChange each get a Write and a Read. Each Write emits known fields in ascending
 * field number, usually skipping default values, and then appends any stored extension data. Each
 * Read loops over field headers and creates the instance only when it first needs one. It assigns
 * known fields by number and keeps unknown ones as extension data. A Write and its Read must use
 * the same field numbers and wire types, or round trips lose or corrupt values.
 */
using com.torvinex.panda.proto;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Runtime.CompilerServices;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes fields 1 to 12 with a header that packs field number and wire type as (number
    /// &lt;&lt; 3) | type, so field 1 as String becomes the byte 0x0A and field 12 as Variant
    /// becomes 0x60.
    /// </summary>
    static void Write(global::com.torvinex.panda.proto.GachaRewardTemplate model, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted, so a derived object throws here instead of being
        // written with just this type's fields.
        if (model.GetType() != typeof(global::com.torvinex.panda.proto.GachaRewardTemplate)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.GachaRewardTemplate), model.GetType());
        string tmpId = model.id;
        // Only null is skipped for id, so an empty id is still written as header 0x0A plus a zero
        // length, two bytes in all, and reads back as an empty string.
        if (tmpId != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tmpId, writer);
        }

        string tmpGachaId = model.gachaId;
        if (tmpGachaId != null)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tmpGachaId, writer);
        }

        string tmpRewardType = model.rewardType;
        // Both null and empty are skipped here, so after a round trip an empty rewardType reads
        // back as whatever the object already held, not necessarily as an empty string.
        if (tmpRewardType != null && tmpRewardType != "")
        {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tmpRewardType, writer);
        }

        string tmpRewardObject = model.rewardObject;
        if (tmpRewardObject != null && tmpRewardObject != "")
        {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tmpRewardObject, writer);
        }

        int tmpRewardQuantity = model.rewardQuantity;
        // Zero is omitted as the default; other values are varints using seven bits per byte, so
        // 300 takes two bytes after the header.
        if (tmpRewardQuantity != 0)
        {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            // A negative int32 is sign-extended to 64 bits before varint encoding, so -1 takes ten
            // bytes here.
            ProtoWriter.WriteInt32(tmpRewardQuantity, writer);
        }

        int tmpRewardTimeDays = model.rewardTimeDays;
        if (tmpRewardTimeDays != 0)
        {
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmpRewardTimeDays, writer);
        }

        string tmpRewardNameKey = model.rewardNameKey;
        if (tmpRewardNameKey != null && tmpRewardNameKey != "")
        {
            ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tmpRewardNameKey, writer);
        }

        string tmpRewardDescKey = model.rewardDescKey;
        if (tmpRewardDescKey != null && tmpRewardDescKey != "")
        {
            ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tmpRewardDescKey, writer);
        }

        string tmpRewardImage = model.rewardImage;
        if (tmpRewardImage != null && tmpRewardImage != "")
        {
            ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tmpRewardImage, writer);
        }

        int tmpProbabilityPoints = model.probabilityPoints;
        // Unlike the neighbouring ints, probabilityPoints has no default check, so a zero still
        // costs two bytes: header 0x50 then 0x00.
        ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmpProbabilityPoints, writer);
        bool tmpWinOnce = model.winOnce;
        // Only true is written; false is omitted, so a reader merging into an existing object
        // leaves its winOnce unchanged when the stream came from a false value.
        if (tmpWinOnce == true)
        {
            ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteBoolean(tmpWinOnce, writer);
        }

        int tmpClaimTimeExpiryDays = model.claimTimeExpiryDays;
        if (tmpClaimTimeExpiryDays != 0)
        {
            ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmpClaimTimeExpiryDays, writer);
        }

        // Unknown fields captured by an earlier Read are written back after the known ones, so
        // data from a newer schema survives a read-then-write round trip.
        ProtoWriter.AppendExtensionData(model, writer);
    }

    /// <summary>
    /// Reads fields into instance, which may be null or an existing object. With an existing object
    /// this is a merge: fields absent from the stream keep their current values.
    /// </summary>
    static global::com.torvinex.panda.proto.GachaRewardTemplate Read(global::com.torvinex.panda.proto.GachaRewardTemplate instance, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the message, which ends the loop; fields may
        // arrive in any order.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // Each branch creates the object on demand and registers it with the reader
                    // before assigning, so a passed-in instance is reused and a new one is made
                    // only once.
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    {
                        string value = reader.ReadString();
                        // A null from ReadString leaves the existing id untouched instead of
                        // clearing it.
                        if (value != null)
                        {
                            instance.id = value;
                        }
                    }
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    {
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            instance.gachaId = value;
                        }
                    }
                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    {
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            instance.rewardType = value;
                        }
                    }
                    break;
                case 4:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    {
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            instance.rewardObject = value;
                        }
                    }
                    break;
                case 5:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // If field 5 appears more than once, each read overwrites the last, so the
                    // final occurrence wins.
                    instance.rewardQuantity = reader.ReadInt32();
                    break;
                case 6:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    instance.rewardTimeDays = reader.ReadInt32();
                    break;
                case 7:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    {
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            instance.rewardNameKey = value;
                        }
                    }
                    break;
                case 8:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    {
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            instance.rewardDescKey = value;
                        }
                    }
                    break;
                case 9:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    {
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            instance.rewardImage = value;
                        }
                    }
                    break;
                case 10:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // Field 10 is read like any other int; since Write always emits it, a stream
                    // from Write always sets probabilityPoints.
                    instance.probabilityPoints = reader.ReadInt32();
                    break;
                case 11:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // ReadBoolean decodes the varint; Write only ever produces true for this
                    // field, since false is omitted.
                    instance.winOnce = reader.ReadBoolean();
                    break;
                case 12:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    instance.claimTimeExpiryDays = reader.ReadInt32();
                    break;
                // Unknown field numbers are not discarded; the object is created first so the raw
                // field has an owner to be stored in.
                default:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // The stored data is what AppendExtensionData on the writer emits again later.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }

        // An empty message with no fields still yields a new object, so Read never returns null.
        if (instance == null)
        {
            instance = new global::com.torvinex.panda.proto.GachaRewardTemplate();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes six GachaTemplate fields in ascending number, skipping null strings, empty key
    /// strings and zero numbers.
    /// </summary>
    static void Write(global::com.torvinex.panda.proto.GachaTemplate model, ProtoBuf.ProtoWriter writer)
    {
        if (model.GetType() != typeof(global::com.torvinex.panda.proto.GachaTemplate)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.GachaTemplate), model.GetType());
        string tmpId = model.id;
        // As with the reward template id, an empty id is still written; only null is skipped.
        if (tmpId != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tmpId, writer);
        }

        int tmpRechargeTimeSeconds = model.rechargeTimeSeconds;
        if (tmpRechargeTimeSeconds != 0)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmpRechargeTimeSeconds, writer);
        }

        long tmpStartTimeMs = model.startTimeMs;
        // The 64-bit values are varints too; a value below 2^42 fits in six bytes after the
        // header, and zero is omitted entirely.
        if (tmpStartTimeMs != 0L)
        {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(tmpStartTimeMs, writer);
        }

        long tmpEndTimeMs = model.endTimeMs;
        if (tmpEndTimeMs != 0L)
        {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(tmpEndTimeMs, writer);
        }

        string tmpNameKey = model.nameKey;
        if (tmpNameKey != null && tmpNameKey != "")
        {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tmpNameKey, writer);
        }

        string tmpDescKey = model.descKey;
        if (tmpDescKey != null && tmpDescKey != "")
        {
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tmpDescKey, writer);
        }

        // Extension data goes last, after field 6, keeping stored unknown fields in the output.
        ProtoWriter.AppendExtensionData(model, writer);
    }

    /// <summary>
    /// Reads a GachaTemplate with the same pattern: create or reuse the instance, assign by field
    /// number, keep unknown fields, and never return null.
    /// </summary>
    static global::com.torvinex.panda.proto.GachaTemplate Read(global::com.torvinex.panda.proto.GachaTemplate instance, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    {
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            instance.id = value;
                        }
                    }
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // rechargeTimeSeconds is read as a 32-bit varint, matching the Variant wire
                    // type Write uses for field 2.
                    instance.rechargeTimeSeconds = reader.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // startTimeMs and endTimeMs are read with ReadInt64, matching WriteInt64 on
                    // the write side; reading them as int32 would not match.
                    instance.startTimeMs = reader.ReadInt64();
                    break;
                case 4:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    instance.endTimeMs = reader.ReadInt64();
                    break;
                case 5:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    {
                        // A null string leaves nameKey as it was; an empty key never appears from
                        // Write, since it skips empty strings.
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            instance.nameKey = value;
                        }
                    }
                    break;
                case 6:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    {
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            instance.descKey = value;
                        }
                    }
                    break;
                default:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GachaTemplate();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // Fields beyond 6 end up here and are preserved on the object.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }

        // With no fields at all, a new GachaTemplate is made here so the caller always gets an
        // object.
        if (instance == null)
        {
            instance = new global::com.torvinex.panda.proto.GachaTemplate();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a GainPerkAuditChange: perkType only when non-null, then all five ints
    /// unconditionally, so every output carries fields 2 to 6 even when zero.
    /// </summary>
    static void Write(global::com.torvinex.panda.proto.GainPerkAuditChange model, ProtoBuf.ProtoWriter writer)
    {
        if (model.GetType() != typeof(global::com.torvinex.panda.proto.GainPerkAuditChange)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.GainPerkAuditChange), model.GetType());
        string tmpPerkType = model.perkType;
        // An empty perkType is still written; only null is left out.
        if (tmpPerkType != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(tmpPerkType, writer);
        }

        int tmpLevel = model.level;
        // No default check on level or the four point counts below, so each zero still costs a
        // header byte and a zero byte, ten bytes for all five.
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmpLevel, writer);
        int tmpSkillPointsAvailableBefore = model.skillPointsAvailableBefore;
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmpSkillPointsAvailableBefore, writer);
        int tmpSkillPointsAvailableAfter = model.skillPointsAvailableAfter;
        ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmpSkillPointsAvailableAfter, writer);
        int tmpSkillPointsSpentBefore = model.skillPointsSpentBefore;
        ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmpSkillPointsSpentBefore, writer);
        int tmpSkillPointsSpentAfter = model.skillPointsSpentAfter;
        ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmpSkillPointsSpentAfter, writer);
        // Unknown fields read earlier are appended after field 6.
        ProtoWriter.AppendExtensionData(model, writer);
    }

    /// <summary>
    /// Reads a GainPerkAuditChange. Because Write always emits fields 2 to 6, a stream from Write
    /// sets all five ints even when merging into an existing object.
    /// </summary>
    static global::com.torvinex.panda.proto.GainPerkAuditChange Read(global::com.torvinex.panda.proto.GainPerkAuditChange instance, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GainPerkAuditChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    {
                        // A null string keeps the current perkType; an empty string from the
                        // stream is assigned as is.
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            instance.perkType = value;
                        }
                    }
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GainPerkAuditChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // Later occurrences of field 2 overwrite earlier ones, as in every numeric
                    // branch here.
                    instance.level = reader.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GainPerkAuditChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    instance.skillPointsAvailableBefore = reader.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GainPerkAuditChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    instance.skillPointsAvailableAfter = reader.ReadInt32();
                    break;
                case 5:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GainPerkAuditChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    instance.skillPointsSpentBefore = reader.ReadInt32();
                    break;
                case 6:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GainPerkAuditChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    instance.skillPointsSpentAfter = reader.ReadInt32();
                    break;
                default:
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.panda.proto.GainPerkAuditChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // Unknown fields are kept as extension data so a later Write can emit them
                    // again.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }

        // If the stream held no fields, a new object is created and registered, so the result is
        // never null.
        if (instance == null)
        {
            instance = new global::com.torvinex.panda.proto.GainPerkAuditChange();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
}
