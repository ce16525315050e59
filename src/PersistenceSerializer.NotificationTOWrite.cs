    /*
     * Writes one NotificationTO to a ProtoWriter in protobuf wire format. Fields go out in
     * ascending field-number order: the four scalar header fields 1–4 first, then each non-null
     * nested notification as a length-delimited field, then any stored extension data. Each nested
     * body is produced by the Write overload for that member's static type, wrapped in a
     * StartSubItem/EndSubItem pair on the same dest. The only state shared across these calls is
     * dest itself. Default values (null or empty string, zero numbers, a zero enum, null members)
     * are never written, so a reader sees them as absent.
     */
    using System;
    using ProtoBuf;
    using ProtoBuf.Meta;
    using com.torvinex.panda.proto;

    public sealed partial class PersistenceSerializer : TypeModel
    {
        /// <summary>
        /// Expects a non-null instance. The first statement calls GetType on it, so a null argument
        /// fails there with a NullReferenceException before anything reaches dest.
        /// </summary>
        private static void Write(com.torvinex.panda.proto.NotificationTO instance, ProtoWriter dest)
        {
            // Requires an exact type match, so even an assignable subclass is rejected. This
            // method only knows the members of NotificationTO itself, and any extra state on a
            // subclass would be lost. The check runs before any byte is written, so a rejected
            // instance leaves dest untouched.
            if (instance.GetType() != typeof(com.torvinex.panda.proto.NotificationTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.NotificationTO), instance.GetType());
            // Null and "" both skip field 1. A reader therefore cannot tell whether the original
            // value was null or empty.
            if (instance.sequencedTimestamp != null && instance.sequencedTimestamp != "")
            {
                // Field 1 with the length-delimited wire type gives the one-byte tag (1<<3)|2 =
                // 10, which is 0x0A.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // WriteString emits a varint byte-length followed by the UTF-8 bytes. For example,
                // "ab" becomes 0x02 0x61 0x62 after the tag.
                ProtoWriter.WriteString(instance.sequencedTimestamp, dest);
            }
            // A zero timestamp is omitted, so 0 and "never set" encode the same way. Any non-zero
            // value, including a negative one, is written.
            if (instance.timestamp != default(long))
            {
                // Field 2 as a varint gives the tag (2<<3)|0 = 16, which is 0x10. A timestamp of 1
                // therefore encodes as 0x10 0x01.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                // WriteInt64 encodes a negative long as a ten-byte two's-complement varint, not a
                // zigzag value. Small negative timestamps are therefore the costliest to store.
                ProtoWriter.WriteInt64(instance.timestamp, dest);
            }
            // A zero enum value writes nothing at all, not even the header, in the same way as the
            // other defaults. Only non-zero values reach the switch below.
            if (instance.notificationType != (com.torvinex.panda.proto.NotificationType)0)
            {
                // The header is written before the value is checked. For an unlisted value, the
                // switch throws with the tag byte 0x18 already in dest, leaving the field
                // half-written.
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                // Translates each enum value into the integer written after the header. For
                // example, AdminTopup writes 500, so the field encodes as 0x18 0xF4 0x03, because
                // 500 has low seven bits 0x74 with the continuation bit set, then 500>>7 = 3. The
                // number on the wire comes from the case body, not from a cast of the enum.
                switch (instance.notificationType)
                {
                    // Being listed first does not change matching in a C# switch. This arm is
                    // reached only by values that no case constant names, such as an integer
                    // outside the listed set cast to NotificationType.
                    default:
                       // ThrowEnumException raises an error about the unmapped value, so control
                       // does not normally reach the break after it. Callers see the failure
                       // propagate out of Write.
                       ProtoWriter.ThrowEnumException(dest, instance.notificationType);
                       break;
                    case (com.torvinex.panda.proto.NotificationType)0:
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    // The numeric cases 1–15 write their own value. Each fits in a single varint
                    // byte because it is below 128.
                    case (com.torvinex.panda.proto.NotificationType)1:
                        ProtoWriter.WriteInt32(1, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)2:
                        ProtoWriter.WriteInt32(2, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)3:
                        ProtoWriter.WriteInt32(3, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)4:
                        ProtoWriter.WriteInt32(4, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)5:
                        ProtoWriter.WriteInt32(5, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)6:
                        ProtoWriter.WriteInt32(6, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)7:
                        ProtoWriter.WriteInt32(7, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)8:
                        ProtoWriter.WriteInt32(8, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)9:
                        ProtoWriter.WriteInt32(9, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)10:
                        ProtoWriter.WriteInt32(10, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)11:
                        ProtoWriter.WriteInt32(11, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)12:
                        ProtoWriter.WriteInt32(12, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)13:
                        ProtoWriter.WriteInt32(13, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)14:
                        ProtoWriter.WriteInt32(14, dest);
                        break;
                    case (com.torvinex.panda.proto.NotificationType)15:
                        ProtoWriter.WriteInt32(15, dest);
                        break;
                    // From here, each named member writes the constant in its case. For example,
                    // MembershipChange writes 1003, which becomes 0xEB 0x07 because 1003 & 127 =
                    // 107 plus the continuation bit gives 0xEB, and 1003>>7 = 7. C# rejects
                    // duplicate case constants, so every named member has an underlying value
                    // distinct from 0–15 and from each other. A colliding new member would stop
                    // the build.
                    case NotificationType.MembershipChange:
                        ProtoWriter.WriteInt32(1003, dest);
                        break;
                    case NotificationType.PersonalTournamentEnd:
                        ProtoWriter.WriteInt32(2001, dest);
                        break;
                    // AdminTopup and the other three admin cases write 500–503. Each takes two
                    // varint bytes, since all are between 128 and 16383.
                    case NotificationType.AdminTopup:
                        ProtoWriter.WriteInt32(500, dest);
                        break;
                    case NotificationType.AdminTrophyAdjust:
                        ProtoWriter.WriteInt32(501, dest);
                        break;
                    case NotificationType.AdminSkillPointsAdjust:
                        ProtoWriter.WriteInt32(502, dest);
                        break;
                    case NotificationType.AdminRespec:
                        ProtoWriter.WriteInt32(503, dest);
                        break;
                    // Message through TerritoryWarFinished write 1000–1014. These values reappear
                    // below as the field numbers of the like-named nested members.
                    case NotificationType.Message:
                        ProtoWriter.WriteInt32(1000, dest);
                        break;
                    case NotificationType.TroopRequest:
                        ProtoWriter.WriteInt32(1001, dest);
                        break;
                    case NotificationType.ClanLevelUp:
                        ProtoWriter.WriteInt32(1002, dest);
                        break;
                    case NotificationType.WarStarted:
                        ProtoWriter.WriteInt32(1004, dest);
                        break;
                    case NotificationType.WarFinished:
                        ProtoWriter.WriteInt32(1005, dest);
                        break;
                    case NotificationType.WarDeclared:
                        ProtoWriter.WriteInt32(1006, dest);
                        break;
                    case NotificationType.ClanChat:
                        ProtoWriter.WriteInt32(1007, dest);
                        break;
                    case NotificationType.MembershipRequest:
                        ProtoWriter.WriteInt32(1008, dest);
                        break;
                    case NotificationType.SharedBattle:
                        ProtoWriter.WriteInt32(1009, dest);
                        break;
                    case NotificationType.ContestStarted:
                        ProtoWriter.WriteInt32(1010, dest);
                        break;
                    case NotificationType.ContestFinished:
                        ProtoWriter.WriteInt32(1011, dest);
                        break;
                    case NotificationType.ContestResult:
                        ProtoWriter.WriteInt32(1012, dest);
                        break;
                    case NotificationType.TerritoryWarStarted:
                        ProtoWriter.WriteInt32(1013, dest);
                        break;
                    case NotificationType.TerritoryWarFinished:
                        ProtoWriter.WriteInt32(1014, dest);
                        break;
                    // The clan and territory cases write 5001–5015. Each is still two varint
                    // bytes, since all are below 16384.
                    case NotificationType.ClanRolesChanged:
                        ProtoWriter.WriteInt32(5001, dest);
                        break;
                    case NotificationType.ClanSettingsUpdated:
                        ProtoWriter.WriteInt32(5002, dest);
                        break;
                    case NotificationType.ClanXpChange:
                        ProtoWriter.WriteInt32(5003, dest);
                        break;
                    case NotificationType.ClanWarFlagChange:
                        ProtoWriter.WriteInt32(5004, dest);
                        break;
                    case NotificationType.TroopDonation:
                        ProtoWriter.WriteInt32(5005, dest);
                        break;
                    case NotificationType.ProcessedMembershipRequests:
                        ProtoWriter.WriteInt32(5006, dest);
                        break;
                    case NotificationType.Recruitment:
                        ProtoWriter.WriteInt32(5007, dest);
                        break;
                    case NotificationType.ClanTrophyChange:
                        ProtoWriter.WriteInt32(5008, dest);
                        break;
                    case NotificationType.ClanContestChange:
                        ProtoWriter.WriteInt32(5009, dest);
                        break;
                    case NotificationType.PlayerOnlineStatus:
                        ProtoWriter.WriteInt32(5010, dest);
                        break;
                    case NotificationType.TerritoryNodeClanChange:
                        ProtoWriter.WriteInt32(5011, dest);
                        break;
                    case NotificationType.TerritoryNodeWeaponChange:
                        ProtoWriter.WriteInt32(5012, dest);
                        break;
                    case NotificationType.WarChestUpdate:
                        ProtoWriter.WriteInt32(5013, dest);
                        break;
                    case NotificationType.ClanTotalCastleLevelChange:
                        ProtoWriter.WriteInt32(5014, dest);
                        break;
                    case NotificationType.VideoReward:
                        ProtoWriter.WriteInt32(5015, dest);
                        break;
                    // Deprecated writes 10000, which encodes as 0x90 0x4E: 10000 & 127 = 16 plus
                    // the continuation bit gives 0x90, and 10000>>7 = 78 gives 0x4E.
                    case NotificationType.Deprecated:
                        ProtoWriter.WriteInt32(10000, dest);
                        break;
                }
            }
            // A zero expiry is omitted just like timestamp. A reader cannot tell an expiry of 0
            // apart from an unset one.
            if (instance.expiry != default(long))
            {
                // Field 4 as a varint gives the tag (4<<3)|0 = 32, which is 0x20. This is the last
                // single-byte tag written here, since every later field number is 20 or above.
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt64(instance.expiry, dest);
            }
            // Each nested member follows the same three steps: header, StartSubItem, the type's
            // own Write, then EndSubItem. A null member produces no bytes.
            if (instance.resourceRewardNotification != null)
            {
                // Field 20 with the length-delimited wire type gives the tag (20<<3)|2 = 162. That
                // is above 127, so it takes two varint bytes, 0xA2 0x01.
                ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
                // StartSubItem opens a length-prefixed region on dest and returns a token for it.
                // The nested Write must run entirely between this call and EndSubItem with the
                // same token.
                SubItemToken token = ProtoWriter.StartSubItem(instance.resourceRewardNotification, dest);
                // Overload resolution picks the Write whose parameter matches the member's static
                // type. That overload writes the member's fields into the region opened just
                // above.
                Write(instance.resourceRewardNotification, dest);
                // EndSubItem closes the region and settles its length from the bytes written since
                // StartSubItem. Passing another block's token, or skipping this call, leaves the
                // enclosing message malformed.
                ProtoWriter.EndSubItem(token, dest);
            }
            // Nothing here limits how many nested members are set. Every non-null one is written,
            // whatever notificationType says.
            if (instance.contestThresholdReward != null)
            {
                ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
                SubItemToken token0 = ProtoWriter.StartSubItem(instance.contestThresholdReward, dest);
                Write(instance.contestThresholdReward, dest);
                ProtoWriter.EndSubItem(token0, dest);
            }
            if (instance.bonusBundleReward != null)
            {
                ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
                SubItemToken token1 = ProtoWriter.StartSubItem(instance.bonusBundleReward, dest);
                Write(instance.bonusBundleReward, dest);
                ProtoWriter.EndSubItem(token1, dest);
            }
            if (instance.buildingRewardNotificationTO != null)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
                SubItemToken token2 = ProtoWriter.StartSubItem(instance.buildingRewardNotificationTO, dest);
                Write(instance.buildingRewardNotificationTO, dest);
                ProtoWriter.EndSubItem(token2, dest);
            }
            // leagueEnd (24) comes before leagueStart (25) because fields are emitted in ascending
            // number order, not in pairs by meaning.
            if (instance.leagueEnd != null)
            {
                ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
                SubItemToken token3 = ProtoWriter.StartSubItem(instance.leagueEnd, dest);
                Write(instance.leagueEnd, dest);
                ProtoWriter.EndSubItem(token3, dest);
            }
            if (instance.leagueStart != null)
            {
                ProtoWriter.WriteFieldHeader(25, WireType.String, dest);
                SubItemToken token4 = ProtoWriter.StartSubItem(instance.leagueStart, dest);
                Write(instance.leagueStart, dest);
                ProtoWriter.EndSubItem(token4, dest);
            }
            if (instance.clanTournamentEnd != null)
            {
                ProtoWriter.WriteFieldHeader(26, WireType.String, dest);
                SubItemToken token5 = ProtoWriter.StartSubItem(instance.clanTournamentEnd, dest);
                Write(instance.clanTournamentEnd, dest);
                ProtoWriter.EndSubItem(token5, dest);
            }
            if (instance.globalChat != null)
            {
                ProtoWriter.WriteFieldHeader(27, WireType.String, dest);
                SubItemToken token6 = ProtoWriter.StartSubItem(instance.globalChat, dest);
                Write(instance.globalChat, dest);
                ProtoWriter.EndSubItem(token6, dest);
            }
            if (instance.buildingUpgradeRewardTO != null)
            {
                ProtoWriter.WriteFieldHeader(28, WireType.String, dest);
                SubItemToken token7 = ProtoWriter.StartSubItem(instance.buildingUpgradeRewardTO, dest);
                Write(instance.buildingUpgradeRewardTO, dest);
                ProtoWriter.EndSubItem(token7, dest);
            }
            if (instance.xpRewardNotification != null)
            {
                ProtoWriter.WriteFieldHeader(29, WireType.String, dest);
                SubItemToken token8 = ProtoWriter.StartSubItem(instance.xpRewardNotification, dest);
                Write(instance.xpRewardNotification, dest);
                ProtoWriter.EndSubItem(token8, dest);
            }
            // Field 30 is the last nested field below 500. Its tag (30<<3)|2 = 242 still needs two
            // bytes.
            if (instance.forcedRespecDueToPerksVersionMismatchNotification != null)
            {
                ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
                SubItemToken token9 = ProtoWriter.StartSubItem(instance.forcedRespecDueToPerksVersionMismatchNotification, dest);
                Write(instance.forcedRespecDueToPerksVersionMismatchNotification, dest);
                ProtoWriter.EndSubItem(token9, dest);
            }
            // Field 500 gives the tag 4002, which is two varint bytes. Tags stay at two bytes up
            // to field 2047.
            if (instance.adminTrophyAdjustNotification != null)
            {
                ProtoWriter.WriteFieldHeader(500, WireType.String, dest);
                SubItemToken token10 = ProtoWriter.StartSubItem(instance.adminTrophyAdjustNotification, dest);
                Write(instance.adminTrophyAdjustNotification, dest);
                ProtoWriter.EndSubItem(token10, dest);
            }
            if (instance.adminSkillPointsAdjustNotification != null)
            {
                ProtoWriter.WriteFieldHeader(501, WireType.String, dest);
                SubItemToken token11 = ProtoWriter.StartSubItem(instance.adminSkillPointsAdjustNotification, dest);
                Write(instance.adminSkillPointsAdjustNotification, dest);
                ProtoWriter.EndSubItem(token11, dest);
            }
            if (instance.adminRespecNotification != null)
            {
                ProtoWriter.WriteFieldHeader(502, WireType.String, dest);
                SubItemToken token12 = ProtoWriter.StartSubItem(instance.adminRespecNotification, dest);
                Write(instance.adminRespecNotification, dest);
                ProtoWriter.EndSubItem(token12, dest);
            }
            // From field 1000 up, each field number equals the value the switch writes for the
            // like-named enum member, for example message 1000 and Message 1000. This method does
            // not check that the set member and notificationType agree.
            if (instance.message != null)
            {
                ProtoWriter.WriteFieldHeader(1000, WireType.String, dest);
                SubItemToken token13 = ProtoWriter.StartSubItem(instance.message, dest);
                Write(instance.message, dest);
                ProtoWriter.EndSubItem(token13, dest);
            }
            if (instance.troopRequest != null)
            {
                ProtoWriter.WriteFieldHeader(1001, WireType.String, dest);
                SubItemToken token14 = ProtoWriter.StartSubItem(instance.troopRequest, dest);
                Write(instance.troopRequest, dest);
                ProtoWriter.EndSubItem(token14, dest);
            }
            if (instance.clanLevelUp != null)
            {
                ProtoWriter.WriteFieldHeader(1002, WireType.String, dest);
                SubItemToken token15 = ProtoWriter.StartSubItem(instance.clanLevelUp, dest);
                Write(instance.clanLevelUp, dest);
                ProtoWriter.EndSubItem(token15, dest);
            }
            if (instance.membershipChange != null)
            {
                ProtoWriter.WriteFieldHeader(1003, WireType.String, dest);
                SubItemToken token16 = ProtoWriter.StartSubItem(instance.membershipChange, dest);
                Write(instance.membershipChange, dest);
                ProtoWriter.EndSubItem(token16, dest);
            }
            if (instance.warStarted != null)
            {
                ProtoWriter.WriteFieldHeader(1004, WireType.String, dest);
                SubItemToken token17 = ProtoWriter.StartSubItem(instance.warStarted, dest);
                Write(instance.warStarted, dest);
                ProtoWriter.EndSubItem(token17, dest);
            }
            if (instance.warFinished != null)
            {
                ProtoWriter.WriteFieldHeader(1005, WireType.String, dest);
                SubItemToken token18 = ProtoWriter.StartSubItem(instance.warFinished, dest);
                Write(instance.warFinished, dest);
                ProtoWriter.EndSubItem(token18, dest);
            }
            if (instance.warDeclared != null)
            {
                ProtoWriter.WriteFieldHeader(1006, WireType.String, dest);
                SubItemToken token19 = ProtoWriter.StartSubItem(instance.warDeclared, dest);
                Write(instance.warDeclared, dest);
                ProtoWriter.EndSubItem(token19, dest);
            }
            // The member named chat uses field 1007, the same number the switch writes for
            // ClanChat.
            if (instance.chat != null)
            {
                ProtoWriter.WriteFieldHeader(1007, WireType.String, dest);
                SubItemToken token20 = ProtoWriter.StartSubItem(instance.chat, dest);
                Write(instance.chat, dest);
                ProtoWriter.EndSubItem(token20, dest);
            }
            if (instance.membershipRequest != null)
            {
                ProtoWriter.WriteFieldHeader(1008, WireType.String, dest);
                SubItemToken token21 = ProtoWriter.StartSubItem(instance.membershipRequest, dest);
                Write(instance.membershipRequest, dest);
                ProtoWriter.EndSubItem(token21, dest);
            }
            if (instance.sharedBattle != null)
            {
                ProtoWriter.WriteFieldHeader(1009, WireType.String, dest);
                SubItemToken token22 = ProtoWriter.StartSubItem(instance.sharedBattle, dest);
                Write(instance.sharedBattle, dest);
                ProtoWriter.EndSubItem(token22, dest);
            }
            if (instance.contestStarted != null)
            {
                ProtoWriter.WriteFieldHeader(1010, WireType.String, dest);
                SubItemToken token23 = ProtoWriter.StartSubItem(instance.contestStarted, dest);
                Write(instance.contestStarted, dest);
                ProtoWriter.EndSubItem(token23, dest);
            }
            if (instance.contestFinished != null)
            {
                ProtoWriter.WriteFieldHeader(1011, WireType.String, dest);
                SubItemToken token24 = ProtoWriter.StartSubItem(instance.contestFinished, dest);
                Write(instance.contestFinished, dest);
                ProtoWriter.EndSubItem(token24, dest);
            }
            if (instance.contestResult != null)
            {
                ProtoWriter.WriteFieldHeader(1012, WireType.String, dest);
                SubItemToken token25 = ProtoWriter.StartSubItem(instance.contestResult, dest);
                Write(instance.contestResult, dest);
                ProtoWriter.EndSubItem(token25, dest);
            }
            if (instance.territoryWarStarted != null)
            {
                ProtoWriter.WriteFieldHeader(1013, WireType.String, dest);
                SubItemToken token26 = ProtoWriter.StartSubItem(instance.territoryWarStarted, dest);
                Write(instance.territoryWarStarted, dest);
                ProtoWriter.EndSubItem(token26, dest);
            }
            if (instance.territoryWarFinished != null)
            {
                ProtoWriter.WriteFieldHeader(1014, WireType.String, dest);
                SubItemToken token27 = ProtoWriter.StartSubItem(instance.territoryWarFinished, dest);
                Write(instance.territoryWarFinished, dest);
                ProtoWriter.EndSubItem(token27, dest);
            }
            // Field 2001 gives the tag (2001<<3)|2 = 16010. That is still below 16384, so it
            // remains a two-byte tag.
            if (instance.personalTournamentEnd != null)
            {
                ProtoWriter.WriteFieldHeader(2001, WireType.String, dest);
                SubItemToken token28 = ProtoWriter.StartSubItem(instance.personalTournamentEnd, dest);
                Write(instance.personalTournamentEnd, dest);
                ProtoWriter.EndSubItem(token28, dest);
            }
            // Field 5001 gives the tag 40010, which needs three varint bytes. The same holds for
            // every field through 5015 below.
            if (instance.clanRolesChanged != null)
            {
                ProtoWriter.WriteFieldHeader(5001, WireType.String, dest);
                SubItemToken token29 = ProtoWriter.StartSubItem(instance.clanRolesChanged, dest);
                Write(instance.clanRolesChanged, dest);
                ProtoWriter.EndSubItem(token29, dest);
            }
            if (instance.clanSettingsUpdated != null)
            {
                ProtoWriter.WriteFieldHeader(5002, WireType.String, dest);
                SubItemToken token30 = ProtoWriter.StartSubItem(instance.clanSettingsUpdated, dest);
                Write(instance.clanSettingsUpdated, dest);
                ProtoWriter.EndSubItem(token30, dest);
            }
            if (instance.clanXpChange != null)
            {
                ProtoWriter.WriteFieldHeader(5003, WireType.String, dest);
                SubItemToken token31 = ProtoWriter.StartSubItem(instance.clanXpChange, dest);
                Write(instance.clanXpChange, dest);
                ProtoWriter.EndSubItem(token31, dest);
            }
            if (instance.clanWarFlagChange != null)
            {
                ProtoWriter.WriteFieldHeader(5004, WireType.String, dest);
                SubItemToken token32 = ProtoWriter.StartSubItem(instance.clanWarFlagChange, dest);
                Write(instance.clanWarFlagChange, dest);
                ProtoWriter.EndSubItem(token32, dest);
            }
            if (instance.troopDonation != null)
            {
                ProtoWriter.WriteFieldHeader(5005, WireType.String, dest);
                SubItemToken token33 = ProtoWriter.StartSubItem(instance.troopDonation, dest);
                Write(instance.troopDonation, dest);
                ProtoWriter.EndSubItem(token33, dest);
            }
            // Field 5006 pairs with the enum case ProcessedMembershipRequests, even though the
            // member name here is singular.
            if (instance.processedMembershipRequest != null)
            {
                ProtoWriter.WriteFieldHeader(5006, WireType.String, dest);
                SubItemToken token34 = ProtoWriter.StartSubItem(instance.processedMembershipRequest, dest);
                Write(instance.processedMembershipRequest, dest);
                ProtoWriter.EndSubItem(token34, dest);
            }
            if (instance.recruitment != null)
            {
                ProtoWriter.WriteFieldHeader(5007, WireType.String, dest);
                SubItemToken token35 = ProtoWriter.StartSubItem(instance.recruitment, dest);
                Write(instance.recruitment, dest);
                ProtoWriter.EndSubItem(token35, dest);
            }
            if (instance.clanTrophyChange != null)
            {
                ProtoWriter.WriteFieldHeader(5008, WireType.String, dest);
                SubItemToken token36 = ProtoWriter.StartSubItem(instance.clanTrophyChange, dest);
                Write(instance.clanTrophyChange, dest);
                ProtoWriter.EndSubItem(token36, dest);
            }
            if (instance.clanContestChange != null)
            {
                ProtoWriter.WriteFieldHeader(5009, WireType.String, dest);
                SubItemToken token37 = ProtoWriter.StartSubItem(instance.clanContestChange, dest);
                Write(instance.clanContestChange, dest);
                ProtoWriter.EndSubItem(token37, dest);
            }
            if (instance.playerOnlineStatus != null)
            {
                ProtoWriter.WriteFieldHeader(5010, WireType.String, dest);
                SubItemToken token38 = ProtoWriter.StartSubItem(instance.playerOnlineStatus, dest);
                Write(instance.playerOnlineStatus, dest);
                ProtoWriter.EndSubItem(token38, dest);
            }
            if (instance.territoryNodeClanChange != null)
            {
                ProtoWriter.WriteFieldHeader(5011, WireType.String, dest);
                SubItemToken token39 = ProtoWriter.StartSubItem(instance.territoryNodeClanChange, dest);
                Write(instance.territoryNodeClanChange, dest);
                ProtoWriter.EndSubItem(token39, dest);
            }
            if (instance.territoryNodeWeaponChange != null)
            {
                ProtoWriter.WriteFieldHeader(5012, WireType.String, dest);
                SubItemToken token40 = ProtoWriter.StartSubItem(instance.territoryNodeWeaponChange, dest);
                Write(instance.territoryNodeWeaponChange, dest);
                ProtoWriter.EndSubItem(token40, dest);
            }
            // warchestUpdate is field 5013, matching WarChestUpdate in the switch despite the
            // different capitalisation.
            if (instance.warchestUpdate != null)
            {
                ProtoWriter.WriteFieldHeader(5013, WireType.String, dest);
                SubItemToken token41 = ProtoWriter.StartSubItem(instance.warchestUpdate, dest);
                Write(instance.warchestUpdate, dest);
                ProtoWriter.EndSubItem(token41, dest);
            }
            if (instance.clanTotalCastleLevelChange != null)
            {
                ProtoWriter.WriteFieldHeader(5014, WireType.String, dest);
                SubItemToken token42 = ProtoWriter.StartSubItem(instance.clanTotalCastleLevelChange, dest);
                Write(instance.clanTotalCastleLevelChange, dest);
                ProtoWriter.EndSubItem(token42, dest);
            }
            // Field 5015 has the highest number in this message. It is written last among the
            // known fields, just before extension data.
            if (instance.videoReward != null)
            {
                ProtoWriter.WriteFieldHeader(5015, WireType.String, dest);
                SubItemToken token43 = ProtoWriter.StartSubItem(instance.videoReward, dest);
                Write(instance.videoReward, dest);
                ProtoWriter.EndSubItem(token43, dest);
            }
            // Appends any fields the instance holds from an earlier read that this method doesn't
            // know about. Values read from a newer schema survive a read-then-write round trip. It
            // runs after all known fields, so those unknown fields always follow them in dest.
            ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
