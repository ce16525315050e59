#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Reads an AuditChangeType as a varint and accepts only the members listed below; the incoming
    /// value is ignored. Any other number fails the read instead of being kept as a raw integer, so
    /// adding an enum member also needs a new case here.
    /// </summary>
    private static AuditChangeType Read(AuditChangeType value, ProtoReader reader)
    {
        int wireValue = reader.ReadInt32();
        AuditChangeType changeType = (AuditChangeType)wireValue;
        switch (changeType)
        {
            case AuditChangeType.UPLOAD_PICTURE:
            case AuditChangeType.PROMO_CODE:
            case AuditChangeType.MEMBERSHIP_IN:
            case AuditChangeType.ACQUIRE_ACHIEVEMENTS:
            case AuditChangeType.COM_XP_POINTS:
            case AuditChangeType.CLOUD_STORAGE_SYNERGY:
            case AuditChangeType.CHANGE_SCREEN_NAME:
            case AuditChangeType.CHANGE_MOBILE_NUMBER:
            case AuditChangeType.ACCOUNT_LINKED_WITH_DEVICE_ID:
            case AuditChangeType.CHANGE_PARENT_AFFILIATE:
            case AuditChangeType.CHANGE_CLUB:
            case AuditChangeType.PROMO_CODE_AWARD:
            case AuditChangeType.SET_DEVICE_ADS_ID:
            case AuditChangeType.SET_ADVERTISEMENT_TRACKING_ENABLED:
            case AuditChangeType.CHANGE_VIP_STATUS:
            case AuditChangeType.INACTIVE:
            case AuditChangeType.ACTIVE:
            case AuditChangeType.TIER_CHANGED:
            case AuditChangeType.ACCOUNT_RE_ENABLED:
            case AuditChangeType.ACCOUNT_DISABLED:
            case AuditChangeType.XP_POINTS_ADJUSTMENT:
            case AuditChangeType.ADD_DEVICE:
            case AuditChangeType.ADD_BONUS_BUCKS:
            case AuditChangeType.ADD_DEPOSIT:
            case AuditChangeType.REMOVE_DEPOSIT:
            case AuditChangeType.SEND_TIP:
            case AuditChangeType.LIVE_DEALER_GIFT:
            case AuditChangeType.ADD_TICKETS:
            case AuditChangeType.REMOVE_TICKETS:
            case AuditChangeType.CHANGE_ACCOUNT_NUMBER:
            case AuditChangeType.UPGRADE_ACCOUNT:
            case AuditChangeType.CHANGE_MEMBER_JOIN_DATE:
            case AuditChangeType.ADD_TOURNAMENT_TICKETS:
            case AuditChangeType.REMOVE_TOURNAMENT_TICKETS:
            case AuditChangeType.ADD_PAYOUT_CONFIG:
            case AuditChangeType.REMOVE_PAYOUT_CONFIG:
            case AuditChangeType.PAYOUT_SCIENCE_CONFIG:
            case AuditChangeType.SPIN:
            case AuditChangeType.DAILY_BONUS:
            case AuditChangeType.ADD_BRAND_CODE:
            case AuditChangeType.ADD_CURRENCY_BALANCE:
            case AuditChangeType.CHANGE_REAL_NAME:
            case AuditChangeType.CHANGE_BIRTHDAY:
            case AuditChangeType.CHANGE_PHONE_NUMBER:
            case AuditChangeType.ACCOUNT_LOCKED:
            case AuditChangeType.ACCOUNT_UNLOCKED:
            case AuditChangeType.EMAIL_SENT:
            case AuditChangeType.NAME_SENT:
            case AuditChangeType.ACCOUNT_BLOCKED:
            case AuditChangeType.ACCOUNT_HAS_BEEN_UNBLOCKED:
            case AuditChangeType.ACCOUNT_SUSPENDED:
            case AuditChangeType.ADD_BLOCK:
            case AuditChangeType.ADD_GC_DEPOSIT:
            case AuditChangeType.REMOVE_SWEEP_DEPOSIT:
            case AuditChangeType.ADD_GC_BONUS_BUCKS:
            case AuditChangeType.REMOVE_GC_BONUS_BUCKS:
            case AuditChangeType.ACCOUNT_SUSPENSION_HAS_BEEN_LIFTED:
            case AuditChangeType.ADD_REMARKS:
            case AuditChangeType.UPDATE_REMARKS:
            case AuditChangeType.REMOVE_REMARKS:
            case AuditChangeType.PROMO_AWARD:
            case AuditChangeType.TOURNAMENT_BONUS:
            case AuditChangeType.TOURNAMENT_BALANCE:
            case AuditChangeType.TOURNAMENT_ENTRY_FEE:
            case AuditChangeType.REMOVE_AVATAR_FRAME:
            case AuditChangeType.GIVE_AWAY_D_FILLITH_TOKEN:
            case AuditChangeType.TOURNAMENT_TIME_PLAYED_BONUS:
            case AuditChangeType.CHANGE_FLAGS:
            case AuditChangeType.AUTHORIZE_THREE_D:
            case AuditChangeType.DEPOSIT_HOLD:
            case AuditChangeType.DEPOSIT_RELEASE:
            case AuditChangeType.GOLD_CRACKER_MAIL:
            case AuditChangeType.SWEEP_CRACKER_MAIL:
            case AuditChangeType.CHANGE_MAGIC_THEME:
            case AuditChangeType.TOURNAMENT_JOIN:
            case AuditChangeType.TOURNAMENT_PLAY:
            case AuditChangeType.TOURNAMENT_COMMISSION:
            case AuditChangeType.SET_BADGE_FRAMES:
            case AuditChangeType.SET_RESTRICTED_STATUS:
            case AuditChangeType.SET_AFFILIATE:
            case AuditChangeType.SET_RESTRICTIONS:
            case AuditChangeType.SET_RESTRICTION:
            case AuditChangeType.SET_UNRESTRICTION:
            case AuditChangeType.CLEAR_FORCE_2FA:
            case AuditChangeType.QUAKE_BONUSES:
            case AuditChangeType.SET_HIGH_ROLLER:
            case AuditChangeType.COMMISSION:
            case AuditChangeType.TDLM_COMMISSION:
                // Every listed member maps to itself, so the cast value is returned unchanged.
                return changeType;
        }
        reader.ThrowEnumException(typeof(AuditChangeType), wireValue);
        // Unreachable in practice because ThrowEnumException always throws; the return exists only
        // so the method compiles.
        return default(AuditChangeType);
    }

    private static void Write(BadgeTemplate template, ProtoWriter writer)
    {
        // Only the exact type is accepted, because a subtype's extra state would be silently
        // dropped by this four-field writer.
        if (template.GetType() != typeof(BadgeTemplate))
        {
            ThrowUnexpectedSubtype(typeof(BadgeTemplate), template.GetType());
        }

        string id = template.id;
        // Unlike the other strings, id is written whenever it is non-null, so an empty id still
        // produces a field-1 entry and comes back as "" rather than staying unset.
        if (id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }

        string uiImage = template.uiImage;
        // Null and empty are both skipped, so after a round trip an empty uiImage reads back as
        // whatever BadgeTemplate's constructor leaves there.
        if (uiImage != null && uiImage != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(uiImage, writer);
        }

        int minXpLevel = template.minXpLevel;
        // Zero is the wire default and is omitted; for example, minXpLevel 0 writes nothing, while
        // 5 writes header 3 plus one varint byte.
        if (minXpLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(minXpLevel, writer);
        }

        string descKey = template.descKey;
        if (descKey != null && descKey != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(descKey, writer);
        }

        // Unknown fields captured during Read are written back after the known ones, so data from
        // newer schemas survives a load and save.
        ProtoWriter.AppendExtensionData(template, writer);
    }

    private static BadgeTemplate Read(BadgeTemplate template, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily on the first field, so a caller-supplied template is
            // merged into rather than replaced.
            if (template == null)
            {
                template = new BadgeTemplate();
                // Registering the new object lets the reader resolve later references to it.
                ProtoReader.NoteObject(template, reader);
            }

            switch (field)
            {
                case 1:
                    string id = reader.ReadString();
                    // A null string is not assigned, so an existing value on a merged template is
                    // kept.
                    if (id != null)
                    {
                        template.id = id;
                    }
                    break;
                case 2:
                    string uiImage = reader.ReadString();
                    if (uiImage != null)
                    {
                        template.uiImage = uiImage;
                    }
                    break;
                case 3:
                    // Unlike the writer, an explicit 0 on the wire does overwrite a merged value.
                    template.minXpLevel = reader.ReadInt32();
                    break;
                case 4:
                    string descKey = reader.ReadString();
                    if (descKey != null)
                    {
                        template.descKey = descKey;
                    }
                    break;
                default:
                    // Unrecognised field numbers are stored on the template, not discarded, which
                    // is what lets Write append them again.
                    reader.AppendExtensionData(template);
                    break;
            }
        }

        // An empty message with no fields still yields a fresh, registered template rather than
        // null.
        if (template == null)
        {
            template = new BadgeTemplate();
            ProtoReader.NoteObject(template, reader);
        }
        return template;
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
