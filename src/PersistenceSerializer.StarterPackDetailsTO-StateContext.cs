/*
 * Hand-written protobuf-net serialization for several audit-change messages, one starter-pack
 * record and one enum. Each Write emits its known fields in tag order and then appends any stored
 * extension data. Each Read loops over field headers until the current message or sub-item ends
 * and assigns members by tag. Unknown tags go into extension data, so they survive a read followed
 * by a write. Nested ResourceTO values are handled by the ResourceTO overloads of Write and Read,
 * framed as length-prefixed sub-items.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Merges fields 1 to 6 into the given instance, or into a new one if it is null. Members whose
    /// tags are absent keep their prior values, so a message holding only field 3 changes nothing
    /// but purchasedQuantity.
    /// </summary>
    private static StarterPackDetailsTO Read(StarterPackDetailsTO value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created only when the first field arrives, and NoteObject registers
            // it with the reader before any member is filled in.
            if (value == null)
            {
                value = new StarterPackDetailsTO();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    string inAppPurchaseId = reader.ReadString();
                    // A null string leaves the existing member as it is rather than clearing it.
                    if (inAppPurchaseId != null)
                    {
                        value.inAppPurchaseId = inAppPurchaseId;
                    }
                    break;
                case 2:
                    value.unlockedTime = reader.ReadInt64();
                    break;
                case 3:
                    value.purchasedQuantity = reader.ReadInt32();
                    break;
                case 4:
                    value.purchasedTime = reader.ReadInt64();
                    break;
                case 5:
                    value.lastPopUpTime = reader.ReadInt64();
                    break;
                case 6:
                    value.lastSessionStartTime = reader.ReadInt64();
                    break;
                // Unknown tags are kept as extension data on the object, so a later Write can emit
                // them again through AppendExtensionData.
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message with no fields still yields a new instance, so this method does not
        // return null.
        if (value == null)
        {
            value = new StarterPackDetailsTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Only the exact type is accepted. A derived instance throws, because its extra members would
    /// be silently lost. message is written only when it is non-null.
    /// </summary>
    private static void Write(StartRecruitmentAuditChange value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(StartRecruitmentAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(StartRecruitmentAuditChange), value.GetType());
        }
        string message = value.message;
        if (message != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(message, writer);
        }
        // minHonour is written even when it is zero. For 0 the bytes are the header (2 << 3) | 0 =
        // 0x10, then 0x00.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.minHonour, writer);
        // Extension data comes after the known fields, so unknown fields are written back after
        // them.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors the Write above. A null message on the wire leaves the existing one untouched, and
    /// field 2 overwrites minHonour.
    /// </summary>
    private static StartRecruitmentAuditChange Read(StartRecruitmentAuditChange value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new StartRecruitmentAuditChange();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    string message = reader.ReadString();
                    if (message != null)
                    {
                        value.message = message;
                    }
                    break;
                case 2:
                    value.minHonour = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new StartRecruitmentAuditChange();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(StartRemovingObstacleAuditChange value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(StartRemovingObstacleAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(StartRemovingObstacleAuditChange), value.GetType());
        }
        // Both fields are written unconditionally, so a default instance still produces two
        // header/value pairs.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.buildingId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(value.buildingDestroyTime, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Fields 1 and 2 map straight onto buildingId and buildingDestroyTime. Any other tag is kept
    /// as extension data.
    /// </summary>
    private static StartRemovingObstacleAuditChange Read(StartRemovingObstacleAuditChange value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new StartRemovingObstacleAuditChange();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.buildingId = reader.ReadInt32();
                    break;
                case 2:
                    value.buildingDestroyTime = reader.ReadInt64();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new StartRemovingObstacleAuditChange();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(StartTrainingTroopAuditChange value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(StartTrainingTroopAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(StartTrainingTroopAuditChange), value.GetType());
        }
        // productionBuildingId is always written. troopType is written only when it is non-null,
        // and startTime only when it is non-zero.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.productionBuildingId, writer);
        string troopType = value.troopType;
        if (troopType != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(troopType, writer);
        }
        long startTime = value.startTime;
        // A zero startTime is omitted. On read, its absence leaves startTime at whatever the
        // target already held.
        if (startTime != 0L)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(startTime, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors the Write above. A repeated tag overwrites the earlier value, so the last occurrence
    /// wins.
    /// </summary>
    private static StartTrainingTroopAuditChange Read(StartTrainingTroopAuditChange value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new StartTrainingTroopAuditChange();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.productionBuildingId = reader.ReadInt32();
                    break;
                case 2:
                    string troopType = reader.ReadString();
                    if (troopType != null)
                    {
                        value.troopType = troopType;
                    }
                    break;
                case 3:
                    value.startTime = reader.ReadInt64();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new StartTrainingTroopAuditChange();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(StartUpgradingHeroAuditChange value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(StartUpgradingHeroAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(StartUpgradingHeroAuditChange), value.GetType());
        }
        string heroType = value.heroType;
        // Unlike the other strings here, heroType is also skipped when it is empty. An empty value
        // therefore reads back as whatever heroType held before.
        if (heroType != null && heroType != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(heroType, writer);
        }
        ResourceTO costToUpgrade = value.costToUpgrade;
        if (costToUpgrade != null)
        {
            // StartSubItem opens a length-prefixed region for the nested ResourceTO, and
            // EndSubItem closes it with the same token. These calls must pair up and nest around
            // the inner Write.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(costToUpgrade, writer);
            Write(costToUpgrade, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static StartUpgradingHeroAuditChange Read(StartUpgradingHeroAuditChange value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new StartUpgradingHeroAuditChange();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    string heroType = reader.ReadString();
                    if (heroType != null)
                    {
                        value.heroType = heroType;
                    }
                    break;
                case 2:
                    // The existing costToUpgrade is passed in, so a second field-2 occurrence
                    // merges into the same object instead of replacing it.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    ResourceTO costToUpgrade = Read(value.costToUpgrade, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // A null result from the nested Read does not clear the existing
                    // costToUpgrade.
                    if (costToUpgrade != null)
                    {
                        value.costToUpgrade = costToUpgrade;
                    }
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new StartUpgradingHeroAuditChange();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(StartUpgradingTroopAuditChange value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(StartUpgradingTroopAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(StartUpgradingTroopAuditChange), value.GetType());
        }
        List<ResourceTO> resources = value.resourceAfterUpgrade;
        if (resources != null)
        {
            // Each element is written with its own field-1 header, in list order (unpacked
            // repeated encoding). A null list writes nothing for field 1.
            foreach (ResourceTO resource in resources)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(resource, writer);
                Write(resource, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // productionBuildingId is written even when it is zero.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.productionBuildingId, writer);
        string targetRefType = value.targetRefType;
        if (targetRefType != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(targetRefType, writer);
        }
        UpgradeType upgradeType = value.upgradeType;
        // A Level value writes nothing for field 4. Any other value is written only if its number
        // is between 1 and 3. Anything outside that range reaches ThrowEnumException, for example
        // 7.
        if (upgradeType != UpgradeType.Level)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            int upgradeTypeNumber = (int)upgradeType;
            if (upgradeTypeNumber >= 1 && upgradeTypeNumber <= 3)
            {
                ProtoWriter.WriteInt32(upgradeTypeNumber, writer);
            }
            else
            {
                ProtoWriter.ThrowEnumException(writer, upgradeType);
            }
        }
        long startTime = value.startTime;
        if (startTime != 0L)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt64(startTime, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static StartUpgradingTroopAuditChange Read(StartUpgradingTroopAuditChange value, ProtoReader reader)
    {
        // upgradeType starts at the enum's zero value and is assigned to the object only when
        // field 4 appears.
        UpgradeType upgradeType = default(UpgradeType);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new StartUpgradingTroopAuditChange();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    List<ResourceTO> resources = value.resourceAfterUpgrade;
                    if (resources == null)
                    {
                        resources = new List<ResourceTO>();
                    }
                    // The current tag is captured so that the loop below keeps reading elements
                    // only while the next header repeats this same tag.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each element is read from null, so every entry is a fresh ResourceTO
                        // rather than a merge into an existing one.
                        ResourceTO resource = Read((ResourceTO)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        resources.Add(resource);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 2:
                    value.productionBuildingId = reader.ReadInt32();
                    break;
                case 3:
                    string targetRefType = reader.ReadString();
                    if (targetRefType != null)
                    {
                        value.targetRefType = targetRefType;
                    }
                    break;
                case 4:
                    int upgradeTypeNumber = reader.ReadInt32();
                    // Only the numbers 1 to 3 are accepted. For example, 2 becomes (UpgradeType)2,
                    // while 0 or 4 raises ThrowEnumException.
                    if (upgradeTypeNumber >= 1 && upgradeTypeNumber <= 3)
                    {
                        upgradeType = (UpgradeType)upgradeTypeNumber;
                    }
                    else
                    {
                        reader.ThrowEnumException(typeof(UpgradeType), upgradeTypeNumber);
                    }
                    // The range check has already run, so only a value from 1 to 3 reaches this
                    // assignment.
                    value.upgradeType = upgradeType;
                    break;
                case 5:
                    // startTime is set from the wire. When field 5 is absent, the member keeps its
                    // prior value, matching the Write that omits a zero startTime.
                    value.startTime = reader.ReadInt64();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // With no fields at all, the result is a new default instance, and its list, strings and
        // enum keep their initial values.
        if (value == null)
        {
            value = new StartUpgradingTroopAuditChange();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// StateContext is an enum, so there is no subtype check. Its numeric value is written as field
    /// 1 of a small wrapper message. For example, 5 yields header 0x08 then 0x05, while 0 or 33
    /// throws.
    /// </summary>
    private static void Write(StateContext value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        int number = (int)value;
        // Only numbers 1 to 32 are written. The header at field 1 has already been emitted before
        // the range is checked, so an out-of-range value throws with that header already in the
        // writer.
        if (number >= 1 && number <= 32)
        {
            ProtoWriter.WriteInt32(number, writer);
        }
        else
        {
            ProtoWriter.ThrowEnumException(writer, value);
        }
    }
}
