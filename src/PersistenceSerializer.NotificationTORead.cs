/*
 * Decodes one NotificationTO from a protobuf-net ProtoReader. It fills either an instance the
 * caller passes in or one created when the first field arrives. Read loops over field headers and
 * switches on the field number: fields 1, 2 and 4 are scalars, and field 3 is an enum whose wire
 * integer is matched value by value. Every other listed number is a nested message, decoded by the
 * matching Read overload of this partial class between StartSubItem and EndSubItem. Unlisted field
 * numbers go to the instance's extension data. The method returns a non-null object unless an
 * exception escapes, and a repeated scalar field replaces the earlier value.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Returns instance after merging into it every field read from source. Passing null makes the
    /// method create the object when the first field is seen; passing an existing object keeps its
    /// current values for any field absent from the stream. The loop stops when ReadFieldHeader
    /// yields zero, which marks the end of the current message or of the bounded sub-item region it
    /// was called inside.
    /// </summary>
    static com.torvinex.panda.proto.NotificationTO Read(com.torvinex.panda.proto.NotificationTO instance, global::ProtoBuf.ProtoReader source)
    {
        // Holds the decoded enum between the inner switch and the assignment to target. It is
        // declared outside the loop, and it is only read on paths where one of the listed enum
        // cases has just assigned it.
        com.torvinex.panda.proto.NotificationType notificationType;
        int num;
        // ReadFieldHeader returns the field number of the next tag, or zero when the bounded
        // region ends. An input with no fields therefore skips the loop entirely and goes straight
        // to the null check after it.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Every case starts by creating instance if it is still null, because any field number
            // may be the first one in the stream. The new object is registered with the reader
            // through NoteObject before its first value is read or any nested read starts.
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            // NoteObject tells the reader about the object just created. This is
                            // repeated in every case and after the loop, so whichever path creates
                            // the object also registers it.
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // target and instance refer to the same object for the rest of this case;
                        // the alias only changes the name used for the assignment below.
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        string str = source.ReadString();
                        // A null result leaves sequencedTimestamp unchanged, so merging into an
                        // existing instance keeps its earlier value. Any non-null string,
                        // including an empty one, replaces it.
                        if (str != null)
                            target.sequencedTimestamp = str;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // ReadInt64 already yields a long, so the cast changes nothing. The value
                        // is stored without any range check, and a second occurrence of field 2 in
                        // the same stream replaces the first.
                        instance.timestamp = (long)source.ReadInt64();
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // The wire integer is matched against each known NotificationType member
                        // explicitly instead of being cast to the enum. A value with no case below
                        // is therefore rejected rather than becoming an unnamed enum value on the
                        // object.
                        int enumValue = source.ReadInt32();
                        // Worked example: a wire value of 7 selects LeagueEnd, 1008 selects
                        // MembershipRequest, and 5015 selects VideoReward. A value such as 42
                        // matches no case and reaches the default branch.
                        switch (enumValue)
                        {
                            // Zero is listed like any other value and maps to
                            // UnknownNotificationType; it is not treated as an absent field, so an
                            // explicit zero on the wire overwrites whatever type the instance
                            // already had.
                            case 0:
                                notificationType = com.torvinex.panda.proto.NotificationType.UnknownNotificationType;
                                break;
                            case 2:
                                notificationType = com.torvinex.panda.proto.NotificationType.AvEContestReward;
                                break;
                            case 3:
                                notificationType = com.torvinex.panda.proto.NotificationType.PersonalTournamentReward;
                                break;
                            case 15:
                                notificationType = com.torvinex.panda.proto.NotificationType.ForcedRespecDueToPerksVersionMismatch;
                                break;
                            case 1:
                                notificationType = com.torvinex.panda.proto.NotificationType.ResourceReward;
                                break;
                            case 7:
                                notificationType = com.torvinex.panda.proto.NotificationType.LeagueEnd;
                                break;
                            case 11:
                                notificationType = com.torvinex.panda.proto.NotificationType.ClanTournamentEnd;
                                break;
                            case 12:
                                notificationType = com.torvinex.panda.proto.NotificationType.GlobalChat;
                                break;
                            case 13:
                                notificationType = com.torvinex.panda.proto.NotificationType.BuildingUpgradeReward;
                                break;
                            case 14:
                                notificationType = com.torvinex.panda.proto.NotificationType.XpReward;
                                break;
                            // Enum values 500 to 503 form their own group. Enum value 501 is
                            // AdminTrophyAdjust, while the nested admin trophy message further
                            // down is stored under field number 500, so enum values and field
                            // numbers here are separate numbering spaces and must not be matched
                            // by number.
                            case 501:
                                notificationType = com.torvinex.panda.proto.NotificationType.AdminTrophyAdjust;
                                break;
                            case 502:
                                notificationType = com.torvinex.panda.proto.NotificationType.AdminSkillPointsAdjust;
                                break;
                            case 503:
                                notificationType = com.torvinex.panda.proto.NotificationType.AdminRespec;
                                break;
                            case 4:
                                notificationType = com.torvinex.panda.proto.NotificationType.BonusBundleReward;
                                break;
                            case 5:
                                notificationType = com.torvinex.panda.proto.NotificationType.TapjoyTopup;
                                break;
                            case 6:
                                notificationType = com.torvinex.panda.proto.NotificationType.BuildingReward;
                                break;
                            // 1008 and 2001 sit out of numeric order among the small values. Only
                            // the value-to-name pairing matters.
                            case 1008:
                                notificationType = com.torvinex.panda.proto.NotificationType.MembershipRequest;
                                break;
                            case 2001:
                                notificationType = com.torvinex.panda.proto.NotificationType.PersonalTournamentEnd;
                                break;
                            case 1003:
                                notificationType = com.torvinex.panda.proto.NotificationType.MembershipChange;
                                break;
                            case 10:
                                notificationType = com.torvinex.panda.proto.NotificationType.QueuedPersonalTournamentEnd;
                                break;
                            // Enum value 500 is AdminTopup. No case in this method reads a
                            // nested-message property of that name, so such a notification is
                            // populated only from the scalar fields and whatever nested fields the
                            // stream happens to carry.
                            case 500:
                                notificationType = com.torvinex.panda.proto.NotificationType.AdminTopup;
                                break;
                            case 8:
                                notificationType = com.torvinex.panda.proto.NotificationType.LeagueStart;
                                break;
                            case 1000:
                                // From 1000 upward, many enum values share their number with a
                                // nested-message field further down; 1000 is both the Message enum
                                // value and the field that fills the message property. The pairing
                                // is only by convention: the two switches are independent.
                                notificationType = com.torvinex.panda.proto.NotificationType.Message;
                                break;
                            case 1001:
                                notificationType = com.torvinex.panda.proto.NotificationType.TroopRequest;
                                break;
                            case 1002:
                                notificationType = com.torvinex.panda.proto.NotificationType.ClanLevelUp;
                                break;
                            case 1004:
                                notificationType = com.torvinex.panda.proto.NotificationType.WarStarted;
                                break;
                            case 1005:
                                notificationType = com.torvinex.panda.proto.NotificationType.WarFinished;
                                break;
                            case 1006:
                                notificationType = com.torvinex.panda.proto.NotificationType.WarDeclared;
                                break;
                            case 1007:
                                notificationType = com.torvinex.panda.proto.NotificationType.ClanChat;
                                break;
                            case 9:
                                notificationType = com.torvinex.panda.proto.NotificationType.QueuedMembershipChange;
                                break;
                            case 1009:
                                notificationType = com.torvinex.panda.proto.NotificationType.SharedBattle;
                                break;
                            case 1010:
                                notificationType = com.torvinex.panda.proto.NotificationType.ContestStarted;
                                break;
                            case 1011:
                                notificationType = com.torvinex.panda.proto.NotificationType.ContestFinished;
                                break;
                            case 1012:
                                notificationType = com.torvinex.panda.proto.NotificationType.ContestResult;
                                break;
                            case 1013:
                                notificationType = com.torvinex.panda.proto.NotificationType.TerritoryWarStarted;
                                break;
                            case 1014:
                                notificationType = com.torvinex.panda.proto.NotificationType.TerritoryWarFinished;
                                break;
                            // The 5001 to 5015 run matches the field numbers of the nested
                            // messages read below. This enum switch still does not look at those
                            // fields, and they do not look at it.
                            case 5001:
                                notificationType = com.torvinex.panda.proto.NotificationType.ClanRolesChanged;
                                break;
                            case 5002:
                                notificationType = com.torvinex.panda.proto.NotificationType.ClanSettingsUpdated;
                                break;
                            case 5003:
                                notificationType = com.torvinex.panda.proto.NotificationType.ClanXpChange;
                                break;
                            case 5004:
                                notificationType = com.torvinex.panda.proto.NotificationType.ClanWarFlagChange;
                                break;
                            case 5005:
                                notificationType = com.torvinex.panda.proto.NotificationType.TroopDonation;
                                break;
                            case 5006:
                                notificationType = com.torvinex.panda.proto.NotificationType.ProcessedMembershipRequests;
                                break;
                            case 5007:
                                notificationType = com.torvinex.panda.proto.NotificationType.Recruitment;
                                break;
                            case 5008:
                                notificationType = com.torvinex.panda.proto.NotificationType.ClanTrophyChange;
                                break;
                            case 5009:
                                notificationType = com.torvinex.panda.proto.NotificationType.ClanContestChange;
                                break;
                            case 5010:
                                notificationType = com.torvinex.panda.proto.NotificationType.PlayerOnlineStatus;
                                break;
                            case 5011:
                                notificationType = com.torvinex.panda.proto.NotificationType.TerritoryNodeClanChange;
                                break;
                            case 5012:
                                notificationType = com.torvinex.panda.proto.NotificationType.TerritoryNodeWeaponChange;
                                break;
                            case 5013:
                                notificationType = com.torvinex.panda.proto.NotificationType.WarChestUpdate;
                                break;
                            case 5014:
                                notificationType = com.torvinex.panda.proto.NotificationType.ClanTotalCastleLevelChange;
                                break;
                            case 5015:
                                notificationType = com.torvinex.panda.proto.NotificationType.VideoReward;
                                break;
                            // 10000 is the largest listed value. Deprecated is still accepted on
                            // read, so a stream carrying it decodes without an exception.
                            case 10000:
                                notificationType = com.torvinex.panda.proto.NotificationType.Deprecated;
                                break;
                            default:
                                // ThrowEnumException reports the enum type and the offending
                                // integer. The continue after it means that if control ever came
                                // back, target.notificationType would not be assigned for this
                                // field and notificationType would not be read.
                                source.ThrowEnumException(typeof(com.torvinex.panda.proto.NotificationType), enumValue);
                                continue;
                        }
                        // Reached only after a listed value matched, so the earlier
                        // notificationType survives when the default branch is taken. Nothing here
                        // checks that this type agrees with whichever nested message properties
                        // end up set on the object.
                        target.notificationType = notificationType;
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // expiry is read the same way as timestamp in field 2: a signed 64-bit
                        // value stored as is, with no range or ordering check against timestamp.
                        instance.expiry = (long)source.ReadInt64();
                        continue;
                    }
                // From field 20 on, each listed field is a nested message. StartSubItem opens a
                // region bounded by the embedded message's length and returns a token. The nested
                // Read consumes fields only up to that boundary, and EndSubItem with the same
                // token closes the region so the outer loop resumes at NotificationTO's next
                // field.
                case 20:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // The current resourceRewardNotification is passed in so the nested
                        // overload can merge into it. A second occurrence of field 20 is therefore
                        // handed the object left by the first rather than starting from nothing.
                        com.torvinex.panda.proto.ResourceRewardNotificationTO existing = instance.resourceRewardNotification;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ResourceRewardNotificationTO rewardNotificationTo = Read(existing, source);
                        // EndSubItem must receive the token from the matching StartSubItem, and
                        // the two calls must stay paired around the nested Read. Without it the
                        // outer loop would keep reading under the nested message's bounds.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (rewardNotificationTo != null)
                            target.resourceRewardNotification = rewardNotificationTo;
                        continue;
                    }
                case 21:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // The Read overload that runs is picked at compile time from the static
                        // type of existing, ContestThresholdRewardTO here. Changing that
                        // variable's declared type would silently switch which decoder handles
                        // field 21.
                        com.torvinex.panda.proto.ContestThresholdRewardTO existing = instance.contestThresholdReward;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ContestThresholdRewardTO thresholdRewardTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (thresholdRewardTo != null)
                            target.contestThresholdReward = thresholdRewardTo;
                        continue;
                    }
                case 22:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 22 is stored in bonusBundleReward but typed
                        // GenericBuildingRewardTO. Because the overload follows the type, the
                        // GenericBuildingRewardTO reader decodes this payload regardless of the
                        // property name.
                        com.torvinex.panda.proto.GenericBuildingRewardTO existing = instance.bonusBundleReward;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.GenericBuildingRewardTO rewardTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (rewardTo != null)
                            target.bonusBundleReward = rewardTo;
                        continue;
                    }
                case 23:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // buildingRewardNotificationTO is an ordinary nested message like its
                        // siblings. It gets the same open, read, close and null-checked assign
                        // sequence, with its own BuildingRewardNotificationTO overload.
                        com.torvinex.panda.proto.BuildingRewardNotificationTO existing = instance.buildingRewardNotificationTO;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.BuildingRewardNotificationTO rewardNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (rewardNotificationTo != null)
                            target.buildingRewardNotificationTO = rewardNotificationTo;
                        continue;
                    }
                case 24:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // leagueEnd and leagueStart in field 25 use different nested types,
                        // LeagueEndNotificationTO and LeagueStartNotificationTO. Each is decoded
                        // by its own overload, so their payloads cannot be swapped between the two
                        // fields.
                        com.torvinex.panda.proto.LeagueEndNotificationTO existing = instance.leagueEnd;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.LeagueEndNotificationTO endNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (endNotificationTo != null)
                            target.leagueEnd = endNotificationTo;
                        continue;
                    }
                case 25:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        com.torvinex.panda.proto.LeagueStartNotificationTO existing = instance.leagueStart;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.LeagueStartNotificationTO startNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (startNotificationTo != null)
                            target.leagueStart = startNotificationTo;
                        continue;
                    }
                case 26:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // If field 26 occurs twice, the second payload is handed the
                        // clanTournamentEnd object produced by the first, because existing is read
                        // from the instance before each nested decode.
                        com.torvinex.panda.proto.ClanTournamentEndNotificationTO existing = instance.clanTournamentEnd;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanTournamentEndNotificationTO tournamentEndNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (tournamentEndNotificationTo != null)
                            target.clanTournamentEnd = tournamentEndNotificationTo;
                        continue;
                    }
                case 27:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // The null check after the nested read guards only the assignment to
                        // globalChat. The StartSubItem and EndSubItem bracket always runs, so the
                        // reader's position stays correct even when nothing is stored.
                        com.torvinex.panda.proto.GlobalChatTO existing = instance.globalChat;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.GlobalChatTO globalChatTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (globalChatTo != null)
                            target.globalChat = globalChatTo;
                        continue;
                    }
                case 28:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 28 fills buildingUpgradeRewardTO from a BuildingUpgradeRewardTO
                        // payload. Its existing value, possibly null, is passed in first, as in
                        // every other nested case.
                        com.torvinex.panda.proto.BuildingUpgradeRewardTO existing = instance.buildingUpgradeRewardTO;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.BuildingUpgradeRewardTO upgradeRewardTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (upgradeRewardTo != null)
                            target.buildingUpgradeRewardTO = upgradeRewardTo;
                        continue;
                    }
                case 29:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // xpRewardNotification is merged the same way. target aliases instance, so
                        // the assignment below updates the object this method will return.
                        com.torvinex.panda.proto.XpRewardNotificationTO existing = instance.xpRewardNotification;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.XpRewardNotificationTO notificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (notificationTo != null)
                            target.xpRewardNotification = notificationTo;
                        continue;
                    }
                case 30:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 30 is the last of the low nested-message block. The nested type
                        // ForcedRespecDueToPerksVersionMismatchNotificationTO has its own
                        // overload; the long name affects nothing but readability.
                        com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO existing = instance.forcedRespecDueToPerksVersionMismatchNotification;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO notificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (notificationTo != null)
                            target.forcedRespecDueToPerksVersionMismatchNotification = notificationTo;
                        continue;
                    }
                // Field numbers 31 to 499 have no case, so any of them falls to the default branch
                // and is kept as extension data. Field 500 itself fills
                // adminTrophyAdjustNotification.
                case 500:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO existing = instance.adminTrophyAdjustNotification;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO notificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (notificationTo != null)
                            target.adminTrophyAdjustNotification = notificationTo;
                        continue;
                    }
                case 501:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 501 carries adminSkillPointsAdjustNotification, while enum value
                        // 501 is AdminTrophyAdjust and enum value 502 is AdminSkillPointsAdjust.
                        // Adding a case here must follow the field numbering, not the enum
                        // numbering.
                        com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO existing = instance.adminSkillPointsAdjustNotification;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO notificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (notificationTo != null)
                            target.adminSkillPointsAdjustNotification = notificationTo;
                        continue;
                    }
                case 502:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 502 fills adminRespecNotification, which pairs by name with enum
                        // value 503, AdminRespec. This reflects the offset between the two admin
                        // numberings already noted in the enum switch.
                        com.torvinex.panda.proto.AdminRespecNotificationTO existing = instance.adminRespecNotification;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.AdminRespecNotificationTO notificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (notificationTo != null)
                            target.adminRespecNotification = notificationTo;
                        continue;
                    }
                case 1000:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 1000 fills message from a MessageTO payload. Numbers from 503 to
                        // 999 have no case and go to extension data.
                        com.torvinex.panda.proto.MessageTO existing = instance.message;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.MessageTO messageTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (messageTo != null)
                            target.message = messageTo;
                        continue;
                    }
                case 1001:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // troopRequest is decoded from a TroopRequestTO. A null result from the
                        // nested read keeps any earlier troopRequest on a merged instance.
                        com.torvinex.panda.proto.TroopRequestTO existing = instance.troopRequest;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.TroopRequestTO troopRequestTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (troopRequestTo != null)
                            target.troopRequest = troopRequestTo;
                        continue;
                    }
                case 1002:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // clanLevelUp follows the same bracketed decode; the only per-field
                        // differences between these cases are the property read, the nested type
                        // and the property written.
                        com.torvinex.panda.proto.ClanLevelUpTO existing = instance.clanLevelUp;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanLevelUpTO clanLevelUpTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (clanLevelUpTo != null)
                            target.clanLevelUp = clanLevelUpTo;
                        continue;
                    }
                case 1003:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 1003 is stored in membershipChange with the type MembershipTO. The
                        // property name and type differ in wording, but only the type decides
                        // which overload runs.
                        com.torvinex.panda.proto.MembershipTO existing = instance.membershipChange;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.MembershipTO membershipTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (membershipTo != null)
                            target.membershipChange = membershipTo;
                        continue;
                    }
                case 1004:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // The three war fields use three distinct nested types: warStarted uses
                        // ClanWarTO, warFinished uses ClanWarFinishedTO at 1005 and warDeclared
                        // uses ClanWarDeclaredTO at 1006.
                        com.torvinex.panda.proto.ClanWarTO existing = instance.warStarted;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanWarTO clanWarTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (clanWarTo != null)
                            target.warStarted = clanWarTo;
                        continue;
                    }
                case 1005:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // warFinished has its own existing value passed in. A stream carrying both
                        // 1004 and 1005 sets two separate properties, and neither read touches the
                        // other.
                        com.torvinex.panda.proto.ClanWarFinishedTO existing = instance.warFinished;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanWarFinishedTO warFinishedTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (warFinishedTo != null)
                            target.warFinished = warFinishedTo;
                        continue;
                    }
                case 1006:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // warDeclared completes the war group. Like the others, it only changes
                        // when its nested read returns a non-null object.
                        com.torvinex.panda.proto.ClanWarDeclaredTO existing = instance.warDeclared;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanWarDeclaredTO warDeclaredTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (warDeclaredTo != null)
                            target.warDeclared = warDeclaredTo;
                        continue;
                    }
                case 1007:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 1007 fills chat from a ChatTO payload, while field 27 fills
                        // globalChat from a GlobalChatTO payload. The two chat properties are
                        // independent.
                        com.torvinex.panda.proto.ChatTO existing = instance.chat;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ChatTO chatTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (chatTo != null)
                            target.chat = chatTo;
                        continue;
                    }
                case 1008:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // membershipRequest uses ClanMembershipRequestTO. The processed form at
                        // field 5006 uses ClanMembershipRequestResultTO and a different property,
                        // so the two are never merged into each other.
                        com.torvinex.panda.proto.ClanMembershipRequestTO existing = instance.membershipRequest;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanMembershipRequestTO membershipRequestTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (membershipRequestTo != null)
                            target.membershipRequest = membershipRequestTo;
                        continue;
                    }
                case 1009:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // sharedBattle is read from a SharedBattleTO with the shared StartSubItem,
                        // Read and EndSubItem sequence and the null-guarded store.
                        com.torvinex.panda.proto.SharedBattleTO existing = instance.sharedBattle;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.SharedBattleTO sharedBattleTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (sharedBattleTo != null)
                            target.sharedBattle = sharedBattleTo;
                        continue;
                    }
                case 1010:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Fields 1010 and 1011 share the type ContestTO, so the same overload
                        // decodes both. Each passes in its own property's current value,
                        // contestStarted here and contestFinished next, so the two objects stay
                        // separate.
                        com.torvinex.panda.proto.ContestTO existing = instance.contestStarted;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ContestTO contestTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (contestTo != null)
                            target.contestStarted = contestTo;
                        continue;
                    }
                case 1011:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // contestFinished is merged from its own existing value, not from
                        // contestStarted, even though both are ContestTO.
                        com.torvinex.panda.proto.ContestTO existing = instance.contestFinished;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ContestTO contestTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (contestTo != null)
                            target.contestFinished = contestTo;
                        continue;
                    }
                case 1012:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // contestResult uses the distinct ContestResultTO type. Field numbers 1015
                        // to 2000 have no case and fall to extension data.
                        com.torvinex.panda.proto.ContestResultTO existing = instance.contestResult;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ContestResultTO contestResultTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (contestResultTo != null)
                            target.contestResult = contestResultTo;
                        continue;
                    }
                case 1013:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // territoryWarStarted is read from TerritoryWarStartNotificationTO. Its
                        // finished counterpart at field 1014 uses
                        // TerritoryWarFinishedNotificationTO.
                        com.torvinex.panda.proto.TerritoryWarStartNotificationTO existing = instance.territoryWarStarted;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.TerritoryWarStartNotificationTO warStartNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (warStartNotificationTo != null)
                            target.territoryWarStarted = warStartNotificationTo;
                        continue;
                    }
                case 1014:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // territoryWarFinished is stored only when its nested read returns
                        // non-null, so an earlier value survives a null result.
                        com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO existing = instance.territoryWarFinished;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO finishedNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (finishedNotificationTo != null)
                            target.territoryWarFinished = finishedNotificationTo;
                        continue;
                    }
                case 2001:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 2001 is the only case between 1014 and 5001. It fills
                        // personalTournamentEnd, and every other number in that span is preserved
                        // through the default branch.
                        com.torvinex.panda.proto.PersonalTournamentEndNotificationTO existing = instance.personalTournamentEnd;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.PersonalTournamentEndNotificationTO endNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (endNotificationTo != null)
                            target.personalTournamentEnd = endNotificationTo;
                        continue;
                    }
                case 5001:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 5001 fills clanRolesChanged from a ClanRoleChangeTO. Fields 2002
                        // to 5000 have no case and are kept as extension data.
                        com.torvinex.panda.proto.ClanRoleChangeTO existing = instance.clanRolesChanged;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanRoleChangeTO clanRoleChangeTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (clanRoleChangeTo != null)
                            target.clanRolesChanged = clanRoleChangeTo;
                        continue;
                    }
                case 5002:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // clanSettingsUpdated follows the standard nested sequence; existing may
                        // be null on a fresh instance, and the nested overload receives it as is.
                        com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO existing = instance.clanSettingsUpdated;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO notificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (notificationTo != null)
                            target.clanSettingsUpdated = notificationTo;
                        continue;
                    }
                case 5003:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // clanXpChange is decoded from ClanXpChangeTO. Repeated occurrences of
                        // field 5003 each receive the object the previous one left behind.
                        com.torvinex.panda.proto.ClanXpChangeTO existing = instance.clanXpChange;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanXpChangeTO clanXpChangeTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (clanXpChangeTo != null)
                            target.clanXpChange = clanXpChangeTo;
                        continue;
                    }
                case 5004:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // clanWarFlagChange uses ClanWarFlagChangeNotificationTO; a null nested
                        // result keeps the previous value.
                        com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO existing = instance.clanWarFlagChange;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO flagChangeNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (flagChangeNotificationTo != null)
                            target.clanWarFlagChange = flagChangeNotificationTo;
                        continue;
                    }
                case 5005:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // troopDonation is read from TroopDonationNotificationTO. It is a separate
                        // property from troopRequest at field 1001.
                        com.torvinex.panda.proto.TroopDonationNotificationTO existing = instance.troopDonation;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.TroopDonationNotificationTO donationNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (donationNotificationTo != null)
                            target.troopDonation = donationNotificationTo;
                        continue;
                    }
                case 5006:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 5006 is stored in processedMembershipRequest with type
                        // ClanMembershipRequestResultTO. The property name is singular while the
                        // enum member at 5006 is ProcessedMembershipRequests; only the property is
                        // set here.
                        com.torvinex.panda.proto.ClanMembershipRequestResultTO existing = instance.processedMembershipRequest;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanMembershipRequestResultTO requestResultTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (requestResultTo != null)
                            target.processedMembershipRequest = requestResultTo;
                        continue;
                    }
                case 5007:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 5007 fills recruitment from ClanRecruitmenChangeNotificationTO.
                        // The type name is used exactly as declared, and the overload is resolved
                        // from it.
                        com.torvinex.panda.proto.ClanRecruitmenChangeNotificationTO existing = instance.recruitment;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanRecruitmenChangeNotificationTO recruitmenChangeNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (recruitmenChangeNotificationTo != null)
                            target.recruitment = recruitmenChangeNotificationTo;
                        continue;
                    }
                case 5008:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // clanTrophyChange is decoded from ClanTrophyChangeNotificationTO using
                        // the same bracket and null-guarded store.
                        com.torvinex.panda.proto.ClanTrophyChangeNotificationTO existing = instance.clanTrophyChange;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanTrophyChangeNotificationTO trophyChangeNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (trophyChangeNotificationTo != null)
                            target.clanTrophyChange = trophyChangeNotificationTo;
                        continue;
                    }
                case 5009:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // clanContestChange uses ClanContestChangeNotificationTO and is
                        // independent of the contestStarted, contestFinished and contestResult
                        // properties above.
                        com.torvinex.panda.proto.ClanContestChangeNotificationTO existing = instance.clanContestChange;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanContestChangeNotificationTO contestChangeNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (contestChangeNotificationTo != null)
                            target.clanContestChange = contestChangeNotificationTo;
                        continue;
                    }
                case 5010:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // playerOnlineStatus is read from PlayerOnlineStatusTO and assigned only
                        // when the nested read returns an object.
                        com.torvinex.panda.proto.PlayerOnlineStatusTO existing = instance.playerOnlineStatus;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.PlayerOnlineStatusTO onlineStatusTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (onlineStatusTo != null)
                            target.playerOnlineStatus = onlineStatusTo;
                        continue;
                    }
                case 5011:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // The territory node pair at 5011 and 5012 use distinct nested types for
                        // the clan change and the weapon change, so each has its own overload.
                        com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO existing = instance.territoryNodeClanChange;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO clanChangeNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (clanChangeNotificationTo != null)
                            target.territoryNodeClanChange = clanChangeNotificationTo;
                        continue;
                    }
                case 5012:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // territoryNodeWeaponChange is merged from its current value, exactly like
                        // territoryNodeClanChange in field 5011.
                        com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO existing = instance.territoryNodeWeaponChange;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO weaponChangeNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (weaponChangeNotificationTo != null)
                            target.territoryNodeWeaponChange = weaponChangeNotificationTo;
                        continue;
                    }
                case 5013:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 5013 is stored in warchestUpdate, spelled with a lower-case c,
                        // from a WarChestTO payload.
                        com.torvinex.panda.proto.WarChestTO existing = instance.warchestUpdate;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.WarChestTO warChestTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (warChestTo != null)
                            target.warchestUpdate = warChestTo;
                        continue;
                    }
                case 5014:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // clanTotalCastleLevelChange is decoded from ClanTotalCastleLevelChangeTO
                        // with the usual bracket.
                        com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO existing = instance.clanTotalCastleLevelChange;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO levelChangeTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (levelChangeTo != null)
                            target.clanTotalCastleLevelChange = levelChangeTo;
                        continue;
                    }
                case 5015:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        com.torvinex.panda.proto.NotificationTO target = instance;
                        // Field 5015 is the highest listed field number. Anything above it, like
                        // every gap below it, reaches the default branch.
                        com.torvinex.panda.proto.VideoRewardNotificationTO existing = instance.videoReward;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.panda.proto.VideoRewardNotificationTO rewardNotificationTo = Read(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (rewardNotificationTo != null)
                            target.videoReward = rewardNotificationTo;
                        continue;
                    }
                default:
                    {
                        // The object is created here too, so a stream made up only of unknown
                        // fields still yields an instance that can hold the extension data.
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.NotificationTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // AppendExtensionData reads the current field's payload and keeps it in
                        // the instance's extension data instead of discarding it. The cast
                        // requires NotificationTO to implement IExtensible.
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                    }
            }
        }
        // Reached with instance still null only when the loop saw no fields at all, for example an
        // empty nested region. The caller then gets a new, registered object with default values
        // instead of null.
        if (instance == null)
        {
            instance = new com.torvinex.panda.proto.NotificationTO();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        // When the caller passed an instance, this is that same reference with the decoded fields
        // merged into it, so callers that keep their own reference also see the merged values.
        return instance;
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
