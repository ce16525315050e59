/*
 * Turns a protobuf-net model key back into a concrete message type, so that the library's untyped
 * serialization call can reach a strongly typed writer. protobuf-net resolves an object's runtime
 * type to an integer key through the model. It then calls Serialize with that key, the object and
 * the output ProtoWriter. The switch casts the object to the type that key stands for, and the
 * static type of that cast decides which Write overload encodes it into the writer. Keys run
 * without gaps from 0 to 448 and follow the case-insensitive alphabetical order of the type names,
 * so each key is that type's rank in the list. The dispatch keeps no state between calls and reads
 * nothing but its three arguments.
 */
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>Represents a sealed model contained within a dll</summary>
public sealed partial class PersistenceSerializer : TypeModel
{


    /// <summary>
    /// Overrides the abstract hook on protobuf-net's TypeModel, which is why value arrives as
    /// object and the method returns void. The library does the type-to-key lookup, and this method
    /// only has to honour the same numbering. The number a type receives in the model's lookup must
    /// therefore equal the number on its case below. If the two tables drift apart by even one,
    /// objects are cast to a neighbouring type, and the call fails or encodes the wrong layout.
    /// Neither argument is checked here, and dest is passed on without being flushed or closed.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        // There is no default branch. A key outside 0 to 448, say -1 or 449, matches no case,
        // leaves the switch and returns with nothing written to dest and no exception. An unmapped
        // key is therefore dropped silently at this level rather than reported. Each case ends in
        // break because C# does not let one non-empty case fall into the next. That also ensures
        // at most one Write call runs per invocation.
        switch(key)
        {
            // Key 0 belongs to the first name in the alphabetical run. In every case the cast is
            // the only type check. An object of an unrelated class makes it throw
            // InvalidCastException before Write runs, so a wrong key shows up as an exception
            // rather than as bytes in another message's layout. A null value is not filtered out
            // here: for a reference type, the cast passes null on to Write, and what happens next
            // depends on that overload.
            case 0: Write((global::com.torvinex.panda.proto.AchievementTemplate)value, dest); break;
            case 1: Write((global::com.torvinex.panda.proto.ActiveWarWeaponTO)value, dest); break;
            case 2: Write((global::com.torvinex.panda.proto.AddBonusUnitsTO)value, dest); break;
            case 3: Write((global::com.torvinex.panda.proto.AddDonatedUnitsTO)value, dest); break;
            case 4: Write((global::com.torvinex.panda.proto.AddHeroTO)value, dest); break;
            case 5: Write((global::com.torvinex.panda.proto.AddUnitFromDragTO)value, dest); break;
            case 6: Write((global::com.torvinex.panda.proto.AddUnitTO)value, dest); break;
            case 7: Write((global::com.torvinex.panda.proto.AdminRespecNotificationTO)value, dest); break;
            case 8: Write((global::com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO)value, dest); break;
            case 9: Write((global::com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO)value, dest); break;
            case 10: Write((global::com.torvinex.panda.proto.ApproveJoinClan)value, dest); break;
            case 11: Write((global::com.torvinex.panda.proto.ArmisticeTemplate)value, dest); break;
            case 12: Write((global::com.torvinex.panda.proto.AttackCostTemplate)value, dest); break;
            case 13: Write((global::com.torvinex.panda.proto.AttackLogTO)value, dest); break;
            // Keys carry no grouping by kind. This entry sits between AttackLogTO at 13 and
            // BadgeTemplate at 15 only because of its spelling. Related names are therefore
            // scattered across the whole range: the AuditChange names start with BaseAuditChange
            // at 16 and run through ValidateEndOfWarAuditChange at 431, mixed in with everything
            // else. Code that needs to recognise a family of types cannot do it with a key range.
            case 14: Write((global::com.torvinex.panda.proto.AuditChangeType)value, dest); break;
            case 15: Write((global::com.torvinex.panda.proto.BadgeTemplate)value, dest); break;
            case 16: Write((global::com.torvinex.panda.proto.BaseAuditChange)value, dest); break;
            // BaseReq and BaseResp take 17 and 18 because their names start with Base. That puts
            // them far from the Req names at 229 to 291 and the Resp names at 297 to 349. A key
            // says nothing about how types relate to each other, only where their names sort.
            case 17: Write((global::com.torvinex.panda.proto.BaseReq)value, dest); break;
            case 18: Write((global::com.torvinex.panda.proto.BaseResp)value, dest); break;
            case 19: Write((global::com.torvinex.panda.proto.BattleInputTO)value, dest); break;
            case 20: Write((global::com.torvinex.panda.proto.BattleInputTypeTO)value, dest); break;
            case 21: Write((global::com.torvinex.panda.proto.BattleIntervalInputTO)value, dest); break;
            case 22: Write((global::com.torvinex.panda.proto.BattleReplayTO)value, dest); break;
            case 23: Write((global::com.torvinex.panda.proto.BattleResultTO)value, dest); break;
            // A list type gets the key right after its element type purely through alphabetical
            // order, here 23 and 24. The same adjacency holds for MessageParamTO and its list at
            // 174 and 175, PlayerStateTO at 204 and 205, ProfileTO at 212 and 213, TroopTO at 415
            // and 416, and WorldTO at 445 and 446. Nothing in the switch depends on that pairing,
            // so it must not be relied on to derive one key from the other.
            case 24: Write((global::com.torvinex.panda.proto.BattleResultTOList)value, dest); break;
            case 25: Write((global::com.torvinex.panda.proto.BattleStartAuditChange)value, dest); break;
            case 26: Write((global::com.torvinex.panda.proto.BattleUpdateAuditChange)value, dest); break;
            case 27: Write((global::com.torvinex.panda.proto.BonusBundleTemplate)value, dest); break;
            case 28: Write((global::com.torvinex.panda.proto.BoostBuildingAuditChange)value, dest); break;
            case 29: Write((global::com.torvinex.panda.proto.BuffTemplate)value, dest); break;
            case 30: Write((global::com.torvinex.panda.proto.BuildingBoostTemplate)value, dest); break;
            case 31: Write((global::com.torvinex.panda.proto.BuildingCap)value, dest); break;
            case 32: Write((global::com.torvinex.panda.proto.BuildingLevelCap)value, dest); break;
            case 33: Write((global::com.torvinex.panda.proto.BuildingListTO)value, dest); break;
            case 34: Write((global::com.torvinex.panda.proto.BuildingResourceTO)value, dest); break;
            case 35: Write((global::com.torvinex.panda.proto.BuildingRewardNotificationTO)value, dest); break;
            // Each cast names its type exactly as spelled, including the lower-case o in the To
            // suffix here and in EntityTemplateTo at 119, GameConfigTo at 140,
            // ProjectileTemplateTo at 214 and TroopTemplateTo at 414. Renaming such a type means
            // changing its cast as well, or the file stops compiling. A rename that changes the
            // sort position also changes the rank the type would get in this list.
            case 36: Write((global::com.torvinex.panda.proto.BuildingTemplateTo)value, dest); break;
            // Shows that the order ignores case. BuildingTheftsTO takes 37 and BuildingTheftTO
            // takes 38 because s comes before t once case is ignored. A plain ordinal comparison
            // would put the capital T first and swap the two keys. Any renumbering has to use the
            // same case-insensitive comparison, or pairs like this one shift.
            case 37: Write((global::com.torvinex.panda.proto.BuildingTheftsTO)value, dest); break;
            case 38: Write((global::com.torvinex.panda.proto.BuildingTheftTO)value, dest); break;
            case 39: Write((global::com.torvinex.panda.proto.BuildingTO)value, dest); break;
            case 40: Write((global::com.torvinex.panda.proto.BuildingTrapRemainingTO)value, dest); break;
            case 41: Write((global::com.torvinex.panda.proto.BuildingUpgradedTO)value, dest); break;
            case 42: Write((global::com.torvinex.panda.proto.BuildingUpgradeRewardTO)value, dest); break;
            case 43: Write((global::com.torvinex.panda.proto.ButtonFlag)value, dest); break;
            case 44: Write((global::com.torvinex.panda.proto.BuyBuildingAuditChange)value, dest); break;
            case 45: Write((global::com.torvinex.panda.proto.BuyResourceAuditChange)value, dest); break;
            case 46: Write((global::com.torvinex.panda.proto.BuyRewardTokenAuditChange)value, dest); break;
            case 47: Write((global::com.torvinex.panda.proto.BuyShieldAuditChange)value, dest); break;
            case 48: Write((global::com.torvinex.panda.proto.CanvasSizeTemplate)value, dest); break;
            case 49: Write((global::com.torvinex.panda.proto.ChangeHomelandAuditChange)value, dest); break;
            case 50: Write((global::com.torvinex.panda.proto.ChangeRoleAuditChange)value, dest); break;
            case 51: Write((global::com.torvinex.panda.proto.ChatChannelType)value, dest); break;
            case 52: Write((global::com.torvinex.panda.proto.ChatTO)value, dest); break;
            case 53: Write((global::com.torvinex.panda.proto.ClaimCollectionRewardAuditChange)value, dest); break;
            case 54: Write((global::com.torvinex.panda.proto.ClaimConversionAuditChange)value, dest); break;
            case 55: Write((global::com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO)value, dest); break;
            case 56: Write((global::com.torvinex.panda.proto.ClaimViralAuditChange)value, dest); break;
            case 57: Write((global::com.torvinex.panda.proto.ClanContestChangeNotificationTO)value, dest); break;
            case 58: Write((global::com.torvinex.panda.proto.ClanFlagColor)value, dest); break;
            case 59: Write((global::com.torvinex.panda.proto.ClanFlagSettingTO)value, dest); break;
            case 60: Write((global::com.torvinex.panda.proto.ClanFlagSprite)value, dest); break;
            case 61: Write((global::com.torvinex.panda.proto.ClanLeaderboardTO)value, dest); break;
            case 62: Write((global::com.torvinex.panda.proto.ClanLevel)value, dest); break;
            case 63: Write((global::com.torvinex.panda.proto.ClanLevelUpRewardTO)value, dest); break;
            case 64: Write((global::com.torvinex.panda.proto.ClanLevelUpTO)value, dest); break;
            case 65: Write((global::com.torvinex.panda.proto.ClanMembershipRequestResultTO)value, dest); break;
            case 66: Write((global::com.torvinex.panda.proto.ClanMembershipRequestTO)value, dest); break;
            case 67: Write((global::com.torvinex.panda.proto.ClanMemberTO)value, dest); break;
            case 68: Write((global::com.torvinex.panda.proto.ClanMemberTrophyChangeTO)value, dest); break;
            case 69: Write((global::com.torvinex.panda.proto.ClanPerkTemplate)value, dest); break;
            case 70: Write((global::com.torvinex.panda.proto.ClanPerkType)value, dest); break;
            // The key follows the name as it is actually spelled. Compared with ClanRecruitmentTO,
            // the two names first differ at the letter after ClanRecruitmen, where C comes before
            // t, so this entry takes 71 and ClanRecruitmentTO takes 72.
            case 71: Write((global::com.torvinex.panda.proto.ClanRecruitmenChangeNotificationTO)value, dest); break;
            case 72: Write((global::com.torvinex.panda.proto.ClanRecruitmentTO)value, dest); break;
            case 73: Write((global::com.torvinex.panda.proto.ClanRoleChangeTO)value, dest); break;
            case 74: Write((global::com.torvinex.panda.proto.ClanRoleTO)value, dest); break;
            case 75: Write((global::com.torvinex.panda.proto.ClanSettingsTO)value, dest); break;
            case 76: Write((global::com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO)value, dest); break;
            // A name that is a prefix of a longer name sorts first. ClanTO at 77 therefore comes
            // before ClanTotalCastleLevelChangeTO at 78. The same rule puts PayToSkipProduction at
            // 193 ahead of PayToSkipProductionQueueAuditChange at 194.
            case 77: Write((global::com.torvinex.panda.proto.ClanTO)value, dest); break;
            case 78: Write((global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO)value, dest); break;
            case 79: Write((global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO)value, dest); break;
            case 80: Write((global::com.torvinex.panda.proto.ClanTournamentRewardTemplate)value, dest); break;
            case 81: Write((global::com.torvinex.panda.proto.ClanTournamentTemplate)value, dest); break;
            case 82: Write((global::com.torvinex.panda.proto.ClanTrophyChangeNotificationTO)value, dest); break;
            case 83: Write((global::com.torvinex.panda.proto.ClanTypeTO)value, dest); break;
            case 84: Write((global::com.torvinex.panda.proto.ClanWarDeclaredTO)value, dest); break;
            case 85: Write((global::com.torvinex.panda.proto.ClanWarFinishedTO)value, dest); break;
            case 86: Write((global::com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO)value, dest); break;
            // ClanWarRewards at 87 precedes ClanWarRewardV2Template at 88 because, after the
            // shared ClanWarReward, s sorts before v when case is ignored. Digits inside a name
            // play no special part in the ordering.
            case 87: Write((global::com.torvinex.panda.proto.ClanWarRewards)value, dest); break;
            case 88: Write((global::com.torvinex.panda.proto.ClanWarRewardV2Template)value, dest); break;
            case 89: Write((global::com.torvinex.panda.proto.ClanWarRivalTO)value, dest); break;
            case 90: Write((global::com.torvinex.panda.proto.ClanWarStatusTO)value, dest); break;
            case 91: Write((global::com.torvinex.panda.proto.ClanWarTO)value, dest); break;
            case 92: Write((global::com.torvinex.panda.proto.ClanXpChangeTO)value, dest); break;
            case 93: Write((global::com.torvinex.panda.proto.Collectable)value, dest); break;
            case 94: Write((global::com.torvinex.panda.proto.CollectableGroup)value, dest); break;
            case 95: Write((global::com.torvinex.panda.proto.CollectableGroupReward)value, dest); break;
            case 96: Write((global::com.torvinex.panda.proto.CompleteNodeAuditChange)value, dest); break;
            case 97: Write((global::com.torvinex.panda.proto.ContentDiff)value, dest); break;
            case 98: Write((global::com.torvinex.panda.proto.ContestResultTO)value, dest); break;
            case 99: Write((global::com.torvinex.panda.proto.ContestRewardTemplate)value, dest); break;
            case 100: Write((global::com.torvinex.panda.proto.ContestStatusTO)value, dest); break;
            case 101: Write((global::com.torvinex.panda.proto.ContestTemplate)value, dest); break;
            case 102: Write((global::com.torvinex.panda.proto.ContestThresholdRewardTO)value, dest); break;
            case 103: Write((global::com.torvinex.panda.proto.ContestTO)value, dest); break;
            case 104: Write((global::com.torvinex.panda.proto.ConversionTemplate)value, dest); break;
            case 105: Write((global::com.torvinex.panda.proto.DeclareTypeTO)value, dest); break;
            case 106: Write((global::com.torvinex.panda.proto.DeclareWar)value, dest); break;
            case 107: Write((global::com.torvinex.panda.proto.DeclineJoinClan)value, dest); break;
            case 108: Write((global::com.torvinex.panda.proto.DemoteFromElder)value, dest); break;
            case 109: Write((global::com.torvinex.panda.proto.DestroyBuildingAuditChange)value, dest); break;
            case 110: Write((global::com.torvinex.panda.proto.DeviceSafeRegionsTemplate)value, dest); break;
            case 111: Write((global::com.torvinex.panda.proto.DeviceType)value, dest); break;
            case 112: Write((global::com.torvinex.panda.proto.DonateTroopAuditChange)value, dest); break;
            case 113: Write((global::com.torvinex.panda.proto.EndBattleTO)value, dest); break;
            case 114: Write((global::com.torvinex.panda.proto.EnergyScaleTemplate)value, dest); break;
            case 115: Write((global::com.torvinex.panda.proto.EnergyStateTO)value, dest); break;
            case 116: Write((global::com.torvinex.panda.proto.EnergyTemplate)value, dest); break;
            case 117: Write((global::com.torvinex.panda.proto.EnrollLeagueAuditChange)value, dest); break;
            case 118: Write((global::com.torvinex.panda.proto.EntityParamTO)value, dest); break;
            case 119: Write((global::com.torvinex.panda.proto.EntityTemplateTo)value, dest); break;
            case 120: Write((global::com.torvinex.panda.proto.EntityVariationTemplate)value, dest); break;
            // Worked case for inserting a type. Suppose a new name sorted between EventRewardsTO
            // at 121 and EventRewardTO at 122. Keeping the alphabetical ranks would give it 122
            // and move EventRewardTO and every later case up by one, ending with
            // XpRewardNotificationTO moving from 448 to 449. The model's type-to-key lookup would
            // have to change in exactly the same way at the same time.
            case 121: Write((global::com.torvinex.panda.proto.EventRewardsTO)value, dest); break;
            case 122: Write((global::com.torvinex.panda.proto.EventRewardTO)value, dest); break;
            case 123: Write((global::com.torvinex.panda.proto.FacebookClideTO)value, dest); break;
            case 124: Write((global::com.torvinex.panda.proto.FeatureFlagTemplate)value, dest); break;
            case 125: Write((global::com.torvinex.panda.proto.Features)value, dest); break;
            case 126: Write((global::com.torvinex.panda.proto.FinaliseTerritoryNodeAuditChange)value, dest); break;
            case 127: Write((global::com.torvinex.panda.proto.FinishTrainingTroopAuditChange)value, dest); break;
            case 128: Write((global::com.torvinex.panda.proto.FinishUpgradeBuildingAuditChange)value, dest); break;
            case 129: Write((global::com.torvinex.panda.proto.FinishUpgradingHeroAuditChange)value, dest); break;
            case 130: Write((global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange)value, dest); break;
            case 131: Write((global::com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO)value, dest); break;
            case 132: Write((global::com.torvinex.panda.proto.FriendClanTO)value, dest); break;
            case 133: Write((global::com.torvinex.panda.proto.FriendProfileTO)value, dest); break;
            case 134: Write((global::com.torvinex.panda.proto.FullClanSnapshotTO)value, dest); break;
            case 135: Write((global::com.torvinex.panda.proto.GachaClaimTimeListTO)value, dest); break;
            case 136: Write((global::com.torvinex.panda.proto.GachaClaimTimeTO)value, dest); break;
            case 137: Write((global::com.torvinex.panda.proto.GachaRewardTemplate)value, dest); break;
            case 138: Write((global::com.torvinex.panda.proto.GachaTemplate)value, dest); break;
            case 139: Write((global::com.torvinex.panda.proto.GainPerkAuditChange)value, dest); break;
            case 140: Write((global::com.torvinex.panda.proto.GameConfigTo)value, dest); break;
            case 141: Write((global::com.torvinex.panda.proto.GameContentTO)value, dest); break;
            case 142: Write((global::com.torvinex.panda.proto.GameMacroTO)value, dest); break;
            case 143: Write((global::com.torvinex.panda.proto.GenericBuildingRewardTO)value, dest); break;
            case 144: Write((global::com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange)value, dest); break;
            case 145: Write((global::com.torvinex.panda.proto.GlobalChatTO)value, dest); break;
            case 146: Write((global::com.torvinex.panda.proto.GlobalSettings)value, dest); break;
            case 147: Write((global::com.torvinex.panda.proto.HeroBattleAvailabilityTO)value, dest); break;
            case 148: Write((global::com.torvinex.panda.proto.HeroDamagesTO)value, dest); break;
            case 149: Write((global::com.torvinex.panda.proto.HeroDamageTO)value, dest); break;
            case 150: Write((global::com.torvinex.panda.proto.HeroTemplate)value, dest); break;
            case 151: Write((global::com.torvinex.panda.proto.HeroTO)value, dest); break;
            case 152: Write((global::com.torvinex.panda.proto.HomelandTemplate)value, dest); break;
            case 153: Write((global::com.torvinex.panda.proto.IdentityTO)value, dest); break;
            case 154: Write((global::com.torvinex.panda.proto.InAppPurchaseScheduleTemplate)value, dest); break;
            case 155: Write((global::com.torvinex.panda.proto.InAppPurchaseTemplate)value, dest); break;
            case 156: Write((global::com.torvinex.panda.proto.InboxInviteRequestTO)value, dest); break;
            case 157: Write((global::com.torvinex.panda.proto.InboxMembershipRequestTO)value, dest); break;
            case 158: Write((global::com.torvinex.panda.proto.InviteToJoinClan)value, dest); break;
            case 159: Write((global::com.torvinex.panda.proto.KickFromClan)value, dest); break;
            case 160: Write((global::com.torvinex.panda.proto.LangText)value, dest); break;
            case 161: Write((global::com.torvinex.panda.proto.LeagueEndNotificationTO)value, dest); break;
            case 162: Write((global::com.torvinex.panda.proto.LeagueRewardTemplate)value, dest); break;
            case 163: Write((global::com.torvinex.panda.proto.LeagueStartNotificationTO)value, dest); break;
            case 164: Write((global::com.torvinex.panda.proto.LeagueTemplate)value, dest); break;
            case 165: Write((global::com.torvinex.panda.proto.LevelUpAuditChange)value, dest); break;
            case 166: Write((global::com.torvinex.panda.proto.LocaleInfoTO)value, dest); break;
            case 167: Write((global::com.torvinex.panda.proto.LocaleTO)value, dest); break;
            case 168: Write((global::com.torvinex.panda.proto.LoginBy)value, dest); break;
            case 169: Write((global::com.torvinex.panda.proto.LoginConflict)value, dest); break;
            case 170: Write((global::com.torvinex.panda.proto.LookupKeyType)value, dest); break;
            case 171: Write((global::com.torvinex.panda.proto.MemberContestChangeTO)value, dest); break;
            case 172: Write((global::com.torvinex.panda.proto.MembershipStatus)value, dest); break;
            case 173: Write((global::com.torvinex.panda.proto.MembershipTO)value, dest); break;
            case 174: Write((global::com.torvinex.panda.proto.MessageParamTO)value, dest); break;
            case 175: Write((global::com.torvinex.panda.proto.MessageParamTOList)value, dest); break;
            case 176: Write((global::com.torvinex.panda.proto.MessageTO)value, dest); break;
            case 177: Write((global::com.torvinex.panda.proto.MessageTypeTO)value, dest); break;
            case 178: Write((global::com.torvinex.panda.proto.MoveBuildingsAuditChange)value, dest); break;
            case 179: Write((global::com.torvinex.panda.proto.NewsFeedStoryItemTO)value, dest); break;
            case 180: Write((global::com.torvinex.panda.proto.NewsFeedStoryStatus)value, dest); break;
            // NewsFeedStoryTO at 181 and NewsFeedTO at 182 split at the letter after NewsFeed,
            // where s precedes t. The longer name comes first because the first differing letter
            // decides the order, not the length of the name.
            case 181: Write((global::com.torvinex.panda.proto.NewsFeedStoryTO)value, dest); break;
            case 182: Write((global::com.torvinex.panda.proto.NewsFeedTO)value, dest); break;
            case 183: Write((global::com.torvinex.panda.proto.NodeProgressTO)value, dest); break;
            case 184: Write((global::com.torvinex.panda.proto.NodeTemplate)value, dest); break;
            case 185: Write((global::com.torvinex.panda.proto.NotificationsTO)value, dest); break;
            // Worked case for removing a type. Dropping this case would leave 186 unmatched. That
            // does not break the switch, because the key would simply fall through at the end.
            // Objects still mapped to 186, however, would no longer be written at all. Closing the
            // gap instead means moving every later key down by one, in step with the model's
            // lookup.
            case 186: Write((global::com.torvinex.panda.proto.NotificationTemplate)value, dest); break;
            case 187: Write((global::com.torvinex.panda.proto.NotificationTO)value, dest); break;
            case 188: Write((global::com.torvinex.panda.proto.NotificationType)value, dest); break;
            case 189: Write((global::com.torvinex.panda.proto.ObstacleReward)value, dest); break;
            case 190: Write((global::com.torvinex.panda.proto.OngoingBattleTO)value, dest); break;
            case 191: Write((global::com.torvinex.panda.proto.PayForBattleAuditChange)value, dest); break;
            case 192: Write((global::com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange)value, dest); break;
            case 193: Write((global::com.torvinex.panda.proto.PayToSkipProduction)value, dest); break;
            case 194: Write((global::com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange)value, dest); break;
            case 195: Write((global::com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange)value, dest); break;
            case 196: Write((global::com.torvinex.panda.proto.PersonalPerkBranchTemplate)value, dest); break;
            case 197: Write((global::com.torvinex.panda.proto.PersonalPerkDiffTemplate)value, dest); break;
            case 198: Write((global::com.torvinex.panda.proto.PersonalPerkTierTemplate)value, dest); break;
            case 199: Write((global::com.torvinex.panda.proto.PersonalPerkTO)value, dest); break;
            case 200: Write((global::com.torvinex.panda.proto.PersonalTournamentEndNotificationTO)value, dest); break;
            case 201: Write((global::com.torvinex.panda.proto.PlacedEntityTO)value, dest); break;
            case 202: Write((global::com.torvinex.panda.proto.PlayerOnlineStatusTO)value, dest); break;
            case 203: Write((global::com.torvinex.panda.proto.PlayerRivalTO)value, dest); break;
            case 204: Write((global::com.torvinex.panda.proto.PlayerStateTO)value, dest); break;
            case 205: Write((global::com.torvinex.panda.proto.PlayerStateTOList)value, dest); break;
            case 206: Write((global::com.torvinex.panda.proto.PlayerTournamentTO)value, dest); break;
            case 207: Write((global::com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange)value, dest); break;
            case 208: Write((global::com.torvinex.panda.proto.ProductionItemTO)value, dest); break;
            case 209: Write((global::com.torvinex.panda.proto.ProductionQueueTO)value, dest); break;
            case 210: Write((global::com.torvinex.panda.proto.ProfileDataTO)value, dest); break;
            case 211: Write((global::com.torvinex.panda.proto.ProfileSettingsTO)value, dest); break;
            case 212: Write((global::com.torvinex.panda.proto.ProfileTO)value, dest); break;
            case 213: Write((global::com.torvinex.panda.proto.ProfileTOList)value, dest); break;
            case 214: Write((global::com.torvinex.panda.proto.ProjectileTemplateTo)value, dest); break;
            case 215: Write((global::com.torvinex.panda.proto.PromoteToElder)value, dest); break;
            case 216: Write((global::com.torvinex.panda.proto.PromptTemplate)value, dest); break;
            case 217: Write((global::com.torvinex.panda.proto.QueuedNotificationTO)value, dest); break;
            case 218: Write((global::com.torvinex.panda.proto.RallyTheAllianceAuditChange)value, dest); break;
            case 219: Write((global::com.torvinex.panda.proto.ReceiptType)value, dest); break;
            case 220: Write((global::com.torvinex.panda.proto.RechargeEnergyAuditChange)value, dest); break;
            case 221: Write((global::com.torvinex.panda.proto.RefillTrapAuditChange)value, dest); break;
            case 222: Write((global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange)value, dest); break;
            case 223: Write((global::com.torvinex.panda.proto.RegisterForPush)value, dest); break;
            case 224: Write((global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange)value, dest); break;
            case 225: Write((global::com.torvinex.panda.proto.RemoveObstacleAuditChange)value, dest); break;
            case 226: Write((global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange)value, dest); break;
            case 227: Write((global::com.torvinex.panda.proto.ReportToCSAgentAuditChange)value, dest); break;
            case 228: Write((global::com.torvinex.panda.proto.ReportType)value, dest); break;
            // Keys 229 to 291 cover every name that begins with Req. That includes RequestJoinClan
            // and RequestTroopsAuditChange, which land among the requests only because of their
            // spelling. The request block comes before the Resource names and the Resp names
            // because q sorts before s.
            case 229: Write((global::com.torvinex.panda.proto.ReqAllInOneLogin)value, dest); break;
            case 230: Write((global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken)value, dest); break;
            case 231: Write((global::com.torvinex.panda.proto.ReqAttachFacebook)value, dest); break;
            case 232: Write((global::com.torvinex.panda.proto.ReqAttachGameCenter)value, dest); break;
            case 233: Write((global::com.torvinex.panda.proto.ReqAttachGooglePlay)value, dest); break;
            case 234: Write((global::com.torvinex.panda.proto.ReqAttackPlayer)value, dest); break;
            case 235: Write((global::com.torvinex.panda.proto.ReqAuditChange)value, dest); break;
            case 236: Write((global::com.torvinex.panda.proto.ReqClaimGacha)value, dest); break;
            case 237: Write((global::com.torvinex.panda.proto.ReqClaimVideoAdReward)value, dest); break;
            case 238: Write((global::com.torvinex.panda.proto.ReqClearPersonalPerks)value, dest); break;
            case 239: Write((global::com.torvinex.panda.proto.ReqCreateClan)value, dest); break;
            // Several request names have no Resp counterpart in the switch. Examples are
            // ReqDebugAddCloak at 240, ReqDebugDeletePlayer at 243, ReqDebugGameClock at 245,
            // ReqDebugRemoveCloak at 248, ReqDebugRemoveShield at 249,
            // ReqDebugTroopRequestOverride at 251 and ReqRepStatus at 283. Because of these, the
            // distance from a request key to its response key changes along the list.
            case 240: Write((global::com.torvinex.panda.proto.ReqDebugAddCloak)value, dest); break;
            case 241: Write((global::com.torvinex.panda.proto.ReqDebugAddNotification)value, dest); break;
            case 242: Write((global::com.torvinex.panda.proto.ReqDebugAttackPlayer)value, dest); break;
            case 243: Write((global::com.torvinex.panda.proto.ReqDebugDeletePlayer)value, dest); break;
            case 244: Write((global::com.torvinex.panda.proto.ReqDebugEndClanWar)value, dest); break;
            case 245: Write((global::com.torvinex.panda.proto.ReqDebugGameClock)value, dest); break;
            case 246: Write((global::com.torvinex.panda.proto.ReqDebugGameContent)value, dest); break;
            case 247: Write((global::com.torvinex.panda.proto.ReqDebugGiveBonusBundle)value, dest); break;
            case 248: Write((global::com.torvinex.panda.proto.ReqDebugRemoveCloak)value, dest); break;
            case 249: Write((global::com.torvinex.panda.proto.ReqDebugRemoveShield)value, dest); break;
            case 250: Write((global::com.torvinex.panda.proto.ReqDebugStartClanWar)value, dest); break;
            case 251: Write((global::com.torvinex.panda.proto.ReqDebugTroopRequestOverride)value, dest); break;
            case 252: Write((global::com.torvinex.panda.proto.ReqDonateTroop)value, dest); break;
            case 253: Write((global::com.torvinex.panda.proto.ReqDonateWarChest)value, dest); break;
            case 254: Write((global::com.torvinex.panda.proto.ReqEnrollContest)value, dest); break;
            case 255: Write((global::com.torvinex.panda.proto.ReqEnrollLeague)value, dest); break;
            case 256: Write((global::com.torvinex.panda.proto.ReqEnrollTournament)value, dest); break;
            case 257: Write((global::com.torvinex.panda.proto.ReqGetBattleReplay)value, dest); break;
            case 258: Write((global::com.torvinex.panda.proto.ReqGetClan)value, dest); break;
            case 259: Write((global::com.torvinex.panda.proto.ReqGetClanLeaderboard)value, dest); break;
            case 260: Write((global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard)value, dest); break;
            // Another case-insensitive tie. ReqGetClanTournamentLeaderboard at 260 and this
            // LeaderBoard name differ only in the case of b until the shorter name ends. Ignoring
            // case, the shorter name is a prefix and sorts first. An ordinal comparison would put
            // the capital B first and swap 260 and 261. The same pair repeats at 322 and 323 among
            // the responses.
            case 261: Write((global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition)value, dest); break;
            case 262: Write((global::com.torvinex.panda.proto.ReqGetClidesByFacebook)value, dest); break;
            case 263: Write((global::com.torvinex.panda.proto.ReqGetContestLeaderboard)value, dest); break;
            case 264: Write((global::com.torvinex.panda.proto.ReqGetFriendClans)value, dest); break;
            case 265: Write((global::com.torvinex.panda.proto.ReqGetFriends)value, dest); break;
            case 266: Write((global::com.torvinex.panda.proto.ReqGetIdentity)value, dest); break;
            case 267: Write((global::com.torvinex.panda.proto.ReqGetLeaderboard)value, dest); break;
            case 268: Write((global::com.torvinex.panda.proto.ReqGetLeagueRoom)value, dest); break;
            case 269: Write((global::com.torvinex.panda.proto.ReqGetNewsFeed)value, dest); break;
            case 270: Write((global::com.torvinex.panda.proto.ReqGetNodeProgress)value, dest); break;
            case 271: Write((global::com.torvinex.panda.proto.ReqGetNodeWorld)value, dest); break;
            case 272: Write((global::com.torvinex.panda.proto.ReqGetNotifications)value, dest); break;
            case 273: Write((global::com.torvinex.panda.proto.ReqGetProfile)value, dest); break;
            case 274: Write((global::com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard)value, dest); break;
            case 275: Write((global::com.torvinex.panda.proto.ReqGetTerritoryWarNodes)value, dest); break;
            case 276: Write((global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard)value, dest); break;
            case 277: Write((global::com.torvinex.panda.proto.ReqGetTournamentRoom)value, dest); break;
            case 278: Write((global::com.torvinex.panda.proto.ReqLeaveClan)value, dest); break;
            // Worked case for why no key can be computed from another. ReqAllInOneLogin at 229
            // pairs with RespAllInOneLogin at 297, a gap of 68. ReqLogin at 279 pairs with
            // RespLogin at 341, a gap of 62. Requests without responses, listed earlier in the
            // run, shrink the gap as the list goes on.
            case 279: Write((global::com.torvinex.panda.proto.ReqLogin)value, dest); break;
            case 280: Write((global::com.torvinex.panda.proto.ReqPlaceWarWeapon)value, dest); break;
            case 281: Write((global::com.torvinex.panda.proto.ReqPlayersToAttack)value, dest); break;
            case 282: Write((global::com.torvinex.panda.proto.ReqRecommendClan)value, dest); break;
            case 283: Write((global::com.torvinex.panda.proto.ReqRepStatus)value, dest); break;
            case 284: Write((global::com.torvinex.panda.proto.ReqRepType)value, dest); break;
            case 285: Write((global::com.torvinex.panda.proto.ReqSaveFullName)value, dest); break;
            case 286: Write((global::com.torvinex.panda.proto.ReqSearchClan)value, dest); break;
            case 287: Write((global::com.torvinex.panda.proto.ReqSetLocaleConfig)value, dest); break;
            case 288: Write((global::com.torvinex.panda.proto.ReqSyncProfile)value, dest); break;
            // ReqSyncProfile at 288 comes before RequestJoinClan at 289 because, after the shared
            // Req, s sorts before u.
            case 289: Write((global::com.torvinex.panda.proto.RequestJoinClan)value, dest); break;
            case 290: Write((global::com.torvinex.panda.proto.RequestTroopsAuditChange)value, dest); break;
            // The last key of the request block. ReqValidateReceipt follows
            // RequestTroopsAuditChange at 290 because v comes after u. Its response,
            // RespValidateReceipt, sits at 349, a gap of 58.
            case 291: Write((global::com.torvinex.panda.proto.ReqValidateReceipt)value, dest); break;
            // Keys 292 to 296 belong to the Resource names. They sort after every Req name and
            // before every Resp name, because reso falls between req and resp. The request and
            // response blocks therefore do not touch.
            case 292: Write((global::com.torvinex.panda.proto.ResourceChestTO)value, dest); break;
            case 293: Write((global::com.torvinex.panda.proto.ResourceCollectAuditChange)value, dest); break;
            case 294: Write((global::com.torvinex.panda.proto.ResourceRewardNotificationTO)value, dest); break;
            case 295: Write((global::com.torvinex.panda.proto.ResourceTO)value, dest); break;
            case 296: Write((global::com.torvinex.panda.proto.ResourceTypeTO)value, dest); break;
            // The first of the Resp names, which fill 297 to 349. The request block spans 63 keys,
            // from 229 to 291, and the response block only 53. The two runs have different
            // lengths, so their positions do not line up.
            case 297: Write((global::com.torvinex.panda.proto.RespAllInOneLogin)value, dest); break;
            case 298: Write((global::com.torvinex.panda.proto.RespAttachDeviceCintaToken)value, dest); break;
            case 299: Write((global::com.torvinex.panda.proto.RespAttachFacebook)value, dest); break;
            case 300: Write((global::com.torvinex.panda.proto.RespAttachGameCenter)value, dest); break;
            case 301: Write((global::com.torvinex.panda.proto.RespAttachGooglePlay)value, dest); break;
            case 302: Write((global::com.torvinex.panda.proto.RespAttackPlayer)value, dest); break;
            case 303: Write((global::com.torvinex.panda.proto.RespAuditChange)value, dest); break;
            case 304: Write((global::com.torvinex.panda.proto.RespClaimGacha)value, dest); break;
            case 305: Write((global::com.torvinex.panda.proto.RespClaimVideoAdReward)value, dest); break;
            case 306: Write((global::com.torvinex.panda.proto.RespClearPersonalPerks)value, dest); break;
            case 307: Write((global::com.torvinex.panda.proto.RespCreateClan)value, dest); break;
            case 308: Write((global::com.torvinex.panda.proto.RespDebugAddNotification)value, dest); break;
            case 309: Write((global::com.torvinex.panda.proto.RespDebugAttackPlayer)value, dest); break;
            case 310: Write((global::com.torvinex.panda.proto.RespDebugEndClanWar)value, dest); break;
            case 311: Write((global::com.torvinex.panda.proto.RespDebugGameContent)value, dest); break;
            case 312: Write((global::com.torvinex.panda.proto.RespDebugGiveBonusBundle)value, dest); break;
            case 313: Write((global::com.torvinex.panda.proto.RespDebugStartClanWar)value, dest); break;
            case 314: Write((global::com.torvinex.panda.proto.RespDonateTroop)value, dest); break;
            case 315: Write((global::com.torvinex.panda.proto.RespDonateWarChest)value, dest); break;
            case 316: Write((global::com.torvinex.panda.proto.RespEnrollContest)value, dest); break;
            case 317: Write((global::com.torvinex.panda.proto.RespEnrollLeague)value, dest); break;
            case 318: Write((global::com.torvinex.panda.proto.RespEnrollTournament)value, dest); break;
            case 319: Write((global::com.torvinex.panda.proto.RespGetBattleReplay)value, dest); break;
            case 320: Write((global::com.torvinex.panda.proto.RespGetClan)value, dest); break;
            case 321: Write((global::com.torvinex.panda.proto.RespGetClanLeaderboard)value, dest); break;
            case 322: Write((global::com.torvinex.panda.proto.RespGetClanTournamentLeaderboard)value, dest); break;
            case 323: Write((global::com.torvinex.panda.proto.RespGetClanTournamentLeaderBoardPosition)value, dest); break;
            case 324: Write((global::com.torvinex.panda.proto.RespGetClidesByFacebook)value, dest); break;
            case 325: Write((global::com.torvinex.panda.proto.RespGetContestLeaderboard)value, dest); break;
            case 326: Write((global::com.torvinex.panda.proto.RespGetFriendClans)value, dest); break;
            case 327: Write((global::com.torvinex.panda.proto.RespGetFriends)value, dest); break;
            case 328: Write((global::com.torvinex.panda.proto.RespGetIdentity)value, dest); break;
            case 329: Write((global::com.torvinex.panda.proto.RespGetLeaderboard)value, dest); break;
            case 330: Write((global::com.torvinex.panda.proto.RespGetLeagueRoom)value, dest); break;
            case 331: Write((global::com.torvinex.panda.proto.RespGetNewsFeed)value, dest); break;
            case 332: Write((global::com.torvinex.panda.proto.RespGetNodeProgress)value, dest); break;
            case 333: Write((global::com.torvinex.panda.proto.RespGetNodeWorld)value, dest); break;
            case 334: Write((global::com.torvinex.panda.proto.RespGetNotifications)value, dest); break;
            case 335: Write((global::com.torvinex.panda.proto.RespGetProfile)value, dest); break;
            case 336: Write((global::com.torvinex.panda.proto.RespGetTerritoryWarLeaderboard)value, dest); break;
            case 337: Write((global::com.torvinex.panda.proto.RespGetTerritoryWarNodes)value, dest); break;
            case 338: Write((global::com.torvinex.panda.proto.RespGetTournamentLeaderboard)value, dest); break;
            case 339: Write((global::com.torvinex.panda.proto.RespGetTournamentRoom)value, dest); break;
            case 340: Write((global::com.torvinex.panda.proto.RespLeaveClan)value, dest); break;
            case 341: Write((global::com.torvinex.panda.proto.RespLogin)value, dest); break;
            case 342: Write((global::com.torvinex.panda.proto.RespPlaceWarWeapon)value, dest); break;
            case 343: Write((global::com.torvinex.panda.proto.RespPlayersToAttack)value, dest); break;
            case 344: Write((global::com.torvinex.panda.proto.RespRecommendClan)value, dest); break;
            case 345: Write((global::com.torvinex.panda.proto.RespSaveFullName)value, dest); break;
            case 346: Write((global::com.torvinex.panda.proto.RespSearchClan)value, dest); break;
            case 347: Write((global::com.torvinex.panda.proto.RespSetLocaleConfig)value, dest); break;
            case 348: Write((global::com.torvinex.panda.proto.RespSyncProfile)value, dest); break;
            // The last response key. The general alphabetical run continues straight after it.
            case 349: Write((global::com.torvinex.panda.proto.RespValidateReceipt)value, dest); break;
            // Ordering picks up outside the request and response blocks again here. Rew sorts
            // after every Resp name, so RewardTokenTemplate takes 350.
            case 350: Write((global::com.torvinex.panda.proto.RewardTokenTemplate)value, dest); break;
            case 351: Write((global::com.torvinex.panda.proto.SaveBattleAuditChange)value, dest); break;
            case 352: Write((global::com.torvinex.panda.proto.SaveOnboardingFlagsAuditChange)value, dest); break;
            case 353: Write((global::com.torvinex.panda.proto.SaveProgressAuditChange)value, dest); break;
            case 354: Write((global::com.torvinex.panda.proto.SeasonTemplate)value, dest); break;
            case 355: Write((global::com.torvinex.panda.proto.SelectBadgeAuditChange)value, dest); break;
            case 356: Write((global::com.torvinex.panda.proto.SelectCollectableTO)value, dest); break;
            case 357: Write((global::com.torvinex.panda.proto.SelectHeroAuditChange)value, dest); break;
            case 358: Write((global::com.torvinex.panda.proto.SellBuildingAuditChange)value, dest); break;
            case 359: Write((global::com.torvinex.panda.proto.SendChat)value, dest); break;
            case 360: Write((global::com.torvinex.panda.proto.SendGlobalChat)value, dest); break;
            case 361: Write((global::com.torvinex.panda.proto.SessionListTO)value, dest); break;
            case 362: Write((global::com.torvinex.panda.proto.SessionTO)value, dest); break;
            case 363: Write((global::com.torvinex.panda.proto.SetHeroDefenceEnabledAuditChange)value, dest); break;
            case 364: Write((global::com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange)value, dest); break;
            case 365: Write((global::com.torvinex.panda.proto.SharedBattleTO)value, dest); break;
            case 366: Write((global::com.torvinex.panda.proto.ShareLastBattleAuditChange)value, dest); break;
            case 367: Write((global::com.torvinex.panda.proto.ShieldPurchaseTO)value, dest); break;
            case 368: Write((global::com.torvinex.panda.proto.ShieldTemplate)value, dest); break;
            case 369: Write((global::com.torvinex.panda.proto.SkillPointCost)value, dest); break;
            case 370: Write((global::com.torvinex.panda.proto.SkipCampCooldownAuditChange)value, dest); break;
            case 371: Write((global::com.torvinex.panda.proto.SkipConversionAuditChange)value, dest); break;
            case 372: Write((global::com.torvinex.panda.proto.SkipHeroRechargeAuditChange)value, dest); break;
            case 373: Write((global::com.torvinex.panda.proto.SkipTroopRequestAuditChange)value, dest); break;
            case 374: Write((global::com.torvinex.panda.proto.SkipUpgradingHeroAuditChange)value, dest); break;
            case 375: Write((global::com.torvinex.panda.proto.SnapshotTO)value, dest); break;
            case 376: Write((global::com.torvinex.panda.proto.SpentCampTO)value, dest); break;
            case 377: Write((global::com.torvinex.panda.proto.SpentTroopListTO)value, dest); break;
            case 378: Write((global::com.torvinex.panda.proto.SpentTroopTypeTO)value, dest); break;
            case 379: Write((global::com.torvinex.panda.proto.StartConversionAuditChange)value, dest); break;
            // StarterPackDetailListTO at 380 precedes StarterPackDetailsTO at 381 because l comes
            // before s. The plural-looking name therefore gets the higher key.
            case 380: Write((global::com.torvinex.panda.proto.StarterPackDetailListTO)value, dest); break;
            case 381: Write((global::com.torvinex.panda.proto.StarterPackDetailsTO)value, dest); break;
            case 382: Write((global::com.torvinex.panda.proto.StartRecruitmentAuditChange)value, dest); break;
            case 383: Write((global::com.torvinex.panda.proto.StartRemovingObstacleAuditChange)value, dest); break;
            case 384: Write((global::com.torvinex.panda.proto.StartTrainingTroopAuditChange)value, dest); break;
            case 385: Write((global::com.torvinex.panda.proto.StartUpgradingHeroAuditChange)value, dest); break;
            case 386: Write((global::com.torvinex.panda.proto.StartUpgradingTroopAuditChange)value, dest); break;
            case 387: Write((global::com.torvinex.panda.proto.StateContext)value, dest); break;
            case 388: Write((global::com.torvinex.panda.proto.StreamedContentTemplate)value, dest); break;
            case 389: Write((global::com.torvinex.panda.proto.SurveyTemplate)value, dest); break;
            case 390: Write((global::com.torvinex.panda.proto.SwitchBuildingVariantAuditChange)value, dest); break;
            case 391: Write((global::com.torvinex.panda.proto.SwitchTroopVariantAuditChange)value, dest); break;
            case 392: Write((global::com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO)value, dest); break;
            case 393: Write((global::com.torvinex.panda.proto.TerritoryNodeClanTO)value, dest); break;
            case 394: Write((global::com.torvinex.panda.proto.TerritoryNodeTemplate)value, dest); break;
            case 395: Write((global::com.torvinex.panda.proto.TerritoryNodeTO)value, dest); break;
            case 396: Write((global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO)value, dest); break;
            case 397: Write((global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO)value, dest); break;
            case 398: Write((global::com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO)value, dest); break;
            case 399: Write((global::com.torvinex.panda.proto.TerritoryWarFinishedResultsTO)value, dest); break;
            case 400: Write((global::com.torvinex.panda.proto.TerritoryWarPointScale)value, dest); break;
            case 401: Write((global::com.torvinex.panda.proto.TerritoryWarRewards)value, dest); break;
            case 402: Write((global::com.torvinex.panda.proto.TerritoryWarStartNotificationTO)value, dest); break;
            case 403: Write((global::com.torvinex.panda.proto.TerritoryWarTemplate)value, dest); break;
            case 404: Write((global::com.torvinex.panda.proto.TerritoryWarTO)value, dest); break;
            case 405: Write((global::com.torvinex.panda.proto.TerritoryWarWhitelistedClanTemplate)value, dest); break;
            case 406: Write((global::com.torvinex.panda.proto.TimeSpanConfig)value, dest); break;
            case 407: Write((global::com.torvinex.panda.proto.TopUpTroopsAuditChange)value, dest); break;
            case 408: Write((global::com.torvinex.panda.proto.TrapRemainingListTO)value, dest); break;
            case 409: Write((global::com.torvinex.panda.proto.TriggerTemplate)value, dest); break;
            case 410: Write((global::com.torvinex.panda.proto.TroopDonationNotificationTO)value, dest); break;
            case 411: Write((global::com.torvinex.panda.proto.TroopDonationStatus)value, dest); break;
            case 412: Write((global::com.torvinex.panda.proto.TroopDonationTO)value, dest); break;
            case 413: Write((global::com.torvinex.panda.proto.TroopRequestTO)value, dest); break;
            case 414: Write((global::com.torvinex.panda.proto.TroopTemplateTo)value, dest); break;
            case 415: Write((global::com.torvinex.panda.proto.TroopTO)value, dest); break;
            case 416: Write((global::com.torvinex.panda.proto.TroopTOList)value, dest); break;
            case 417: Write((global::com.torvinex.panda.proto.TroopUnitTO)value, dest); break;
            case 418: Write((global::com.torvinex.panda.proto.TroopWithVariationTO)value, dest); break;
            case 419: Write((global::com.torvinex.panda.proto.UnlockBadgeAuditChange)value, dest); break;
            case 420: Write((global::com.torvinex.panda.proto.UnlockStarterPackAuditChange)value, dest); break;
            case 421: Write((global::com.torvinex.panda.proto.UnqueueNextProductionItem)value, dest); break;
            case 422: Write((global::com.torvinex.panda.proto.UpdateActiveTimeAuditChange)value, dest); break;
            case 423: Write((global::com.torvinex.panda.proto.UpdateClanSettingsAuditChange)value, dest); break;
            case 424: Write((global::com.torvinex.panda.proto.UpdateProfileSettingAuditChange)value, dest); break;
            case 425: Write((global::com.torvinex.panda.proto.UpgradeBuildingAuditChange)value, dest); break;
            case 426: Write((global::com.torvinex.panda.proto.UpgradeCanvasSizeAuditChange)value, dest); break;
            case 427: Write((global::com.torvinex.panda.proto.UpgradeType)value, dest); break;
            case 428: Write((global::com.torvinex.panda.proto.ValidateEndOfContestAuditChange)value, dest); break;
            case 429: Write((global::com.torvinex.panda.proto.ValidateEndOfLeagueAuditChange)value, dest); break;
            case 430: Write((global::com.torvinex.panda.proto.ValidateEndOfTournamentAuditChange)value, dest); break;
            // The last name ending in AuditChange. The first is BaseAuditChange at 16, and the
            // rest are spread between them wherever their names sort.
            case 431: Write((global::com.torvinex.panda.proto.ValidateEndOfWarAuditChange)value, dest); break;
            case 432: Write((global::com.torvinex.panda.proto.ValidationResultType)value, dest); break;
            case 433: Write((global::com.torvinex.panda.proto.VideoGachaTemplate)value, dest); break;
            case 434: Write((global::com.torvinex.panda.proto.VideoRewardNotificationTO)value, dest); break;
            case 435: Write((global::com.torvinex.panda.proto.VillageTO)value, dest); break;
            case 436: Write((global::com.torvinex.panda.proto.ViralTemplate)value, dest); break;
            // Mixed capitalisation does not split a run. WarChestDonationResult at 437,
            // WarchestOptionTemplate at 438 and WarChestTO at 439 stay together because case is
            // ignored. After WarChest they are ordered by the next letter: D, then O, then T.
            case 437: Write((global::com.torvinex.panda.proto.WarChestDonationResult)value, dest); break;
            case 438: Write((global::com.torvinex.panda.proto.WarchestOptionTemplate)value, dest); break;
            case 439: Write((global::com.torvinex.panda.proto.WarChestTO)value, dest); break;
            case 440: Write((global::com.torvinex.panda.proto.WarRewardsTO)value, dest); break;
            case 441: Write((global::com.torvinex.panda.proto.WarRewardTO)value, dest); break;
            case 442: Write((global::com.torvinex.panda.proto.WarWeaponPlaceResult)value, dest); break;
            case 443: Write((global::com.torvinex.panda.proto.WarWeaponTemplate)value, dest); break;
            case 444: Write((global::com.torvinex.panda.proto.WeaponBonusTO)value, dest); break;
            case 445: Write((global::com.torvinex.panda.proto.WorldTO)value, dest); break;
            case 446: Write((global::com.torvinex.panda.proto.WorldTOList)value, dest); break;
            // XPLevel at 447 comes before XpRewardNotificationTO at 448. Ignoring case, both start
            // with xp, and l sorts before r.
            case 447: Write((global::com.torvinex.panda.proto.XPLevel)value, dest); break;
            // The highest key. Keys 0 through 448 give this switch 449 cases. Any key of 449 or
            // more, like any negative key, reaches none of them and writes nothing.
            case 448: Write((global::com.torvinex.panda.proto.XpRewardNotificationTO)value, dest); break;
        }
    }


}
