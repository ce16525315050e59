public sealed  partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Protobuf-net calls this override when it must read a type it knows by an integer key. The
    /// key picks the type, value holds an existing instance to fill or null, and source is the
    /// reader for the incoming data. The method reads nothing itself. It hands value and source to
    /// one routine per key and returns that routine's result unchanged, as object. Nothing here
    /// checks source, so the reader is left in whatever state the chosen routine leaves it.
    /// </summary>
    protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source)
    {
        // The switch covers keys 0 through 448 with one case each and no gaps, so 449 keys are
        // recognised. Cases take one of two forms. Most cast value to a concrete proto type and
        // call the Read overload that the cast selects. The rest call a method whose name starts
        // with ReadBoxed and pass value on as plain object. Any other key, whether negative or
        // above 448, ends at the default branch.
        switch(key)
        {
            // Key 0 shows the common form. The cast runs before Read is entered, so a non-null
            // value of another type throws InvalidCastException here and the reader is never
            // touched. If the target is a class, a null value casts to null without error and
            // reaches Read as null. What happens after that is up to the overload.
            case 0: return Read((global::com.torvinex.panda.proto.AchievementTemplate) value, source);
            // The cast also decides which overload runs. Overloads are bound at compile time from
            // the static type of the argument. If the cast were removed, Read would be matched
            // against object instead, which either fails to build or binds to a different method
            // than the ActiveWarWeaponTO one.
            case 1: return Read((global::com.torvinex.panda.proto.ActiveWarWeaponTO) value, source);
            // Every type name is written from global:: down. That makes it bind to the root
            // namespace com.torvinex.panda.proto even if a member or nested namespace named com
            // were in scope for this class. Every cast target in this switch lives in that one
            // namespace.
            case 2: return Read((global::com.torvinex.panda.proto.AddBonusUnitsTO) value, source);
            case 3: return Read((global::com.torvinex.panda.proto.AddDonatedUnitsTO) value, source);
            // Keys follow the type names in alphabetical order, with case ignored.
            // BuildingTheftsTO at 37 comes before BuildingTheftTO at 38 because s sorts before t.
            // In an order that put capitals first, the capital T would have won instead.
            // WarchestOptionTemplate at 438 precedes WarChestTO at 439 for the same reason.
            case 4: return Read((global::com.torvinex.panda.proto.AddHeroTO) value, source);
            case 5: return Read((global::com.torvinex.panda.proto.AddUnitFromDragTO) value, source);
            case 6: return Read((global::com.torvinex.panda.proto.AddUnitTO) value, source);
            // The keys are positions in that sorted list, not anything derived from the name
            // itself. A type slotted in by name therefore shifts every later case number by one.
            // The numbers here and the key handed out for each type have to change together. If
            // they drift apart, value is cast to the neighbouring type, and a real instance then
            // fails with InvalidCastException.
            case 7: return Read((global::com.torvinex.panda.proto.AdminRespecNotificationTO) value, source);
            case 8: return Read((global::com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO) value, source);
            case 9: return Read((global::com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO) value, source);
            case 10: return Read((global::com.torvinex.panda.proto.ApproveJoinClan) value, source);
            case 11: return Read((global::com.torvinex.panda.proto.ArmisticeTemplate) value, source);
            case 12: return Read((global::com.torvinex.panda.proto.AttackCostTemplate) value, source);
            case 13: return Read((global::com.torvinex.panda.proto.AttackLogTO) value, source);
            // Key 14 is the first case that calls a ReadBoxed method. ReadBoxedAuditChangeType
            // sits between AttackLogTO at 13 and BadgeTemplate at 15, exactly where its type name
            // falls in the sorted order. So these cases are numbered by the same rule as the cast
            // ones, not in a separate range.
            case 14: return ReadBoxedAuditChangeType(value, source);
            case 15: return Read((global::com.torvinex.panda.proto.BadgeTemplate) value, source);
            case 16: return Read((global::com.torvinex.panda.proto.BaseAuditChange) value, source);
            // BaseAuditChange, BaseReq and BaseResp at 16 to 18 get their keys only by name order.
            // Their position here says nothing about how they relate to other types. Each one is
            // read only when the key equals its own number.
            case 17: return Read((global::com.torvinex.panda.proto.BaseReq) value, source);
            case 18: return Read((global::com.torvinex.panda.proto.BaseResp) value, source);
            case 19: return Read((global::com.torvinex.panda.proto.BattleInputTO) value, source);
            // For key 20, any value is handed on as it arrives, whatever its runtime type,
            // including null. ReadBoxedBattleInputTypeTO sits between BattleInputTO at 19 and
            // BattleIntervalInputTO at 21. After the shared "BattleInput", the letter t sorts
            // before u.
            case 20: return ReadBoxedBattleInputTypeTO(value, source);
            case 21: return Read((global::com.torvinex.panda.proto.BattleIntervalInputTO) value, source);
            case 22: return Read((global::com.torvinex.panda.proto.BattleReplayTO) value, source);
            case 23: return Read((global::com.torvinex.panda.proto.BattleResultTO) value, source);
            // When one name is a prefix of another, the shorter name sorts first. BattleResultTO
            // takes 23 and BattleResultTOList takes 24. PlayerStateTO and PlayerStateTOList at 204
            // and 205 follow the same rule, as do TroopTO and TroopTOList at 415 and 416.
            case 24: return Read((global::com.torvinex.panda.proto.BattleResultTOList) value, source);
            // Sorting by name scatters types that share a role across the whole range.
            // Audit-change types turn up at keys such as 25, 28, 44 and 407, and templates are
            // spread out the same way. Finding a type's key means locating its name in the sorted
            // list, not looking in a block for its kind.
            case 25: return Read((global::com.torvinex.panda.proto.BattleStartAuditChange) value, source);
            case 26: return Read((global::com.torvinex.panda.proto.BattleUpdateAuditChange) value, source);
            case 27: return Read((global::com.torvinex.panda.proto.BonusBundleTemplate) value, source);
            case 28: return Read((global::com.torvinex.panda.proto.BoostBuildingAuditChange) value, source);
            case 29: return Read((global::com.torvinex.panda.proto.BuffTemplate) value, source);
            case 30: return Read((global::com.torvinex.panda.proto.BuildingBoostTemplate) value, source);
            case 31: return Read((global::com.torvinex.panda.proto.BuildingCap) value, source);
            case 32: return Read((global::com.torvinex.panda.proto.BuildingLevelCap) value, source);
            case 33: return Read((global::com.torvinex.panda.proto.BuildingListTO) value, source);
            case 34: return Read((global::com.torvinex.panda.proto.BuildingResourceTO) value, source);
            case 35: return Read((global::com.torvinex.panda.proto.BuildingRewardNotificationTO) value, source);
            case 36: return Read((global::com.torvinex.panda.proto.BuildingTemplateTo) value, source);
            case 37: return Read((global::com.torvinex.panda.proto.BuildingTheftsTO) value, source);
            case 38: return Read((global::com.torvinex.panda.proto.BuildingTheftTO) value, source);
            // A worked case: key 39 with a BuildingTO instance casts cleanly, runs Read for
            // BuildingTO, and returns that result. Key 39 with a BuildingListTO instance instead
            // throws InvalidCastException at the cast, before any bytes are read.
            case 39: return Read((global::com.torvinex.panda.proto.BuildingTO) value, source);
            case 40: return Read((global::com.torvinex.panda.proto.BuildingTrapRemainingTO) value, source);
            case 41: return Read((global::com.torvinex.panda.proto.BuildingUpgradedTO) value, source);
            case 42: return Read((global::com.torvinex.panda.proto.BuildingUpgradeRewardTO) value, source);
            case 43: return Read((global::com.torvinex.panda.proto.ButtonFlag) value, source);
            case 44: return Read((global::com.torvinex.panda.proto.BuyBuildingAuditChange) value, source);
            case 45: return Read((global::com.torvinex.panda.proto.BuyResourceAuditChange) value, source);
            case 46: return Read((global::com.torvinex.panda.proto.BuyRewardTokenAuditChange) value, source);
            case 47: return Read((global::com.torvinex.panda.proto.BuyShieldAuditChange) value, source);
            case 48: return Read((global::com.torvinex.panda.proto.CanvasSizeTemplate) value, source);
            case 49: return Read((global::com.torvinex.panda.proto.ChangeHomelandAuditChange) value, source);
            case 50: return Read((global::com.torvinex.panda.proto.ChangeRoleAuditChange) value, source);
            // ReadBoxedChatChannelType sits at 51, just ahead of ChatTO at 52, because "chatc"
            // sorts before "chatt". As in every ReadBoxed case, value is passed in without a cast,
            // and the returned object is passed out without one.
            case 51: return ReadBoxedChatChannelType(value, source);
            case 52: return Read((global::com.torvinex.panda.proto.ChatTO) value, source);
            case 53: return Read((global::com.torvinex.panda.proto.ClaimCollectionRewardAuditChange) value, source);
            case 54: return Read((global::com.torvinex.panda.proto.ClaimConversionAuditChange) value, source);
            // ClaimedGachaRewardIdsListTO at 55 comes before ClaimViralAuditChange at 56. After
            // the shared "Claim", e sorts ahead of v, and letter case plays no part in the order.
            case 55: return Read((global::com.torvinex.panda.proto.ClaimedGachaRewardIdsListTO) value, source);
            case 56: return Read((global::com.torvinex.panda.proto.ClaimViralAuditChange) value, source);
            case 57: return Read((global::com.torvinex.panda.proto.ClanContestChangeNotificationTO) value, source);
            case 58: return Read((global::com.torvinex.panda.proto.ClanFlagColor) value, source);
            case 59: return Read((global::com.torvinex.panda.proto.ClanFlagSettingTO) value, source);
            case 60: return Read((global::com.torvinex.panda.proto.ClanFlagSprite) value, source);
            case 61: return Read((global::com.torvinex.panda.proto.ClanLeaderboardTO) value, source);
            // ClanLevel, ClanLevelUpRewardTO and ClanLevelUpTO take keys 62 to 64. The bare name
            // sorts first because it is a prefix of the other two. After "ClanLevelUp", r comes
            // before t.
            case 62: return Read((global::com.torvinex.panda.proto.ClanLevel) value, source);
            case 63: return Read((global::com.torvinex.panda.proto.ClanLevelUpRewardTO) value, source);
            case 64: return Read((global::com.torvinex.panda.proto.ClanLevelUpTO) value, source);
            case 65: return Read((global::com.torvinex.panda.proto.ClanMembershipRequestResultTO) value, source);
            case 66: return Read((global::com.torvinex.panda.proto.ClanMembershipRequestTO) value, source);
            case 67: return Read((global::com.torvinex.panda.proto.ClanMemberTO) value, source);
            case 68: return Read((global::com.torvinex.panda.proto.ClanMemberTrophyChangeTO) value, source);
            case 69: return Read((global::com.torvinex.panda.proto.ClanPerkTemplate) value, source);
            // Among the Clan names from 58 to 92, four cases call ReadBoxed methods: 70, 74, 83
            // and 90. Every other key in that run casts value first. Moving a case from one form
            // to the other changes whether a mismatched value fails in this switch or inside the
            // called method.
            case 70: return ReadBoxedClanPerkType(value, source);
            case 71: return Read((global::com.torvinex.panda.proto.ClanRecruitmenChangeNotificationTO) value, source);
            case 72: return Read((global::com.torvinex.panda.proto.ClanRecruitmentTO) value, source);
            case 73: return Read((global::com.torvinex.panda.proto.ClanRoleChangeTO) value, source);
            case 74: return ReadBoxedClanRoleTO(value, source);
            case 75: return Read((global::com.torvinex.panda.proto.ClanSettingsTO) value, source);
            case 76: return Read((global::com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO) value, source);
            case 77: return Read((global::com.torvinex.panda.proto.ClanTO) value, source);
            case 78: return Read((global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO) value, source);
            case 79: return Read((global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO) value, source);
            case 80: return Read((global::com.torvinex.panda.proto.ClanTournamentRewardTemplate) value, source);
            case 81: return Read((global::com.torvinex.panda.proto.ClanTournamentTemplate) value, source);
            case 82: return Read((global::com.torvinex.panda.proto.ClanTrophyChangeNotificationTO) value, source);
            case 83: return ReadBoxedClanTypeTO(value, source);
            case 84: return Read((global::com.torvinex.panda.proto.ClanWarDeclaredTO) value, source);
            case 85: return Read((global::com.torvinex.panda.proto.ClanWarFinishedTO) value, source);
            case 86: return Read((global::com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO) value, source);
            case 87: return Read((global::com.torvinex.panda.proto.ClanWarRewards) value, source);
            // ClanWarRewards at 87 precedes ClanWarRewardV2Template at 88. The names match up to
            // "ClanWarReward", and then s sorts before v. The digit later in the second name never
            // comes into play.
            case 88: return Read((global::com.torvinex.panda.proto.ClanWarRewardV2Template) value, source);
            case 89: return Read((global::com.torvinex.panda.proto.ClanWarRivalTO) value, source);
            case 90: return ReadBoxedClanWarStatusTO(value, source);
            case 91: return Read((global::com.torvinex.panda.proto.ClanWarTO) value, source);
            case 92: return Read((global::com.torvinex.panda.proto.ClanXpChangeTO) value, source);
            // Collectable, CollectableGroup and CollectableGroupReward take keys 93 to 95. This is
            // a prefix chain, so each name sorts directly after the one it extends.
            case 93: return Read((global::com.torvinex.panda.proto.Collectable) value, source);
            case 94: return Read((global::com.torvinex.panda.proto.CollectableGroup) value, source);
            case 95: return Read((global::com.torvinex.panda.proto.CollectableGroupReward) value, source);
            case 96: return Read((global::com.torvinex.panda.proto.CompleteNodeAuditChange) value, source);
            case 97: return Read((global::com.torvinex.panda.proto.ContentDiff) value, source);
            case 98: return Read((global::com.torvinex.panda.proto.ContestResultTO) value, source);
            case 99: return Read((global::com.torvinex.panda.proto.ContestRewardTemplate) value, source);
            // Unlike its neighbours, this case does not cast value. The uncast object goes to
            // _100, so any type check is left to that method. That is one of the 28 enum keys, such as
            // 100, 125, 168, 180, 188, 219, 296, 411, 427 and 437.
            case 100: return ReadBoxedContestStatusTO(value, source);
            // Contest names run from 98 to 103. After "ContestT", ContestTemplate (e) comes before
            // ContestThresholdRewardTO (h), which comes before ContestTO (o). ContestStatusTO at
            // 100 falls earlier, because s sorts before t.
            case 101: return Read((global::com.torvinex.panda.proto.ContestTemplate) value, source);
            case 102: return Read((global::com.torvinex.panda.proto.ContestThresholdRewardTO) value, source);
            case 103: return Read((global::com.torvinex.panda.proto.ContestTO) value, source);
            case 104: return Read((global::com.torvinex.panda.proto.ConversionTemplate) value, source);
            // ReadBoxedDeclareTypeTO at 105 sits before DeclareWar at 106 because t sorts before
            // w. Its result, whatever it is, is returned as object, just like every Read result.
            case 105: return ReadBoxedDeclareTypeTO(value, source);
            case 106: return Read((global::com.torvinex.panda.proto.DeclareWar) value, source);
            case 107: return Read((global::com.torvinex.panda.proto.DeclineJoinClan) value, source);
            case 108: return Read((global::com.torvinex.panda.proto.DemoteFromElder) value, source);
            case 109: return Read((global::com.torvinex.panda.proto.DestroyBuildingAuditChange) value, source);
            case 110: return Read((global::com.torvinex.panda.proto.DeviceSafeRegionsTemplate) value, source);
            // ReadBoxedDeviceType at 111 follows DeviceSafeRegionsTemplate at 110. After "Device",
            // s sorts before t.
            case 111: return ReadBoxedDeviceType(value, source);
            case 112: return Read((global::com.torvinex.panda.proto.DonateTroopAuditChange) value, source);
            case 113: return Read((global::com.torvinex.panda.proto.EndBattleTO) value, source);
            case 114: return Read((global::com.torvinex.panda.proto.EnergyScaleTemplate) value, source);
            case 115: return Read((global::com.torvinex.panda.proto.EnergyStateTO) value, source);
            case 116: return Read((global::com.torvinex.panda.proto.EnergyTemplate) value, source);
            case 117: return Read((global::com.torvinex.panda.proto.EnrollLeagueAuditChange) value, source);
            // EntityParamTO, EntityTemplateTo and EntityVariationTemplate occupy 118 to 120. The
            // lower-case "To" at the end of EntityTemplateTo does not affect its position, because
            // only the letters decide the order.
            case 118: return Read((global::com.torvinex.panda.proto.EntityParamTO) value, source);
            case 119: return Read((global::com.torvinex.panda.proto.EntityTemplateTo) value, source);
            case 120: return Read((global::com.torvinex.panda.proto.EntityVariationTemplate) value, source);
            case 121: return Read((global::com.torvinex.panda.proto.EventRewardsTO) value, source);
            case 122: return Read((global::com.torvinex.panda.proto.EventRewardTO) value, source);
            case 123: return Read((global::com.torvinex.panda.proto.FacebookClideTO) value, source);
            case 124: return Read((global::com.torvinex.panda.proto.FeatureFlagTemplate) value, source);
            // Key 125 is sent to _125 with value left as object, in the same way as key 100.
            // No cast happens in this switch for it.
            case 125: return ReadBoxedFeatures(value, source);
            case 126: return Read((global::com.torvinex.panda.proto.FinaliseTerritoryNodeAuditChange) value, source);
            case 127: return Read((global::com.torvinex.panda.proto.FinishTrainingTroopAuditChange) value, source);
            case 128: return Read((global::com.torvinex.panda.proto.FinishUpgradeBuildingAuditChange) value, source);
            case 129: return Read((global::com.torvinex.panda.proto.FinishUpgradingHeroAuditChange) value, source);
            case 130: return Read((global::com.torvinex.panda.proto.FinishUpgradingTroopAuditChange) value, source);
            case 131: return Read((global::com.torvinex.panda.proto.ForcedRespecDueToPerksVersionMismatchNotificationTO) value, source);
            case 132: return Read((global::com.torvinex.panda.proto.FriendClanTO) value, source);
            case 133: return Read((global::com.torvinex.panda.proto.FriendProfileTO) value, source);
            case 134: return Read((global::com.torvinex.panda.proto.FullClanSnapshotTO) value, source);
            // GachaClaimTimeListTO at 135 precedes GachaClaimTimeTO at 136, because l sorts before
            // t. A list name and the name it wraps need not sit in a fixed order; it depends on
            // the letter that follows the shared stem.
            case 135: return Read((global::com.torvinex.panda.proto.GachaClaimTimeListTO) value, source);
            case 136: return Read((global::com.torvinex.panda.proto.GachaClaimTimeTO) value, source);
            case 137: return Read((global::com.torvinex.panda.proto.GachaRewardTemplate) value, source);
            case 138: return Read((global::com.torvinex.panda.proto.GachaTemplate) value, source);
            case 139: return Read((global::com.torvinex.panda.proto.GainPerkAuditChange) value, source);
            case 140: return Read((global::com.torvinex.panda.proto.GameConfigTo) value, source);
            case 141: return Read((global::com.torvinex.panda.proto.GameContentTO) value, source);
            case 142: return Read((global::com.torvinex.panda.proto.GameMacroTO) value, source);
            case 143: return Read((global::com.torvinex.panda.proto.GenericBuildingRewardTO) value, source);
            case 144: return Read((global::com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange) value, source);
            case 145: return Read((global::com.torvinex.panda.proto.GlobalChatTO) value, source);
            case 146: return Read((global::com.torvinex.panda.proto.GlobalSettings) value, source);
            case 147: return Read((global::com.torvinex.panda.proto.HeroBattleAvailabilityTO) value, source);
            case 148: return Read((global::com.torvinex.panda.proto.HeroDamagesTO) value, source);
            case 149: return Read((global::com.torvinex.panda.proto.HeroDamageTO) value, source);
            case 150: return Read((global::com.torvinex.panda.proto.HeroTemplate) value, source);
            case 151: return Read((global::com.torvinex.panda.proto.HeroTO) value, source);
            case 152: return Read((global::com.torvinex.panda.proto.HomelandTemplate) value, source);
            case 153: return Read((global::com.torvinex.panda.proto.IdentityTO) value, source);
            case 154: return Read((global::com.torvinex.panda.proto.InAppPurchaseScheduleTemplate) value, source);
            case 155: return Read((global::com.torvinex.panda.proto.InAppPurchaseTemplate) value, source);
            case 156: return Read((global::com.torvinex.panda.proto.InboxInviteRequestTO) value, source);
            case 157: return Read((global::com.torvinex.panda.proto.InboxMembershipRequestTO) value, source);
            case 158: return Read((global::com.torvinex.panda.proto.InviteToJoinClan) value, source);
            case 159: return Read((global::com.torvinex.panda.proto.KickFromClan) value, source);
            case 160: return Read((global::com.torvinex.panda.proto.LangText) value, source);
            case 161: return Read((global::com.torvinex.panda.proto.LeagueEndNotificationTO) value, source);
            case 162: return Read((global::com.torvinex.panda.proto.LeagueRewardTemplate) value, source);
            case 163: return Read((global::com.torvinex.panda.proto.LeagueStartNotificationTO) value, source);
            case 164: return Read((global::com.torvinex.panda.proto.LeagueTemplate) value, source);
            case 165: return Read((global::com.torvinex.panda.proto.LevelUpAuditChange) value, source);
            case 166: return Read((global::com.torvinex.panda.proto.LocaleInfoTO) value, source);
            case 167: return Read((global::com.torvinex.panda.proto.LocaleTO) value, source);
            // Key 168 goes to _168 uncast. Whatever that method returns, including null, is
            // passed straight back to the caller.
            case 168: return ReadBoxedLoginBy(value, source);
            case 169: return Read((global::com.torvinex.panda.proto.LoginConflict) value, source);
            // ReadBoxedLookupKeyType at 170 follows LoginConflict at 169, because "logi" sorts
            // before "look". Like the other ReadBoxed calls, it gets value and source exactly as
            // this method received them.
            case 170: return ReadBoxedLookupKeyType(value, source);
            case 171: return Read((global::com.torvinex.panda.proto.MemberContestChangeTO) value, source);
            // ReadBoxedMembershipStatus at 172 comes just before MembershipTO at 173, since s
            // sorts ahead of t. The status method therefore sits between two cast cases, not at
            // the end of the Membership names.
            case 172: return ReadBoxedMembershipStatus(value, source);
            case 173: return Read((global::com.torvinex.panda.proto.MembershipTO) value, source);
            case 174: return Read((global::com.torvinex.panda.proto.MessageParamTO) value, source);
            case 175: return Read((global::com.torvinex.panda.proto.MessageParamTOList) value, source);
            case 176: return Read((global::com.torvinex.panda.proto.MessageTO) value, source);
            // ReadBoxedMessageTypeTO at 177 follows MessageTO at 176. Both share "MessageT", and
            // then o sorts before y.
            case 177: return ReadBoxedMessageTypeTO(value, source);
            case 178: return Read((global::com.torvinex.panda.proto.MoveBuildingsAuditChange) value, source);
            case 179: return Read((global::com.torvinex.panda.proto.NewsFeedStoryItemTO) value, source);
            // Key 180 sits between NewsFeedStoryItemTO at key 179 and NewsFeedStoryTO at key 181.
            // It is still handled by its own method, _180, which receives value uncast.
            case 180: return ReadBoxedNewsFeedStoryStatus(value, source);
            case 181: return Read((global::com.torvinex.panda.proto.NewsFeedStoryTO) value, source);
            case 182: return Read((global::com.torvinex.panda.proto.NewsFeedTO) value, source);
            case 183: return Read((global::com.torvinex.panda.proto.NodeProgressTO) value, source);
            case 184: return Read((global::com.torvinex.panda.proto.NodeTemplate) value, source);
            case 185: return Read((global::com.torvinex.panda.proto.NotificationsTO) value, source);
            case 186: return Read((global::com.torvinex.panda.proto.NotificationTemplate) value, source);
            // The Notification names run 185 to 188. NotificationsTO comes first because s sorts
            // before t. Then NotificationTemplate, NotificationTO and the
            // ReadBoxedNotificationType case follow as e, o and y.
            case 187: return Read((global::com.torvinex.panda.proto.NotificationTO) value, source);
            // Key 188 is read by _188 rather than by a cast Read overload, so this switch
            // applies no type check for it.
            case 188: return ReadBoxedNotificationType(value, source);
            case 189: return Read((global::com.torvinex.panda.proto.ObstacleReward) value, source);
            case 190: return Read((global::com.torvinex.panda.proto.OngoingBattleTO) value, source);
            case 191: return Read((global::com.torvinex.panda.proto.PayForBattleAuditChange) value, source);
            case 192: return Read((global::com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange) value, source);
            case 193: return Read((global::com.torvinex.panda.proto.PayToSkipProduction) value, source);
            // The PayToSkip names at 192 to 195 share a long prefix. They are told apart only by
            // the words that follow it, so PayToSkipProduction at 193 comes before
            // PayToSkipProductionQueueAuditChange at 194.
            case 194: return Read((global::com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange) value, source);
            case 195: return Read((global::com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange) value, source);
            case 196: return Read((global::com.torvinex.panda.proto.PersonalPerkBranchTemplate) value, source);
            case 197: return Read((global::com.torvinex.panda.proto.PersonalPerkDiffTemplate) value, source);
            case 198: return Read((global::com.torvinex.panda.proto.PersonalPerkTierTemplate) value, source);
            case 199: return Read((global::com.torvinex.panda.proto.PersonalPerkTO) value, source);
            case 200: return Read((global::com.torvinex.panda.proto.PersonalTournamentEndNotificationTO) value, source);
            case 201: return Read((global::com.torvinex.panda.proto.PlacedEntityTO) value, source);
            case 202: return Read((global::com.torvinex.panda.proto.PlayerOnlineStatusTO) value, source);
            case 203: return Read((global::com.torvinex.panda.proto.PlayerRivalTO) value, source);
            case 204: return Read((global::com.torvinex.panda.proto.PlayerStateTO) value, source);
            case 205: return Read((global::com.torvinex.panda.proto.PlayerStateTOList) value, source);
            case 206: return Read((global::com.torvinex.panda.proto.PlayerTournamentTO) value, source);
            case 207: return Read((global::com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange) value, source);
            case 208: return Read((global::com.torvinex.panda.proto.ProductionItemTO) value, source);
            case 209: return Read((global::com.torvinex.panda.proto.ProductionQueueTO) value, source);
            // ProfileDataTO, ProfileSettingsTO, ProfileTO and ProfileTOList take 210 to 213. The
            // list type again lands right after the name it extends.
            case 210: return Read((global::com.torvinex.panda.proto.ProfileDataTO) value, source);
            case 211: return Read((global::com.torvinex.panda.proto.ProfileSettingsTO) value, source);
            case 212: return Read((global::com.torvinex.panda.proto.ProfileTO) value, source);
            case 213: return Read((global::com.torvinex.panda.proto.ProfileTOList) value, source);
            case 214: return Read((global::com.torvinex.panda.proto.ProjectileTemplateTo) value, source);
            case 215: return Read((global::com.torvinex.panda.proto.PromoteToElder) value, source);
            case 216: return Read((global::com.torvinex.panda.proto.PromptTemplate) value, source);
            case 217: return Read((global::com.torvinex.panda.proto.QueuedNotificationTO) value, source);
            case 218: return Read((global::com.torvinex.panda.proto.RallyTheAllianceAuditChange) value, source);
            // Key 219 is sent to _219 with the original object, with no cast done here.
            case 219: return ReadBoxedReceiptType(value, source);
            case 220: return Read((global::com.torvinex.panda.proto.RechargeEnergyAuditChange) value, source);
            case 221: return Read((global::com.torvinex.panda.proto.RefillTrapAuditChange) value, source);
            case 222: return Read((global::com.torvinex.panda.proto.RefreshNodeRewardAuditChange) value, source);
            case 223: return Read((global::com.torvinex.panda.proto.RegisterForPush) value, source);
            case 224: return Read((global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange) value, source);
            case 225: return Read((global::com.torvinex.panda.proto.RemoveObstacleAuditChange) value, source);
            case 226: return Read((global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange) value, source);
            case 227: return Read((global::com.torvinex.panda.proto.ReportToCSAgentAuditChange) value, source);
            // ReadBoxedReportType at 228 follows ReportToCSAgentAuditChange at 227. Both share
            // "ReportT", and then o sorts before y.
            case 228: return ReadBoxedReportType(value, source);
            // Request types start at 229 and run to 291. That range also holds the two ReadBoxed
            // cases at 283 and 284. It also holds RequestJoinClan and RequestTroopsAuditChange,
            // whose names sort among the Req names.
            case 229: return Read((global::com.torvinex.panda.proto.ReqAllInOneLogin) value, source);
            case 230: return Read((global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken) value, source);
            case 231: return Read((global::com.torvinex.panda.proto.ReqAttachFacebook) value, source);
            case 232: return Read((global::com.torvinex.panda.proto.ReqAttachGameCenter) value, source);
            case 233: return Read((global::com.torvinex.panda.proto.ReqAttachGooglePlay) value, source);
            case 234: return Read((global::com.torvinex.panda.proto.ReqAttackPlayer) value, source);
            case 235: return Read((global::com.torvinex.panda.proto.ReqAuditChange) value, source);
            case 236: return Read((global::com.torvinex.panda.proto.ReqClaimGacha) value, source);
            case 237: return Read((global::com.torvinex.panda.proto.ReqClaimVideoAdReward) value, source);
            case 238: return Read((global::com.torvinex.panda.proto.ReqClearPersonalPerks) value, source);
            case 239: return Read((global::com.torvinex.panda.proto.ReqCreateClan) value, source);
            // The ReqDebug names fill 240 to 251, twelve consecutive keys. Each one uses the same
            // cast-then-Read form as the ordinary requests around it.
            case 240: return Read((global::com.torvinex.panda.proto.ReqDebugAddCloak) value, source);
            case 241: return Read((global::com.torvinex.panda.proto.ReqDebugAddNotification) value, source);
            case 242: return Read((global::com.torvinex.panda.proto.ReqDebugAttackPlayer) value, source);
            case 243: return Read((global::com.torvinex.panda.proto.ReqDebugDeletePlayer) value, source);
            case 244: return Read((global::com.torvinex.panda.proto.ReqDebugEndClanWar) value, source);
            case 245: return Read((global::com.torvinex.panda.proto.ReqDebugGameClock) value, source);
            case 246: return Read((global::com.torvinex.panda.proto.ReqDebugGameContent) value, source);
            case 247: return Read((global::com.torvinex.panda.proto.ReqDebugGiveBonusBundle) value, source);
            case 248: return Read((global::com.torvinex.panda.proto.ReqDebugRemoveCloak) value, source);
            case 249: return Read((global::com.torvinex.panda.proto.ReqDebugRemoveShield) value, source);
            case 250: return Read((global::com.torvinex.panda.proto.ReqDebugStartClanWar) value, source);
            case 251: return Read((global::com.torvinex.panda.proto.ReqDebugTroopRequestOverride) value, source);
            case 252: return Read((global::com.torvinex.panda.proto.ReqDonateTroop) value, source);
            case 253: return Read((global::com.torvinex.panda.proto.ReqDonateWarChest) value, source);
            case 254: return Read((global::com.torvinex.panda.proto.ReqEnrollContest) value, source);
            case 255: return Read((global::com.torvinex.panda.proto.ReqEnrollLeague) value, source);
            case 256: return Read((global::com.torvinex.panda.proto.ReqEnrollTournament) value, source);
            case 257: return Read((global::com.torvinex.panda.proto.ReqGetBattleReplay) value, source);
            case 258: return Read((global::com.torvinex.panda.proto.ReqGetClan) value, source);
            case 259: return Read((global::com.torvinex.panda.proto.ReqGetClanLeaderboard) value, source);
            case 260: return Read((global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard) value, source);
            case 261: return Read((global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition) value, source);
            case 262: return Read((global::com.torvinex.panda.proto.ReqGetClidesByFacebook) value, source);
            case 263: return Read((global::com.torvinex.panda.proto.ReqGetContestLeaderboard) value, source);
            case 264: return Read((global::com.torvinex.panda.proto.ReqGetFriendClans) value, source);
            case 265: return Read((global::com.torvinex.panda.proto.ReqGetFriends) value, source);
            case 266: return Read((global::com.torvinex.panda.proto.ReqGetIdentity) value, source);
            case 267: return Read((global::com.torvinex.panda.proto.ReqGetLeaderboard) value, source);
            case 268: return Read((global::com.torvinex.panda.proto.ReqGetLeagueRoom) value, source);
            case 269: return Read((global::com.torvinex.panda.proto.ReqGetNewsFeed) value, source);
            case 270: return Read((global::com.torvinex.panda.proto.ReqGetNodeProgress) value, source);
            case 271: return Read((global::com.torvinex.panda.proto.ReqGetNodeWorld) value, source);
            case 272: return Read((global::com.torvinex.panda.proto.ReqGetNotifications) value, source);
            case 273: return Read((global::com.torvinex.panda.proto.ReqGetProfile) value, source);
            case 274: return Read((global::com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard) value, source);
            case 275: return Read((global::com.torvinex.panda.proto.ReqGetTerritoryWarNodes) value, source);
            case 276: return Read((global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard) value, source);
            case 277: return Read((global::com.torvinex.panda.proto.ReqGetTournamentRoom) value, source);
            case 278: return Read((global::com.torvinex.panda.proto.ReqLeaveClan) value, source);
            case 279: return Read((global::com.torvinex.panda.proto.ReqLogin) value, source);
            case 280: return Read((global::com.torvinex.panda.proto.ReqPlaceWarWeapon) value, source);
            case 281: return Read((global::com.torvinex.panda.proto.ReqPlayersToAttack) value, source);
            case 282: return Read((global::com.torvinex.panda.proto.ReqRecommendClan) value, source);
            // ReadBoxedReqRepStatus at 283 and ReadBoxedReqRepType at 284 fall between
            // ReqRecommendClan at 282 and ReqSaveFullName at 285. After "ReqRe", c sorts before p,
            // and p sorts before s.
            case 283: return ReadBoxedReqRepStatus(value, source);
            case 284: return ReadBoxedReqRepType(value, source);
            case 285: return Read((global::com.torvinex.panda.proto.ReqSaveFullName) value, source);
            case 286: return Read((global::com.torvinex.panda.proto.ReqSearchClan) value, source);
            case 287: return Read((global::com.torvinex.panda.proto.ReqSetLocaleConfig) value, source);
            case 288: return Read((global::com.torvinex.panda.proto.ReqSyncProfile) value, source);
            // RequestJoinClan at 289 comes after ReqSyncProfile at 288, because "Reqs" sorts
            // before "Requ". RequestTroopsAuditChange at 290 follows it.
            case 289: return Read((global::com.torvinex.panda.proto.RequestJoinClan) value, source);
            case 290: return Read((global::com.torvinex.panda.proto.RequestTroopsAuditChange) value, source);
            // ReqValidateReceipt at 291 follows the two "Request" names, because v sorts after u.
            // So the request range ends with a Req name, not a Request one.
            case 291: return Read((global::com.torvinex.panda.proto.ReqValidateReceipt) value, source);
            // The Resource names take 292 to 296, and the ReadBoxedResourceTypeTO case is the last
            // of them. They separate the request range from the response range.
            case 292: return Read((global::com.torvinex.panda.proto.ResourceChestTO) value, source);
            case 293: return Read((global::com.torvinex.panda.proto.ResourceCollectAuditChange) value, source);
            case 294: return Read((global::com.torvinex.panda.proto.ResourceRewardNotificationTO) value, source);
            case 295: return Read((global::com.torvinex.panda.proto.ResourceTO) value, source);
            // Key 296 goes to _296 uncast. It lies between ResourceTO at key 295 and the
            // Resp records that start at key 297.
            case 296: return ReadBoxedResourceTypeTO(value, source);
            // Response types fill 297 to 349 with no other name between them, 53 consecutive keys.
            // Every one of them uses the cast form.
            case 297: return Read((global::com.torvinex.panda.proto.RespAllInOneLogin) value, source);
            case 298: return Read((global::com.torvinex.panda.proto.RespAttachDeviceCintaToken) value, source);
            case 299: return Read((global::com.torvinex.panda.proto.RespAttachFacebook) value, source);
            case 300: return Read((global::com.torvinex.panda.proto.RespAttachGameCenter) value, source);
            case 301: return Read((global::com.torvinex.panda.proto.RespAttachGooglePlay) value, source);
            case 302: return Read((global::com.torvinex.panda.proto.RespAttackPlayer) value, source);
            case 303: return Read((global::com.torvinex.panda.proto.RespAuditChange) value, source);
            case 304: return Read((global::com.torvinex.panda.proto.RespClaimGacha) value, source);
            case 305: return Read((global::com.torvinex.panda.proto.RespClaimVideoAdReward) value, source);
            case 306: return Read((global::com.torvinex.panda.proto.RespClearPersonalPerks) value, source);
            case 307: return Read((global::com.torvinex.panda.proto.RespCreateClan) value, source);
            // The RespDebug names take 308 to 313, six keys in the same cast form as the other
            // responses.
            case 308: return Read((global::com.torvinex.panda.proto.RespDebugAddNotification) value, source);
            case 309: return Read((global::com.torvinex.panda.proto.RespDebugAttackPlayer) value, source);
            case 310: return Read((global::com.torvinex.panda.proto.RespDebugEndClanWar) value, source);
            case 311: return Read((global::com.torvinex.panda.proto.RespDebugGameContent) value, source);
            case 312: return Read((global::com.torvinex.panda.proto.RespDebugGiveBonusBundle) value, source);
            case 313: return Read((global::com.torvinex.panda.proto.RespDebugStartClanWar) value, source);
            case 314: return Read((global::com.torvinex.panda.proto.RespDonateTroop) value, source);
            case 315: return Read((global::com.torvinex.panda.proto.RespDonateWarChest) value, source);
            case 316: return Read((global::com.torvinex.panda.proto.RespEnrollContest) value, source);
            case 317: return Read((global::com.torvinex.panda.proto.RespEnrollLeague) value, source);
            case 318: return Read((global::com.torvinex.panda.proto.RespEnrollTournament) value, source);
            case 319: return Read((global::com.torvinex.panda.proto.RespGetBattleReplay) value, source);
            case 320: return Read((global::com.torvinex.panda.proto.RespGetClan) value, source);
            case 321: return Read((global::com.torvinex.panda.proto.RespGetClanLeaderboard) value, source);
            case 322: return Read((global::com.torvinex.panda.proto.RespGetClanTournamentLeaderboard) value, source);
            case 323: return Read((global::com.torvinex.panda.proto.RespGetClanTournamentLeaderBoardPosition) value, source);
            case 324: return Read((global::com.torvinex.panda.proto.RespGetClidesByFacebook) value, source);
            case 325: return Read((global::com.torvinex.panda.proto.RespGetContestLeaderboard) value, source);
            case 326: return Read((global::com.torvinex.panda.proto.RespGetFriendClans) value, source);
            case 327: return Read((global::com.torvinex.panda.proto.RespGetFriends) value, source);
            case 328: return Read((global::com.torvinex.panda.proto.RespGetIdentity) value, source);
            case 329: return Read((global::com.torvinex.panda.proto.RespGetLeaderboard) value, source);
            case 330: return Read((global::com.torvinex.panda.proto.RespGetLeagueRoom) value, source);
            case 331: return Read((global::com.torvinex.panda.proto.RespGetNewsFeed) value, source);
            case 332: return Read((global::com.torvinex.panda.proto.RespGetNodeProgress) value, source);
            case 333: return Read((global::com.torvinex.panda.proto.RespGetNodeWorld) value, source);
            case 334: return Read((global::com.torvinex.panda.proto.RespGetNotifications) value, source);
            case 335: return Read((global::com.torvinex.panda.proto.RespGetProfile) value, source);
            case 336: return Read((global::com.torvinex.panda.proto.RespGetTerritoryWarLeaderboard) value, source);
            case 337: return Read((global::com.torvinex.panda.proto.RespGetTerritoryWarNodes) value, source);
            case 338: return Read((global::com.torvinex.panda.proto.RespGetTournamentLeaderboard) value, source);
            case 339: return Read((global::com.torvinex.panda.proto.RespGetTournamentRoom) value, source);
            case 340: return Read((global::com.torvinex.panda.proto.RespLeaveClan) value, source);
            case 341: return Read((global::com.torvinex.panda.proto.RespLogin) value, source);
            case 342: return Read((global::com.torvinex.panda.proto.RespPlaceWarWeapon) value, source);
            case 343: return Read((global::com.torvinex.panda.proto.RespPlayersToAttack) value, source);
            case 344: return Read((global::com.torvinex.panda.proto.RespRecommendClan) value, source);
            case 345: return Read((global::com.torvinex.panda.proto.RespSaveFullName) value, source);
            case 346: return Read((global::com.torvinex.panda.proto.RespSearchClan) value, source);
            case 347: return Read((global::com.torvinex.panda.proto.RespSetLocaleConfig) value, source);
            case 348: return Read((global::com.torvinex.panda.proto.RespSyncProfile) value, source);
            case 349: return Read((global::com.torvinex.panda.proto.RespValidateReceipt) value, source);
            // RewardTokenTemplate at 350 follows RespValidateReceipt at 349, because "Rew" sorts
            // after "Res".
            case 350: return Read((global::com.torvinex.panda.proto.RewardTokenTemplate) value, source);
            case 351: return Read((global::com.torvinex.panda.proto.SaveBattleAuditChange) value, source);
            case 352: return Read((global::com.torvinex.panda.proto.SaveOnboardingFlagsAuditChange) value, source);
            case 353: return Read((global::com.torvinex.panda.proto.SaveProgressAuditChange) value, source);
            case 354: return Read((global::com.torvinex.panda.proto.SeasonTemplate) value, source);
            case 355: return Read((global::com.torvinex.panda.proto.SelectBadgeAuditChange) value, source);
            case 356: return Read((global::com.torvinex.panda.proto.SelectCollectableTO) value, source);
            case 357: return Read((global::com.torvinex.panda.proto.SelectHeroAuditChange) value, source);
            case 358: return Read((global::com.torvinex.panda.proto.SellBuildingAuditChange) value, source);
            case 359: return Read((global::com.torvinex.panda.proto.SendChat) value, source);
            case 360: return Read((global::com.torvinex.panda.proto.SendGlobalChat) value, source);
            // SessionListTO at 361 precedes SessionTO at 362. After "Session", l sorts before t.
            case 361: return Read((global::com.torvinex.panda.proto.SessionListTO) value, source);
            case 362: return Read((global::com.torvinex.panda.proto.SessionTO) value, source);
            case 363: return Read((global::com.torvinex.panda.proto.SetHeroDefenceEnabledAuditChange) value, source);
            case 364: return Read((global::com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange) value, source);
            // SharedBattleTO at 365 comes before ShareLastBattleAuditChange at 366, because d
            // sorts before l. The shared "Share" does not keep the two names apart by word, only
            // by letter.
            case 365: return Read((global::com.torvinex.panda.proto.SharedBattleTO) value, source);
            case 366: return Read((global::com.torvinex.panda.proto.ShareLastBattleAuditChange) value, source);
            case 367: return Read((global::com.torvinex.panda.proto.ShieldPurchaseTO) value, source);
            case 368: return Read((global::com.torvinex.panda.proto.ShieldTemplate) value, source);
            // SkillPointCost at 369 leads the Skip names at 370 to 374, because "Skil" sorts
            // before "Skip".
            case 369: return Read((global::com.torvinex.panda.proto.SkillPointCost) value, source);
            case 370: return Read((global::com.torvinex.panda.proto.SkipCampCooldownAuditChange) value, source);
            case 371: return Read((global::com.torvinex.panda.proto.SkipConversionAuditChange) value, source);
            case 372: return Read((global::com.torvinex.panda.proto.SkipHeroRechargeAuditChange) value, source);
            case 373: return Read((global::com.torvinex.panda.proto.SkipTroopRequestAuditChange) value, source);
            case 374: return Read((global::com.torvinex.panda.proto.SkipUpgradingHeroAuditChange) value, source);
            case 375: return Read((global::com.torvinex.panda.proto.SnapshotTO) value, source);
            case 376: return Read((global::com.torvinex.panda.proto.SpentCampTO) value, source);
            case 377: return Read((global::com.torvinex.panda.proto.SpentTroopListTO) value, source);
            case 378: return Read((global::com.torvinex.panda.proto.SpentTroopTypeTO) value, source);
            // The Start and Starter names interleave. StartConversionAuditChange at 379 comes
            // before StarterPackDetailListTO at 380, because c sorts before e.
            // StartRecruitmentAuditChange at 382 comes after StarterPackDetailsTO at 381, because
            // r sorts after e.
            case 379: return Read((global::com.torvinex.panda.proto.StartConversionAuditChange) value, source);
            case 380: return Read((global::com.torvinex.panda.proto.StarterPackDetailListTO) value, source);
            case 381: return Read((global::com.torvinex.panda.proto.StarterPackDetailsTO) value, source);
            case 382: return Read((global::com.torvinex.panda.proto.StartRecruitmentAuditChange) value, source);
            case 383: return Read((global::com.torvinex.panda.proto.StartRemovingObstacleAuditChange) value, source);
            case 384: return Read((global::com.torvinex.panda.proto.StartTrainingTroopAuditChange) value, source);
            case 385: return Read((global::com.torvinex.panda.proto.StartUpgradingHeroAuditChange) value, source);
            case 386: return Read((global::com.torvinex.panda.proto.StartUpgradingTroopAuditChange) value, source);
            // ReadBoxedStateContext at 387 is handled by its own method, with value left as
            // object. It sits between the Start names and StreamedContentTemplate at 388.
            case 387: return ReadBoxedStateContext(value, source);
            case 388: return Read((global::com.torvinex.panda.proto.StreamedContentTemplate) value, source);
            case 389: return Read((global::com.torvinex.panda.proto.SurveyTemplate) value, source);
            case 390: return Read((global::com.torvinex.panda.proto.SwitchBuildingVariantAuditChange) value, source);
            case 391: return Read((global::com.torvinex.panda.proto.SwitchTroopVariantAuditChange) value, source);
            // The Territory names fill 392 to 405, fourteen consecutive keys. The Node names come
            // first, and then the War names, in letter order.
            case 392: return Read((global::com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO) value, source);
            case 393: return Read((global::com.torvinex.panda.proto.TerritoryNodeClanTO) value, source);
            case 394: return Read((global::com.torvinex.panda.proto.TerritoryNodeTemplate) value, source);
            case 395: return Read((global::com.torvinex.panda.proto.TerritoryNodeTO) value, source);
            case 396: return Read((global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO) value, source);
            case 397: return Read((global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO) value, source);
            case 398: return Read((global::com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO) value, source);
            case 399: return Read((global::com.torvinex.panda.proto.TerritoryWarFinishedResultsTO) value, source);
            case 400: return Read((global::com.torvinex.panda.proto.TerritoryWarPointScale) value, source);
            case 401: return Read((global::com.torvinex.panda.proto.TerritoryWarRewards) value, source);
            case 402: return Read((global::com.torvinex.panda.proto.TerritoryWarStartNotificationTO) value, source);
            case 403: return Read((global::com.torvinex.panda.proto.TerritoryWarTemplate) value, source);
            case 404: return Read((global::com.torvinex.panda.proto.TerritoryWarTO) value, source);
            case 405: return Read((global::com.torvinex.panda.proto.TerritoryWarWhitelistedClanTemplate) value, source);
            case 406: return Read((global::com.torvinex.panda.proto.TimeSpanConfig) value, source);
            case 407: return Read((global::com.torvinex.panda.proto.TopUpTroopsAuditChange) value, source);
            case 408: return Read((global::com.torvinex.panda.proto.TrapRemainingListTO) value, source);
            case 409: return Read((global::com.torvinex.panda.proto.TriggerTemplate) value, source);
            // TroopDonationNotificationTO at 410 comes before the ReadBoxedTroopDonationStatus
            // case at 411 and TroopDonationTO at 412. After the shared stem, n sorts before s, and
            // s sorts before t.
            case 410: return Read((global::com.torvinex.panda.proto.TroopDonationNotificationTO) value, source);
            // Key 411 is handled by _411, which gets value as object. Nothing is checked
            // before the call.
            case 411: return ReadBoxedTroopDonationStatus(value, source);
            case 412: return Read((global::com.torvinex.panda.proto.TroopDonationTO) value, source);
            case 413: return Read((global::com.torvinex.panda.proto.TroopRequestTO) value, source);
            case 414: return Read((global::com.torvinex.panda.proto.TroopTemplateTo) value, source);
            case 415: return Read((global::com.torvinex.panda.proto.TroopTO) value, source);
            case 416: return Read((global::com.torvinex.panda.proto.TroopTOList) value, source);
            case 417: return Read((global::com.torvinex.panda.proto.TroopUnitTO) value, source);
            case 418: return Read((global::com.torvinex.panda.proto.TroopWithVariationTO) value, source);
            case 419: return Read((global::com.torvinex.panda.proto.UnlockBadgeAuditChange) value, source);
            case 420: return Read((global::com.torvinex.panda.proto.UnlockStarterPackAuditChange) value, source);
            case 421: return Read((global::com.torvinex.panda.proto.UnqueueNextProductionItem) value, source);
            case 422: return Read((global::com.torvinex.panda.proto.UpdateActiveTimeAuditChange) value, source);
            case 423: return Read((global::com.torvinex.panda.proto.UpdateClanSettingsAuditChange) value, source);
            case 424: return Read((global::com.torvinex.panda.proto.UpdateProfileSettingAuditChange) value, source);
            case 425: return Read((global::com.torvinex.panda.proto.UpgradeBuildingAuditChange) value, source);
            case 426: return Read((global::com.torvinex.panda.proto.UpgradeCanvasSizeAuditChange) value, source);
            // Key 427 is passed to _427 uncast, in the same way as the other enum keys.
            case 427: return ReadBoxedUpgradeType(value, source);
            // The ValidateEndOf names take 428 to 431, ordered Contest, League, Tournament, War.
            case 428: return Read((global::com.torvinex.panda.proto.ValidateEndOfContestAuditChange) value, source);
            case 429: return Read((global::com.torvinex.panda.proto.ValidateEndOfLeagueAuditChange) value, source);
            case 430: return Read((global::com.torvinex.panda.proto.ValidateEndOfTournamentAuditChange) value, source);
            case 431: return Read((global::com.torvinex.panda.proto.ValidateEndOfWarAuditChange) value, source);
            // ReadBoxedValidationResultType at 432 follows the Validate names, because "Validati"
            // sorts after "Validate".
            case 432: return ReadBoxedValidationResultType(value, source);
            case 433: return Read((global::com.torvinex.panda.proto.VideoGachaTemplate) value, source);
            case 434: return Read((global::com.torvinex.panda.proto.VideoRewardNotificationTO) value, source);
            case 435: return Read((global::com.torvinex.panda.proto.VillageTO) value, source);
            case 436: return Read((global::com.torvinex.panda.proto.ViralTemplate) value, source);
            // Key 437 is read through _437 with the uncast object.
            case 437: return ReadBoxedWarChestDonationResult(value, source);
            // WarchestOptionTemplate at 438 and WarChestTO at 439 differ only in case up to
            // "chest". After that, o sorts before t.
            case 438: return Read((global::com.torvinex.panda.proto.WarchestOptionTemplate) value, source);
            case 439: return Read((global::com.torvinex.panda.proto.WarChestTO) value, source);
            case 440: return Read((global::com.torvinex.panda.proto.WarRewardsTO) value, source);
            case 441: return Read((global::com.torvinex.panda.proto.WarRewardTO) value, source);
            // Key 442 is the last case that calls a ReadBoxed method.
            // ReadBoxedWarWeaponPlaceResult sits between WarRewardTO at 441 and WarWeaponTemplate
            // at 443, because "WarWeaponP" sorts before "WarWeaponT".
            case 442: return ReadBoxedWarWeaponPlaceResult(value, source);
            case 443: return Read((global::com.torvinex.panda.proto.WarWeaponTemplate) value, source);
            case 444: return Read((global::com.torvinex.panda.proto.WeaponBonusTO) value, source);
            case 445: return Read((global::com.torvinex.panda.proto.WorldTO) value, source);
            case 446: return Read((global::com.torvinex.panda.proto.WorldTOList) value, source);
            // XPLevel at 447 precedes XpRewardNotificationTO at 448. With case ignored, both start
            // with "xp", and then l sorts before r.
            case 447: return Read((global::com.torvinex.panda.proto.XPLevel) value, source);
            // Key 448 is the highest number the switch accepts. A type added after
            // XpRewardNotificationTO in name order would take key 449 and need a new case here.
            case 448: return Read((global::com.torvinex.panda.proto.XpRewardNotificationTO) value, source);
            // A key with no case returns null without reading from source. For example, key 449 or
            // key -1 ends here. To the caller, that null looks the same as a null returned by one
            // of the routines above.
            default: return null;
        }
    }
}
