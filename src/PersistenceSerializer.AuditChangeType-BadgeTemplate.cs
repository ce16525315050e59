/*
 * Hand-written protobuf-net routines inside a TypeModel subclass: one decodes an AuditChangeType
 * enum from the wire, and a Write/Read pair serializes BadgeTemplate messages. The enum reader
 * accepts only the integers that match a listed member and raises the reader's enum exception for
 * anything else. BadgeTemplate's Write emits fields 1 to 4 in order, skipping default values, then
 * appends any stored extension data. Its Read loops over field headers, creates the instance
 * lazily, and stores unrecognised fields as extension data so that a later Write emits them again.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Decodes the enum as a 32-bit varint; the incoming value parameter is not used, and the
    /// result is returned only when it matches one of the cases below.
    /// </summary>
    private static AuditChangeType Read(AuditChangeType value, ProtoReader reader)
    {
        int wireValue = reader.ReadInt32();
        AuditChangeType changeType = (AuditChangeType)wireValue;
        // The switch works as a whitelist, so an integer with no matching case falls through to
        // the exception; a member added to AuditChangeType needs its own case here, or reading it
        // fails.
        switch (changeType)
        {
            case AuditChangeType.UnknownAuditType:
            case AuditChangeType.SaveProgressType:
            case AuditChangeType.SaveBattleType:
            case AuditChangeType.BuyBuildingType:
            case AuditChangeType.UpgradeBuilding:
            case AuditChangeType.UpdateActiveTime:
            case AuditChangeType.RequestTroops:
            case AuditChangeType.PayToSkipBuilding:
            case AuditChangeType.RequestJoinClanType:
            case AuditChangeType.ApproveJoinClanType:
            case AuditChangeType.ResourceCollect:
            case AuditChangeType.DeclineJoinClanType:
            case AuditChangeType.KickFromnClanType:
            case AuditChangeType.InviteToJoinClanType:
            case AuditChangeType.StartUpgradingTroopType:
            case AuditChangeType.MoveBuildingsAuditChangeType:
            case AuditChangeType.FinishUpgradeBuildingType:
            case AuditChangeType.FinishUpgradeTroopType:
            case AuditChangeType.PayToSkipProductionQueueType:
            case AuditChangeType.StartTrainingTroopType:
            case AuditChangeType.FinishTrainingTroopType:
            case AuditChangeType.LevelUpType:
            case AuditChangeType.DestroyBuildingType:
            case AuditChangeType.ClaimCollectionRewardType:
            case AuditChangeType.PayForBattleType:
            case AuditChangeType.UnqueueNextProductionItemType:
            case AuditChangeType.CompleteNodeType:
            case AuditChangeType.RefillTrapType:
            case AuditChangeType.BuyResourceType:
            case AuditChangeType.DeclareWarType:
            case AuditChangeType.SendChatType:
            case AuditChangeType.RegisterForPushType:
            case AuditChangeType.DonateTroopType:
            case AuditChangeType.RemoveItemFromProductionQueueType:
            case AuditChangeType.SaveOnboardingFlagsType:
            case AuditChangeType.PromoteToElderType:
            case AuditChangeType.DemoteFromElderType:
            case AuditChangeType.UpdateClanSettingsType:
            case AuditChangeType.RemoveObstacle:
            case AuditChangeType.StartRemovingObstacle:
            case AuditChangeType.RefreshNodeRewardsType:
            case AuditChangeType.ReportToCSAgentType:
            case AuditChangeType.BattleStartType:
            case AuditChangeType.BattleUpdateType:
            case AuditChangeType.GiveUpPickedDefenderType:
            case AuditChangeType.TopUpTroopsType:
            case AuditChangeType.StartRecruitmentType:
            case AuditChangeType.ShareLastBattleType:
            case AuditChangeType.ChangeRoleType:
            case AuditChangeType.SellBuildingType:
            case AuditChangeType.ValidateEndOfWarType:
            case AuditChangeType.SkipTroopRequestType:
            case AuditChangeType.BuyShieldType:
            case AuditChangeType.ValidateEndOfContestType:
            case AuditChangeType.SwitchBuildingVariantType:
            case AuditChangeType.UpdateProfileSettingType:
            case AuditChangeType.SwitchTroopVariantType:
            case AuditChangeType.UnlockStarterPackType:
            case AuditChangeType.ClaimViralType:
            case AuditChangeType.ValidateEndOfTournamentType:
            case AuditChangeType.ChangeHomelandType:
            case AuditChangeType.PayToSkipSharedProductionQueueType:
            case AuditChangeType.RallyTheAlliance:
            case AuditChangeType.FinaliseTerritoryNodeType:
            case AuditChangeType.BoostBuildingType:
            case AuditChangeType.RechargeEnergyType:
            case AuditChangeType.BuyRewardTokenType:
            case AuditChangeType.EnrollLeagueType:
            case AuditChangeType.UnlockBadgeType:
            case AuditChangeType.SelectBadgeType:
            case AuditChangeType.ValidateEndOfLeagueType:
            case AuditChangeType.SelectHeroType:
            case AuditChangeType.SkipHeroRechargeType:
            case AuditChangeType.StartUpgradingHeroType:
            case AuditChangeType.SkipUpgradingHeroType:
            case AuditChangeType.FinishUpgradingHeroType:
            case AuditChangeType.SetHeroDefenceEnabledType:
            case AuditChangeType.StartConversionType:
            case AuditChangeType.ClaimConversionType:
            case AuditChangeType.SkipConversionType:
            case AuditChangeType.SendGlobalChatType:
            case AuditChangeType.SetPackLastPopUpTimeType:
            case AuditChangeType.SkipCampCooldownType:
            case AuditChangeType.ReportOffensiveGlobalChatType:
            case AuditChangeType.GainPerkType:
            case AuditChangeType.UpgradeCanvasSize:
            case AuditChangeType.ProcessQueuedNotificationType:
            case AuditChangeType.ProcessClanRelatedNotificationType:
                return changeType;
        }
        // ThrowEnumException raises for the unmatched value, and the default return after it
        // exists only to give the method a return path.
        reader.ThrowEnumException(typeof(AuditChangeType), wireValue);
        return default(AuditChangeType);
    }

    private static void Write(BadgeTemplate template, ProtoWriter writer)
    {
        // Only the exact BadgeTemplate type is accepted, because this method writes just
        // BadgeTemplate's own fields; any derived instance is rejected through
        // ThrowUnexpectedSubtype.
        if (template.GetType() != typeof(BadgeTemplate))
        {
            ThrowUnexpectedSubtype(typeof(BadgeTemplate), template.GetType());
        }

        string id = template.id;
        // id is written whenever it is non-null, even when empty, unlike uiImage and descKey; an
        // empty id therefore still goes out as field 1 with zero length.
        if (id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }

        string uiImage = template.uiImage;
        // Both null and empty strings are omitted, so on reading, no field 2 arrives and Read does
        // not assign uiImage.
        if (uiImage != null && uiImage != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(uiImage, writer);
        }

        int minXpLevel = template.minXpLevel;
        // Zero is treated as the default and omitted; Read then never assigns minXpLevel, for
        // example a level of 0 produces no field 3 bytes at all.
        if (minXpLevel != 0)
        {
            // Variant encoding of a signed int32 means a negative level takes ten bytes on the
            // wire under standard protobuf rules.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(minXpLevel, writer);
        }

        string descKey = template.descKey;
        if (descKey != null && descKey != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(descKey, writer);
        }

        // Unknown fields captured by Read's default branch are written back here, after the known
        // fields 1 to 4.
        ProtoWriter.AppendExtensionData(template, writer);
    }

    /// <summary>
    /// Fills the given instance, or a new one if it is null, reading headers until ReadFieldHeader
    /// returns 0 at the end of the message.
    /// </summary>
    private static BadgeTemplate Read(BadgeTemplate template, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created on the first field and registered with the reader through
            // NoteObject before any field is assigned.
            if (template == null)
            {
                template = new BadgeTemplate();
                ProtoReader.NoteObject(template, reader);
            }

            switch (field)
            {
                case 1:
                    string id = reader.ReadString();
                    // A null result leaves the existing id untouched rather than clearing it.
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
                    // Assigned unconditionally, so an explicit 0 on the wire overwrites the
                    // current value.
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
                    // Unrecognised field numbers are stored on the instance instead of being
                    // dropped, which lets Write's AppendExtensionData emit them again.
                    reader.AppendExtensionData(template);
                    break;
            }
        }

        // An empty message with a null template still returns a new, registered BadgeTemplate
        // rather than null, e.g. a zero-length payload skips the loop and lands here.
        if (template == null)
        {
            template = new BadgeTemplate();
            ProtoReader.NoteObject(template, reader);
        }
        return template;
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
