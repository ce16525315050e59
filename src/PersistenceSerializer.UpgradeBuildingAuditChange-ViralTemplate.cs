/*
 * Protobuf-net reading and writing routines for several message types and two enums, each an
 * overload of Read or Write inside a TypeModel subclass. Each Read loops over field headers until
 * the reader reports no more. It creates the instance lazily when the first field arrives, or at
 * the end if none did, and registers it with NoteObject. Known field numbers are decoded into
 * members, and any other field is kept as extension data. Each Write rejects subclasses, emits
 * known members with their field number and wire type, then appends the kept extension data, so
 * unknown fields survive a read-write round trip. Enums travel as varint int32 through explicit
 * value tables, and nested PlacedEntityTO records are framed as length-delimited sub-items.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Fills an UpgradeBuildingAuditChange from fields 1 (buildingId), 2 (targetRefId), 3
    /// (finishTime) and 5 (upgradeType). Any other number, including 4, is stored as extension
    /// data. A non-null instance passed in is updated in place rather than replaced.
    /// </summary>
    private static UpgradeBuildingAuditChange Read(UpgradeBuildingAuditChange instance, ProtoReader source)
    {
        // Holds the decoded enum until it is stored. Each field-5 branch sets it before assigning
        // upgradeType, so a value from an earlier iteration is never stored for a valid later one.
        UpgradeType result = default(UpgradeType);
        int num;
        // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
        // loop. Real field numbers are always positive.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // Every branch repeats this null check, so whichever field arrives first creates
                // the object and later fields reuse it.
                if (instance == null)
                {
                    UpgradeBuildingAuditChange upgradeBuildingAuditChange = new UpgradeBuildingAuditChange();
                    // Registers the new object with the reader before any field is stored on it.
                    ProtoReader.NoteObject(upgradeBuildingAuditChange, source);
                    instance = upgradeBuildingAuditChange;
                }
                // Assigned on every occurrence, so if field 1 appears twice the last value wins.
                instance.buildingId = source.ReadInt32();
                continue;
            }
            if (num == 2)
            {
                if (instance == null)
                {
                    UpgradeBuildingAuditChange upgradeBuildingAuditChange2 = new UpgradeBuildingAuditChange();
                    ProtoReader.NoteObject(upgradeBuildingAuditChange2, source);
                    instance = upgradeBuildingAuditChange2;
                }
                UpgradeBuildingAuditChange upgradeBuildingAuditChange3 = instance;
                string text = source.ReadString();
                // A null read leaves the existing targetRefId untouched instead of clearing it.
                if (text != null)
                {
                    upgradeBuildingAuditChange3.targetRefId = text;
                }
                continue;
            }
            if (num == 3)
            {
                if (instance == null)
                {
                    UpgradeBuildingAuditChange upgradeBuildingAuditChange4 = new UpgradeBuildingAuditChange();
                    ProtoReader.NoteObject(upgradeBuildingAuditChange4, source);
                    instance = upgradeBuildingAuditChange4;
                }
                instance.finishTime = source.ReadInt64();
                continue;
            }
            if (num == 5)
            {
                if (instance == null)
                {
                    UpgradeBuildingAuditChange upgradeBuildingAuditChange5 = new UpgradeBuildingAuditChange();
                    ProtoReader.NoteObject(upgradeBuildingAuditChange5, source);
                    instance = upgradeBuildingAuditChange5;
                }
                UpgradeBuildingAuditChange upgradeBuildingAuditChange6 = instance;
                // Wire values map as 1→Level, 2→Variant, 3→SwitchMode. For example, 2 becomes
                // Variant, while 0 or 4 reach ThrowEnumException, so 0 is not an accepted value
                // here.
                int enumValue = source.ReadInt32();
                switch (enumValue)
                {
                    case 1:
                        result = UpgradeType.Level;
                        break;
                    case 2:
                        result = UpgradeType.Variant;
                        break;
                    case 3:
                        result = UpgradeType.SwitchMode;
                        break;
                    default:
                        source.ThrowEnumException(typeof(UpgradeType), enumValue);
                        break;
                }
                upgradeBuildingAuditChange6.upgradeType = result;
                continue;
            }
            // Fields 4, 6 and up, and any other unmatched number are copied raw into the
            // instance's extension data for a later Write to re-emit.
            if (instance == null)
            {
                UpgradeBuildingAuditChange upgradeBuildingAuditChange7 = new UpgradeBuildingAuditChange();
                ProtoReader.NoteObject(upgradeBuildingAuditChange7, source);
                instance = upgradeBuildingAuditChange7;
            }
            source.AppendExtensionData(instance);
        }
        // With empty input the loop never runs, and a fresh instance is still created here, so the
        // method does not return null.
        if (instance == null)
        {
            UpgradeBuildingAuditChange upgradeBuildingAuditChange8 = new UpgradeBuildingAuditChange();
            ProtoReader.NoteObject(upgradeBuildingAuditChange8, source);
            instance = upgradeBuildingAuditChange8;
        }
        return instance;
    }

    /// <summary>
    /// Writes canvasSizeTemplateId as field 1, followed by any retained extension data.
    /// </summary>
    private static void Write(UpgradeCanvasSizeAuditChange instance, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass throws, because this routine writes only the
        // base type's members and any subclass members would be silently dropped.
        if (instance.GetType() != typeof(UpgradeCanvasSizeAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(UpgradeCanvasSizeAuditChange), instance.GetType());
        }
        string text = instance.canvasSizeTemplateId;
        // Only null is skipped. An empty string is still written as a zero-length field 1.
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        // Extension data goes after the known fields, reproducing unknown fields captured by the
        // matching Read.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field 1 into canvasSizeTemplateId, and sends every other field to extension data. It
    /// returns a new instance when the input is empty and the caller passed null.
    /// </summary>
    private static UpgradeCanvasSizeAuditChange Read(UpgradeCanvasSizeAuditChange instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    UpgradeCanvasSizeAuditChange upgradeCanvasSizeAuditChange = new UpgradeCanvasSizeAuditChange();
                    ProtoReader.NoteObject(upgradeCanvasSizeAuditChange, source);
                    instance = upgradeCanvasSizeAuditChange;
                }
                UpgradeCanvasSizeAuditChange upgradeCanvasSizeAuditChange2 = instance;
                string text = source.ReadString();
                if (text != null)
                {
                    upgradeCanvasSizeAuditChange2.canvasSizeTemplateId = text;
                }
                continue;
            }
            if (instance == null)
            {
                UpgradeCanvasSizeAuditChange upgradeCanvasSizeAuditChange3 = new UpgradeCanvasSizeAuditChange();
                ProtoReader.NoteObject(upgradeCanvasSizeAuditChange3, source);
                instance = upgradeCanvasSizeAuditChange3;
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            UpgradeCanvasSizeAuditChange upgradeCanvasSizeAuditChange4 = new UpgradeCanvasSizeAuditChange();
            ProtoReader.NoteObject(upgradeCanvasSizeAuditChange4, source);
            instance = upgradeCanvasSizeAuditChange4;
        }
        return instance;
    }

    /// <summary>
    /// Emits its own field-1 varint header and then the mapped value: Level→1, Variant→2,
    /// SwitchMode→3. Any other enum value, for example a cast integer such as 7, goes to
    /// ThrowEnumException instead of being written.
    /// </summary>
    private static void Write(UpgradeType value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (value)
        {
            case UpgradeType.Level:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case UpgradeType.Variant:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case UpgradeType.SwitchMode:
                ProtoWriter.WriteInt32(3, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }

    /// <summary>
    /// Reads only the value, because the header must already have been consumed. The value argument
    /// is not consulted, so the result depends only on the wire number: 1, 2 or 3 map to the
    /// members, and anything else goes to ThrowEnumException.
    /// </summary>
    private static UpgradeType Read(UpgradeType value, ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num)
        {
            case 1:
                return UpgradeType.Level;
            case 2:
                return UpgradeType.Variant;
            case 3:
                return UpgradeType.SwitchMode;
            default:
                source.ThrowEnumException(typeof(UpgradeType), num);
                return default(UpgradeType);
        }
    }

    /// <summary>
    /// The type has no mapped members, so the output is only its extension data. A freshly built
    /// instance writes an empty body.
    /// </summary>
    private static void Write(ValidateEndOfContestAuditChange instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(ValidateEndOfContestAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ValidateEndOfContestAuditChange), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// No field numbers are mapped, so every field read is kept as extension data. The instance is
    /// created on the first field, or after the loop if there were none.
    /// </summary>
    private static ValidateEndOfContestAuditChange Read(ValidateEndOfContestAuditChange instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                ValidateEndOfContestAuditChange validateEndOfContestAuditChange = new ValidateEndOfContestAuditChange();
                ProtoReader.NoteObject(validateEndOfContestAuditChange, source);
                instance = validateEndOfContestAuditChange;
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            ValidateEndOfContestAuditChange validateEndOfContestAuditChange2 = new ValidateEndOfContestAuditChange();
            ProtoReader.NoteObject(validateEndOfContestAuditChange2, source);
            instance = validateEndOfContestAuditChange2;
        }
        return instance;
    }

    /// <summary>
    /// Same shape as the contest variant: an exact-type check, then only extension data is written.
    /// </summary>
    private static void Write(ValidateEndOfLeagueAuditChange instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(ValidateEndOfLeagueAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ValidateEndOfLeagueAuditChange), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Every incoming field lands in extension data. An empty message still yields a new,
    /// registered instance.
    /// </summary>
    private static ValidateEndOfLeagueAuditChange Read(ValidateEndOfLeagueAuditChange instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                ValidateEndOfLeagueAuditChange validateEndOfLeagueAuditChange = new ValidateEndOfLeagueAuditChange();
                ProtoReader.NoteObject(validateEndOfLeagueAuditChange, source);
                instance = validateEndOfLeagueAuditChange;
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            ValidateEndOfLeagueAuditChange validateEndOfLeagueAuditChange2 = new ValidateEndOfLeagueAuditChange();
            ProtoReader.NoteObject(validateEndOfLeagueAuditChange2, source);
            instance = validateEndOfLeagueAuditChange2;
        }
        return instance;
    }

    /// <summary>
    /// Writes nothing beyond extension data after rejecting subclasses.
    /// </summary>
    private static void Write(ValidateEndOfTournamentAuditChange instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(ValidateEndOfTournamentAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ValidateEndOfTournamentAuditChange), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Retains all fields as extension data, so a later Write reproduces them unchanged.
    /// </summary>
    private static ValidateEndOfTournamentAuditChange Read(ValidateEndOfTournamentAuditChange instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                ValidateEndOfTournamentAuditChange validateEndOfTournamentAuditChange = new ValidateEndOfTournamentAuditChange();
                ProtoReader.NoteObject(validateEndOfTournamentAuditChange, source);
                instance = validateEndOfTournamentAuditChange;
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            ValidateEndOfTournamentAuditChange validateEndOfTournamentAuditChange2 = new ValidateEndOfTournamentAuditChange();
            ProtoReader.NoteObject(validateEndOfTournamentAuditChange2, source);
            instance = validateEndOfTournamentAuditChange2;
        }
        return instance;
    }

    /// <summary>
    /// Exact-type check, then extension data only, like the other end-of validators.
    /// </summary>
    private static void Write(ValidateEndOfWarAuditChange instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(ValidateEndOfWarAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ValidateEndOfWarAuditChange), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// All fields go to extension data. A null instance is replaced by one created on the first
    /// field or at the end.
    /// </summary>
    private static ValidateEndOfWarAuditChange Read(ValidateEndOfWarAuditChange instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                ValidateEndOfWarAuditChange validateEndOfWarAuditChange = new ValidateEndOfWarAuditChange();
                ProtoReader.NoteObject(validateEndOfWarAuditChange, source);
                instance = validateEndOfWarAuditChange;
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            ValidateEndOfWarAuditChange validateEndOfWarAuditChange2 = new ValidateEndOfWarAuditChange();
            ProtoReader.NoteObject(validateEndOfWarAuditChange2, source);
            instance = validateEndOfWarAuditChange2;
        }
        return instance;
    }

    /// <summary>
    /// Emits a field-1 varint header, then 0, 1 or 2 for UnknownValidationResultType, Accepted and
    /// Rejected. Unlike UpgradeType, the value 0 is a mapped member here.
    /// </summary>
    private static void Write(ValidationResultType value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (value)
        {
            case ValidationResultType.UnknownValidationResultType:
                ProtoWriter.WriteInt32(0, dest);
                break;
            case ValidationResultType.Accepted:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case ValidationResultType.Rejected:
                ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }

    /// <summary>
    /// Wire 0 gives UnknownValidationResultType, 1 gives Accepted and 2 gives Rejected. A value
    /// such as 3 or -1 goes to ThrowEnumException.
    /// </summary>
    private static ValidationResultType Read(ValidationResultType value, ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                return ValidationResultType.UnknownValidationResultType;
            case 1:
                return ValidationResultType.Accepted;
            case 2:
                return ValidationResultType.Rejected;
            default:
                source.ThrowEnumException(typeof(ValidationResultType), num);
                return default(ValidationResultType);
        }
    }

    /// <summary>
    /// String fields 1, 4 and 5 are skipped only when null. Fields 2 and 3 are written
    /// unconditionally, so zero counts and zero hours still appear on the wire.
    /// </summary>
    private static void Write(VideoGachaTemplate instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(VideoGachaTemplate))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(VideoGachaTemplate), instance.GetType());
        }
        string text = instance.gachaRewardGroupId;
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        int num = instance.amountOfVideos;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        float num2 = instance.overPeriodOfHours;
        // A float travels as a 4-byte Fixed32 value, not as a varint.
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(num2, dest);
        string text2 = instance.nameKey;
        if (text2 != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(text2, dest);
        }
        string text3 = instance.descKey;
        if (text3 != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(text3, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Maps field 1→gachaRewardGroupId, 2→amountOfVideos, 3→overPeriodOfHours, 4→nameKey and
    /// 5→descKey, and sends anything else to extension data.
    /// </summary>
    private static VideoGachaTemplate Read(VideoGachaTemplate instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    VideoGachaTemplate videoGachaTemplate = new VideoGachaTemplate();
                    ProtoReader.NoteObject(videoGachaTemplate, source);
                    instance = videoGachaTemplate;
                }
                VideoGachaTemplate videoGachaTemplate2 = instance;
                string text = source.ReadString();
                // A null read keeps the previous gachaRewardGroupId, the same rule used for
                // nameKey and descKey below.
                if (text != null)
                {
                    videoGachaTemplate2.gachaRewardGroupId = text;
                }
                continue;
            }
            if (num == 2)
            {
                if (instance == null)
                {
                    VideoGachaTemplate videoGachaTemplate3 = new VideoGachaTemplate();
                    ProtoReader.NoteObject(videoGachaTemplate3, source);
                    instance = videoGachaTemplate3;
                }
                instance.amountOfVideos = source.ReadInt32();
                continue;
            }
            if (num == 3)
            {
                if (instance == null)
                {
                    VideoGachaTemplate videoGachaTemplate4 = new VideoGachaTemplate();
                    ProtoReader.NoteObject(videoGachaTemplate4, source);
                    instance = videoGachaTemplate4;
                }
                // Field 3 is read with ReadSingle to match the Fixed32 float that the writer
                // emits.
                instance.overPeriodOfHours = source.ReadSingle();
                continue;
            }
            if (num == 4)
            {
                if (instance == null)
                {
                    VideoGachaTemplate videoGachaTemplate5 = new VideoGachaTemplate();
                    ProtoReader.NoteObject(videoGachaTemplate5, source);
                    instance = videoGachaTemplate5;
                }
                VideoGachaTemplate videoGachaTemplate6 = instance;
                string text2 = source.ReadString();
                if (text2 != null)
                {
                    videoGachaTemplate6.nameKey = text2;
                }
                continue;
            }
            if (num == 5)
            {
                if (instance == null)
                {
                    VideoGachaTemplate videoGachaTemplate7 = new VideoGachaTemplate();
                    ProtoReader.NoteObject(videoGachaTemplate7, source);
                    instance = videoGachaTemplate7;
                }
                VideoGachaTemplate videoGachaTemplate8 = instance;
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    videoGachaTemplate8.descKey = text3;
                }
                continue;
            }
            if (instance == null)
            {
                VideoGachaTemplate videoGachaTemplate9 = new VideoGachaTemplate();
                ProtoReader.NoteObject(videoGachaTemplate9, source);
                instance = videoGachaTemplate9;
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            VideoGachaTemplate videoGachaTemplate10 = new VideoGachaTemplate();
            ProtoReader.NoteObject(videoGachaTemplate10, source);
            instance = videoGachaTemplate10;
        }
        return instance;
    }

    /// <summary>
    /// Writes rewardId as field 1 when it is not null, then the retained extension data.
    /// </summary>
    private static void Write(VideoRewardNotificationTO instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(VideoRewardNotificationTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(VideoRewardNotificationTO), instance.GetType());
        }
        string text = instance.rewardId;
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Only field 1 is mapped, to rewardId. A null string read leaves the member as it was.
    /// </summary>
    private static VideoRewardNotificationTO Read(VideoRewardNotificationTO instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    VideoRewardNotificationTO videoRewardNotificationTO = new VideoRewardNotificationTO();
                    ProtoReader.NoteObject(videoRewardNotificationTO, source);
                    instance = videoRewardNotificationTO;
                }
                VideoRewardNotificationTO videoRewardNotificationTO2 = instance;
                string text = source.ReadString();
                if (text != null)
                {
                    videoRewardNotificationTO2.rewardId = text;
                }
                continue;
            }
            if (instance == null)
            {
                VideoRewardNotificationTO videoRewardNotificationTO3 = new VideoRewardNotificationTO();
                ProtoReader.NoteObject(videoRewardNotificationTO3, source);
                instance = videoRewardNotificationTO3;
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            VideoRewardNotificationTO videoRewardNotificationTO4 = new VideoRewardNotificationTO();
            ProtoReader.NoteObject(videoRewardNotificationTO4, source);
            instance = videoRewardNotificationTO4;
        }
        return instance;
    }

    /// <summary>
    /// Writes name as field 1, then each entity as its own field-2 record, then extension data.
    /// </summary>
    private static void Write(VillageTO instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(VillageTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(VillageTO), instance.GetType());
        }
        string text = instance.name;
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        List<PlacedEntityTO> list = instance.entities;
        // A null list writes nothing, and an empty list also produces no field-2 records.
        if (list != null)
        {
            List<PlacedEntityTO> list2 = list;
            foreach (PlacedEntityTO item in list2)
            {
                // Every element gets its own length-delimited field-2 header. The list is not
                // packed, so three entities give three separate records.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem opens a length-prefixed frame and EndSubItem closes it with the
                // nested byte count, so the PlacedEntityTO overload must run between them.
                SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads name from field 1 and collects entities from field 2, with other fields going to
    /// extension data.
    /// </summary>
    private static VillageTO Read(VillageTO instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    VillageTO villageTO = new VillageTO();
                    ProtoReader.NoteObject(villageTO, source);
                    instance = villageTO;
                }
                VillageTO villageTO2 = instance;
                string text = source.ReadString();
                if (text != null)
                {
                    villageTO2.name = text;
                }
                continue;
            }
            if (num == 2)
            {
                if (instance == null)
                {
                    VillageTO villageTO3 = new VillageTO();
                    ProtoReader.NoteObject(villageTO3, source);
                    instance = villageTO3;
                }
                // New items are appended after any entities already on the instance passed in.
                List<PlacedEntityTO> list = instance.entities;
                if (list == null)
                {
                    list = new List<PlacedEntityTO>();
                }
                // Remembers the current field number so the inner loop can keep consuming
                // consecutive field-2 records.
                int fieldNumber = source.FieldNumber;
                // Do-while, because the first record's header was already read by the outer loop.
                // TryReadFieldHeader consumes the next header only when it matches, so a run of
                // field-2 records is read here and any other field returns control to the outer
                // loop.
                do
                {
                    List<PlacedEntityTO> list2 = list;
                    // Each element is framed by the sub-item length, and passing null makes the
                    // PlacedEntityTO Read build a new object for every record.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    PlacedEntityTO item = Read((PlacedEntityTO)null, source);
                    ProtoReader.EndSubItem(token, source);
                    list2.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (instance == null)
            {
                VillageTO villageTO4 = new VillageTO();
                ProtoReader.NoteObject(villageTO4, source);
                instance = villageTO4;
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            VillageTO villageTO5 = new VillageTO();
            ProtoReader.NoteObject(villageTO5, source);
            instance = villageTO5;
        }
        return instance;
    }

    /// <summary>
    /// Writes fields 1 to 13 in number order, using three omission rules. Fields 1 to 4 are skipped
    /// only when null; field 5 is always written; fields 6, 7, 10, 11 and 12 are skipped when null
    /// or empty; fields 8, 9 and 13 are skipped when zero.
    /// </summary>
    private static void Write(ViralTemplate instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(ViralTemplate))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ViralTemplate), instance.GetType());
        }
        string text = instance.id;
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        string text2 = instance.nameKey;
        if (text2 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(text2, dest);
        }
        string text3 = instance.spriteName;
        if (text3 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(text3, dest);
        }
        string text4 = instance.descKey;
        if (text4 != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(text4, dest);
        }
        // hideInShop has no default check, so a value of 0 still costs a header byte and a value
        // byte.
        int num = instance.hideInShop;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        string text5 = instance.actionData;
        // Empty strings are treated like null and omitted, so a reader never sees field 6 and
        // keeps whatever value the type starts with.
        if (text5 != null && !(text5 == ""))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(text5, dest);
        }
        string text6 = instance.rewardResource;
        if (text6 != null && !(text6 == ""))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteString(text6, dest);
        }
        // Zero is omitted. For example, rewardAmount 0 writes no bytes, while rewardAmount 5
        // writes header 0x40 ((8 << 3) | 0 for varint) followed by 0x05.
        int num2 = instance.rewardAmount;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        // sortOrder 0 is left out, so on reading it cannot be told apart from an absent field.
        int num3 = instance.sortOrder;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num3, dest);
        }
        string text7 = instance.action;
        if (text7 != null && !(text7 == ""))
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
            ProtoWriter.WriteString(text7, dest);
        }
        string text8 = instance.repeatability;
        if (text8 != null && !(text8 == ""))
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
            ProtoWriter.WriteString(text8, dest);
        }
        string text9 = instance.buttonKey;
        if (text9 != null && !(text9 == ""))
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
            ProtoWriter.WriteString(text9, dest);
        }
        // abGroup follows the same zero-omission rule. A non-zero value writes header 104 ((13 <<
        // 3) | 0) and then the varint.
        int num4 = instance.abGroup;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num4, dest);
        }
        // Unknown fields kept from an earlier read are appended after field 13.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
