public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes a NotificationType as field 1 with varint wire type. The field header is written
    /// first and unconditionally, so even UnknownNotificationType goes on the wire as 0 rather than
    /// being skipped as a default. The if-chain maps each enum member to a fixed wire number. That
    /// number is not always the member's position in the chain: MembershipChange sits between 15
    /// and 2001 and writes 1003. For example, ClanChat produces header 1 followed by varint 1007.
    /// The Read overload below must hold exactly the same pairs, or values will not round-trip.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.NotificationType value, global::ProtoBuf.ProtoWriter dest) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // The chain tests one member at a time, so its order does not affect the result. Each
        // member maps to a distinct number, and any member can be moved within the chain without
        // changing the output.
        if ((global::com.torvinex.panda.proto.NotificationType.UnknownNotificationType == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ResourceReward == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.AvEContestReward == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.PersonalTournamentReward == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.BonusBundleReward == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.TapjoyTopup == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.BuildingReward == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)6, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.LeagueEnd == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)7, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.LeagueStart == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)8, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.QueuedMembershipChange == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)9, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.QueuedPersonalTournamentEnd == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)10, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ClanTournamentEnd == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)11, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.GlobalChat == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)12, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.BuildingUpgradeReward == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)13, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.XpReward == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)14, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ForcedRespecDueToPerksVersionMismatch == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)15, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.MembershipChange == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1003, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.PersonalTournamentEnd == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)2001, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.AdminTopup == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)500, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.AdminTrophyAdjust == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)501, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.AdminSkillPointsAdjust == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)502, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.AdminRespec == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)503, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.Message == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1000, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.TroopRequest == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1001, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ClanLevelUp == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1002, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.WarStarted == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1004, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.WarFinished == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1005, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.WarDeclared == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1006, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ClanChat == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1007, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.MembershipRequest == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1008, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.SharedBattle == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1009, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ContestStarted == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1010, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ContestFinished == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1011, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ContestResult == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1012, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.TerritoryWarStarted == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1013, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.TerritoryWarFinished == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)1014, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ClanRolesChanged == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5001, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ClanSettingsUpdated == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5002, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ClanXpChange == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5003, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ClanWarFlagChange == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5004, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.TroopDonation == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5005, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ProcessedMembershipRequests == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5006, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.Recruitment == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5007, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ClanTrophyChange == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5008, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ClanContestChange == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5009, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.PlayerOnlineStatus == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5010, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.TerritoryNodeClanChange == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5011, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.TerritoryNodeWeaponChange == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5012, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.WarChestUpdate == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5013, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.ClanTotalCastleLevelChange == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5014, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.VideoReward == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)5015, dest);
        } else if ((global::com.torvinex.panda.proto.NotificationType.Deprecated == value)) {
            global::ProtoBuf.ProtoWriter.WriteInt32((int)10000, dest);
        } else {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        }
    }
    /// <summary>
    /// Reads only the varint payload of a NotificationType. The caller must already have consumed
    /// the field header, which is why there is no ReadFieldHeader call here. The incoming value is
    /// replaced by the member matched in the switch, and the switch is the exact inverse of the
    /// Write chain above. For example, a raw value of 5010 yields PlayerOnlineStatus and 2001
    /// yields PersonalTournamentEnd.
    /// </summary>
    private static global::com.torvinex.panda.proto.NotificationType Read(global::com.torvinex.panda.proto.NotificationType value, global::ProtoBuf.ProtoReader source) {
        // The value is read as a signed 32-bit integer, matching the WriteInt32 calls in Write.
        int raw = source.ReadInt32();
        switch (raw) {
        case 0: value = global::com.torvinex.panda.proto.NotificationType.UnknownNotificationType; break;
        case 1: value = global::com.torvinex.panda.proto.NotificationType.ResourceReward; break;
        case 2: value = global::com.torvinex.panda.proto.NotificationType.AvEContestReward; break;
        case 3: value = global::com.torvinex.panda.proto.NotificationType.PersonalTournamentReward; break;
        case 4: value = global::com.torvinex.panda.proto.NotificationType.BonusBundleReward; break;
        case 5: value = global::com.torvinex.panda.proto.NotificationType.TapjoyTopup; break;
        case 6: value = global::com.torvinex.panda.proto.NotificationType.BuildingReward; break;
        case 7: value = global::com.torvinex.panda.proto.NotificationType.LeagueEnd; break;
        case 8: value = global::com.torvinex.panda.proto.NotificationType.LeagueStart; break;
        case 9: value = global::com.torvinex.panda.proto.NotificationType.QueuedMembershipChange; break;
        case 10: value = global::com.torvinex.panda.proto.NotificationType.QueuedPersonalTournamentEnd; break;
        case 11: value = global::com.torvinex.panda.proto.NotificationType.ClanTournamentEnd; break;
        case 12: value = global::com.torvinex.panda.proto.NotificationType.GlobalChat; break;
        case 13: value = global::com.torvinex.panda.proto.NotificationType.BuildingUpgradeReward; break;
        case 14: value = global::com.torvinex.panda.proto.NotificationType.XpReward; break;
        case 15: value = global::com.torvinex.panda.proto.NotificationType.ForcedRespecDueToPerksVersionMismatch; break;
        // The case order mirrors the Write chain rather than numeric order. A switch matches by
        // value, so this ordering has no effect on which member is chosen.
        case 1003: value = global::com.torvinex.panda.proto.NotificationType.MembershipChange; break;
        case 2001: value = global::com.torvinex.panda.proto.NotificationType.PersonalTournamentEnd; break;
        case 500: value = global::com.torvinex.panda.proto.NotificationType.AdminTopup; break;
        case 501: value = global::com.torvinex.panda.proto.NotificationType.AdminTrophyAdjust; break;
        case 502: value = global::com.torvinex.panda.proto.NotificationType.AdminSkillPointsAdjust; break;
        case 503: value = global::com.torvinex.panda.proto.NotificationType.AdminRespec; break;
        case 1000: value = global::com.torvinex.panda.proto.NotificationType.Message; break;
        case 1001: value = global::com.torvinex.panda.proto.NotificationType.TroopRequest; break;
        case 1002: value = global::com.torvinex.panda.proto.NotificationType.ClanLevelUp; break;
        case 1004: value = global::com.torvinex.panda.proto.NotificationType.WarStarted; break;
        case 1005: value = global::com.torvinex.panda.proto.NotificationType.WarFinished; break;
        case 1006: value = global::com.torvinex.panda.proto.NotificationType.WarDeclared; break;
        case 1007: value = global::com.torvinex.panda.proto.NotificationType.ClanChat; break;
        case 1008: value = global::com.torvinex.panda.proto.NotificationType.MembershipRequest; break;
        case 1009: value = global::com.torvinex.panda.proto.NotificationType.SharedBattle; break;
        case 1010: value = global::com.torvinex.panda.proto.NotificationType.ContestStarted; break;
        case 1011: value = global::com.torvinex.panda.proto.NotificationType.ContestFinished; break;
        case 1012: value = global::com.torvinex.panda.proto.NotificationType.ContestResult; break;
        case 1013: value = global::com.torvinex.panda.proto.NotificationType.TerritoryWarStarted; break;
        case 1014: value = global::com.torvinex.panda.proto.NotificationType.TerritoryWarFinished; break;
        case 5001: value = global::com.torvinex.panda.proto.NotificationType.ClanRolesChanged; break;
        case 5002: value = global::com.torvinex.panda.proto.NotificationType.ClanSettingsUpdated; break;
        case 5003: value = global::com.torvinex.panda.proto.NotificationType.ClanXpChange; break;
        case 5004: value = global::com.torvinex.panda.proto.NotificationType.ClanWarFlagChange; break;
        case 5005: value = global::com.torvinex.panda.proto.NotificationType.TroopDonation; break;
        case 5006: value = global::com.torvinex.panda.proto.NotificationType.ProcessedMembershipRequests; break;
        case 5007: value = global::com.torvinex.panda.proto.NotificationType.Recruitment; break;
        case 5008: value = global::com.torvinex.panda.proto.NotificationType.ClanTrophyChange; break;
        case 5009: value = global::com.torvinex.panda.proto.NotificationType.ClanContestChange; break;
        case 5010: value = global::com.torvinex.panda.proto.NotificationType.PlayerOnlineStatus; break;
        case 5011: value = global::com.torvinex.panda.proto.NotificationType.TerritoryNodeClanChange; break;
        case 5012: value = global::com.torvinex.panda.proto.NotificationType.TerritoryNodeWeaponChange; break;
        case 5013: value = global::com.torvinex.panda.proto.NotificationType.WarChestUpdate; break;
        case 5014: value = global::com.torvinex.panda.proto.NotificationType.ClanTotalCastleLevelChange; break;
        case 5015: value = global::com.torvinex.panda.proto.NotificationType.VideoReward; break;
        case 10000: value = global::com.torvinex.panda.proto.NotificationType.Deprecated; break;
        // A number with no member is reported with both the enum type and the raw integer.
        // Examples are 16, 504 or 1015, which fall in gaps between the numbering bands.
        default:
            source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.NotificationType), raw);
            break;
        }
        // For every listed raw number, value is overwritten before this return, so the incoming
        // argument does not show through.
        return value;
    }
    /// <summary>
    /// Serializes an ObstacleReward as fields 1–4 followed by any retained extension data. Only the
    /// exact ObstacleReward type is accepted, and a derived instance is rejected before anything is
    /// written. String and integer fields are omitted when they hold their default, so the reader
    /// sees those fields as absent.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ObstacleReward value, global::ProtoBuf.ProtoWriter dest) {
        if ((typeof(global::com.torvinex.panda.proto.ObstacleReward) != value.GetType())) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ObstacleReward), value.GetType());
        }
        // id is only checked for null. An empty id is still written, as a zero-length string,
        // unlike rewardResource below.
        if (((global::System.String)null != value.id)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(value.id, dest);
        }
        // rewardResource is skipped when it is null or empty. An empty value therefore produces no
        // field 2 at all, and Read will not assign the field.
        if (((global::System.String)null != value.rewardResource) && ((global::System.String.Empty != value.rewardResource))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(value.rewardResource, dest);
        }
        // A zero rewardAmount is not written, so Read leaves the field at whatever value the
        // instance already holds. The same applies to chance below.
        if ((default(int) != value.rewardAmount)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.rewardAmount, dest);
        }
        if ((default(int) != value.chance)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.chance, dest);
        }
        // Unknown fields that Read kept through AppendExtensionData are written back last. Fields
        // this code does not know about therefore survive a read/write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Rebuilds an ObstacleReward by reading field headers until ReadFieldHeader returns 0 or less,
    /// which marks the end of the current message or sub-item. The caller may pass an existing
    /// instance to merge into, or null. In the null case the object is created lazily on the first
    /// field and registered with NoteObject. A repeated scalar field overwrites the earlier value,
    /// so the last occurrence wins.
    /// </summary>
    private static global::com.torvinex.panda.proto.ObstacleReward Read(global::com.torvinex.panda.proto.ObstacleReward value, global::ProtoBuf.ProtoReader source) {
        for (int num = source.ReadFieldHeader(); num > 0; num = source.ReadFieldHeader()) {
            switch (num) {
            case 1: {
                // This lazy creation is repeated in every case, so the instance exists before any
                // assignment, whichever field arrives first.
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.ObstacleReward();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                global::System.String local = source.ReadString();
                // The null check keeps any previous id when ReadString yields null. The field is
                // only replaced by a real string.
                if ((null != local)) {
                    value.id = local;
                }
                continue;
            }
            case 2: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.ObstacleReward();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                global::System.String local = source.ReadString();
                if ((null != local)) {
                    value.rewardResource = local;
                }
                continue;
            }
            case 3: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.ObstacleReward();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // rewardAmount and chance are plain int32 varints, matching the WriteInt32 calls
                // in Write.
                value.rewardAmount = source.ReadInt32();
                continue;
            }
            case 4: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.ObstacleReward();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.chance = source.ReadInt32();
                continue;
            }
            // An unrecognized field number is not dropped. Its raw data is stored on the instance
            // so that Write can re-emit it through AppendExtensionData.
            default: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.ObstacleReward();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                continue;
            }
            }
        }
        // An empty message, with no fields at all, still returns a new registered instance.
        // Callers therefore never receive null from this method.
        if ((null == value)) {
            value = new global::com.torvinex.panda.proto.ObstacleReward();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Serializes an OngoingBattleTO: scalar fields 1 and 3–9, two repeated sub-message fields (2
    /// and 10), then extension data. The exact-type check rejects subclasses. Each element of a
    /// repeated field is written as its own length-delimited entry through the matching Write
    /// overload for the element type, bracketed by StartSubItem/EndSubItem.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.OngoingBattleTO value, global::ProtoBuf.ProtoWriter dest) {
        if ((typeof(global::com.torvinex.panda.proto.OngoingBattleTO) != value.GetType())) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.OngoingBattleTO), value.GetType());
        }
        // defenderClide is written whenever it is non-null, including when it is empty.
        if (((global::System.String)null != value.defenderClide)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(value.defenderClide, dest);
        }
        {
            // A null list writes nothing, and so does an empty list. Each BattleInputTO is emitted
            // as a separate field-2 entry, not a packed block, and list order is kept. For
            // example, three inputs produce three field-2 headers in sequence.
            global::System.Collections.Generic.List<global::com.torvinex.panda.proto.BattleInputTO> list = value.battleInputs;
            if ((null != list)) {
                for (int i = 0; (i < list.Count); i = (i + 1)) {
                    global::com.torvinex.panda.proto.BattleInputTO val = list[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem surround the nested write so the element is
                    // framed as a length-delimited sub-message under field 2.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            // startTime is written even when it is 0, unlike the other long fields. Field 3 is
            // therefore always present in the output.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(value.startTime, dest);
        }
        // attackPower and the three long fields after it are omitted when zero. Read then leaves
        // them untouched.
        if ((default(long) != value.attackPower)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(value.attackPower, dest);
        }
        if ((default(long) != value.defensivePower)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(value.defensivePower, dest);
        }
        if ((default(long) != value.attackCombatScore)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(value.attackCombatScore, dest);
        }
        if ((default(long) != value.defensiveCombatScore)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(value.defensiveCombatScore, dest);
        }
        // hacked is only written when true. A false value produces no field 8.
        if ((default(bool) != value.hacked)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(value.hacked, dest);
        }
        // territoryNodeId is skipped when it is null or empty, which differs from the handling of
        // defenderClide.
        if (((global::System.String)null != value.territoryNodeId) && ((global::System.String.Empty != value.territoryNodeId))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(value.territoryNodeId, dest);
        }
        {
            // donatedTroops follows the same pattern as battleInputs, with one length-delimited
            // TroopUnitTO entry per element under field 10.
            global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopUnitTO> list = value.donatedTroops;
            if ((null != list)) {
                for (int i = 0; (i < list.Count); i = (i + 1)) {
                    global::com.torvinex.panda.proto.TroopUnitTO val = list[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        // Unknown fields kept by Read are appended after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads an OngoingBattleTO field by field until ReadFieldHeader returns 0 or less. The
    /// instance is created lazily on the first field if the caller passed null. Repeated
    /// sub-message fields are consumed in runs: once a field-2 or field-10 header is seen, every
    /// immediately following entry with the same number is read in the inner do-while loop.
    /// </summary>
    private static global::com.torvinex.panda.proto.OngoingBattleTO Read(global::com.torvinex.panda.proto.OngoingBattleTO value, global::ProtoBuf.ProtoReader source) {
        for (int num = source.ReadFieldHeader(); num > 0; num = source.ReadFieldHeader()) {
            switch (num) {
            case 1: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.OngoingBattleTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // As in Write, the null check on the read string keeps any existing defenderClide
                // if nothing usable comes back.
                global::System.String local = source.ReadString();
                if ((null != local)) {
                    value.defenderClide = local;
                }
                continue;
            }
            case 2: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.OngoingBattleTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                global::System.Collections.Generic.List<global::com.torvinex.panda.proto.BattleInputTO> list = value.battleInputs;
                if ((null == list)) {
                    list = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.BattleInputTO>();
                }
                // The current field number is captured so that TryReadFieldHeader continues the
                // loop only while the next header has that same number. A header with any other
                // number ends the loop, and the outer loop handles it.
                int fieldNumber = source.FieldNumber;
                do {
                    global::System.Collections.Generic.List<global::com.torvinex.panda.proto.BattleInputTO> item = list;
                    // StartSubItem limits the nested read to the element's length prefix. The
                    // BattleInputTO Read therefore stops at the element boundary instead of
                    // consuming the rest of the battle.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes the element reader create a fresh BattleInputTO for each
                    // entry rather than merging into an earlier one.
                    global::com.torvinex.panda.proto.BattleInputTO val = Read((global::com.torvinex.panda.proto.BattleInputTO)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    item.Add(val);
                } while (source.TryReadFieldHeader(fieldNumber));
                continue;
            }
            case 3: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.OngoingBattleTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // startTime is read as a signed 64-bit varint, matching WriteInt64. The same holds
                // for fields 4 to 7.
                value.startTime = source.ReadInt64();
                continue;
            }
            case 4: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.OngoingBattleTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.attackPower = source.ReadInt64();
                continue;
            }
            case 5: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.OngoingBattleTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.defensivePower = source.ReadInt64();
                continue;
            }
            case 6: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.OngoingBattleTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.attackCombatScore = source.ReadInt64();
                continue;
            }
            case 7: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.OngoingBattleTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.defensiveCombatScore = source.ReadInt64();
                continue;
            }
            case 8: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.OngoingBattleTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // hacked arrives only when the writer stored true, so a message without field 8
                // leaves the existing value unchanged.
                value.hacked = source.ReadBoolean();
                continue;
            }
            case 9: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.OngoingBattleTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                global::System.String local = source.ReadString();
                if ((null != local)) {
                    value.territoryNodeId = local;
                }
                continue;
            }
            case 10: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.OngoingBattleTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopUnitTO> list = value.donatedTroops;
                if ((null == list)) {
                    list = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopUnitTO>();
                }
                // Same run-reading pattern as field 2. Consecutive field-10 entries are each read
                // as a length-delimited TroopUnitTO and added in wire order.
                int fieldNumber = source.FieldNumber;
                do {
                    global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopUnitTO> item = list;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.panda.proto.TroopUnitTO val = Read((global::com.torvinex.panda.proto.TroopUnitTO)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    item.Add(val);
                } while (source.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Unrecognized field numbers are preserved as extension data so that Write can emit
            // them again.
            default: {
                if ((null == value)) {
                    value = new global::com.torvinex.panda.proto.OngoingBattleTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                continue;
            }
            }
        }
        // A message with no fields still produces a new, registered OngoingBattleTO rather than
        // null.
        if ((null == value)) {
            value = new global::com.torvinex.panda.proto.OngoingBattleTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Serializes a PayForBattleAuditChange. The only fields written are collectableId as field 3
    /// and each defendersToRelease entry as field 4, followed by extension data. The exact-type
    /// check rejects subclasses before anything is written.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.PayForBattleAuditChange value, global::ProtoBuf.ProtoWriter dest) {
        if ((typeof(global::com.torvinex.panda.proto.PayForBattleAuditChange) != value.GetType())) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.PayForBattleAuditChange), value.GetType());
        }
        // collectableId is omitted when it is null or empty, so an empty value and a missing value
        // look the same on the wire.
        if (((global::System.String)null != value.collectableId) && ((global::System.String.Empty != value.collectableId))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(value.collectableId, dest);
        }
        {
            // Each string in defendersToRelease becomes its own field-4 entry, and list order is
            // kept. For example, two defenders produce two consecutive field-4 headers. A null or
            // empty list writes nothing.
            global::System.Collections.Generic.List<global::System.String> list = value.defendersToRelease;
            if ((null != list)) {
                for (int i = 0; (i < list.Count); i = (i + 1)) {
                    global::System.String val = list[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
        }
        // Extension data retained from an earlier read is written last, after the known fields 3
        // and 4.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
}
