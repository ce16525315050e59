/*
 * Serializes a BaseAuditChange into protobuf wire format by writing each field explicitly through
 * protobuf-net's ProtoWriter. Write first rejects subtypes. It then emits the change kind in field
 * 2, translated to fixed wire numbers, the timestamp in field 3, up to four ints in fields 4 to 7,
 * four repeated sub-message lists in fields 8 to 11, and a run of optional payload sub-messages
 * numbered 100 to 188, ending with extension data. Nested messages go through other Write
 * overloads on the same writer, each wrapped in a StartSubItem/EndSubItem pair, so the writer is
 * the only shared state and those pairs must stay strictly nested. Fields come out in ascending
 * number order.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Writes the fields of one BaseAuditChange as a message body with no length prefix of its own;
    /// a caller nesting it inside another message brackets the call with StartSubItem and
    /// EndSubItem, as this method does for its children. instance must be non-null, since the first
    /// step calls GetType on it and a null reference throws there. Most fields are skipped when
    /// zero or null, so the byte count depends on content.
    /// </summary>
    private static void Write(BaseAuditChange instance, ProtoWriter writer)
    {
        // The (object) casts make this a reference comparison of the two Type objects, so only the
        // exact class passes; a derived instance throws rather than being written as its base
        // type, which would leave out anything the subclass adds.
        if ((object)instance.GetType() != (object)typeof(BaseAuditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BaseAuditChange), instance.GetType());
        }
        global::com.torvinex.panda.proto.AuditChangeType type = instance.type;
        // The test is on the enum's underlying integer, not on the wire number the switch picks: a
        // member whose underlying value is 0 writes no field 2 at all, whichever number its case
        // names.
        if ((int)type != 0)
        {
            // The header for field 2 as a varint is the single tag byte 2<<3|0 = 16 and goes out
            // before the switch, so the value from the chosen case directly follows it; the
            // default branch throws with this header already in the buffer.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // Each case maps a member to a literal wire number instead of casting, so the bytes
            // for those members stay the same even if the enum's underlying values change, and the
            // order of the cases has no effect. Values 11 to 99 take one varint byte each, while
            // 401 and 402 take two: 401 is 0x191, sent as 0x91 then 0x03.
            switch (type)
            {
                // UpgradeBuilding is the only case that writes the member's own underlying value
                // instead of a literal, so its wire number follows the enum definition and moves
                // if that value is changed.
                case global::com.torvinex.panda.proto.AuditChangeType.UpgradeBuilding:
                    ProtoWriter.WriteInt32((int)type, writer);
                    break;
                // LevelUpType goes out as 32; its payload levelUp is written at field 121, which
                // is 32 + 89, the offset that links most kinds in this switch to their payload
                // fields below.
                case global::com.torvinex.panda.proto.AuditChangeType.LevelUpType:
                    ProtoWriter.WriteInt32(32, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.DestroyBuildingType:
                    ProtoWriter.WriteInt32(33, writer);
                    break;
                // ClaimCollectionRewardType is 35 and its payload claimCollectionReward is at
                // field 124, so the +89 offset holds across the step from 33 to 35.
                case global::com.torvinex.panda.proto.AuditChangeType.ClaimCollectionRewardType:
                    ProtoWriter.WriteInt32(35, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.PayForBattleType:
                    ProtoWriter.WriteInt32(36, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UnqueueNextProductionItemType:
                    ProtoWriter.WriteInt32(37, writer);
                    break;
                // CompleteNodeType is 39, paired with completeNode at field 128; the value before
                // it in this list is 37, just as the payload field before 128 is 126.
                case global::com.torvinex.panda.proto.AuditChangeType.CompleteNodeType:
                    ProtoWriter.WriteInt32(39, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RefillTrapType:
                    ProtoWriter.WriteInt32(40, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BuyResourceType:
                    ProtoWriter.WriteInt32(41, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.DeclareWarType:
                    ProtoWriter.WriteInt32(42, writer);
                    break;
                // Between DeclareWarType (42) and SendChatType (44) this kind is written as 401,
                // yet its payload processQueuedNotification sits at field 132, the slot 43 + 89
                // gives, so the +89 offset does not hold for it.
                case global::com.torvinex.panda.proto.AuditChangeType.ProcessQueuedNotificationType:
                    ProtoWriter.WriteInt32(401, writer);
                    break;
                // SendChatType resumes the one-byte values at 44, paired with sendChat at field
                // 133.
                case global::com.torvinex.panda.proto.AuditChangeType.SendChatType:
                    ProtoWriter.WriteInt32(44, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RegisterForPushType:
                    ProtoWriter.WriteInt32(45, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.DonateTroopType:
                    ProtoWriter.WriteInt32(46, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RemoveItemFromProductionQueueType:
                    ProtoWriter.WriteInt32(47, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SaveOnboardingFlagsType:
                    ProtoWriter.WriteInt32(48, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.PromoteToElderType:
                    ProtoWriter.WriteInt32(49, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.DemoteFromElderType:
                    ProtoWriter.WriteInt32(50, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UpdateClanSettingsType:
                    ProtoWriter.WriteInt32(51, writer);
                    break;
                // RemoveObstacle and StartRemovingObstacle map to 52 and 53 and pair with
                // removeObstacle at 141 and startRemovingObstacle at 142.
                case global::com.torvinex.panda.proto.AuditChangeType.RemoveObstacle:
                    ProtoWriter.WriteInt32(52, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.StartRemovingObstacle:
                    ProtoWriter.WriteInt32(53, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RefreshNodeRewardsType:
                    ProtoWriter.WriteInt32(54, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ReportToCSAgentType:
                    ProtoWriter.WriteInt32(55, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BattleStartType:
                    ProtoWriter.WriteInt32(56, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BattleUpdateType:
                    ProtoWriter.WriteInt32(57, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.GiveUpPickedDefenderType:
                    ProtoWriter.WriteInt32(58, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.TopUpTroopsType:
                    ProtoWriter.WriteInt32(59, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.StartRecruitmentType:
                    ProtoWriter.WriteInt32(60, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ShareLastBattleType:
                    ProtoWriter.WriteInt32(61, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ChangeRoleType:
                    ProtoWriter.WriteInt32(62, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SellBuildingType:
                    ProtoWriter.WriteInt32(63, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ValidateEndOfWarType:
                    ProtoWriter.WriteInt32(64, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SkipTroopRequestType:
                    ProtoWriter.WriteInt32(65, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BuyShieldType:
                    ProtoWriter.WriteInt32(66, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ValidateEndOfContestType:
                    ProtoWriter.WriteInt32(67, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SwitchBuildingVariantType:
                    ProtoWriter.WriteInt32(68, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UpdateProfileSettingType:
                    ProtoWriter.WriteInt32(69, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SwitchTroopVariantType:
                    ProtoWriter.WriteInt32(70, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UnlockStarterPackType:
                    ProtoWriter.WriteInt32(71, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ClaimViralType:
                    ProtoWriter.WriteInt32(72, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ValidateEndOfTournamentType:
                    ProtoWriter.WriteInt32(73, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ChangeHomelandType:
                    ProtoWriter.WriteInt32(74, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.PayToSkipSharedProductionQueueType:
                    ProtoWriter.WriteInt32(75, writer);
                    break;
                // RallyTheAlliance maps to 76 and pairs with rallyTheAlliance at field 165.
                case global::com.torvinex.panda.proto.AuditChangeType.RallyTheAlliance:
                    ProtoWriter.WriteInt32(76, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.FinaliseTerritoryNodeType:
                    ProtoWriter.WriteInt32(77, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BoostBuildingType:
                    ProtoWriter.WriteInt32(78, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RechargeEnergyType:
                    ProtoWriter.WriteInt32(79, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BuyRewardTokenType:
                    ProtoWriter.WriteInt32(80, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.EnrollLeagueType:
                    ProtoWriter.WriteInt32(81, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UnlockBadgeType:
                    ProtoWriter.WriteInt32(82, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SelectBadgeType:
                    ProtoWriter.WriteInt32(83, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ValidateEndOfLeagueType:
                    ProtoWriter.WriteInt32(84, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SelectHeroType:
                    ProtoWriter.WriteInt32(85, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SkipHeroRechargeType:
                    ProtoWriter.WriteInt32(86, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.StartUpgradingHeroType:
                    ProtoWriter.WriteInt32(87, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SkipUpgradingHeroType:
                    ProtoWriter.WriteInt32(88, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.FinishUpgradingHeroType:
                    ProtoWriter.WriteInt32(89, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SetHeroDefenceEnabledType:
                    ProtoWriter.WriteInt32(90, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.StartConversionType:
                    ProtoWriter.WriteInt32(91, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ClaimConversionType:
                    ProtoWriter.WriteInt32(92, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SkipConversionType:
                    ProtoWriter.WriteInt32(93, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SendGlobalChatType:
                    ProtoWriter.WriteInt32(94, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SetPackLastPopUpTimeType:
                    ProtoWriter.WriteInt32(95, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SkipCampCooldownType:
                    ProtoWriter.WriteInt32(96, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ReportOffensiveGlobalChatType:
                    ProtoWriter.WriteInt32(97, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.GainPerkType:
                    ProtoWriter.WriteInt32(98, writer);
                    break;
                // UpgradeCanvasSize maps to 99, the largest one-byte value in the switch, and
                // pairs with upgradeCanvasSize at field 188, the last payload field.
                case global::com.torvinex.panda.proto.AuditChangeType.UpgradeCanvasSize:
                    ProtoWriter.WriteInt32(99, writer);
                    break;
                // UnknownAuditType is written as wire value 0. This case is reached only when the
                // member's underlying value is nonzero; when it is zero the guard above skips
                // field 2, and the field is then absent rather than holding 0.
                case global::com.torvinex.panda.proto.AuditChangeType.UnknownAuditType:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                // The cases from here on give the lower wire values 11 to 31, listed after the
                // higher ones, which a switch on enum members allows. SaveProgressType (11) pairs
                // with saveProgress at field 100, that is 11 + 89.
                case global::com.torvinex.panda.proto.AuditChangeType.SaveProgressType:
                    ProtoWriter.WriteInt32(11, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.SaveBattleType:
                    ProtoWriter.WriteInt32(12, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.BuyBuildingType:
                    ProtoWriter.WriteInt32(14, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.UpdateActiveTime:
                    ProtoWriter.WriteInt32(16, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RequestTroops:
                    ProtoWriter.WriteInt32(17, writer);
                    break;
                // PayToSkipBuilding maps to 18, and its payload payToSkipBuilding is at 107, again
                // the +89 offset.
                case global::com.torvinex.panda.proto.AuditChangeType.PayToSkipBuilding:
                    ProtoWriter.WriteInt32(18, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.RequestJoinClanType:
                    ProtoWriter.WriteInt32(19, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ApproveJoinClanType:
                    ProtoWriter.WriteInt32(20, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.ResourceCollect:
                    ProtoWriter.WriteInt32(21, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.DeclineJoinClanType:
                    ProtoWriter.WriteInt32(22, writer);
                    break;
                // KickFromnClanType maps to 23 and pairs with kickFronmClan at field 112.
                case global::com.torvinex.panda.proto.AuditChangeType.KickFromnClanType:
                    ProtoWriter.WriteInt32(23, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.InviteToJoinClanType:
                    ProtoWriter.WriteInt32(24, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.StartUpgradingTroopType:
                    ProtoWriter.WriteInt32(25, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.MoveBuildingsAuditChangeType:
                    ProtoWriter.WriteInt32(26, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.FinishUpgradeBuildingType:
                    ProtoWriter.WriteInt32(27, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.FinishUpgradeTroopType:
                    ProtoWriter.WriteInt32(28, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.PayToSkipProductionQueueType:
                    ProtoWriter.WriteInt32(29, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.StartTrainingTroopType:
                    ProtoWriter.WriteInt32(30, writer);
                    break;
                case global::com.torvinex.panda.proto.AuditChangeType.FinishTrainingTroopType:
                    ProtoWriter.WriteInt32(31, writer);
                    break;
                // ProcessClanRelatedNotificationType maps to 402, the second two-byte value next
                // to 401.
                case global::com.torvinex.panda.proto.AuditChangeType.ProcessClanRelatedNotificationType:
                    ProtoWriter.WriteInt32(402, writer);
                    break;
                // Any value not named above, such as an integer cast to the enum that matches no
                // member, ends here.
                default:
                    // ThrowEnumException fails the whole write instead of sending the raw number,
                    // so every kind that can occur must have a case.
                    ProtoWriter.ThrowEnumException(writer, type);
                    break;
            }
        }
        // auditChangeTime is the one scalar here written without a zero test; a time of 0 still
        // costs two bytes, the tag 24 (3<<3|0) and a single zero byte.
        long auditChangeTime = instance.auditChangeTime;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        // As a varint, a non-negative time needs one byte per seven significant bits, and any
        // negative value takes ten bytes because it fills all 64 bits.
        ProtoWriter.WriteInt64(auditChangeTime, writer);
        // Fields 4 to 7 are left out when zero, so a zero xp or level adds no bytes and a reader
        // cannot tell it from an unset value; their tags are single bytes, 32 (4<<3) up to 56
        // (7<<3).
        if (instance.xpBefore != 0)
        {
            var xpBefore = instance.xpBefore;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            // WriteInt32 with a varint sign-extends negatives to 64 bits, so an xpBefore of -1
            // takes ten bytes while 0 to 127 take one.
            ProtoWriter.WriteInt32(xpBefore, writer);
        }
        // Tested separately from xpBefore, so either of the two can be present without the other.
        if (instance.xpAfter != 0)
        {
            var xpAfter = instance.xpAfter;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(xpAfter, writer);
        }
        // levelBefore and levelAfter follow the same zero-means-absent rule as the xp pair.
        if (instance.levelBefore != 0)
        {
            var levelBefore = instance.levelBefore;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(levelBefore, writer);
        }
        if (instance.levelAfter != 0)
        {
            var levelAfter = instance.levelAfter;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(levelAfter, writer);
        }
        // A null list writes nothing, and so does an empty one, so the two look the same on the
        // wire.
        if (instance.resourcesBefore != null)
        {
            // Each element gets its own field-8 header and length-delimited body, the unpacked
            // repeated layout, so three entries produce three separate field-8 records in list
            // order; the tag byte is 8<<3|2 = 66.
            foreach (var resourcesBefore in instance.resourcesBefore)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                // StartSubItem opens a length-delimited section whose length is settled by
                // EndSubItem; the token returned here must be handed to the matching EndSubItem
                // before any enclosing section is closed.
                var token = ProtoWriter.StartSubItem(resourcesBefore, writer);
                // Overload resolution picks the Write for the element's static type, so the
                // element type decides the nested layout.
                Write(resourcesBefore, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Field 9 repeats the layout of field 8 for the after list, tag byte 74 (9<<3|2).
        if (instance.resourcesAfter != null)
        {
            foreach (var resourcesAfter in instance.resourcesAfter)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(resourcesAfter, writer);
                Write(resourcesAfter, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Fields 10 and 11 use the same per-element layout, with tag bytes 82 (10<<3|2) and 90
        // (11<<3|2).
        if (instance.troopsBefore != null)
        {
            foreach (var troopsBefore in instance.troopsBefore)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(troopsBefore, writer);
                Write(troopsBefore, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.troopsAfter != null)
        {
            foreach (var troopsAfter in instance.troopsAfter)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(troopsAfter, writer);
                Write(troopsAfter, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // From here each payload is written only when non-null, independent of type and of the
        // other payloads: if several are set, all are written in ascending field order. Field
        // 100's tag, 100<<3|2 = 802, needs two varint bytes, 0xA2 then 0x06, as does every tag up
        // to field 2047.
        SaveProgressAuditChange saveProgress = instance.saveProgress;
        if (saveProgress != null)
        {
            ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(saveProgress, writer);
            Write(saveProgress, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // saveBattle pairs with SaveBattleType: 12 + 89 = 101.
        SaveBattleAuditChange saveBattle = instance.saveBattle;
        if (saveBattle != null)
        {
            ProtoWriter.WriteFieldHeader(101, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(saveBattle, writer);
            Write(saveBattle, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Field 103 follows 101, so the numbers here are not strictly consecutive and the whole
        // list must be checked before a number is picked for a new payload; buyBuilding pairs with
        // BuyBuildingType, 14 + 89 = 103.
        BuyBuildingAuditChange buyBuilding = instance.buyBuilding;
        if (buyBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(103, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(buyBuilding, writer);
            Write(buyBuilding, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // upgradeBuilding at 104 pairs with UpgradeBuilding, whose wire value comes from the enum,
        // so it fits the +89 offset only if that underlying value is 15.
        UpgradeBuildingAuditChange upgradeBuilding = instance.upgradeBuilding;
        if (upgradeBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(104, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(upgradeBuilding, writer);
            Write(upgradeBuilding, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // updateActiveTime pairs with UpdateActiveTime: 16 + 89 = 105.
        UpdateActiveTimeAuditChange updateActiveTime = instance.updateActiveTime;
        if (updateActiveTime != null)
        {
            ProtoWriter.WriteFieldHeader(105, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(updateActiveTime, writer);
            Write(updateActiveTime, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // requestTroops pairs with RequestTroops: 17 + 89 = 106.
        RequestTroopsAuditChange requestTroops = instance.requestTroops;
        if (requestTroops != null)
        {
            ProtoWriter.WriteFieldHeader(106, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(requestTroops, writer);
            Write(requestTroops, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // payToSkipBuilding holds a PayToSkipBuildingUpgradeAuditChange and is written at 107, 18
        // + 89.
        PayToSkipBuildingUpgradeAuditChange payToSkipBuilding = instance.payToSkipBuilding;
        if (payToSkipBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(107, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(payToSkipBuilding, writer);
            Write(payToSkipBuilding, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // requestJoinClan is written at 108, from RequestJoinClanType's 19; its type lacks the
        // AuditChange suffix but goes through the same sub-item steps.
        RequestJoinClan requestJoinClan = instance.requestJoinClan;
        if (requestJoinClan != null)
        {
            ProtoWriter.WriteFieldHeader(108, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(requestJoinClan, writer);
            Write(requestJoinClan, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // approveJoinClan pairs with ApproveJoinClanType: 20 + 89 = 109.
        ApproveJoinClan approveJoinClan = instance.approveJoinClan;
        if (approveJoinClan != null)
        {
            ProtoWriter.WriteFieldHeader(109, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(approveJoinClan, writer);
            Write(approveJoinClan, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // resourceCollect pairs with ResourceCollect: 21 + 89 = 110.
        ResourceCollectAuditChange resourceCollect = instance.resourceCollect;
        if (resourceCollect != null)
        {
            ProtoWriter.WriteFieldHeader(110, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(resourceCollect, writer);
            Write(resourceCollect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // declineJoinClan pairs with DeclineJoinClanType: 22 + 89 = 111.
        DeclineJoinClan declineJoinClan = instance.declineJoinClan;
        if (declineJoinClan != null)
        {
            ProtoWriter.WriteFieldHeader(111, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(declineJoinClan, writer);
            Write(declineJoinClan, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // kickFronmClan pairs with KickFromnClanType: 23 + 89 = 112.
        KickFromClan kickFronmClan = instance.kickFronmClan;
        if (kickFronmClan != null)
        {
            ProtoWriter.WriteFieldHeader(112, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(kickFronmClan, writer);
            Write(kickFronmClan, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // inviteToJoinClan pairs with InviteToJoinClanType: 24 + 89 = 113.
        InviteToJoinClan inviteToJoinClan = instance.inviteToJoinClan;
        if (inviteToJoinClan != null)
        {
            ProtoWriter.WriteFieldHeader(113, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(inviteToJoinClan, writer);
            Write(inviteToJoinClan, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // startUpgradingTroop pairs with StartUpgradingTroopType: 25 + 89 = 114.
        StartUpgradingTroopAuditChange startUpgradingTroop = instance.startUpgradingTroop;
        if (startUpgradingTroop != null)
        {
            ProtoWriter.WriteFieldHeader(114, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(startUpgradingTroop, writer);
            Write(startUpgradingTroop, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // moveBuilding holds a MoveBuildingsAuditChange and pairs with
        // MoveBuildingsAuditChangeType: 26 + 89 = 115.
        MoveBuildingsAuditChange moveBuilding = instance.moveBuilding;
        if (moveBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(115, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(moveBuilding, writer);
            Write(moveBuilding, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // finishUpgradeBuilding pairs with FinishUpgradeBuildingType: 27 + 89 = 116.
        FinishUpgradeBuildingAuditChange finishUpgradeBuilding = instance.finishUpgradeBuilding;
        if (finishUpgradeBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(116, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(finishUpgradeBuilding, writer);
            Write(finishUpgradeBuilding, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // finishUpgradeTroop holds a FinishUpgradingTroopAuditChange and pairs with
        // FinishUpgradeTroopType: 28 + 89 = 117.
        FinishUpgradingTroopAuditChange finishUpgradeTroop = instance.finishUpgradeTroop;
        if (finishUpgradeTroop != null)
        {
            ProtoWriter.WriteFieldHeader(117, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(finishUpgradeTroop, writer);
            Write(finishUpgradeTroop, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // payToSkipProductionQueue pairs with PayToSkipProductionQueueType: 29 + 89 = 118.
        PayToSkipProductionQueueAuditChange payToSkipProductionQueue = instance.payToSkipProductionQueue;
        if (payToSkipProductionQueue != null)
        {
            ProtoWriter.WriteFieldHeader(118, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(payToSkipProductionQueue, writer);
            Write(payToSkipProductionQueue, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // startTrainingTroop pairs with StartTrainingTroopType: 30 + 89 = 119.
        StartTrainingTroopAuditChange startTrainingTroop = instance.startTrainingTroop;
        if (startTrainingTroop != null)
        {
            ProtoWriter.WriteFieldHeader(119, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(startTrainingTroop, writer);
            Write(startTrainingTroop, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // finishTrainingTroop pairs with FinishTrainingTroopType: 31 + 89 = 120.
        FinishTrainingTroopAuditChange finishTrainingTroop = instance.finishTrainingTroop;
        if (finishTrainingTroop != null)
        {
            ProtoWriter.WriteFieldHeader(120, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(finishTrainingTroop, writer);
            Write(finishTrainingTroop, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // levelUp at 121 ends the unbroken run of fields 100 to 121 that mirrors wire values 11 to
        // 32, apart from 102 and 15.
        LevelUpAuditChange levelUp = instance.levelUp;
        if (levelUp != null)
        {
            ProtoWriter.WriteFieldHeader(121, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(levelUp, writer);
            Write(levelUp, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // destroyBuilding pairs with DestroyBuildingType: 33 + 89 = 122; the next field written is
        // 124.
        DestroyBuildingAuditChange destroyBuilding = instance.destroyBuilding;
        if (destroyBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(122, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(destroyBuilding, writer);
            Write(destroyBuilding, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // claimCollectionReward is written at 124, from ClaimCollectionRewardType's 35.
        ClaimCollectionRewardAuditChange claimCollectionReward = instance.claimCollectionReward;
        if (claimCollectionReward != null)
        {
            ProtoWriter.WriteFieldHeader(124, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(claimCollectionReward, writer);
            Write(claimCollectionReward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // payForBattle pairs with PayForBattleType: 36 + 89 = 125.
        PayForBattleAuditChange payForBattle = instance.payForBattle;
        if (payForBattle != null)
        {
            ProtoWriter.WriteFieldHeader(125, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(payForBattle, writer);
            Write(payForBattle, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // unqueueNextProductionItem pairs with UnqueueNextProductionItemType: 37 + 89 = 126; the
        // next field written is 128.
        UnqueueNextProductionItem unqueueNextProductionItem = instance.unqueueNextProductionItem;
        if (unqueueNextProductionItem != null)
        {
            ProtoWriter.WriteFieldHeader(126, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(unqueueNextProductionItem, writer);
            Write(unqueueNextProductionItem, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // completeNode pairs with CompleteNodeType: 39 + 89 = 128.
        CompleteNodeAuditChange completeNode = instance.completeNode;
        if (completeNode != null)
        {
            ProtoWriter.WriteFieldHeader(128, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(completeNode, writer);
            Write(completeNode, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // refillTrap pairs with RefillTrapType: 40 + 89 = 129.
        RefillTrapAuditChange refillTrap = instance.refillTrap;
        if (refillTrap != null)
        {
            ProtoWriter.WriteFieldHeader(129, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(refillTrap, writer);
            Write(refillTrap, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // buyResource pairs with BuyResourceType: 41 + 89 = 130.
        BuyResourceAuditChange buyResource = instance.buyResource;
        if (buyResource != null)
        {
            ProtoWriter.WriteFieldHeader(130, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(buyResource, writer);
            Write(buyResource, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // declareWar pairs with DeclareWarType: 42 + 89 = 131.
        DeclareWar declareWar = instance.declareWar;
        if (declareWar != null)
        {
            ProtoWriter.WriteFieldHeader(131, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(declareWar, writer);
            Write(declareWar, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // processQueuedNotification at 132 is the exception to the +89 offset, since its kind is
        // written as 401.
        ProcessQueuedNotificationAuditChange processQueuedNotification = instance.processQueuedNotification;
        if (processQueuedNotification != null)
        {
            ProtoWriter.WriteFieldHeader(132, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(processQueuedNotification, writer);
            Write(processQueuedNotification, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // sendChat pairs with SendChatType: 44 + 89 = 133.
        SendChat sendChat = instance.sendChat;
        if (sendChat != null)
        {
            ProtoWriter.WriteFieldHeader(133, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(sendChat, writer);
            Write(sendChat, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // registerForPush pairs with RegisterForPushType: 45 + 89 = 134.
        RegisterForPush registerForPush = instance.registerForPush;
        if (registerForPush != null)
        {
            ProtoWriter.WriteFieldHeader(134, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(registerForPush, writer);
            Write(registerForPush, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // donateTroop pairs with DonateTroopType: 46 + 89 = 135.
        DonateTroopAuditChange donateTroop = instance.donateTroop;
        if (donateTroop != null)
        {
            ProtoWriter.WriteFieldHeader(135, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(donateTroop, writer);
            Write(donateTroop, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // The local and the member start with a capital, as declared; field 136 follows from
        // RemoveItemFromProductionQueueType's 47.
        RemoveItemFromProductionQueueAuditChange RemoveItemFromProductionQueue = instance.RemoveItemFromProductionQueue;
        if (RemoveItemFromProductionQueue != null)
        {
            ProtoWriter.WriteFieldHeader(136, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(RemoveItemFromProductionQueue, writer);
            Write(RemoveItemFromProductionQueue, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // SaveOnboardingFlags pairs with SaveOnboardingFlagsType: 48 + 89 = 137.
        SaveOnboardingFlagsAuditChange SaveOnboardingFlags = instance.SaveOnboardingFlags;
        if (SaveOnboardingFlags != null)
        {
            ProtoWriter.WriteFieldHeader(137, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(SaveOnboardingFlags, writer);
            Write(SaveOnboardingFlags, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // promoteToElder pairs with PromoteToElderType: 49 + 89 = 138.
        PromoteToElder promoteToElder = instance.promoteToElder;
        if (promoteToElder != null)
        {
            ProtoWriter.WriteFieldHeader(138, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(promoteToElder, writer);
            Write(promoteToElder, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // demoteFromElder pairs with DemoteFromElderType: 50 + 89 = 139.
        DemoteFromElder demoteFromElder = instance.demoteFromElder;
        if (demoteFromElder != null)
        {
            ProtoWriter.WriteFieldHeader(139, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(demoteFromElder, writer);
            Write(demoteFromElder, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // updateClanSettings pairs with UpdateClanSettingsType: 51 + 89 = 140.
        UpdateClanSettingsAuditChange updateClanSettings = instance.updateClanSettings;
        if (updateClanSettings != null)
        {
            ProtoWriter.WriteFieldHeader(140, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(updateClanSettings, writer);
            Write(updateClanSettings, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // removeObstacle pairs with RemoveObstacle: 52 + 89 = 141.
        RemoveObstacleAuditChange removeObstacle = instance.removeObstacle;
        if (removeObstacle != null)
        {
            ProtoWriter.WriteFieldHeader(141, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(removeObstacle, writer);
            Write(removeObstacle, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // startRemovingObstacle pairs with StartRemovingObstacle: 53 + 89 = 142.
        StartRemovingObstacleAuditChange startRemovingObstacle = instance.startRemovingObstacle;
        if (startRemovingObstacle != null)
        {
            ProtoWriter.WriteFieldHeader(142, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(startRemovingObstacle, writer);
            Write(startRemovingObstacle, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // refreshNodeReward pairs with RefreshNodeRewardsType: 54 + 89 = 143.
        RefreshNodeRewardAuditChange refreshNodeReward = instance.refreshNodeReward;
        if (refreshNodeReward != null)
        {
            ProtoWriter.WriteFieldHeader(143, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(refreshNodeReward, writer);
            Write(refreshNodeReward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // reportToCSAgent pairs with ReportToCSAgentType: 55 + 89 = 144.
        ReportToCSAgentAuditChange reportToCSAgent = instance.reportToCSAgent;
        if (reportToCSAgent != null)
        {
            ProtoWriter.WriteFieldHeader(144, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(reportToCSAgent, writer);
            Write(reportToCSAgent, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // battleStart pairs with BattleStartType: 56 + 89 = 145.
        BattleStartAuditChange battleStart = instance.battleStart;
        if (battleStart != null)
        {
            ProtoWriter.WriteFieldHeader(145, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(battleStart, writer);
            Write(battleStart, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // battleUpdate pairs with BattleUpdateType: 57 + 89 = 146.
        BattleUpdateAuditChange battleUpdate = instance.battleUpdate;
        if (battleUpdate != null)
        {
            ProtoWriter.WriteFieldHeader(146, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(battleUpdate, writer);
            Write(battleUpdate, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // giveUpPickedDefender pairs with GiveUpPickedDefenderType: 58 + 89 = 147.
        GiveUpPickedDefenderAuditChange giveUpPickedDefender = instance.giveUpPickedDefender;
        if (giveUpPickedDefender != null)
        {
            ProtoWriter.WriteFieldHeader(147, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(giveUpPickedDefender, writer);
            Write(giveUpPickedDefender, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // topUpTroops pairs with TopUpTroopsType: 59 + 89 = 148.
        TopUpTroopsAuditChange topUpTroops = instance.topUpTroops;
        if (topUpTroops != null)
        {
            ProtoWriter.WriteFieldHeader(148, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(topUpTroops, writer);
            Write(topUpTroops, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // startRecruitment pairs with StartRecruitmentType: 60 + 89 = 149.
        StartRecruitmentAuditChange startRecruitment = instance.startRecruitment;
        if (startRecruitment != null)
        {
            ProtoWriter.WriteFieldHeader(149, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(startRecruitment, writer);
            Write(startRecruitment, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // shareLastBattle pairs with ShareLastBattleType: 61 + 89 = 150.
        ShareLastBattleAuditChange shareLastBattle = instance.shareLastBattle;
        if (shareLastBattle != null)
        {
            ProtoWriter.WriteFieldHeader(150, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(shareLastBattle, writer);
            Write(shareLastBattle, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // changeRole pairs with ChangeRoleType: 62 + 89 = 151.
        ChangeRoleAuditChange changeRole = instance.changeRole;
        if (changeRole != null)
        {
            ProtoWriter.WriteFieldHeader(151, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(changeRole, writer);
            Write(changeRole, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // sellBuilding pairs with SellBuildingType: 63 + 89 = 152.
        SellBuildingAuditChange sellBuilding = instance.sellBuilding;
        if (sellBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(152, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(sellBuilding, writer);
            Write(sellBuilding, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // validateEndOfWar pairs with ValidateEndOfWarType: 64 + 89 = 153.
        ValidateEndOfWarAuditChange validateEndOfWar = instance.validateEndOfWar;
        if (validateEndOfWar != null)
        {
            ProtoWriter.WriteFieldHeader(153, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(validateEndOfWar, writer);
            Write(validateEndOfWar, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // skipTroopRequest pairs with SkipTroopRequestType: 65 + 89 = 154.
        SkipTroopRequestAuditChange skipTroopRequest = instance.skipTroopRequest;
        if (skipTroopRequest != null)
        {
            ProtoWriter.WriteFieldHeader(154, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(skipTroopRequest, writer);
            Write(skipTroopRequest, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // buyShield pairs with BuyShieldType: 66 + 89 = 155.
        BuyShieldAuditChange buyShield = instance.buyShield;
        if (buyShield != null)
        {
            ProtoWriter.WriteFieldHeader(155, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(buyShield, writer);
            Write(buyShield, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // validateEndOfContest pairs with ValidateEndOfContestType: 67 + 89 = 156.
        ValidateEndOfContestAuditChange validateEndOfContest = instance.validateEndOfContest;
        if (validateEndOfContest != null)
        {
            ProtoWriter.WriteFieldHeader(156, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(validateEndOfContest, writer);
            Write(validateEndOfContest, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // switchBuildingVariant pairs with SwitchBuildingVariantType: 68 + 89 = 157.
        SwitchBuildingVariantAuditChange switchBuildingVariant = instance.switchBuildingVariant;
        if (switchBuildingVariant != null)
        {
            ProtoWriter.WriteFieldHeader(157, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(switchBuildingVariant, writer);
            Write(switchBuildingVariant, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // updateProfileSetting pairs with UpdateProfileSettingType: 69 + 89 = 158.
        UpdateProfileSettingAuditChange updateProfileSetting = instance.updateProfileSetting;
        if (updateProfileSetting != null)
        {
            ProtoWriter.WriteFieldHeader(158, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(updateProfileSetting, writer);
            Write(updateProfileSetting, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // switchTroopVariant pairs with SwitchTroopVariantType: 70 + 89 = 159.
        SwitchTroopVariantAuditChange switchTroopVariant = instance.switchTroopVariant;
        if (switchTroopVariant != null)
        {
            ProtoWriter.WriteFieldHeader(159, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(switchTroopVariant, writer);
            Write(switchTroopVariant, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // unlockStarterPack pairs with UnlockStarterPackType: 71 + 89 = 160.
        UnlockStarterPackAuditChange unlockStarterPack = instance.unlockStarterPack;
        if (unlockStarterPack != null)
        {
            ProtoWriter.WriteFieldHeader(160, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(unlockStarterPack, writer);
            Write(unlockStarterPack, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // claimViral pairs with ClaimViralType: 72 + 89 = 161.
        ClaimViralAuditChange claimViral = instance.claimViral;
        if (claimViral != null)
        {
            ProtoWriter.WriteFieldHeader(161, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(claimViral, writer);
            Write(claimViral, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // validateEndOfTournament pairs with ValidateEndOfTournamentType: 73 + 89 = 162.
        ValidateEndOfTournamentAuditChange validateEndOfTournament = instance.validateEndOfTournament;
        if (validateEndOfTournament != null)
        {
            ProtoWriter.WriteFieldHeader(162, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(validateEndOfTournament, writer);
            Write(validateEndOfTournament, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // changeHomeland pairs with ChangeHomelandType: 74 + 89 = 163.
        ChangeHomelandAuditChange changeHomeland = instance.changeHomeland;
        if (changeHomeland != null)
        {
            ProtoWriter.WriteFieldHeader(163, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(changeHomeland, writer);
            Write(changeHomeland, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // payToSkipSharedProductionQueue pairs with PayToSkipSharedProductionQueueType: 75 + 89 =
        // 164.
        PayToSkipSharedProductionQueueAuditChange payToSkipSharedProductionQueue = instance.payToSkipSharedProductionQueue;
        if (payToSkipSharedProductionQueue != null)
        {
            ProtoWriter.WriteFieldHeader(164, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(payToSkipSharedProductionQueue, writer);
            Write(payToSkipSharedProductionQueue, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // rallyTheAlliance pairs with RallyTheAlliance: 76 + 89 = 165.
        RallyTheAllianceAuditChange rallyTheAlliance = instance.rallyTheAlliance;
        if (rallyTheAlliance != null)
        {
            ProtoWriter.WriteFieldHeader(165, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(rallyTheAlliance, writer);
            Write(rallyTheAlliance, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // finaliseTerritoryNode pairs with FinaliseTerritoryNodeType: 77 + 89 = 166.
        FinaliseTerritoryNodeAuditChange finaliseTerritoryNode = instance.finaliseTerritoryNode;
        if (finaliseTerritoryNode != null)
        {
            ProtoWriter.WriteFieldHeader(166, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(finaliseTerritoryNode, writer);
            Write(finaliseTerritoryNode, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // boostBuilding pairs with BoostBuildingType: 78 + 89 = 167.
        BoostBuildingAuditChange boostBuilding = instance.boostBuilding;
        if (boostBuilding != null)
        {
            ProtoWriter.WriteFieldHeader(167, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(boostBuilding, writer);
            Write(boostBuilding, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // rechargeEnergy pairs with RechargeEnergyType: 79 + 89 = 168.
        RechargeEnergyAuditChange rechargeEnergy = instance.rechargeEnergy;
        if (rechargeEnergy != null)
        {
            ProtoWriter.WriteFieldHeader(168, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(rechargeEnergy, writer);
            Write(rechargeEnergy, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // buyRewardToken pairs with BuyRewardTokenType: 80 + 89 = 169.
        BuyRewardTokenAuditChange buyRewardToken = instance.buyRewardToken;
        if (buyRewardToken != null)
        {
            ProtoWriter.WriteFieldHeader(169, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(buyRewardToken, writer);
            Write(buyRewardToken, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // enrollLeague pairs with EnrollLeagueType: 81 + 89 = 170.
        EnrollLeagueAuditChange enrollLeague = instance.enrollLeague;
        if (enrollLeague != null)
        {
            ProtoWriter.WriteFieldHeader(170, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(enrollLeague, writer);
            Write(enrollLeague, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // unlockBadge pairs with UnlockBadgeType: 82 + 89 = 171.
        UnlockBadgeAuditChange unlockBadge = instance.unlockBadge;
        if (unlockBadge != null)
        {
            ProtoWriter.WriteFieldHeader(171, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(unlockBadge, writer);
            Write(unlockBadge, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // selectBadge pairs with SelectBadgeType: 83 + 89 = 172.
        SelectBadgeAuditChange selectBadge = instance.selectBadge;
        if (selectBadge != null)
        {
            ProtoWriter.WriteFieldHeader(172, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(selectBadge, writer);
            Write(selectBadge, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // validateEndOfLeague pairs with ValidateEndOfLeagueType: 84 + 89 = 173.
        ValidateEndOfLeagueAuditChange validateEndOfLeague = instance.validateEndOfLeague;
        if (validateEndOfLeague != null)
        {
            ProtoWriter.WriteFieldHeader(173, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(validateEndOfLeague, writer);
            Write(validateEndOfLeague, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // selectHero pairs with SelectHeroType: 85 + 89 = 174.
        SelectHeroAuditChange selectHero = instance.selectHero;
        if (selectHero != null)
        {
            ProtoWriter.WriteFieldHeader(174, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(selectHero, writer);
            Write(selectHero, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // skipHeroRecharge pairs with SkipHeroRechargeType: 86 + 89 = 175.
        SkipHeroRechargeAuditChange skipHeroRecharge = instance.skipHeroRecharge;
        if (skipHeroRecharge != null)
        {
            ProtoWriter.WriteFieldHeader(175, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(skipHeroRecharge, writer);
            Write(skipHeroRecharge, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // startUpgradingHero pairs with StartUpgradingHeroType: 87 + 89 = 176.
        StartUpgradingHeroAuditChange startUpgradingHero = instance.startUpgradingHero;
        if (startUpgradingHero != null)
        {
            ProtoWriter.WriteFieldHeader(176, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(startUpgradingHero, writer);
            Write(startUpgradingHero, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // skipUpgradingHero pairs with SkipUpgradingHeroType: 88 + 89 = 177.
        SkipUpgradingHeroAuditChange skipUpgradingHero = instance.skipUpgradingHero;
        if (skipUpgradingHero != null)
        {
            ProtoWriter.WriteFieldHeader(177, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(skipUpgradingHero, writer);
            Write(skipUpgradingHero, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // finishUpgradingHero pairs with FinishUpgradingHeroType: 89 + 89 = 178.
        FinishUpgradingHeroAuditChange finishUpgradingHero = instance.finishUpgradingHero;
        if (finishUpgradingHero != null)
        {
            ProtoWriter.WriteFieldHeader(178, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(finishUpgradingHero, writer);
            Write(finishUpgradingHero, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // setHeroDefenceEnabled pairs with SetHeroDefenceEnabledType: 90 + 89 = 179.
        SetHeroDefenceEnabledAuditChange setHeroDefenceEnabled = instance.setHeroDefenceEnabled;
        if (setHeroDefenceEnabled != null)
        {
            ProtoWriter.WriteFieldHeader(179, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(setHeroDefenceEnabled, writer);
            Write(setHeroDefenceEnabled, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // StartConversion, capitalised as declared, pairs with StartConversionType: 91 + 89 = 180.
        StartConversionAuditChange StartConversion = instance.StartConversion;
        if (StartConversion != null)
        {
            ProtoWriter.WriteFieldHeader(180, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(StartConversion, writer);
            Write(StartConversion, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // ClaimConversion pairs with ClaimConversionType: 92 + 89 = 181.
        ClaimConversionAuditChange ClaimConversion = instance.ClaimConversion;
        if (ClaimConversion != null)
        {
            ProtoWriter.WriteFieldHeader(181, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(ClaimConversion, writer);
            Write(ClaimConversion, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // SkipConversion pairs with SkipConversionType: 93 + 89 = 182.
        SkipConversionAuditChange SkipConversion = instance.SkipConversion;
        if (SkipConversion != null)
        {
            ProtoWriter.WriteFieldHeader(182, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(SkipConversion, writer);
            Write(SkipConversion, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // sendGlobalChat pairs with SendGlobalChatType: 94 + 89 = 183.
        SendGlobalChat sendGlobalChat = instance.sendGlobalChat;
        if (sendGlobalChat != null)
        {
            ProtoWriter.WriteFieldHeader(183, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(sendGlobalChat, writer);
            Write(sendGlobalChat, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // setPackLastPopUpTime pairs with SetPackLastPopUpTimeType: 95 + 89 = 184.
        SetPackLastPopUpTimeAuditChange setPackLastPopUpTime = instance.setPackLastPopUpTime;
        if (setPackLastPopUpTime != null)
        {
            ProtoWriter.WriteFieldHeader(184, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(setPackLastPopUpTime, writer);
            Write(setPackLastPopUpTime, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // skipCampCooldown pairs with SkipCampCooldownType: 96 + 89 = 185.
        SkipCampCooldownAuditChange skipCampCooldown = instance.skipCampCooldown;
        if (skipCampCooldown != null)
        {
            ProtoWriter.WriteFieldHeader(185, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(skipCampCooldown, writer);
            Write(skipCampCooldown, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // reportOffensiveGlobalChat pairs with ReportOffensiveGlobalChatType: 97 + 89 = 186.
        ReportOffensiveGlobalChatAuditChange reportOffensiveGlobalChat = instance.reportOffensiveGlobalChat;
        if (reportOffensiveGlobalChat != null)
        {
            ProtoWriter.WriteFieldHeader(186, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(reportOffensiveGlobalChat, writer);
            Write(reportOffensiveGlobalChat, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // gainPerk pairs with GainPerkType: 98 + 89 = 187.
        GainPerkAuditChange gainPerk = instance.gainPerk;
        if (gainPerk != null)
        {
            ProtoWriter.WriteFieldHeader(187, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(gainPerk, writer);
            Write(gainPerk, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // upgradeCanvasSize pairs with UpgradeCanvasSize: 99 + 89 = 188, the highest field number
        // this method writes.
        UpgradeCanvasSizeAuditChange upgradeCanvasSize = instance.upgradeCanvasSize;
        if (upgradeCanvasSize != null)
        {
            ProtoWriter.WriteFieldHeader(188, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(upgradeCanvasSize, writer);
            Write(upgradeCanvasSize, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Runs after every known field, so any extension data the instance carries comes at the
        // end of the message body rather than among the numbered fields above.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
}
