using System;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Serializes one audit record as protobuf fields in ascending field-number order. Each field
    /// number here is part of the stored wire format, so renumbering any of them makes previously
    /// written records decode into the wrong members.
    /// </summary>
    private static void Write(BaseAuditChange a, ProtoWriter b)
    {
        // Only the exact type is accepted. A derived instance would carry members this writer does
        // not know, so it throws instead of silently dropping them.
        if ((object)a.GetType() != (object)typeof(BaseAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BaseAuditChange), a.GetType());
        }
        global::com.torvinex.panda.proto.AuditChangeType type = a.type;
        // Zero is the protobuf default and is left off the wire entirely, so a reader sees an
        // absent field 2 and falls back to zero.
        if ((int)type != 0)
        {
            // The header goes out before the switch. Any value that reaches the default branch
            // throws right after it, which leaves a dangling header in the stream.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            // Each enum member maps to a fixed wire number that does not depend on the member's
            // position in the C# enum. Adding a member means adding a case here with its own wire
            // number. Without that case, writing the new member throws.
            switch (type)
            {
                case global::com.torvinex.panda.proto.AuditChangeType.UpgradeBuilding:
                    // This is the only case that writes the enum's own numeric value rather than a
                    // literal.
                    ProtoWriter.WriteInt32((int)type, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.LevelUpType:
                    // From here on, each case writes a literal wire number. Reordering the C# enum
                    // leaves the stored numbers unchanged.
                    ProtoWriter.WriteInt32(32, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.DestroyBuildingType:
                    ProtoWriter.WriteInt32(33, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ClaimCollectionRewardType:
                    ProtoWriter.WriteInt32(35, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.PayForBattleType:
                    ProtoWriter.WriteInt32(36, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UnqueueNextProductionItemType:
                    ProtoWriter.WriteInt32(37, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.CompleteNodeType:
                    ProtoWriter.WriteInt32(39, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RefillTrapType:
                    ProtoWriter.WriteInt32(40, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BuyResourceType:
                    ProtoWriter.WriteInt32(41, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.DeclareWarType:
                    ProtoWriter.WriteInt32(42, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ProcessQueuedNotificationType:
                    ProtoWriter.WriteInt32(401, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SendChatType:
                    ProtoWriter.WriteInt32(44, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RegisterForPushType:
                    ProtoWriter.WriteInt32(45, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.DonateTroopType:
                    ProtoWriter.WriteInt32(46, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RemoveItemFromProductionQueueType:
                    ProtoWriter.WriteInt32(47, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SaveOnboardingFlagsType:
                    ProtoWriter.WriteInt32(48, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.PromoteToElderType:
                    ProtoWriter.WriteInt32(49, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.DemoteFromElderType:
                    ProtoWriter.WriteInt32(50, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UpdateClanSettingsType:
                    ProtoWriter.WriteInt32(51, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RemoveObstacle:
                    ProtoWriter.WriteInt32(52, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.StartRemovingObstacle:
                    ProtoWriter.WriteInt32(53, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RefreshNodeRewardsType:
                    ProtoWriter.WriteInt32(54, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ReportToCSAgentType:
                    ProtoWriter.WriteInt32(55, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BattleStartType:
                    ProtoWriter.WriteInt32(56, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BattleUpdateType:
                    ProtoWriter.WriteInt32(57, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.GiveUpPickedDefenderType:
                    ProtoWriter.WriteInt32(58, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.TopUpTroopsType:
                    ProtoWriter.WriteInt32(59, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.StartRecruitmentType:
                    ProtoWriter.WriteInt32(60, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ShareLastBattleType:
                    ProtoWriter.WriteInt32(61, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ChangeRoleType:
                    ProtoWriter.WriteInt32(62, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SellBuildingType:
                    ProtoWriter.WriteInt32(63, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ValidateEndOfWarType:
                    ProtoWriter.WriteInt32(64, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SkipTroopRequestType:
                    ProtoWriter.WriteInt32(65, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BuyShieldType:
                    ProtoWriter.WriteInt32(66, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ValidateEndOfContestType:
                    ProtoWriter.WriteInt32(67, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SwitchBuildingVariantType:
                    ProtoWriter.WriteInt32(68, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UpdateProfileSettingType:
                    ProtoWriter.WriteInt32(69, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SwitchTroopVariantType:
                    ProtoWriter.WriteInt32(70, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UnlockStarterPackType:
                    ProtoWriter.WriteInt32(71, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ClaimViralType:
                    ProtoWriter.WriteInt32(72, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ValidateEndOfTournamentType:
                    ProtoWriter.WriteInt32(73, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ChangeHomelandType:
                    ProtoWriter.WriteInt32(74, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.PayToSkipSharedProductionQueueType:
                    ProtoWriter.WriteInt32(75, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RallyTheAlliance:
                    ProtoWriter.WriteInt32(76, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.FinaliseTerritoryNodeType:
                    ProtoWriter.WriteInt32(77, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BoostBuildingType:
                    ProtoWriter.WriteInt32(78, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RechargeEnergyType:
                    ProtoWriter.WriteInt32(79, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BuyRewardTokenType:
                    ProtoWriter.WriteInt32(80, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.EnrollLeagueType:
                    ProtoWriter.WriteInt32(81, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UnlockBadgeType:
                    ProtoWriter.WriteInt32(82, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SelectBadgeType:
                    ProtoWriter.WriteInt32(83, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ValidateEndOfLeagueType:
                    ProtoWriter.WriteInt32(84, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SelectHeroType:
                    ProtoWriter.WriteInt32(85, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SkipHeroRechargeType:
                    ProtoWriter.WriteInt32(86, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.StartUpgradingHeroType:
                    ProtoWriter.WriteInt32(87, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SkipUpgradingHeroType:
                    ProtoWriter.WriteInt32(88, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.FinishUpgradingHeroType:
                    ProtoWriter.WriteInt32(89, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SetHeroDefenceEnabledType:
                    ProtoWriter.WriteInt32(90, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.StartConversionType:
                    ProtoWriter.WriteInt32(91, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ClaimConversionType:
                    ProtoWriter.WriteInt32(92, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SkipConversionType:
                    ProtoWriter.WriteInt32(93, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SendGlobalChatType:
                    ProtoWriter.WriteInt32(94, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SetPackLastPopUpTimeType:
                    ProtoWriter.WriteInt32(95, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SkipCampCooldownType:
                    ProtoWriter.WriteInt32(96, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ReportOffensiveGlobalChatType:
                    ProtoWriter.WriteInt32(97, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.GainPerkType:
                    ProtoWriter.WriteInt32(98, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UpgradeCanvasSize:
                    ProtoWriter.WriteInt32(99, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UnknownAuditType:
                    ProtoWriter.WriteInt32(0, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SaveProgressType:
                    ProtoWriter.WriteInt32(11, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SaveBattleType:
                    ProtoWriter.WriteInt32(12, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BuyBuildingType:
                    ProtoWriter.WriteInt32(14, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UpdateActiveTime:
                    ProtoWriter.WriteInt32(16, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RequestTroops:
                    ProtoWriter.WriteInt32(17, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.PayToSkipBuilding:
                    ProtoWriter.WriteInt32(18, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RequestJoinClanType:
                    ProtoWriter.WriteInt32(19, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ApproveJoinClanType:
                    ProtoWriter.WriteInt32(20, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ResourceCollect:
                    ProtoWriter.WriteInt32(21, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.DeclineJoinClanType:
                    ProtoWriter.WriteInt32(22, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.KickFromnClanType:
                    ProtoWriter.WriteInt32(23, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.InviteToJoinClanType:
                    ProtoWriter.WriteInt32(24, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.StartUpgradingTroopType:
                    ProtoWriter.WriteInt32(25, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.MoveBuildingsAuditChangeType:
                    ProtoWriter.WriteInt32(26, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.FinishUpgradeBuildingType:
                    ProtoWriter.WriteInt32(27, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.FinishUpgradeTroopType:
                    ProtoWriter.WriteInt32(28, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.PayToSkipProductionQueueType:
                    ProtoWriter.WriteInt32(29, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.StartTrainingTroopType:
                    ProtoWriter.WriteInt32(30, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.FinishTrainingTroopType:
                    ProtoWriter.WriteInt32(31, b);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ProcessClanRelatedNotificationType:
                    ProtoWriter.WriteInt32(402, b);
                    break;
                default:
                    // Any value with no case here, including an undefined cast from an int, throws
                    // rather than being written.
                    ProtoWriter.ThrowEnumException(b, type);
                    break;
            }
        }
        // The time is written even when it is zero, unlike the counters below. That keeps field 3
        // present on every record.
        long auditChangeTime = a.auditChangeTime;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt64(auditChangeTime, b);
        // Zero counters are skipped to save space. A reader cannot tell "zero" from "not
        // recorded". WriteInt32 encodes negative values as 10 bytes.
        if (a.xpBefore != 0)
        {
            var xpBefore = a.xpBefore;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(xpBefore, b);
        }
        if (a.xpAfter != 0)
        {
            var xpAfter = a.xpAfter;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(xpAfter, b);
        }
        if (a.levelBefore != 0)
        {
            var levelBefore = a.levelBefore;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(levelBefore, b);
        }
        if (a.levelAfter != 0)
        {
            var levelAfter = a.levelAfter;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteInt32(levelAfter, b);
        }
        // A null list and an empty list both produce nothing on the wire. After a round trip they
        // come back the same way. Each element becomes its own length-delimited field 8 entry, so
        // element order is kept.
        if (a.resourcesBefore != null)
        {
            foreach (var resourcesBefore in a.resourcesBefore)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, b);
                // StartSubItem reserves the length prefix, and EndSubItem fills it in. Every Start
                // must be paired with its End on the same writer, or the lengths of all enclosing
                // messages are corrupted.
                var token = ProtoWriter.StartSubItem(resourcesBefore, b);
                Write(resourcesBefore, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        // Written the same way as the resources-before list, under field 9.
        if (a.resourcesAfter != null)
        {
            foreach (var resourcesAfter in a.resourcesAfter)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, b);
                var token = ProtoWriter.StartSubItem(resourcesAfter, b);
                Write(resourcesAfter, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        // Troop lists use fields 10 and 11 with the same null and empty behaviour as the resource
        // lists.
        if (a.troopsBefore != null)
        {
            foreach (var troopsBefore in a.troopsBefore)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, b);
                var token = ProtoWriter.StartSubItem(troopsBefore, b);
                Write(troopsBefore, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        if (a.troopsAfter != null)
        {
            foreach (var troopsAfter in a.troopsAfter)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, b);
                var token = ProtoWriter.StartSubItem(troopsAfter, b);
                Write(troopsAfter, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        // From here on, each action-specific detail is an optional nested message with field
        // numbers starting at 100. Only non-null members are written. Nothing stops several of
        // them from being set on the same record, and when that happens all of them are emitted.
        SaveProgressAuditChange saveProgress = a.saveProgress;
        if (saveProgress != null)
        {
            // The nested message is written under field 100 as a length-delimited sub-item, and
            // its overload of Write produces the body.
            ProtoWriter.WriteFieldHeader(100, WireType.String, b);
            var token = ProtoWriter.StartSubItem(saveProgress, b);
            Write(saveProgress, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SaveBattleAuditChange saveBattle = a.saveBattle;
        if (saveBattle != null)
        {
            ProtoWriter.WriteFieldHeader(101, WireType.String, b);
            var token = ProtoWriter.StartSubItem(saveBattle, b);
            Write(saveBattle, b);
            ProtoWriter.EndSubItem(token, b);
        }
        BuyBuildingAuditChange buyBuilding = a.buyBuilding;
        if (buyBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(103, WireType.String, b);
            var token = ProtoWriter.StartSubItem(buyBuilding, b);
            Write(buyBuilding, b);
            ProtoWriter.EndSubItem(token, b);
        }
        UpgradeBuildingAuditChange upgradeBuilding = a.upgradeBuilding;
        if (upgradeBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(104, WireType.String, b);
            var token = ProtoWriter.StartSubItem(upgradeBuilding, b);
            Write(upgradeBuilding, b);
            ProtoWriter.EndSubItem(token, b);
        }
        UpdateActiveTimeAuditChange updateActiveTime = a.updateActiveTime;
        if (updateActiveTime != null)
        {
            ProtoWriter.WriteFieldHeader(105, WireType.String, b);
            var token = ProtoWriter.StartSubItem(updateActiveTime, b);
            Write(updateActiveTime, b);
            ProtoWriter.EndSubItem(token, b);
        }
        RequestTroopsAuditChange requestTroops = a.requestTroops;
        if (requestTroops != null)
        {
            ProtoWriter.WriteFieldHeader(106, WireType.String, b);
            var token = ProtoWriter.StartSubItem(requestTroops, b);
            Write(requestTroops, b);
            ProtoWriter.EndSubItem(token, b);
        }
        PayToSkipBuildingUpgradeAuditChange payToSkipBuilding = a.payToSkipBuilding;
        if (payToSkipBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(107, WireType.String, b);
            var token = ProtoWriter.StartSubItem(payToSkipBuilding, b);
            Write(payToSkipBuilding, b);
            ProtoWriter.EndSubItem(token, b);
        }
        RequestJoinClan requestJoinClan = a.requestJoinClan;
        if (requestJoinClan != null)
        {
            ProtoWriter.WriteFieldHeader(108, WireType.String, b);
            var token = ProtoWriter.StartSubItem(requestJoinClan, b);
            Write(requestJoinClan, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ApproveJoinClan approveJoinClan = a.approveJoinClan;
        if (approveJoinClan != null)
        {
            ProtoWriter.WriteFieldHeader(109, WireType.String, b);
            var token = ProtoWriter.StartSubItem(approveJoinClan, b);
            Write(approveJoinClan, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ResourceCollectAuditChange resourceCollect = a.resourceCollect;
        if (resourceCollect != null)
        {
            ProtoWriter.WriteFieldHeader(110, WireType.String, b);
            var token = ProtoWriter.StartSubItem(resourceCollect, b);
            Write(resourceCollect, b);
            ProtoWriter.EndSubItem(token, b);
        }
        DeclineJoinClan declineJoinClan = a.declineJoinClan;
        if (declineJoinClan != null)
        {
            ProtoWriter.WriteFieldHeader(111, WireType.String, b);
            var token = ProtoWriter.StartSubItem(declineJoinClan, b);
            Write(declineJoinClan, b);
            ProtoWriter.EndSubItem(token, b);
        }
        // The member name is used exactly as declared on the type. The wire field number is what
        // matters for compatibility, not this name.
        KickFromClan kickFronmClan = a.kickFronmClan;
        if (kickFronmClan != null)
        {
            ProtoWriter.WriteFieldHeader(112, WireType.String, b);
            var token = ProtoWriter.StartSubItem(kickFronmClan, b);
            Write(kickFronmClan, b);
            ProtoWriter.EndSubItem(token, b);
        }
        InviteToJoinClan inviteToJoinClan = a.inviteToJoinClan;
        if (inviteToJoinClan != null)
        {
            ProtoWriter.WriteFieldHeader(113, WireType.String, b);
            var token = ProtoWriter.StartSubItem(inviteToJoinClan, b);
            Write(inviteToJoinClan, b);
            ProtoWriter.EndSubItem(token, b);
        }
        StartUpgradingTroopAuditChange startUpgradingTroop = a.startUpgradingTroop;
        if (startUpgradingTroop != null)
        {
            ProtoWriter.WriteFieldHeader(114, WireType.String, b);
            var token = ProtoWriter.StartSubItem(startUpgradingTroop, b);
            Write(startUpgradingTroop, b);
            ProtoWriter.EndSubItem(token, b);
        }
        MoveBuildingsAuditChange moveBuilding = a.moveBuilding;
        if (moveBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(115, WireType.String, b);
            var token = ProtoWriter.StartSubItem(moveBuilding, b);
            Write(moveBuilding, b);
            ProtoWriter.EndSubItem(token, b);
        }
        FinishUpgradeBuildingAuditChange finishUpgradeBuilding = a.finishUpgradeBuilding;
        if (finishUpgradeBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(116, WireType.String, b);
            var token = ProtoWriter.StartSubItem(finishUpgradeBuilding, b);
            Write(finishUpgradeBuilding, b);
            ProtoWriter.EndSubItem(token, b);
        }
        FinishUpgradingTroopAuditChange finishUpgradeTroop = a.finishUpgradeTroop;
        if (finishUpgradeTroop != null)
        {
            ProtoWriter.WriteFieldHeader(117, WireType.String, b);
            var token = ProtoWriter.StartSubItem(finishUpgradeTroop, b);
            Write(finishUpgradeTroop, b);
            ProtoWriter.EndSubItem(token, b);
        }
        PayToSkipProductionQueueAuditChange payToSkipProductionQueue = a.payToSkipProductionQueue;
        if (payToSkipProductionQueue != null)
        {
            ProtoWriter.WriteFieldHeader(118, WireType.String, b);
            var token = ProtoWriter.StartSubItem(payToSkipProductionQueue, b);
            Write(payToSkipProductionQueue, b);
            ProtoWriter.EndSubItem(token, b);
        }
        StartTrainingTroopAuditChange startTrainingTroop = a.startTrainingTroop;
        if (startTrainingTroop != null)
        {
            ProtoWriter.WriteFieldHeader(119, WireType.String, b);
            var token = ProtoWriter.StartSubItem(startTrainingTroop, b);
            Write(startTrainingTroop, b);
            ProtoWriter.EndSubItem(token, b);
        }
        FinishTrainingTroopAuditChange finishTrainingTroop = a.finishTrainingTroop;
        if (finishTrainingTroop != null)
        {
            ProtoWriter.WriteFieldHeader(120, WireType.String, b);
            var token = ProtoWriter.StartSubItem(finishTrainingTroop, b);
            Write(finishTrainingTroop, b);
            ProtoWriter.EndSubItem(token, b);
        }
        LevelUpAuditChange levelUp = a.levelUp;
        if (levelUp != null)
        {
            ProtoWriter.WriteFieldHeader(121, WireType.String, b);
            var token = ProtoWriter.StartSubItem(levelUp, b);
            Write(levelUp, b);
            ProtoWriter.EndSubItem(token, b);
        }
        DestroyBuildingAuditChange destroyBuilding = a.destroyBuilding;
        if (destroyBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(122, WireType.String, b);
            var token = ProtoWriter.StartSubItem(destroyBuilding, b);
            Write(destroyBuilding, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ClaimCollectionRewardAuditChange claimCollectionReward = a.claimCollectionReward;
        if (claimCollectionReward != null)
        {
            ProtoWriter.WriteFieldHeader(124, WireType.String, b);
            var token = ProtoWriter.StartSubItem(claimCollectionReward, b);
            Write(claimCollectionReward, b);
            ProtoWriter.EndSubItem(token, b);
        }
        PayForBattleAuditChange payForBattle = a.payForBattle;
        if (payForBattle != null)
        {
            ProtoWriter.WriteFieldHeader(125, WireType.String, b);
            var token = ProtoWriter.StartSubItem(payForBattle, b);
            Write(payForBattle, b);
            ProtoWriter.EndSubItem(token, b);
        }
        UnqueueNextProductionItem unqueueNextProductionItem = a.unqueueNextProductionItem;
        if (unqueueNextProductionItem != null)
        {
            ProtoWriter.WriteFieldHeader(126, WireType.String, b);
            var token = ProtoWriter.StartSubItem(unqueueNextProductionItem, b);
            Write(unqueueNextProductionItem, b);
            ProtoWriter.EndSubItem(token, b);
        }
        CompleteNodeAuditChange completeNode = a.completeNode;
        if (completeNode != null)
        {
            ProtoWriter.WriteFieldHeader(128, WireType.String, b);
            var token = ProtoWriter.StartSubItem(completeNode, b);
            Write(completeNode, b);
            ProtoWriter.EndSubItem(token, b);
        }
        RefillTrapAuditChange refillTrap = a.refillTrap;
        if (refillTrap != null)
        {
            ProtoWriter.WriteFieldHeader(129, WireType.String, b);
            var token = ProtoWriter.StartSubItem(refillTrap, b);
            Write(refillTrap, b);
            ProtoWriter.EndSubItem(token, b);
        }
        BuyResourceAuditChange buyResource = a.buyResource;
        if (buyResource != null)
        {
            ProtoWriter.WriteFieldHeader(130, WireType.String, b);
            var token = ProtoWriter.StartSubItem(buyResource, b);
            Write(buyResource, b);
            ProtoWriter.EndSubItem(token, b);
        }
        DeclareWar declareWar = a.declareWar;
        if (declareWar != null)
        {
            ProtoWriter.WriteFieldHeader(131, WireType.String, b);
            var token = ProtoWriter.StartSubItem(declareWar, b);
            Write(declareWar, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ProcessQueuedNotificationAuditChange processQueuedNotification = a.processQueuedNotification;
        if (processQueuedNotification != null)
        {
            ProtoWriter.WriteFieldHeader(132, WireType.String, b);
            var token = ProtoWriter.StartSubItem(processQueuedNotification, b);
            Write(processQueuedNotification, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SendChat sendChat = a.sendChat;
        if (sendChat != null)
        {
            ProtoWriter.WriteFieldHeader(133, WireType.String, b);
            var token = ProtoWriter.StartSubItem(sendChat, b);
            Write(sendChat, b);
            ProtoWriter.EndSubItem(token, b);
        }
        RegisterForPush registerForPush = a.registerForPush;
        if (registerForPush != null)
        {
            ProtoWriter.WriteFieldHeader(134, WireType.String, b);
            var token = ProtoWriter.StartSubItem(registerForPush, b);
            Write(registerForPush, b);
            ProtoWriter.EndSubItem(token, b);
        }
        DonateTroopAuditChange donateTroop = a.donateTroop;
        if (donateTroop != null)
        {
            ProtoWriter.WriteFieldHeader(135, WireType.String, b);
            var token = ProtoWriter.StartSubItem(donateTroop, b);
            Write(donateTroop, b);
            ProtoWriter.EndSubItem(token, b);
        }
        // These members start with a capital letter, unlike their neighbours. The local names copy
        // them so the serializer matches the declared members.
        RemoveItemFromProductionQueueAuditChange RemoveItemFromProductionQueue = a.RemoveItemFromProductionQueue;
        if (RemoveItemFromProductionQueue != null)
        {
            ProtoWriter.WriteFieldHeader(136, WireType.String, b);
            var token = ProtoWriter.StartSubItem(RemoveItemFromProductionQueue, b);
            Write(RemoveItemFromProductionQueue, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SaveOnboardingFlagsAuditChange SaveOnboardingFlags = a.SaveOnboardingFlags;
        if (SaveOnboardingFlags != null)
        {
            ProtoWriter.WriteFieldHeader(137, WireType.String, b);
            var token = ProtoWriter.StartSubItem(SaveOnboardingFlags, b);
            Write(SaveOnboardingFlags, b);
            ProtoWriter.EndSubItem(token, b);
        }
        PromoteToElder promoteToElder = a.promoteToElder;
        if (promoteToElder != null)
        {
            ProtoWriter.WriteFieldHeader(138, WireType.String, b);
            var token = ProtoWriter.StartSubItem(promoteToElder, b);
            Write(promoteToElder, b);
            ProtoWriter.EndSubItem(token, b);
        }
        DemoteFromElder demoteFromElder = a.demoteFromElder;
        if (demoteFromElder != null)
        {
            ProtoWriter.WriteFieldHeader(139, WireType.String, b);
            var token = ProtoWriter.StartSubItem(demoteFromElder, b);
            Write(demoteFromElder, b);
            ProtoWriter.EndSubItem(token, b);
        }
        UpdateClanSettingsAuditChange updateClanSettings = a.updateClanSettings;
        if (updateClanSettings != null)
        {
            ProtoWriter.WriteFieldHeader(140, WireType.String, b);
            var token = ProtoWriter.StartSubItem(updateClanSettings, b);
            Write(updateClanSettings, b);
            ProtoWriter.EndSubItem(token, b);
        }
        RemoveObstacleAuditChange removeObstacle = a.removeObstacle;
        if (removeObstacle != null)
        {
            ProtoWriter.WriteFieldHeader(141, WireType.String, b);
            var token = ProtoWriter.StartSubItem(removeObstacle, b);
            Write(removeObstacle, b);
            ProtoWriter.EndSubItem(token, b);
        }
        StartRemovingObstacleAuditChange startRemovingObstacle = a.startRemovingObstacle;
        if (startRemovingObstacle != null)
        {
            ProtoWriter.WriteFieldHeader(142, WireType.String, b);
            var token = ProtoWriter.StartSubItem(startRemovingObstacle, b);
            Write(startRemovingObstacle, b);
            ProtoWriter.EndSubItem(token, b);
        }
        RefreshNodeRewardAuditChange refreshNodeReward = a.refreshNodeReward;
        if (refreshNodeReward != null)
        {
            ProtoWriter.WriteFieldHeader(143, WireType.String, b);
            var token = ProtoWriter.StartSubItem(refreshNodeReward, b);
            Write(refreshNodeReward, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ReportToCSAgentAuditChange reportToCSAgent = a.reportToCSAgent;
        if (reportToCSAgent != null)
        {
            ProtoWriter.WriteFieldHeader(144, WireType.String, b);
            var token = ProtoWriter.StartSubItem(reportToCSAgent, b);
            Write(reportToCSAgent, b);
            ProtoWriter.EndSubItem(token, b);
        }
        BattleStartAuditChange battleStart = a.battleStart;
        if (battleStart != null)
        {
            ProtoWriter.WriteFieldHeader(145, WireType.String, b);
            var token = ProtoWriter.StartSubItem(battleStart, b);
            Write(battleStart, b);
            ProtoWriter.EndSubItem(token, b);
        }
        BattleUpdateAuditChange battleUpdate = a.battleUpdate;
        if (battleUpdate != null)
        {
            ProtoWriter.WriteFieldHeader(146, WireType.String, b);
            var token = ProtoWriter.StartSubItem(battleUpdate, b);
            Write(battleUpdate, b);
            ProtoWriter.EndSubItem(token, b);
        }
        GiveUpPickedDefenderAuditChange giveUpPickedDefender = a.giveUpPickedDefender;
        if (giveUpPickedDefender != null)
        {
            ProtoWriter.WriteFieldHeader(147, WireType.String, b);
            var token = ProtoWriter.StartSubItem(giveUpPickedDefender, b);
            Write(giveUpPickedDefender, b);
            ProtoWriter.EndSubItem(token, b);
        }
        TopUpTroopsAuditChange topUpTroops = a.topUpTroops;
        if (topUpTroops != null)
        {
            ProtoWriter.WriteFieldHeader(148, WireType.String, b);
            var token = ProtoWriter.StartSubItem(topUpTroops, b);
            Write(topUpTroops, b);
            ProtoWriter.EndSubItem(token, b);
        }
        StartRecruitmentAuditChange startRecruitment = a.startRecruitment;
        if (startRecruitment != null)
        {
            ProtoWriter.WriteFieldHeader(149, WireType.String, b);
            var token = ProtoWriter.StartSubItem(startRecruitment, b);
            Write(startRecruitment, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ShareLastBattleAuditChange shareLastBattle = a.shareLastBattle;
        if (shareLastBattle != null)
        {
            ProtoWriter.WriteFieldHeader(150, WireType.String, b);
            var token = ProtoWriter.StartSubItem(shareLastBattle, b);
            Write(shareLastBattle, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ChangeRoleAuditChange changeRole = a.changeRole;
        if (changeRole != null)
        {
            ProtoWriter.WriteFieldHeader(151, WireType.String, b);
            var token = ProtoWriter.StartSubItem(changeRole, b);
            Write(changeRole, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SellBuildingAuditChange sellBuilding = a.sellBuilding;
        if (sellBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(152, WireType.String, b);
            var token = ProtoWriter.StartSubItem(sellBuilding, b);
            Write(sellBuilding, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ValidateEndOfWarAuditChange validateEndOfWar = a.validateEndOfWar;
        if (validateEndOfWar != null)
        {
            ProtoWriter.WriteFieldHeader(153, WireType.String, b);
            var token = ProtoWriter.StartSubItem(validateEndOfWar, b);
            Write(validateEndOfWar, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SkipTroopRequestAuditChange skipTroopRequest = a.skipTroopRequest;
        if (skipTroopRequest != null)
        {
            ProtoWriter.WriteFieldHeader(154, WireType.String, b);
            var token = ProtoWriter.StartSubItem(skipTroopRequest, b);
            Write(skipTroopRequest, b);
            ProtoWriter.EndSubItem(token, b);
        }
        BuyShieldAuditChange buyShield = a.buyShield;
        if (buyShield != null)
        {
            ProtoWriter.WriteFieldHeader(155, WireType.String, b);
            var token = ProtoWriter.StartSubItem(buyShield, b);
            Write(buyShield, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ValidateEndOfContestAuditChange validateEndOfContest = a.validateEndOfContest;
        if (validateEndOfContest != null)
        {
            ProtoWriter.WriteFieldHeader(156, WireType.String, b);
            var token = ProtoWriter.StartSubItem(validateEndOfContest, b);
            Write(validateEndOfContest, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SwitchBuildingVariantAuditChange switchBuildingVariant = a.switchBuildingVariant;
        if (switchBuildingVariant != null)
        {
            ProtoWriter.WriteFieldHeader(157, WireType.String, b);
            var token = ProtoWriter.StartSubItem(switchBuildingVariant, b);
            Write(switchBuildingVariant, b);
            ProtoWriter.EndSubItem(token, b);
        }
        UpdateProfileSettingAuditChange updateProfileSetting = a.updateProfileSetting;
        if (updateProfileSetting != null)
        {
            ProtoWriter.WriteFieldHeader(158, WireType.String, b);
            var token = ProtoWriter.StartSubItem(updateProfileSetting, b);
            Write(updateProfileSetting, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SwitchTroopVariantAuditChange switchTroopVariant = a.switchTroopVariant;
        if (switchTroopVariant != null)
        {
            ProtoWriter.WriteFieldHeader(159, WireType.String, b);
            var token = ProtoWriter.StartSubItem(switchTroopVariant, b);
            Write(switchTroopVariant, b);
            ProtoWriter.EndSubItem(token, b);
        }
        UnlockStarterPackAuditChange unlockStarterPack = a.unlockStarterPack;
        if (unlockStarterPack != null)
        {
            ProtoWriter.WriteFieldHeader(160, WireType.String, b);
            var token = ProtoWriter.StartSubItem(unlockStarterPack, b);
            Write(unlockStarterPack, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ClaimViralAuditChange claimViral = a.claimViral;
        if (claimViral != null)
        {
            ProtoWriter.WriteFieldHeader(161, WireType.String, b);
            var token = ProtoWriter.StartSubItem(claimViral, b);
            Write(claimViral, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ValidateEndOfTournamentAuditChange validateEndOfTournament = a.validateEndOfTournament;
        if (validateEndOfTournament != null)
        {
            ProtoWriter.WriteFieldHeader(162, WireType.String, b);
            var token = ProtoWriter.StartSubItem(validateEndOfTournament, b);
            Write(validateEndOfTournament, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ChangeHomelandAuditChange changeHomeland = a.changeHomeland;
        if (changeHomeland != null)
        {
            ProtoWriter.WriteFieldHeader(163, WireType.String, b);
            var token = ProtoWriter.StartSubItem(changeHomeland, b);
            Write(changeHomeland, b);
            ProtoWriter.EndSubItem(token, b);
        }
        PayToSkipSharedProductionQueueAuditChange payToSkipSharedProductionQueue = a.payToSkipSharedProductionQueue;
        if (payToSkipSharedProductionQueue != null)
        {
            ProtoWriter.WriteFieldHeader(164, WireType.String, b);
            var token = ProtoWriter.StartSubItem(payToSkipSharedProductionQueue, b);
            Write(payToSkipSharedProductionQueue, b);
            ProtoWriter.EndSubItem(token, b);
        }
        RallyTheAllianceAuditChange rallyTheAlliance = a.rallyTheAlliance;
        if (rallyTheAlliance != null)
        {
            ProtoWriter.WriteFieldHeader(165, WireType.String, b);
            var token = ProtoWriter.StartSubItem(rallyTheAlliance, b);
            Write(rallyTheAlliance, b);
            ProtoWriter.EndSubItem(token, b);
        }
        FinaliseTerritoryNodeAuditChange finaliseTerritoryNode = a.finaliseTerritoryNode;
        if (finaliseTerritoryNode != null)
        {
            ProtoWriter.WriteFieldHeader(166, WireType.String, b);
            var token = ProtoWriter.StartSubItem(finaliseTerritoryNode, b);
            Write(finaliseTerritoryNode, b);
            ProtoWriter.EndSubItem(token, b);
        }
        BoostBuildingAuditChange boostBuilding = a.boostBuilding;
        if (boostBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(167, WireType.String, b);
            var token = ProtoWriter.StartSubItem(boostBuilding, b);
            Write(boostBuilding, b);
            ProtoWriter.EndSubItem(token, b);
        }
        RechargeEnergyAuditChange rechargeEnergy = a.rechargeEnergy;
        if (rechargeEnergy != null)
        {
            ProtoWriter.WriteFieldHeader(168, WireType.String, b);
            var token = ProtoWriter.StartSubItem(rechargeEnergy, b);
            Write(rechargeEnergy, b);
            ProtoWriter.EndSubItem(token, b);
        }
        BuyRewardTokenAuditChange buyRewardToken = a.buyRewardToken;
        if (buyRewardToken != null)
        {
            ProtoWriter.WriteFieldHeader(169, WireType.String, b);
            var token = ProtoWriter.StartSubItem(buyRewardToken, b);
            Write(buyRewardToken, b);
            ProtoWriter.EndSubItem(token, b);
        }
        EnrollLeagueAuditChange enrollLeague = a.enrollLeague;
        if (enrollLeague != null)
        {
            ProtoWriter.WriteFieldHeader(170, WireType.String, b);
            var token = ProtoWriter.StartSubItem(enrollLeague, b);
            Write(enrollLeague, b);
            ProtoWriter.EndSubItem(token, b);
        }
        UnlockBadgeAuditChange unlockBadge = a.unlockBadge;
        if (unlockBadge != null)
        {
            ProtoWriter.WriteFieldHeader(171, WireType.String, b);
            var token = ProtoWriter.StartSubItem(unlockBadge, b);
            Write(unlockBadge, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SelectBadgeAuditChange selectBadge = a.selectBadge;
        if (selectBadge != null)
        {
            ProtoWriter.WriteFieldHeader(172, WireType.String, b);
            var token = ProtoWriter.StartSubItem(selectBadge, b);
            Write(selectBadge, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ValidateEndOfLeagueAuditChange validateEndOfLeague = a.validateEndOfLeague;
        if (validateEndOfLeague != null)
        {
            ProtoWriter.WriteFieldHeader(173, WireType.String, b);
            var token = ProtoWriter.StartSubItem(validateEndOfLeague, b);
            Write(validateEndOfLeague, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SelectHeroAuditChange selectHero = a.selectHero;
        if (selectHero != null)
        {
            ProtoWriter.WriteFieldHeader(174, WireType.String, b);
            var token = ProtoWriter.StartSubItem(selectHero, b);
            Write(selectHero, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SkipHeroRechargeAuditChange skipHeroRecharge = a.skipHeroRecharge;
        if (skipHeroRecharge != null)
        {
            ProtoWriter.WriteFieldHeader(175, WireType.String, b);
            var token = ProtoWriter.StartSubItem(skipHeroRecharge, b);
            Write(skipHeroRecharge, b);
            ProtoWriter.EndSubItem(token, b);
        }
        StartUpgradingHeroAuditChange startUpgradingHero = a.startUpgradingHero;
        if (startUpgradingHero != null)
        {
            ProtoWriter.WriteFieldHeader(176, WireType.String, b);
            var token = ProtoWriter.StartSubItem(startUpgradingHero, b);
            Write(startUpgradingHero, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SkipUpgradingHeroAuditChange skipUpgradingHero = a.skipUpgradingHero;
        if (skipUpgradingHero != null)
        {
            ProtoWriter.WriteFieldHeader(177, WireType.String, b);
            var token = ProtoWriter.StartSubItem(skipUpgradingHero, b);
            Write(skipUpgradingHero, b);
            ProtoWriter.EndSubItem(token, b);
        }
        FinishUpgradingHeroAuditChange finishUpgradingHero = a.finishUpgradingHero;
        if (finishUpgradingHero != null)
        {
            ProtoWriter.WriteFieldHeader(178, WireType.String, b);
            var token = ProtoWriter.StartSubItem(finishUpgradingHero, b);
            Write(finishUpgradingHero, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SetHeroDefenceEnabledAuditChange setHeroDefenceEnabled = a.setHeroDefenceEnabled;
        if (setHeroDefenceEnabled != null)
        {
            ProtoWriter.WriteFieldHeader(179, WireType.String, b);
            var token = ProtoWriter.StartSubItem(setHeroDefenceEnabled, b);
            Write(setHeroDefenceEnabled, b);
            ProtoWriter.EndSubItem(token, b);
        }
        StartConversionAuditChange StartConversion = a.StartConversion;
        if (StartConversion != null)
        {
            ProtoWriter.WriteFieldHeader(180, WireType.String, b);
            var token = ProtoWriter.StartSubItem(StartConversion, b);
            Write(StartConversion, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ClaimConversionAuditChange ClaimConversion = a.ClaimConversion;
        if (ClaimConversion != null)
        {
            ProtoWriter.WriteFieldHeader(181, WireType.String, b);
            var token = ProtoWriter.StartSubItem(ClaimConversion, b);
            Write(ClaimConversion, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SkipConversionAuditChange SkipConversion = a.SkipConversion;
        if (SkipConversion != null)
        {
            ProtoWriter.WriteFieldHeader(182, WireType.String, b);
            var token = ProtoWriter.StartSubItem(SkipConversion, b);
            Write(SkipConversion, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SendGlobalChat sendGlobalChat = a.sendGlobalChat;
        if (sendGlobalChat != null)
        {
            ProtoWriter.WriteFieldHeader(183, WireType.String, b);
            var token = ProtoWriter.StartSubItem(sendGlobalChat, b);
            Write(sendGlobalChat, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SetPackLastPopUpTimeAuditChange setPackLastPopUpTime = a.setPackLastPopUpTime;
        if (setPackLastPopUpTime != null)
        {
            ProtoWriter.WriteFieldHeader(184, WireType.String, b);
            var token = ProtoWriter.StartSubItem(setPackLastPopUpTime, b);
            Write(setPackLastPopUpTime, b);
            ProtoWriter.EndSubItem(token, b);
        }
        SkipCampCooldownAuditChange skipCampCooldown = a.skipCampCooldown;
        if (skipCampCooldown != null)
        {
            ProtoWriter.WriteFieldHeader(185, WireType.String, b);
            var token = ProtoWriter.StartSubItem(skipCampCooldown, b);
            Write(skipCampCooldown, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ReportOffensiveGlobalChatAuditChange reportOffensiveGlobalChat = a.reportOffensiveGlobalChat;
        if (reportOffensiveGlobalChat != null)
        {
            ProtoWriter.WriteFieldHeader(186, WireType.String, b);
            var token = ProtoWriter.StartSubItem(reportOffensiveGlobalChat, b);
            Write(reportOffensiveGlobalChat, b);
            ProtoWriter.EndSubItem(token, b);
        }
        GainPerkAuditChange gainPerk = a.gainPerk;
        if (gainPerk != null)
        {
            ProtoWriter.WriteFieldHeader(187, WireType.String, b);
            var token = ProtoWriter.StartSubItem(gainPerk, b);
            Write(gainPerk, b);
            ProtoWriter.EndSubItem(token, b);
        }
        UpgradeCanvasSizeAuditChange upgradeCanvasSize = a.upgradeCanvasSize;
        if (upgradeCanvasSize != null)
        {
            ProtoWriter.WriteFieldHeader(188, WireType.String, b);
            var token = ProtoWriter.StartSubItem(upgradeCanvasSize, b);
            Write(upgradeCanvasSize, b);
            ProtoWriter.EndSubItem(token, b);
        }
        // Fields read earlier that this model does not map are appended last. A record decoded and
        // then re-encoded keeps data from newer schemas instead of losing it.
        ProtoWriter.AppendExtensionData(a, b);
    }
}
