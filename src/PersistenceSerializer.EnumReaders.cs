/*
 * Adapts the typed Read overload for each of these enums to one untyped shape, so a caller holding
 * only an object and a ProtoReader can read any of them the same way. Each method either unboxes
 * the incoming value or substitutes the enum's default when it is null. It then passes that value
 * with the reader to the Read overload for that enum and returns the result boxed as object. None
 * of the methods keep state; the reader's position is the only thing shared between calls, and it
 * is owned by the caller.
 */
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;
public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// A null obj means there is no prior value, and default(AuditChangeType) is the zero value of
    /// the enum, so Read receives 0 even if no declared member has that value. A non-null obj of an
    /// incompatible boxed type makes the unboxing cast throw InvalidCastException before the reader
    /// is used. The enum that Read returns is boxed again on the way out, which allocates on each
    /// call.
    /// </summary>
    internal static object ReadBoxedAuditChangeType(object obj, ProtoReader source) 
        => obj == null ? Read(default(AuditChangeType), source) : Read((AuditChangeType)obj, source);
    /// <summary>
    /// The same null-or-unbox pattern repeats for every enum, with only the type name changing.
    /// When adding another enum, change the type in the default, in the cast and in the method name
    /// together, so that the matching Read overload is chosen.
    /// </summary>
    internal static object ReadBoxedBattleInputTypeTO(object obj, ProtoReader source) 
        => obj == null ? Read(default(BattleInputTypeTO), source) : Read((BattleInputTypeTO)obj, source);
    internal static object ReadBoxedChatChannelType(object obj, ProtoReader source) 
        => obj == null ? Read(default(ChatChannelType), source) : Read((ChatChannelType)obj, source);
    internal static object ReadBoxedClanPerkType(object obj, ProtoReader source) 
        => obj == null ? Read(default(ClanPerkType), source) : Read((ClanPerkType)obj, source);
    internal static object ReadBoxedClanRoleTO(object obj, ProtoReader source) 
        => obj == null ? Read(default(ClanRoleTO), source) : Read((ClanRoleTO)obj, source);
    internal static object ReadBoxedClanTypeTO(object obj, ProtoReader source) 
        => obj == null ? Read(default(ClanTypeTO), source) : Read((ClanTypeTO)obj, source);
    internal static object ReadBoxedClanWarStatusTO(object obj, ProtoReader source) 
        => obj == null ? Read(default(ClanWarStatusTO), source) : Read((ClanWarStatusTO)obj, source);
    internal static object ReadBoxedContestStatusTO(object obj, ProtoReader source) 
        => obj == null ? Read(default(ContestStatusTO), source) : Read((ContestStatusTO)obj, source);
    internal static object ReadBoxedDeclareTypeTO(object obj, ProtoReader source) 
        => obj == null ? Read(default(DeclareTypeTO), source) : Read((DeclareTypeTO)obj, source);
    internal static object ReadBoxedDeviceType(object obj, ProtoReader source) 
        => obj == null ? Read(default(DeviceType), source) : Read((DeviceType)obj, source);
    /// <summary>
    /// As with the other enums, a null input here yields the all-zero value rather than any
    /// particular named member.
    /// </summary>
    internal static object ReadBoxedFeatures(object obj, ProtoReader source) 
        => obj == null ? Read(default(Features), source) : Read((Features)obj, source);
    internal static object ReadBoxedLoginBy(object obj, ProtoReader source) 
        => obj == null ? Read(default(LoginBy), source) : Read((LoginBy)obj, source);
    internal static object ReadBoxedLookupKeyType(object obj, ProtoReader source) 
        => obj == null ? Read(default(LookupKeyType), source) : Read((LookupKeyType)obj, source);
    internal static object ReadBoxedMembershipStatus(object obj, ProtoReader source) 
        => obj == null ? Read(default(MembershipStatus), source) : Read((MembershipStatus)obj, source);
    internal static object ReadBoxedMessageTypeTO(object obj, ProtoReader source) 
        => obj == null ? Read(default(MessageTypeTO), source) : Read((MessageTypeTO)obj, source);
    internal static object ReadBoxedNewsFeedStoryStatus(object obj, ProtoReader source) 
        => obj == null ? Read(default(NewsFeedStoryStatus), source) : Read((NewsFeedStoryStatus)obj, source);
    internal static object ReadBoxedNotificationType(object obj, ProtoReader source) 
        => obj == null ? Read(default(NotificationType), source) : Read((NotificationType)obj, source);
    internal static object ReadBoxedReceiptType(object obj, ProtoReader source) 
        => obj == null ? Read(default(ReceiptType), source) : Read((ReceiptType)obj, source);
    internal static object ReadBoxedReportType(object obj, ProtoReader source) 
        => obj == null ? Read(default(ReportType), source) : Read((ReportType)obj, source);
    internal static object ReadBoxedReqRepStatus(object obj, ProtoReader source) 
        => obj == null ? Read(default(ReqRepStatus), source) : Read((ReqRepStatus)obj, source);
    internal static object ReadBoxedReqRepType(object obj, ProtoReader source) 
        => obj == null ? Read(default(ReqRepType), source) : Read((ReqRepType)obj, source);
    internal static object ReadBoxedResourceTypeTO(object obj, ProtoReader source) 
        => obj == null ? Read(default(ResourceTypeTO), source) : Read((ResourceTypeTO)obj, source);
    internal static object ReadBoxedStateContext(object obj, ProtoReader source) 
        => obj == null ? Read(default(StateContext), source) : Read((StateContext)obj, source);
    internal static object ReadBoxedTroopDonationStatus(object obj, ProtoReader source) 
        => obj == null ? Read(default(TroopDonationStatus), source) : Read((TroopDonationStatus)obj, source);
    internal static object ReadBoxedUpgradeType(object obj, ProtoReader source) 
        => obj == null ? Read(default(UpgradeType), source) : Read((UpgradeType)obj, source);
    internal static object ReadBoxedValidationResultType(object obj, ProtoReader source) 
        => obj == null ? Read(default(ValidationResultType), source) : Read((ValidationResultType)obj, source);
    internal static object ReadBoxedWarChestDonationResult(object obj, ProtoReader source) 
        => obj == null ? Read(default(WarChestDonationResult), source) : Read((WarChestDonationResult)obj, source);
    /// <summary>
    /// The last adapter follows the same pattern, and the result is boxed on return.
    /// </summary>
    internal static object ReadBoxedWarWeaponPlaceResult(object obj, ProtoReader source) 
        => obj == null ? Read(default(WarWeaponPlaceResult), source) : Read((WarWeaponPlaceResult)obj, source);
}
