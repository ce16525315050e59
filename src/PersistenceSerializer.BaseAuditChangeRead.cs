/*
 * Deserializes one BaseAuditChange message from a protobuf-net ProtoReader. It reads field headers
 * in a loop until the reader reports the end of the current message. Scalar fields go straight
 * onto the object. Field 2 is turned from a wire integer into an AuditChangeType member through an
 * explicit table. Fields 8 to 11 collect runs of repeated nested records, and most numbers from
 * 100 upward each decode one nested message through the matching Read overload of this partial
 * class. The target object is created and registered with the reader only when the first field
 * needs it, or at the end if no field arrived, so a non-null instance is returned; unrecognised
 * field numbers are kept on it as extension data instead of being dropped.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Takes an existing instance to merge into, or null to build a new one, and returns whichever
    /// instance received the data. When a BaseAuditChange is itself nested, the caller has to
    /// bracket this call with StartSubItem and EndSubItem, the way this method brackets its own
    /// nested reads, so that ReadFieldHeader stops at the nested record's length boundary instead
    /// of running into the parent's fields. Fields that occur more than once follow protobuf merge
    /// rules here: scalar fields and the type keep the last value read, and nested messages merge
    /// into the instance already present.
    /// </summary>
    private static global::com.torvinex.panda.proto.BaseAuditChange Read(global::com.torvinex.panda.proto.BaseAuditChange obj, global::ProtoBuf.ProtoReader reader)
    {
        // Holds the member chosen for field 2. It is declared outside the loop, so if field 2
        // appears twice the second occurrence overwrites both this local and the property, giving
        // last-value-wins. Every listed case assigns it before it is stored; the default branch
        // throws instead.
        global::com.torvinex.panda.proto.AuditChangeType changeType = default(global::com.torvinex.panda.proto.AuditChangeType);
        int field;
        // ReadFieldHeader returns the next field number and records its wire type for the Read
        // call that follows. It returns 0 at the end of the current sub-item or of the stream,
        // which ends the loop. Fields may arrive in any order, and each case is decoded without
        // reference to the others, so nested records can come before or after the type field.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Scratch integer shared by several cases: in case 2 it holds the raw enum value, and
            // in cases 8 to 11 it holds the field number that the inner loops keep matching
            // against.
            int number;
            // Dispatches on field number. Handled numbers are 2 to 11, and 100 to 188 except 102,
            // 123 and 127. Every other number, including 1 and everything from 12 to 99, goes to
            // the default branch and is kept as extension data.
            switch (field)
            {
            // Field 2 carries the change type as a varint. With wire value 29 the record is the
            // two bytes 0x10 0x1D: 0x10 is field 2 shifted left three bits with wire type 0, and
            // 0x1D is 29.
            case 2:
                // The object is created by whichever field arrives first rather than up front, so
                // a caller that passed an existing instance gets that instance filled in place.
                // This check therefore opens every case, including the default branch.
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    // The new instance is registered with the reader straight after creation,
                    // before any of its fields are read, which is what protobuf-net's reference
                    // tracking relies on to find this object if it is referred to again later in
                    // the stream.
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Local alias of obj; the chosen enum member is stored through it after the switch
                // below.
                global::com.torvinex.panda.proto.BaseAuditChange baseAuditChange = obj;
                // ReadInt32 decodes according to the wire type recorded by the header. Values
                // above 127 need more than one varint byte: 401 is sent as 0x91 0x03, that is the
                // low seven bits 0x11 with the continuation bit set, then 401 shifted right by
                // seven, which is 3.
                number = reader.ReadInt32();
                // Wire values are translated by explicit cases rather than a cast. The numbers on
                // the wire therefore need not match the numeric values of the C# enum, and a value
                // missing from this table is rejected instead of becoming an undefined enum value.
                // Case order does not matter to a switch; 16 and 17, for instance, sit between
                // higher numbers. Wire 29 becomes PayToSkipProductionQueueType, while wire 3,
                // which has no case, reaches the default branch and throws.
                switch (number)
                {
                // Wire 0 maps to UnknownAuditType, so a sender that writes the zero value
                // explicitly still decodes instead of hitting the exception.
                case 0: changeType = global::com.torvinex.panda.proto.AuditChangeType.UnknownAuditType; break;
                case 11: changeType = global::com.torvinex.panda.proto.AuditChangeType.SaveProgressType; break;
                case 12: changeType = global::com.torvinex.panda.proto.AuditChangeType.SaveBattleType; break;
                case 14: changeType = global::com.torvinex.panda.proto.AuditChangeType.BuyBuildingType; break;
                case 15: changeType = global::com.torvinex.panda.proto.AuditChangeType.UpgradeBuilding; break;
                case 18: changeType = global::com.torvinex.panda.proto.AuditChangeType.PayToSkipBuilding; break;
                case 21: changeType = global::com.torvinex.panda.proto.AuditChangeType.ResourceCollect; break;
                case 29: changeType = global::com.torvinex.panda.proto.AuditChangeType.PayToSkipProductionQueueType; break;
                case 36: changeType = global::com.torvinex.panda.proto.AuditChangeType.PayForBattleType; break;
                // Wire values here are not in ascending order; 16 and 17 are placed among higher
                // values, and only the mapping itself matters.
                case 16: changeType = global::com.torvinex.panda.proto.AuditChangeType.UpdateActiveTime; break;
                case 65: changeType = global::com.torvinex.panda.proto.AuditChangeType.SkipTroopRequestType; break;
                case 66: changeType = global::com.torvinex.panda.proto.AuditChangeType.BuyShieldType; break;
                case 72: changeType = global::com.torvinex.panda.proto.AuditChangeType.ClaimViralType; break;
                case 17: changeType = global::com.torvinex.panda.proto.AuditChangeType.RequestTroops; break;
                case 75: changeType = global::com.torvinex.panda.proto.AuditChangeType.PayToSkipSharedProductionQueueType; break;
                case 78: changeType = global::com.torvinex.panda.proto.AuditChangeType.BoostBuildingType; break;
                case 19: changeType = global::com.torvinex.panda.proto.AuditChangeType.RequestJoinClanType; break;
                case 20: changeType = global::com.torvinex.panda.proto.AuditChangeType.ApproveJoinClanType; break;
                case 83: changeType = global::com.torvinex.panda.proto.AuditChangeType.SelectBadgeType; break;
                case 86: changeType = global::com.torvinex.panda.proto.AuditChangeType.SkipHeroRechargeType; break;
                case 22: changeType = global::com.torvinex.panda.proto.AuditChangeType.DeclineJoinClanType; break;
                case 23: changeType = global::com.torvinex.panda.proto.AuditChangeType.KickFromnClanType; break;
                case 24: changeType = global::com.torvinex.panda.proto.AuditChangeType.InviteToJoinClanType; break;
                case 25: changeType = global::com.torvinex.panda.proto.AuditChangeType.StartUpgradingTroopType; break;
                case 26: changeType = global::com.torvinex.panda.proto.AuditChangeType.MoveBuildingsAuditChangeType; break;
                case 27: changeType = global::com.torvinex.panda.proto.AuditChangeType.FinishUpgradeBuildingType; break;
                case 28: changeType = global::com.torvinex.panda.proto.AuditChangeType.FinishUpgradeTroopType; break;
                case 92: changeType = global::com.torvinex.panda.proto.AuditChangeType.ClaimConversionType; break;
                case 30: changeType = global::com.torvinex.panda.proto.AuditChangeType.StartTrainingTroopType; break;
                case 31: changeType = global::com.torvinex.panda.proto.AuditChangeType.FinishTrainingTroopType; break;
                case 32: changeType = global::com.torvinex.panda.proto.AuditChangeType.LevelUpType; break;
                case 33: changeType = global::com.torvinex.panda.proto.AuditChangeType.DestroyBuildingType; break;
                case 35: changeType = global::com.torvinex.panda.proto.AuditChangeType.ClaimCollectionRewardType; break;
                case 93: changeType = global::com.torvinex.panda.proto.AuditChangeType.SkipConversionType; break;
                case 37: changeType = global::com.torvinex.panda.proto.AuditChangeType.UnqueueNextProductionItemType; break;
                case 39: changeType = global::com.torvinex.panda.proto.AuditChangeType.CompleteNodeType; break;
                case 40: changeType = global::com.torvinex.panda.proto.AuditChangeType.RefillTrapType; break;
                case 41: changeType = global::com.torvinex.panda.proto.AuditChangeType.BuyResourceType; break;
                case 42: changeType = global::com.torvinex.panda.proto.AuditChangeType.DeclareWarType; break;
                // Wire values 401 and 402 lie far outside the two-digit range of the other cases;
                // each takes a two-byte varint.
                case 401: changeType = global::com.torvinex.panda.proto.AuditChangeType.ProcessQueuedNotificationType; break;
                case 44: changeType = global::com.torvinex.panda.proto.AuditChangeType.SendChatType; break;
                case 45: changeType = global::com.torvinex.panda.proto.AuditChangeType.RegisterForPushType; break;
                case 46: changeType = global::com.torvinex.panda.proto.AuditChangeType.DonateTroopType; break;
                case 47: changeType = global::com.torvinex.panda.proto.AuditChangeType.RemoveItemFromProductionQueueType; break;
                case 48: changeType = global::com.torvinex.panda.proto.AuditChangeType.SaveOnboardingFlagsType; break;
                case 49: changeType = global::com.torvinex.panda.proto.AuditChangeType.PromoteToElderType; break;
                case 50: changeType = global::com.torvinex.panda.proto.AuditChangeType.DemoteFromElderType; break;
                case 51: changeType = global::com.torvinex.panda.proto.AuditChangeType.UpdateClanSettingsType; break;
                case 52: changeType = global::com.torvinex.panda.proto.AuditChangeType.RemoveObstacle; break;
                case 53: changeType = global::com.torvinex.panda.proto.AuditChangeType.StartRemovingObstacle; break;
                case 54: changeType = global::com.torvinex.panda.proto.AuditChangeType.RefreshNodeRewardsType; break;
                case 55: changeType = global::com.torvinex.panda.proto.AuditChangeType.ReportToCSAgentType; break;
                case 56: changeType = global::com.torvinex.panda.proto.AuditChangeType.BattleStartType; break;
                case 57: changeType = global::com.torvinex.panda.proto.AuditChangeType.BattleUpdateType; break;
                case 58: changeType = global::com.torvinex.panda.proto.AuditChangeType.GiveUpPickedDefenderType; break;
                case 59: changeType = global::com.torvinex.panda.proto.AuditChangeType.TopUpTroopsType; break;
                case 60: changeType = global::com.torvinex.panda.proto.AuditChangeType.StartRecruitmentType; break;
                case 61: changeType = global::com.torvinex.panda.proto.AuditChangeType.ShareLastBattleType; break;
                case 62: changeType = global::com.torvinex.panda.proto.AuditChangeType.ChangeRoleType; break;
                case 63: changeType = global::com.torvinex.panda.proto.AuditChangeType.SellBuildingType; break;
                case 64: changeType = global::com.torvinex.panda.proto.AuditChangeType.ValidateEndOfWarType; break;
                case 94: changeType = global::com.torvinex.panda.proto.AuditChangeType.SendGlobalChatType; break;
                case 95: changeType = global::com.torvinex.panda.proto.AuditChangeType.SetPackLastPopUpTimeType; break;
                case 67: changeType = global::com.torvinex.panda.proto.AuditChangeType.ValidateEndOfContestType; break;
                case 68: changeType = global::com.torvinex.panda.proto.AuditChangeType.SwitchBuildingVariantType; break;
                case 69: changeType = global::com.torvinex.panda.proto.AuditChangeType.UpdateProfileSettingType; break;
                case 70: changeType = global::com.torvinex.panda.proto.AuditChangeType.SwitchTroopVariantType; break;
                case 71: changeType = global::com.torvinex.panda.proto.AuditChangeType.UnlockStarterPackType; break;
                case 96: changeType = global::com.torvinex.panda.proto.AuditChangeType.SkipCampCooldownType; break;
                case 73: changeType = global::com.torvinex.panda.proto.AuditChangeType.ValidateEndOfTournamentType; break;
                case 74: changeType = global::com.torvinex.panda.proto.AuditChangeType.ChangeHomelandType; break;
                case 97: changeType = global::com.torvinex.panda.proto.AuditChangeType.ReportOffensiveGlobalChatType; break;
                case 76: changeType = global::com.torvinex.panda.proto.AuditChangeType.RallyTheAlliance; break;
                case 77: changeType = global::com.torvinex.panda.proto.AuditChangeType.FinaliseTerritoryNodeType; break;
                case 98: changeType = global::com.torvinex.panda.proto.AuditChangeType.GainPerkType; break;
                case 79: changeType = global::com.torvinex.panda.proto.AuditChangeType.RechargeEnergyType; break;
                case 80: changeType = global::com.torvinex.panda.proto.AuditChangeType.BuyRewardTokenType; break;
                case 81: changeType = global::com.torvinex.panda.proto.AuditChangeType.EnrollLeagueType; break;
                case 82: changeType = global::com.torvinex.panda.proto.AuditChangeType.UnlockBadgeType; break;
                case 99: changeType = global::com.torvinex.panda.proto.AuditChangeType.UpgradeCanvasSize; break;
                case 84: changeType = global::com.torvinex.panda.proto.AuditChangeType.ValidateEndOfLeagueType; break;
                case 85: changeType = global::com.torvinex.panda.proto.AuditChangeType.SelectHeroType; break;
                case 402: changeType = global::com.torvinex.panda.proto.AuditChangeType.ProcessClanRelatedNotificationType; break;
                case 87: changeType = global::com.torvinex.panda.proto.AuditChangeType.StartUpgradingHeroType; break;
                case 88: changeType = global::com.torvinex.panda.proto.AuditChangeType.SkipUpgradingHeroType; break;
                case 89: changeType = global::com.torvinex.panda.proto.AuditChangeType.FinishUpgradingHeroType; break;
                case 90: changeType = global::com.torvinex.panda.proto.AuditChangeType.SetHeroDefenceEnabledType; break;
                case 91: changeType = global::com.torvinex.panda.proto.AuditChangeType.StartConversionType; break;
                default:
                    // An unlisted value stops the whole read: ThrowEnumException raises an
                    // exception that names the enum type and the offending value. Nothing after it
                    // in the message is decoded, and the partly filled object is not returned to
                    // the caller.
                    reader.ThrowEnumException(typeof(global::com.torvinex.panda.proto.AuditChangeType), number);
                    break;
                }
                // Stored once after the switch so that each branch only has to choose a member;
                // the alias refers to the same object as obj.
                baseAuditChange.type = changeType;
                break;
            // Field 3 is read as a signed 64-bit value into auditChangeTime. No unit conversion or
            // range check is applied, so whatever the sender wrote is stored as it is.
            case 3:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.auditChangeTime = reader.ReadInt64();
                break;
            // Fields 4 to 7 are plain 32-bit integers holding before and after values for xp and
            // level. Each is stored on its own; nothing here checks that an after value is not
            // below its before value, or that both halves of a pair were present.
            case 4:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.xpBefore = reader.ReadInt32();
                break;
            // Field 5 pairs with field 4. If only one of them arrives, the other keeps whatever
            // value the object held when this method was called.
            case 5:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.xpAfter = reader.ReadInt32();
                break;
            case 6:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.levelBefore = reader.ReadInt32();
                break;
            // Fields 6 and 7 behave the same way for levelBefore and levelAfter, each written only
            // when its own record appears.
            case 7:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.levelAfter = reader.ReadInt32();
                break;
            // Field 8 is a repeated nested ResourceTO, sent unpacked. Each element is its own
            // length-delimited record with tag byte 66, which is (8 << 3) | 2.
            case 8:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The list already held by the object is taken first, so that elements from
                // separate runs of field 8 within one message accumulate instead of replacing one
                // another, in line with protobuf merge rules for repeated fields.
                List<global::com.torvinex.panda.proto.ResourceTO> resources = obj.resourcesBefore;
                if (resources == null)
                {
                    resources = new List<global::com.torvinex.panda.proto.ResourceTO>();
                }
                // Captures the current field number, 8 here, so that the loop below keeps
                // consuming elements only while the next header carries that same number.
                number = reader.FieldNumber;
                // The outer loop has already read the first element's header, so a do-while reads
                // at least one element before testing whether more follow.
                do
                {
                    // StartSubItem reads the element's length prefix and limits the reader to that
                    // many bytes, so the nested Read sees the end of the element as the end of its
                    // message.
                    SubItemToken itemToken = ProtoReader.StartSubItem(reader);
                    // Passing null makes the ResourceTO overload build a new instance for every
                    // element, instead of merging successive elements into one object; the cast
                    // picks that overload.
                    global::com.torvinex.panda.proto.ResourceTO resource = Read((global::com.torvinex.panda.proto.ResourceTO)null, reader);
                    // EndSubItem has to run before the next header is read. It checks that the
                    // nested Read consumed exactly the declared length and restores the outer
                    // limit, and it throws if the lengths disagree.
                    ProtoReader.EndSubItem(itemToken, reader);
                    resources.Add(resource);
                }
                while (reader.TryReadFieldHeader(number));
                break;
            // Field 9 repeats the field 8 procedure for resourcesAfter, with tag byte 74, which is
            // (9 << 3) | 2.
            case 9:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The resources local is reused from case 8's section. All sections of a C# switch
                // share one scope, so only an assignment is needed here, not a new declaration.
                resources = obj.resourcesAfter;
                if (resources == null)
                {
                    resources = new List<global::com.torvinex.panda.proto.ResourceTO>();
                }
                // number is reset to 9, so the inner loop stops at the first header that is not
                // field 9.
                number = reader.FieldNumber;
                do
                {
                    SubItemToken itemToken = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.panda.proto.ResourceTO resource = Read((global::com.torvinex.panda.proto.ResourceTO)null, reader);
                    ProtoReader.EndSubItem(itemToken, reader);
                    resources.Add(resource);
                }
                while (reader.TryReadFieldHeader(number));
                break;
            // Field 10 collects TroopTO elements for troopsBefore through the same
            // element-by-element loop, each element a separate length-delimited record.
            case 10:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<global::com.torvinex.panda.proto.TroopTO> troops = obj.troopsBefore;
                if (troops == null)
                {
                    troops = new List<global::com.torvinex.panda.proto.TroopTO>();
                }
                number = reader.FieldNumber;
                do
                {
                    SubItemToken itemToken = ProtoReader.StartSubItem(reader);
                    // Null again yields one new TroopTO per element instead of merging elements
                    // together.
                    global::com.torvinex.panda.proto.TroopTO troop = Read((global::com.torvinex.panda.proto.TroopTO)null, reader);
                    ProtoReader.EndSubItem(itemToken, reader);
                    troops.Add(troop);
                }
                while (reader.TryReadFieldHeader(number));
                break;
            // Field 11 fills troopsAfter in the same way; its tag byte is (11 << 3) | 2 = 90.
            case 11:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The troops local declared in case 10's section is reused here, for the same
                // shared-scope reason as resources.
                troops = obj.troopsAfter;
                if (troops == null)
                {
                    troops = new List<global::com.torvinex.panda.proto.TroopTO>();
                }
                number = reader.FieldNumber;
                do
                {
                    SubItemToken itemToken = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.panda.proto.TroopTO troop = Read((global::com.torvinex.panda.proto.TroopTO)null, reader);
                    ProtoReader.EndSubItem(itemToken, reader);
                    troops.Add(troop);
                }
                while (reader.TryReadFieldHeader(number));
                break;
            // Field 100 is the first of the single nested-message fields. From field 16 upward a
            // tag needs two varint bytes: (100 << 3) | 2 = 802 is sent as 0xA2 0x06.
            case 100:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The current saveProgress, which may be null, is handed to the nested Read. A
                // second field-100 record then merges into the first instead of replacing it, as
                // protobuf merge semantics require.
                global::com.torvinex.panda.proto.SaveProgressAuditChange saveProgress = obj.saveProgress;
                // token is declared here and reused by every later nested-message case, since all
                // switch sections share one scope.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // The Read overload is chosen by the static type of the argument,
                // SaveProgressAuditChange. It fills the instance it is given, or produces one when
                // given null.
                global::com.torvinex.panda.proto.SaveProgressAuditChange saveProgressAuditChange = Read(saveProgress, reader);
                ProtoReader.EndSubItem(token, reader);
                // The property is assigned only when the nested Read returned something, so an
                // existing value is never overwritten with null. On a first occurrence this is
                // what attaches the newly built instance to obj.
                if (saveProgressAuditChange != null)
                {
                    obj.saveProgress = saveProgressAuditChange;
                }
                break;
            // Field 101 decodes saveBattle the same way. Setting it does not clear saveProgress or
            // any other nested property, so several of these sub-messages can be populated on one
            // object, and nothing in this method ties them to the value read from field 2.
            case 101:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SaveBattleAuditChange saveBattle = obj.saveBattle;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SaveBattleAuditChange saveBattleAuditChange = Read(saveBattle, reader);
                ProtoReader.EndSubItem(token, reader);
                if (saveBattleAuditChange != null)
                {
                    obj.saveBattle = saveBattleAuditChange;
                }
                break;
            // Field 102 has no case, so a record with that number falls to the default branch and
            // is stored as extension data. Field 103 fills buyBuilding.
            case 103:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.BuyBuildingAuditChange buyBuilding = obj.buyBuilding;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.BuyBuildingAuditChange buyBuildingAuditChange = Read(buyBuilding, reader);
                ProtoReader.EndSubItem(token, reader);
                if (buyBuildingAuditChange != null)
                {
                    obj.buyBuilding = buyBuildingAuditChange;
                }
                break;
            // Field 104 fills upgradeBuilding. With two 104 records in one message, the first
            // finds the property null, and the nested Read builds an instance that is then
            // attached; the second passes that instance in and merges its own fields into it.
            case 104:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.UpgradeBuildingAuditChange upgradeBuilding = obj.upgradeBuilding;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.UpgradeBuildingAuditChange upgradeBuildingAuditChange = Read(upgradeBuilding, reader);
                ProtoReader.EndSubItem(token, reader);
                if (upgradeBuildingAuditChange != null)
                {
                    obj.upgradeBuilding = upgradeBuildingAuditChange;
                }
                break;
            // Field 105 fills updateActiveTime. If no such record arrives, the property stays as
            // it was when this method was entered.
            case 105:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.UpdateActiveTimeAuditChange updateActiveTime = obj.updateActiveTime;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.UpdateActiveTimeAuditChange updateActiveTimeAuditChange = Read(updateActiveTime, reader);
                ProtoReader.EndSubItem(token, reader);
                if (updateActiveTimeAuditChange != null)
                {
                    obj.updateActiveTime = updateActiveTimeAuditChange;
                }
                break;
            // Field 106 fills requestTroops. The assignment comes after EndSubItem, so if that
            // call throws on a length mismatch, an instance read for a first occurrence is never
            // attached to obj.
            case 106:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.RequestTroopsAuditChange requestTroops = obj.requestTroops;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.RequestTroopsAuditChange requestTroopsAuditChange = Read(requestTroops, reader);
                ProtoReader.EndSubItem(token, reader);
                if (requestTroopsAuditChange != null)
                {
                    obj.requestTroops = requestTroopsAuditChange;
                }
                break;
            // Field 107 fills payToSkipBuilding, whose type is
            // PayToSkipBuildingUpgradeAuditChange; that type, not the property name, selects the
            // Read overload.
            case 107:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange payToSkipBuilding = obj.payToSkipBuilding;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange payToSkipBuildingUpgradeAuditChange = Read(payToSkipBuilding, reader);
                ProtoReader.EndSubItem(token, reader);
                if (payToSkipBuildingUpgradeAuditChange != null)
                {
                    obj.payToSkipBuilding = payToSkipBuildingUpgradeAuditChange;
                }
                break;
            // Field 108 fills requestJoinClan with a RequestJoinClan message.
            case 108:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.RequestJoinClan requestJoinClan = obj.requestJoinClan;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.RequestJoinClan readRequestJoinClan = Read(requestJoinClan, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readRequestJoinClan != null)
                {
                    obj.requestJoinClan = readRequestJoinClan;
                }
                break;
            // Field 109 fills approveJoinClan. The nested read works on the same ProtoReader, so
            // once EndSubItem returns the position has moved past the whole record and the next
            // ReadFieldHeader reads a sibling field.
            case 109:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ApproveJoinClan approveJoinClan = obj.approveJoinClan;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ApproveJoinClan readApproveJoinClan = Read(approveJoinClan, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readApproveJoinClan != null)
                {
                    obj.approveJoinClan = readApproveJoinClan;
                }
                break;
            // Field 110 fills resourceCollect, a single nested message, unlike the repeated
            // resource lists of fields 8 and 9.
            case 110:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ResourceCollectAuditChange resourceCollect = obj.resourceCollect;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ResourceCollectAuditChange resourceCollectAuditChange = Read(resourceCollect, reader);
                ProtoReader.EndSubItem(token, reader);
                if (resourceCollectAuditChange != null)
                {
                    obj.resourceCollect = resourceCollectAuditChange;
                }
                break;
            // Field 111 fills declineJoinClan with a DeclineJoinClan message.
            case 111:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.DeclineJoinClan declineJoinClan = obj.declineJoinClan;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.DeclineJoinClan readDeclineJoinClan = Read(declineJoinClan, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readDeclineJoinClan != null)
                {
                    obj.declineJoinClan = readDeclineJoinClan;
                }
                break;
            // Field 112 fills kickFronmClan with a KickFromClan message.
            case 112:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.KickFromClan kickFronmClan = obj.kickFronmClan;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.KickFromClan kickFromClan = Read(kickFronmClan, reader);
                ProtoReader.EndSubItem(token, reader);
                if (kickFromClan != null)
                {
                    obj.kickFronmClan = kickFromClan;
                }
                break;
            // Field 113 fills inviteToJoinClan. When the property is already set, the nested Read
            // works on that existing instance, so fields it has merged stay merged even if
            // EndSubItem later throws.
            case 113:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.InviteToJoinClan inviteToJoinClan = obj.inviteToJoinClan;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.InviteToJoinClan readInviteToJoinClan = Read(inviteToJoinClan, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readInviteToJoinClan != null)
                {
                    obj.inviteToJoinClan = readInviteToJoinClan;
                }
                break;
            // Field 114 fills startUpgradingTroop.
            case 114:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.StartUpgradingTroopAuditChange startUpgradingTroop = obj.startUpgradingTroop;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.StartUpgradingTroopAuditChange startUpgradingTroopAuditChange = Read(startUpgradingTroop, reader);
                ProtoReader.EndSubItem(token, reader);
                if (startUpgradingTroopAuditChange != null)
                {
                    obj.startUpgradingTroop = startUpgradingTroopAuditChange;
                }
                break;
            // Field 115 fills moveBuilding, whose type is MoveBuildingsAuditChange.
            case 115:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.MoveBuildingsAuditChange moveBuilding = obj.moveBuilding;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.MoveBuildingsAuditChange moveBuildingsAuditChange = Read(moveBuilding, reader);
                ProtoReader.EndSubItem(token, reader);
                if (moveBuildingsAuditChange != null)
                {
                    obj.moveBuilding = moveBuildingsAuditChange;
                }
                break;
            // Field 116 fills finishUpgradeBuilding.
            case 116:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.FinishUpgradeBuildingAuditChange finishUpgradeBuilding = obj.finishUpgradeBuilding;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.FinishUpgradeBuildingAuditChange finishUpgradeBuildingAuditChange = Read(finishUpgradeBuilding, reader);
                ProtoReader.EndSubItem(token, reader);
                if (finishUpgradeBuildingAuditChange != null)
                {
                    obj.finishUpgradeBuilding = finishUpgradeBuildingAuditChange;
                }
                break;
            // Field 117 fills finishUpgradeTroop, whose type is FinishUpgradingTroopAuditChange.
            case 117:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange finishUpgradeTroop = obj.finishUpgradeTroop;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange finishUpgradingTroopAuditChange = Read(finishUpgradeTroop, reader);
                ProtoReader.EndSubItem(token, reader);
                if (finishUpgradingTroopAuditChange != null)
                {
                    obj.finishUpgradeTroop = finishUpgradingTroopAuditChange;
                }
                break;
            // Field 118 fills payToSkipProductionQueue.
            case 118:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange payToSkipProductionQueue = obj.payToSkipProductionQueue;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange payToSkipProductionQueueAuditChange = Read(payToSkipProductionQueue, reader);
                ProtoReader.EndSubItem(token, reader);
                if (payToSkipProductionQueueAuditChange != null)
                {
                    obj.payToSkipProductionQueue = payToSkipProductionQueueAuditChange;
                }
                break;
            // Field 119 fills startTrainingTroop.
            case 119:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.StartTrainingTroopAuditChange startTrainingTroop = obj.startTrainingTroop;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.StartTrainingTroopAuditChange startTrainingTroopAuditChange = Read(startTrainingTroop, reader);
                ProtoReader.EndSubItem(token, reader);
                if (startTrainingTroopAuditChange != null)
                {
                    obj.startTrainingTroop = startTrainingTroopAuditChange;
                }
                break;
            // Field 120 fills finishTrainingTroop.
            case 120:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.FinishTrainingTroopAuditChange finishTrainingTroop = obj.finishTrainingTroop;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.FinishTrainingTroopAuditChange finishTrainingTroopAuditChange = Read(finishTrainingTroop, reader);
                ProtoReader.EndSubItem(token, reader);
                if (finishTrainingTroopAuditChange != null)
                {
                    obj.finishTrainingTroop = finishTrainingTroopAuditChange;
                }
                break;
            // Field 121 fills levelUp. This nested message is separate from the levelBefore and
            // levelAfter integers of fields 6 and 7; both may be present and are read
            // independently.
            case 121:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.LevelUpAuditChange levelUp = obj.levelUp;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.LevelUpAuditChange levelUpAuditChange = Read(levelUp, reader);
                ProtoReader.EndSubItem(token, reader);
                if (levelUpAuditChange != null)
                {
                    obj.levelUp = levelUpAuditChange;
                }
                break;
            // Field 122 fills destroyBuilding.
            case 122:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.DestroyBuildingAuditChange destroyBuilding = obj.destroyBuilding;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.DestroyBuildingAuditChange destroyBuildingAuditChange = Read(destroyBuilding, reader);
                ProtoReader.EndSubItem(token, reader);
                if (destroyBuildingAuditChange != null)
                {
                    obj.destroyBuilding = destroyBuildingAuditChange;
                }
                break;
            // Field 123 has no case and goes to extension data; field 124 fills
            // claimCollectionReward.
            case 124:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ClaimCollectionRewardAuditChange claimCollectionReward = obj.claimCollectionReward;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ClaimCollectionRewardAuditChange claimCollectionRewardAuditChange = Read(claimCollectionReward, reader);
                ProtoReader.EndSubItem(token, reader);
                if (claimCollectionRewardAuditChange != null)
                {
                    obj.claimCollectionReward = claimCollectionRewardAuditChange;
                }
                break;
            // Field 125 fills payForBattle.
            case 125:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.PayForBattleAuditChange payForBattle = obj.payForBattle;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.PayForBattleAuditChange payForBattleAuditChange = Read(payForBattle, reader);
                ProtoReader.EndSubItem(token, reader);
                if (payForBattleAuditChange != null)
                {
                    obj.payForBattle = payForBattleAuditChange;
                }
                break;
            // Field 126 fills unqueueNextProductionItem with an UnqueueNextProductionItem message.
            case 126:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.UnqueueNextProductionItem unqueueNextProductionItem = obj.unqueueNextProductionItem;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.UnqueueNextProductionItem readUnqueueNextProductionItem = Read(unqueueNextProductionItem, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readUnqueueNextProductionItem != null)
                {
                    obj.unqueueNextProductionItem = readUnqueueNextProductionItem;
                }
                break;
            // Field 127 has no case and is kept as extension data. Field 128 fills completeNode;
            // its tag (128 << 3) | 2 = 1026 is sent as 0x82 0x08.
            case 128:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.CompleteNodeAuditChange completeNode = obj.completeNode;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.CompleteNodeAuditChange completeNodeAuditChange = Read(completeNode, reader);
                ProtoReader.EndSubItem(token, reader);
                if (completeNodeAuditChange != null)
                {
                    obj.completeNode = completeNodeAuditChange;
                }
                break;
            // Field 129 fills refillTrap.
            case 129:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.RefillTrapAuditChange refillTrap = obj.refillTrap;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.RefillTrapAuditChange refillTrapAuditChange = Read(refillTrap, reader);
                ProtoReader.EndSubItem(token, reader);
                if (refillTrapAuditChange != null)
                {
                    obj.refillTrap = refillTrapAuditChange;
                }
                break;
            // Field 130 fills buyResource.
            case 130:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.BuyResourceAuditChange buyResource = obj.buyResource;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.BuyResourceAuditChange buyResourceAuditChange = Read(buyResource, reader);
                ProtoReader.EndSubItem(token, reader);
                if (buyResourceAuditChange != null)
                {
                    obj.buyResource = buyResourceAuditChange;
                }
                break;
            // Field 131 fills declareWar with a DeclareWar message.
            case 131:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.DeclareWar declareWar = obj.declareWar;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.DeclareWar readDeclareWar = Read(declareWar, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readDeclareWar != null)
                {
                    obj.declareWar = readDeclareWar;
                }
                break;
            // Field 132 fills processQueuedNotification. Field numbers and the wire values of the
            // type enum are separate numberings: this field is 132, while
            // ProcessQueuedNotificationType is read from wire value 401, and this method does not
            // link the two.
            case 132:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange processQueuedNotification = obj.processQueuedNotification;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange processQueuedNotificationAuditChange = Read(processQueuedNotification, reader);
                ProtoReader.EndSubItem(token, reader);
                if (processQueuedNotificationAuditChange != null)
                {
                    obj.processQueuedNotification = processQueuedNotificationAuditChange;
                }
                break;
            // Field 133 fills sendChat with a SendChat message.
            case 133:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SendChat sendChat = obj.sendChat;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SendChat readSendChat = Read(sendChat, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readSendChat != null)
                {
                    obj.sendChat = readSendChat;
                }
                break;
            // Field 134 fills registerForPush with a RegisterForPush message.
            case 134:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.RegisterForPush registerForPush = obj.registerForPush;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.RegisterForPush readRegisterForPush = Read(registerForPush, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readRegisterForPush != null)
                {
                    obj.registerForPush = readRegisterForPush;
                }
                break;
            // Field 135 fills donateTroop.
            case 135:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.DonateTroopAuditChange donateTroop = obj.donateTroop;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.DonateTroopAuditChange donateTroopAuditChange = Read(donateTroop, reader);
                ProtoReader.EndSubItem(token, reader);
                if (donateTroopAuditChange != null)
                {
                    obj.donateTroop = donateTroopAuditChange;
                }
                break;
            // Field 136 fills the property named RemoveItemFromProductionQueue, of type
            // RemoveItemFromProductionQueueAuditChange.
            case 136:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange removeItemFromProductionQueue = obj.RemoveItemFromProductionQueue;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange removeItemFromProductionQueueAuditChange = Read(removeItemFromProductionQueue, reader);
                ProtoReader.EndSubItem(token, reader);
                if (removeItemFromProductionQueueAuditChange != null)
                {
                    obj.RemoveItemFromProductionQueue = removeItemFromProductionQueueAuditChange;
                }
                break;
            // Field 137 fills the property named SaveOnboardingFlags, of type
            // SaveOnboardingFlagsAuditChange.
            case 137:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SaveOnboardingFlagsAuditChange saveOnboardingFlags = obj.SaveOnboardingFlags;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SaveOnboardingFlagsAuditChange saveOnboardingFlagsAuditChange = Read(saveOnboardingFlags, reader);
                ProtoReader.EndSubItem(token, reader);
                if (saveOnboardingFlagsAuditChange != null)
                {
                    obj.SaveOnboardingFlags = saveOnboardingFlagsAuditChange;
                }
                break;
            // Field 138 fills promoteToElder with a PromoteToElder message.
            case 138:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.PromoteToElder promoteToElder = obj.promoteToElder;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.PromoteToElder readPromoteToElder = Read(promoteToElder, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readPromoteToElder != null)
                {
                    obj.promoteToElder = readPromoteToElder;
                }
                break;
            // Field 139 fills demoteFromElder with a DemoteFromElder message.
            case 139:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.DemoteFromElder demoteFromElder = obj.demoteFromElder;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.DemoteFromElder readDemoteFromElder = Read(demoteFromElder, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readDemoteFromElder != null)
                {
                    obj.demoteFromElder = readDemoteFromElder;
                }
                break;
            // Field 140 fills updateClanSettings.
            case 140:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.UpdateClanSettingsAuditChange updateClanSettings = obj.updateClanSettings;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.UpdateClanSettingsAuditChange updateClanSettingsAuditChange = Read(updateClanSettings, reader);
                ProtoReader.EndSubItem(token, reader);
                if (updateClanSettingsAuditChange != null)
                {
                    obj.updateClanSettings = updateClanSettingsAuditChange;
                }
                break;
            // Field 141 fills removeObstacle.
            case 141:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.RemoveObstacleAuditChange removeObstacle = obj.removeObstacle;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.RemoveObstacleAuditChange removeObstacleAuditChange = Read(removeObstacle, reader);
                ProtoReader.EndSubItem(token, reader);
                if (removeObstacleAuditChange != null)
                {
                    obj.removeObstacle = removeObstacleAuditChange;
                }
                break;
            // Field 142 fills startRemovingObstacle; it is stored apart from removeObstacle, and
            // both may be set on one object.
            case 142:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.StartRemovingObstacleAuditChange startRemovingObstacle = obj.startRemovingObstacle;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.StartRemovingObstacleAuditChange startRemovingObstacleAuditChange = Read(startRemovingObstacle, reader);
                ProtoReader.EndSubItem(token, reader);
                if (startRemovingObstacleAuditChange != null)
                {
                    obj.startRemovingObstacle = startRemovingObstacleAuditChange;
                }
                break;
            // Field 143 fills refreshNodeReward, whose type is RefreshNodeRewardAuditChange.
            case 143:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange refreshNodeReward = obj.refreshNodeReward;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange refreshNodeRewardAuditChange = Read(refreshNodeReward, reader);
                ProtoReader.EndSubItem(token, reader);
                if (refreshNodeRewardAuditChange != null)
                {
                    obj.refreshNodeReward = refreshNodeRewardAuditChange;
                }
                break;
            // Field 144 fills reportToCSAgent.
            case 144:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ReportToCSAgentAuditChange reportToCSAgent = obj.reportToCSAgent;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ReportToCSAgentAuditChange reportToCSAgentAuditChange = Read(reportToCSAgent, reader);
                ProtoReader.EndSubItem(token, reader);
                if (reportToCSAgentAuditChange != null)
                {
                    obj.reportToCSAgent = reportToCSAgentAuditChange;
                }
                break;
            // Field 145 fills battleStart; its tag (145 << 3) | 2 = 1162 is sent as 0x8A 0x09.
            case 145:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.BattleStartAuditChange battleStart = obj.battleStart;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.BattleStartAuditChange battleStartAuditChange = Read(battleStart, reader);
                ProtoReader.EndSubItem(token, reader);
                if (battleStartAuditChange != null)
                {
                    obj.battleStart = battleStartAuditChange;
                }
                break;
            // Field 146 fills battleUpdate, stored apart from battleStart.
            case 146:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.BattleUpdateAuditChange battleUpdate = obj.battleUpdate;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.BattleUpdateAuditChange battleUpdateAuditChange = Read(battleUpdate, reader);
                ProtoReader.EndSubItem(token, reader);
                if (battleUpdateAuditChange != null)
                {
                    obj.battleUpdate = battleUpdateAuditChange;
                }
                break;
            // Field 147 fills giveUpPickedDefender.
            case 147:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange giveUpPickedDefender = obj.giveUpPickedDefender;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange giveUpPickedDefenderAuditChange = Read(giveUpPickedDefender, reader);
                ProtoReader.EndSubItem(token, reader);
                if (giveUpPickedDefenderAuditChange != null)
                {
                    obj.giveUpPickedDefender = giveUpPickedDefenderAuditChange;
                }
                break;
            // Field 148 fills topUpTroops.
            case 148:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.TopUpTroopsAuditChange topUpTroops = obj.topUpTroops;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.TopUpTroopsAuditChange topUpTroopsAuditChange = Read(topUpTroops, reader);
                ProtoReader.EndSubItem(token, reader);
                if (topUpTroopsAuditChange != null)
                {
                    obj.topUpTroops = topUpTroopsAuditChange;
                }
                break;
            // Field 149 fills startRecruitment.
            case 149:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.StartRecruitmentAuditChange startRecruitment = obj.startRecruitment;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.StartRecruitmentAuditChange startRecruitmentAuditChange = Read(startRecruitment, reader);
                ProtoReader.EndSubItem(token, reader);
                if (startRecruitmentAuditChange != null)
                {
                    obj.startRecruitment = startRecruitmentAuditChange;
                }
                break;
            // Field 150 fills shareLastBattle; its tag (150 << 3) | 2 = 1202 is sent as 0xB2 0x09.
            case 150:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ShareLastBattleAuditChange shareLastBattle = obj.shareLastBattle;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ShareLastBattleAuditChange shareLastBattleAuditChange = Read(shareLastBattle, reader);
                ProtoReader.EndSubItem(token, reader);
                if (shareLastBattleAuditChange != null)
                {
                    obj.shareLastBattle = shareLastBattleAuditChange;
                }
                break;
            // Field 151 fills changeRole.
            case 151:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ChangeRoleAuditChange changeRole = obj.changeRole;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ChangeRoleAuditChange changeRoleAuditChange = Read(changeRole, reader);
                ProtoReader.EndSubItem(token, reader);
                if (changeRoleAuditChange != null)
                {
                    obj.changeRole = changeRoleAuditChange;
                }
                break;
            // Field 152 fills sellBuilding.
            case 152:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SellBuildingAuditChange sellBuilding = obj.sellBuilding;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SellBuildingAuditChange sellBuildingAuditChange = Read(sellBuilding, reader);
                ProtoReader.EndSubItem(token, reader);
                if (sellBuildingAuditChange != null)
                {
                    obj.sellBuilding = sellBuildingAuditChange;
                }
                break;
            // Field 153 fills validateEndOfWar.
            case 153:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ValidateEndOfWarAuditChange validateEndOfWar = obj.validateEndOfWar;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ValidateEndOfWarAuditChange validateEndOfWarAuditChange = Read(validateEndOfWar, reader);
                ProtoReader.EndSubItem(token, reader);
                if (validateEndOfWarAuditChange != null)
                {
                    obj.validateEndOfWar = validateEndOfWarAuditChange;
                }
                break;
            // Field 154 fills skipTroopRequest.
            case 154:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SkipTroopRequestAuditChange skipTroopRequest = obj.skipTroopRequest;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SkipTroopRequestAuditChange skipTroopRequestAuditChange = Read(skipTroopRequest, reader);
                ProtoReader.EndSubItem(token, reader);
                if (skipTroopRequestAuditChange != null)
                {
                    obj.skipTroopRequest = skipTroopRequestAuditChange;
                }
                break;
            // Field 155 fills buyShield.
            case 155:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.BuyShieldAuditChange buyShield = obj.buyShield;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.BuyShieldAuditChange buyShieldAuditChange = Read(buyShield, reader);
                ProtoReader.EndSubItem(token, reader);
                if (buyShieldAuditChange != null)
                {
                    obj.buyShield = buyShieldAuditChange;
                }
                break;
            // Field 156 fills validateEndOfContest.
            case 156:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ValidateEndOfContestAuditChange validateEndOfContest = obj.validateEndOfContest;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ValidateEndOfContestAuditChange validateEndOfContestAuditChange = Read(validateEndOfContest, reader);
                ProtoReader.EndSubItem(token, reader);
                if (validateEndOfContestAuditChange != null)
                {
                    obj.validateEndOfContest = validateEndOfContestAuditChange;
                }
                break;
            // Field 157 fills switchBuildingVariant.
            case 157:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SwitchBuildingVariantAuditChange switchBuildingVariant = obj.switchBuildingVariant;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SwitchBuildingVariantAuditChange switchBuildingVariantAuditChange = Read(switchBuildingVariant, reader);
                ProtoReader.EndSubItem(token, reader);
                if (switchBuildingVariantAuditChange != null)
                {
                    obj.switchBuildingVariant = switchBuildingVariantAuditChange;
                }
                break;
            // Field 158 fills updateProfileSetting.
            case 158:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.UpdateProfileSettingAuditChange updateProfileSetting = obj.updateProfileSetting;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.UpdateProfileSettingAuditChange updateProfileSettingAuditChange = Read(updateProfileSetting, reader);
                ProtoReader.EndSubItem(token, reader);
                if (updateProfileSettingAuditChange != null)
                {
                    obj.updateProfileSetting = updateProfileSettingAuditChange;
                }
                break;
            // Field 159 fills switchTroopVariant.
            case 159:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SwitchTroopVariantAuditChange switchTroopVariant = obj.switchTroopVariant;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SwitchTroopVariantAuditChange switchTroopVariantAuditChange = Read(switchTroopVariant, reader);
                ProtoReader.EndSubItem(token, reader);
                if (switchTroopVariantAuditChange != null)
                {
                    obj.switchTroopVariant = switchTroopVariantAuditChange;
                }
                break;
            // Field 160 fills unlockStarterPack; its tag (160 << 3) | 2 = 1282 is sent as 0x82
            // 0x0A.
            case 160:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.UnlockStarterPackAuditChange unlockStarterPack = obj.unlockStarterPack;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.UnlockStarterPackAuditChange unlockStarterPackAuditChange = Read(unlockStarterPack, reader);
                ProtoReader.EndSubItem(token, reader);
                if (unlockStarterPackAuditChange != null)
                {
                    obj.unlockStarterPack = unlockStarterPackAuditChange;
                }
                break;
            // Field 161 fills claimViral.
            case 161:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ClaimViralAuditChange claimViral = obj.claimViral;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ClaimViralAuditChange claimViralAuditChange = Read(claimViral, reader);
                ProtoReader.EndSubItem(token, reader);
                if (claimViralAuditChange != null)
                {
                    obj.claimViral = claimViralAuditChange;
                }
                break;
            // Field 162 fills validateEndOfTournament.
            case 162:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ValidateEndOfTournamentAuditChange validateEndOfTournament = obj.validateEndOfTournament;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ValidateEndOfTournamentAuditChange validateEndOfTournamentAuditChange = Read(validateEndOfTournament, reader);
                ProtoReader.EndSubItem(token, reader);
                if (validateEndOfTournamentAuditChange != null)
                {
                    obj.validateEndOfTournament = validateEndOfTournamentAuditChange;
                }
                break;
            // Field 163 fills changeHomeland.
            case 163:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ChangeHomelandAuditChange changeHomeland = obj.changeHomeland;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ChangeHomelandAuditChange changeHomelandAuditChange = Read(changeHomeland, reader);
                ProtoReader.EndSubItem(token, reader);
                if (changeHomelandAuditChange != null)
                {
                    obj.changeHomeland = changeHomelandAuditChange;
                }
                break;
            // Field 164 fills payToSkipSharedProductionQueue, stored apart from
            // payToSkipProductionQueue of field 118.
            case 164:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange payToSkipSharedProductionQueue = obj.payToSkipSharedProductionQueue;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange payToSkipSharedProductionQueueAuditChange = Read(payToSkipSharedProductionQueue, reader);
                ProtoReader.EndSubItem(token, reader);
                if (payToSkipSharedProductionQueueAuditChange != null)
                {
                    obj.payToSkipSharedProductionQueue = payToSkipSharedProductionQueueAuditChange;
                }
                break;
            // Field 165 fills rallyTheAlliance.
            case 165:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.RallyTheAllianceAuditChange rallyTheAlliance = obj.rallyTheAlliance;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.RallyTheAllianceAuditChange rallyTheAllianceAuditChange = Read(rallyTheAlliance, reader);
                ProtoReader.EndSubItem(token, reader);
                if (rallyTheAllianceAuditChange != null)
                {
                    obj.rallyTheAlliance = rallyTheAllianceAuditChange;
                }
                break;
            // Field 166 fills finaliseTerritoryNode.
            case 166:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.FinaliseTerritoryNodeAuditChange finaliseTerritoryNode = obj.finaliseTerritoryNode;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.FinaliseTerritoryNodeAuditChange finaliseTerritoryNodeAuditChange = Read(finaliseTerritoryNode, reader);
                ProtoReader.EndSubItem(token, reader);
                if (finaliseTerritoryNodeAuditChange != null)
                {
                    obj.finaliseTerritoryNode = finaliseTerritoryNodeAuditChange;
                }
                break;
            // Field 167 fills boostBuilding.
            case 167:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.BoostBuildingAuditChange boostBuilding = obj.boostBuilding;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.BoostBuildingAuditChange boostBuildingAuditChange = Read(boostBuilding, reader);
                ProtoReader.EndSubItem(token, reader);
                if (boostBuildingAuditChange != null)
                {
                    obj.boostBuilding = boostBuildingAuditChange;
                }
                break;
            // Field 168 fills rechargeEnergy.
            case 168:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.RechargeEnergyAuditChange rechargeEnergy = obj.rechargeEnergy;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.RechargeEnergyAuditChange rechargeEnergyAuditChange = Read(rechargeEnergy, reader);
                ProtoReader.EndSubItem(token, reader);
                if (rechargeEnergyAuditChange != null)
                {
                    obj.rechargeEnergy = rechargeEnergyAuditChange;
                }
                break;
            // Field 169 fills buyRewardToken.
            case 169:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.BuyRewardTokenAuditChange buyRewardToken = obj.buyRewardToken;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.BuyRewardTokenAuditChange buyRewardTokenAuditChange = Read(buyRewardToken, reader);
                ProtoReader.EndSubItem(token, reader);
                if (buyRewardTokenAuditChange != null)
                {
                    obj.buyRewardToken = buyRewardTokenAuditChange;
                }
                break;
            // Field 170 fills enrollLeague.
            case 170:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.EnrollLeagueAuditChange enrollLeague = obj.enrollLeague;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.EnrollLeagueAuditChange enrollLeagueAuditChange = Read(enrollLeague, reader);
                ProtoReader.EndSubItem(token, reader);
                if (enrollLeagueAuditChange != null)
                {
                    obj.enrollLeague = enrollLeagueAuditChange;
                }
                break;
            // Field 171 fills unlockBadge.
            case 171:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.UnlockBadgeAuditChange unlockBadge = obj.unlockBadge;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.UnlockBadgeAuditChange unlockBadgeAuditChange = Read(unlockBadge, reader);
                ProtoReader.EndSubItem(token, reader);
                if (unlockBadgeAuditChange != null)
                {
                    obj.unlockBadge = unlockBadgeAuditChange;
                }
                break;
            // Field 172 fills selectBadge, stored apart from unlockBadge.
            case 172:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SelectBadgeAuditChange selectBadge = obj.selectBadge;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SelectBadgeAuditChange selectBadgeAuditChange = Read(selectBadge, reader);
                ProtoReader.EndSubItem(token, reader);
                if (selectBadgeAuditChange != null)
                {
                    obj.selectBadge = selectBadgeAuditChange;
                }
                break;
            // Field 173 fills validateEndOfLeague.
            case 173:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ValidateEndOfLeagueAuditChange validateEndOfLeague = obj.validateEndOfLeague;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ValidateEndOfLeagueAuditChange validateEndOfLeagueAuditChange = Read(validateEndOfLeague, reader);
                ProtoReader.EndSubItem(token, reader);
                if (validateEndOfLeagueAuditChange != null)
                {
                    obj.validateEndOfLeague = validateEndOfLeagueAuditChange;
                }
                break;
            // Field 174 fills selectHero.
            case 174:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SelectHeroAuditChange selectHero = obj.selectHero;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SelectHeroAuditChange selectHeroAuditChange = Read(selectHero, reader);
                ProtoReader.EndSubItem(token, reader);
                if (selectHeroAuditChange != null)
                {
                    obj.selectHero = selectHeroAuditChange;
                }
                break;
            // Field 175 fills skipHeroRecharge.
            case 175:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SkipHeroRechargeAuditChange skipHeroRecharge = obj.skipHeroRecharge;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SkipHeroRechargeAuditChange skipHeroRechargeAuditChange = Read(skipHeroRecharge, reader);
                ProtoReader.EndSubItem(token, reader);
                if (skipHeroRechargeAuditChange != null)
                {
                    obj.skipHeroRecharge = skipHeroRechargeAuditChange;
                }
                break;
            // Field 176 fills startUpgradingHero.
            case 176:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.StartUpgradingHeroAuditChange startUpgradingHero = obj.startUpgradingHero;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.StartUpgradingHeroAuditChange startUpgradingHeroAuditChange = Read(startUpgradingHero, reader);
                ProtoReader.EndSubItem(token, reader);
                if (startUpgradingHeroAuditChange != null)
                {
                    obj.startUpgradingHero = startUpgradingHeroAuditChange;
                }
                break;
            // Field 177 fills skipUpgradingHero.
            case 177:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SkipUpgradingHeroAuditChange skipUpgradingHero = obj.skipUpgradingHero;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SkipUpgradingHeroAuditChange skipUpgradingHeroAuditChange = Read(skipUpgradingHero, reader);
                ProtoReader.EndSubItem(token, reader);
                if (skipUpgradingHeroAuditChange != null)
                {
                    obj.skipUpgradingHero = skipUpgradingHeroAuditChange;
                }
                break;
            // Field 178 fills finishUpgradingHero.
            case 178:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.FinishUpgradingHeroAuditChange finishUpgradingHero = obj.finishUpgradingHero;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.FinishUpgradingHeroAuditChange finishUpgradingHeroAuditChange = Read(finishUpgradingHero, reader);
                ProtoReader.EndSubItem(token, reader);
                if (finishUpgradingHeroAuditChange != null)
                {
                    obj.finishUpgradingHero = finishUpgradingHeroAuditChange;
                }
                break;
            // Field 179 fills setHeroDefenceEnabled.
            case 179:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SetHeroDefenceEnabledAuditChange setHeroDefenceEnabled = obj.setHeroDefenceEnabled;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SetHeroDefenceEnabledAuditChange setHeroDefenceEnabledAuditChange = Read(setHeroDefenceEnabled, reader);
                ProtoReader.EndSubItem(token, reader);
                if (setHeroDefenceEnabledAuditChange != null)
                {
                    obj.setHeroDefenceEnabled = setHeroDefenceEnabledAuditChange;
                }
                break;
            // Field 180 fills the property named StartConversion; its tag (180 << 3) | 2 = 1442 is
            // sent as 0xA2 0x0B.
            case 180:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.StartConversionAuditChange startConversion = obj.StartConversion;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.StartConversionAuditChange startConversionAuditChange = Read(startConversion, reader);
                ProtoReader.EndSubItem(token, reader);
                if (startConversionAuditChange != null)
                {
                    obj.StartConversion = startConversionAuditChange;
                }
                break;
            // Field 181 fills the property named ClaimConversion.
            case 181:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ClaimConversionAuditChange claimConversion = obj.ClaimConversion;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ClaimConversionAuditChange claimConversionAuditChange = Read(claimConversion, reader);
                ProtoReader.EndSubItem(token, reader);
                if (claimConversionAuditChange != null)
                {
                    obj.ClaimConversion = claimConversionAuditChange;
                }
                break;
            // Field 182 fills the property named SkipConversion.
            case 182:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SkipConversionAuditChange skipConversion = obj.SkipConversion;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SkipConversionAuditChange skipConversionAuditChange = Read(skipConversion, reader);
                ProtoReader.EndSubItem(token, reader);
                if (skipConversionAuditChange != null)
                {
                    obj.SkipConversion = skipConversionAuditChange;
                }
                break;
            // Field 183 fills sendGlobalChat with a SendGlobalChat message, stored apart from
            // sendChat of field 133.
            case 183:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SendGlobalChat sendGlobalChat = obj.sendGlobalChat;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SendGlobalChat readSendGlobalChat = Read(sendGlobalChat, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readSendGlobalChat != null)
                {
                    obj.sendGlobalChat = readSendGlobalChat;
                }
                break;
            // Field 184 fills setPackLastPopUpTime.
            case 184:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange setPackLastPopUpTime = obj.setPackLastPopUpTime;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange setPackLastPopUpTimeAuditChange = Read(setPackLastPopUpTime, reader);
                ProtoReader.EndSubItem(token, reader);
                if (setPackLastPopUpTimeAuditChange != null)
                {
                    obj.setPackLastPopUpTime = setPackLastPopUpTimeAuditChange;
                }
                break;
            // Field 185 fills skipCampCooldown.
            case 185:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.SkipCampCooldownAuditChange skipCampCooldown = obj.skipCampCooldown;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.SkipCampCooldownAuditChange skipCampCooldownAuditChange = Read(skipCampCooldown, reader);
                ProtoReader.EndSubItem(token, reader);
                if (skipCampCooldownAuditChange != null)
                {
                    obj.skipCampCooldown = skipCampCooldownAuditChange;
                }
                break;
            // Field 186 fills reportOffensiveGlobalChat.
            case 186:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange reportOffensiveGlobalChat = obj.reportOffensiveGlobalChat;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange reportOffensiveGlobalChatAuditChange = Read(reportOffensiveGlobalChat, reader);
                ProtoReader.EndSubItem(token, reader);
                if (reportOffensiveGlobalChatAuditChange != null)
                {
                    obj.reportOffensiveGlobalChat = reportOffensiveGlobalChatAuditChange;
                }
                break;
            // Field 187 fills gainPerk.
            case 187:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.GainPerkAuditChange gainPerk = obj.gainPerk;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.GainPerkAuditChange gainPerkAuditChange = Read(gainPerk, reader);
                ProtoReader.EndSubItem(token, reader);
                if (gainPerkAuditChange != null)
                {
                    obj.gainPerk = gainPerkAuditChange;
                }
                break;
            // Field 188 fills upgradeCanvasSize and is the highest handled number; its tag (188 <<
            // 3) | 2 = 1506 is sent as 0xE2 0x0B, and any number above 188 goes to the default
            // branch.
            case 188:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::com.torvinex.panda.proto.UpgradeCanvasSizeAuditChange upgradeCanvasSize = obj.upgradeCanvasSize;
                token = ProtoReader.StartSubItem(reader);
                global::com.torvinex.panda.proto.UpgradeCanvasSizeAuditChange upgradeCanvasSizeAuditChange = Read(upgradeCanvasSize, reader);
                ProtoReader.EndSubItem(token, reader);
                if (upgradeCanvasSizeAuditChange != null)
                {
                    obj.upgradeCanvasSize = upgradeCanvasSizeAuditChange;
                }
                break;
            // Catches every field number without a case: 1, 12 to 99, 102, 123, 127 and anything
            // above 188.
            default:
                if (obj == null)
                {
                    global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // AppendExtensionData keeps the unknown field's raw encoded form in the object's
                // extension storage instead of skipping it, so it can be written back out when the
                // object is serialized again. This relies on BaseAuditChange supporting
                // protobuf-net extension data.
                reader.AppendExtensionData(obj);
                break;
            }
        }
        // Reached with a null obj only when the caller passed null and no field at all was read,
        // for example a zero-length nested record. The object is still created and registered, so
        // the caller gets an instance with default contents instead of null.
        if (obj == null)
        {
            global::com.torvinex.panda.proto.BaseAuditChange created = new global::com.torvinex.panda.proto.BaseAuditChange();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        // Returns the caller's instance when one was passed in, since obj is only replaced while
        // it is null; a caller that passed null has to use this return value to get the result.
        return obj;
    }
}
