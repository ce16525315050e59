namespace com.torvinex.panda.proto
{
    /// <summary>
    /// Action kinds recorded in the audit trail. The integer is what protobuf-net writes and
    /// stores, so an existing member's number must never change. A new member needs a number that
    /// no member uses.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AuditChangeType")]
    public enum AuditChangeType
    {
            
        /// <summary>
        /// Value 0 is the protobuf default for an enum, so a record that lacks this field reads
        /// back as UnknownAuditType.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UnknownAuditType", Value=0)]
        UnknownAuditType = 0,
        /// <summary>
        /// Numbering starts at 11, and some numbers are skipped, such as 13, 34, 38 and 43. Keep
        /// the skipped numbers unassigned so that older stored records are not read as new kinds.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SaveProgressType", Value=11)]
        SaveProgressType = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"SaveBattleType", Value=12)]
        SaveBattleType = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyBuildingType", Value=14)]
        BuyBuildingType = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"UpgradeBuilding", Value=15)]
        UpgradeBuilding = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateActiveTime", Value=16)]
        UpdateActiveTime = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"RequestTroops", Value=17)]
        RequestTroops = 17,
        [global::ProtoBuf.ProtoEnum(Name=@"PayToSkipBuilding", Value=18)]
        PayToSkipBuilding = 18,
        [global::ProtoBuf.ProtoEnum(Name=@"RequestJoinClanType", Value=19)]
        RequestJoinClanType = 19,
        [global::ProtoBuf.ProtoEnum(Name=@"ApproveJoinClanType", Value=20)]
        ApproveJoinClanType = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"ResourceCollect", Value=21)]
        ResourceCollect = 21,
        [global::ProtoBuf.ProtoEnum(Name=@"DeclineJoinClanType", Value=22)]
        DeclineJoinClanType = 22,
        /// <summary>
        /// The ProtoEnum Name must stay as spelled, because it is the name used in the contract.
        /// Renaming the C# member alone changes only source code, but changing Name changes the
        /// schema name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"KickFromnClanType", Value=23)]
        KickFromnClanType = 23,
        [global::ProtoBuf.ProtoEnum(Name=@"InviteToJoinClanType", Value=24)]
        InviteToJoinClanType = 24,
        [global::ProtoBuf.ProtoEnum(Name=@"StartUpgradingTroopType", Value=25)]
        StartUpgradingTroopType = 25,
        [global::ProtoBuf.ProtoEnum(Name=@"MoveBuildingsAuditChangeType", Value=26)]
        MoveBuildingsAuditChangeType = 26,
        [global::ProtoBuf.ProtoEnum(Name=@"FinishUpgradeBuildingType", Value=27)]
        FinishUpgradeBuildingType = 27,
        [global::ProtoBuf.ProtoEnum(Name=@"FinishUpgradeTroopType", Value=28)]
        FinishUpgradeTroopType = 28,
        [global::ProtoBuf.ProtoEnum(Name=@"PayToSkipProductionQueueType", Value=29)]
        PayToSkipProductionQueueType = 29,
        [global::ProtoBuf.ProtoEnum(Name=@"StartTrainingTroopType", Value=30)]
        StartTrainingTroopType = 30,
        [global::ProtoBuf.ProtoEnum(Name=@"FinishTrainingTroopType", Value=31)]
        FinishTrainingTroopType = 31,
        [global::ProtoBuf.ProtoEnum(Name=@"LevelUpType", Value=32)]
        LevelUpType = 32,
        [global::ProtoBuf.ProtoEnum(Name=@"DestroyBuildingType", Value=33)]
        DestroyBuildingType = 33,
        [global::ProtoBuf.ProtoEnum(Name=@"ClaimCollectionRewardType", Value=35)]
        ClaimCollectionRewardType = 35,
        [global::ProtoBuf.ProtoEnum(Name=@"PayForBattleType", Value=36)]
        PayForBattleType = 36,
        [global::ProtoBuf.ProtoEnum(Name=@"UnqueueNextProductionItemType", Value=37)]
        UnqueueNextProductionItemType = 37,
        [global::ProtoBuf.ProtoEnum(Name=@"CompleteNodeType", Value=39)]
        CompleteNodeType = 39,
        [global::ProtoBuf.ProtoEnum(Name=@"RefillTrapType", Value=40)]
        RefillTrapType = 40,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyResourceType", Value=41)]
        BuyResourceType = 41,
        [global::ProtoBuf.ProtoEnum(Name=@"DeclareWarType", Value=42)]
        DeclareWarType = 42,
        [global::ProtoBuf.ProtoEnum(Name=@"SendChatType", Value=44)]
        SendChatType = 44,
        [global::ProtoBuf.ProtoEnum(Name=@"RegisterForPushType", Value=45)]
        RegisterForPushType = 45,
        [global::ProtoBuf.ProtoEnum(Name=@"DonateTroopType", Value=46)]
        DonateTroopType = 46,
        [global::ProtoBuf.ProtoEnum(Name=@"RemoveItemFromProductionQueueType", Value=47)]
        RemoveItemFromProductionQueueType = 47,
        [global::ProtoBuf.ProtoEnum(Name=@"SaveOnboardingFlagsType", Value=48)]
        SaveOnboardingFlagsType = 48,
        [global::ProtoBuf.ProtoEnum(Name=@"PromoteToElderType", Value=49)]
        PromoteToElderType = 49,
        [global::ProtoBuf.ProtoEnum(Name=@"DemoteFromElderType", Value=50)]
        DemoteFromElderType = 50,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateClanSettingsType", Value=51)]
        UpdateClanSettingsType = 51,
        [global::ProtoBuf.ProtoEnum(Name=@"RemoveObstacle", Value=52)]
        RemoveObstacle = 52,
        [global::ProtoBuf.ProtoEnum(Name=@"StartRemovingObstacle", Value=53)]
        StartRemovingObstacle = 53,
        [global::ProtoBuf.ProtoEnum(Name=@"RefreshNodeRewardsType", Value=54)]
        RefreshNodeRewardsType = 54,
        [global::ProtoBuf.ProtoEnum(Name=@"ReportToCSAgentType", Value=55)]
        ReportToCSAgentType = 55,
        [global::ProtoBuf.ProtoEnum(Name=@"BattleStartType", Value=56)]
        BattleStartType = 56,
        [global::ProtoBuf.ProtoEnum(Name=@"BattleUpdateType", Value=57)]
        BattleUpdateType = 57,
        [global::ProtoBuf.ProtoEnum(Name=@"GiveUpPickedDefenderType", Value=58)]
        GiveUpPickedDefenderType = 58,
        [global::ProtoBuf.ProtoEnum(Name=@"TopUpTroopsType", Value=59)]
        TopUpTroopsType = 59,
        [global::ProtoBuf.ProtoEnum(Name=@"StartRecruitmentType", Value=60)]
        StartRecruitmentType = 60,
        [global::ProtoBuf.ProtoEnum(Name=@"ShareLastBattleType", Value=61)]
        ShareLastBattleType = 61,
        [global::ProtoBuf.ProtoEnum(Name=@"ChangeRoleType", Value=62)]
        ChangeRoleType = 62,
        [global::ProtoBuf.ProtoEnum(Name=@"SellBuildingType", Value=63)]
        SellBuildingType = 63,
        [global::ProtoBuf.ProtoEnum(Name=@"ValidateEndOfWarType", Value=64)]
        ValidateEndOfWarType = 64,
        [global::ProtoBuf.ProtoEnum(Name=@"SkipTroopRequestType", Value=65)]
        SkipTroopRequestType = 65,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyShieldType", Value=66)]
        BuyShieldType = 66,
        [global::ProtoBuf.ProtoEnum(Name=@"ValidateEndOfContestType", Value=67)]
        ValidateEndOfContestType = 67,
        [global::ProtoBuf.ProtoEnum(Name=@"SwitchBuildingVariantType", Value=68)]
        SwitchBuildingVariantType = 68,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateProfileSettingType", Value=69)]
        UpdateProfileSettingType = 69,
        [global::ProtoBuf.ProtoEnum(Name=@"SwitchTroopVariantType", Value=70)]
        SwitchTroopVariantType = 70,
        [global::ProtoBuf.ProtoEnum(Name=@"UnlockStarterPackType", Value=71)]
        UnlockStarterPackType = 71,
        [global::ProtoBuf.ProtoEnum(Name=@"ClaimViralType", Value=72)]
        ClaimViralType = 72,
        [global::ProtoBuf.ProtoEnum(Name=@"ValidateEndOfTournamentType", Value=73)]
        ValidateEndOfTournamentType = 73,
        [global::ProtoBuf.ProtoEnum(Name=@"ChangeHomelandType", Value=74)]
        ChangeHomelandType = 74,
        [global::ProtoBuf.ProtoEnum(Name=@"PayToSkipSharedProductionQueueType", Value=75)]
        PayToSkipSharedProductionQueueType = 75,
        [global::ProtoBuf.ProtoEnum(Name=@"RallyTheAlliance", Value=76)]
        RallyTheAlliance = 76,
        [global::ProtoBuf.ProtoEnum(Name=@"FinaliseTerritoryNodeType", Value=77)]
        FinaliseTerritoryNodeType = 77,
        [global::ProtoBuf.ProtoEnum(Name=@"BoostBuildingType", Value=78)]
        BoostBuildingType = 78,
        [global::ProtoBuf.ProtoEnum(Name=@"RechargeEnergyType", Value=79)]
        RechargeEnergyType = 79,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyRewardTokenType", Value=80)]
        BuyRewardTokenType = 80,
        [global::ProtoBuf.ProtoEnum(Name=@"EnrollLeagueType", Value=81)]
        EnrollLeagueType = 81,
        [global::ProtoBuf.ProtoEnum(Name=@"UnlockBadgeType", Value=82)]
        UnlockBadgeType = 82,
        [global::ProtoBuf.ProtoEnum(Name=@"SelectBadgeType", Value=83)]
        SelectBadgeType = 83,
        [global::ProtoBuf.ProtoEnum(Name=@"ValidateEndOfLeagueType", Value=84)]
        ValidateEndOfLeagueType = 84,
        [global::ProtoBuf.ProtoEnum(Name=@"SelectHeroType", Value=85)]
        SelectHeroType = 85,
        [global::ProtoBuf.ProtoEnum(Name=@"SkipHeroRechargeType", Value=86)]
        SkipHeroRechargeType = 86,
        [global::ProtoBuf.ProtoEnum(Name=@"StartUpgradingHeroType", Value=87)]
        StartUpgradingHeroType = 87,
        [global::ProtoBuf.ProtoEnum(Name=@"SkipUpgradingHeroType", Value=88)]
        SkipUpgradingHeroType = 88,
        [global::ProtoBuf.ProtoEnum(Name=@"FinishUpgradingHeroType", Value=89)]
        FinishUpgradingHeroType = 89,
        [global::ProtoBuf.ProtoEnum(Name=@"SetHeroDefenceEnabledType", Value=90)]
        SetHeroDefenceEnabledType = 90,
        [global::ProtoBuf.ProtoEnum(Name=@"StartConversionType", Value=91)]
        StartConversionType = 91,
        [global::ProtoBuf.ProtoEnum(Name=@"ClaimConversionType", Value=92)]
        ClaimConversionType = 92,
        [global::ProtoBuf.ProtoEnum(Name=@"SkipConversionType", Value=93)]
        SkipConversionType = 93,
        [global::ProtoBuf.ProtoEnum(Name=@"SendGlobalChatType", Value=94)]
        SendGlobalChatType = 94,
        [global::ProtoBuf.ProtoEnum(Name=@"SetPackLastPopUpTimeType", Value=95)]
        SetPackLastPopUpTimeType = 95,
        [global::ProtoBuf.ProtoEnum(Name=@"SkipCampCooldownType", Value=96)]
        SkipCampCooldownType = 96,
        [global::ProtoBuf.ProtoEnum(Name=@"ReportOffensiveGlobalChatType", Value=97)]
        ReportOffensiveGlobalChatType = 97,
        [global::ProtoBuf.ProtoEnum(Name=@"GainPerkType", Value=98)]
        GainPerkType = 98,
        /// <summary>
        /// This is the last value in the contiguous 11 to 99 range. The next members jump to 401.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpgradeCanvasSize", Value=99)]
        UpgradeCanvasSize = 99,
        /// <summary>
        /// The values from 401 up are a separate block. They take more varint bytes on the wire
        /// (401 needs 2 bytes, while 99 needs 1), and they must not collide with new numbers added
        /// to the lower range.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ProcessQueuedNotificationType", Value=401)]
        ProcessQueuedNotificationType = 401,
        /// <summary>
        /// This is the final member, so it has no trailing comma. Add a comma here before appending
        /// another member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ProcessClanRelatedNotificationType", Value=402)]
        ProcessClanRelatedNotificationType = 402,
        // Other names the serializer and the game use for the same wire values.
        ACCOUNT_BLOCKED = ChangeRoleType,
        ACCOUNT_DISABLED = StartTrainingTroopType,
        ACCOUNT_HAS_BEEN_UNBLOCKED = SellBuildingType,
        ACCOUNT_LINKED_WITH_DEVICE_ID = RequestJoinClanType,
        ACCOUNT_LOCKED = GiveUpPickedDefenderType,
        ACCOUNT_RE_ENABLED = PayToSkipProductionQueueType,
        ACCOUNT_SUSPENDED = ValidateEndOfWarType,
        ACCOUNT_SUSPENSION_HAS_BEEN_LIFTED = SwitchTroopVariantType,
        ACCOUNT_UNLOCKED = TopUpTroopsType,
        ACQUIRE_ACHIEVEMENTS = BuyBuildingType,
        ACTIVE = FinishUpgradeBuildingType,
        ADD_BLOCK = SkipTroopRequestType,
        ADD_BONUS_BUCKS = DestroyBuildingType,
        ADD_BRAND_CODE = StartRemovingObstacle,
        ADD_CURRENCY_BALANCE = RefreshNodeRewardsType,
        ADD_DEPOSIT = ClaimCollectionRewardType,
        ADD_DEVICE = LevelUpType,
        ADD_DONATE = DonateTroopType,
        ADD_GC_BONUS_BUCKS = SwitchBuildingVariantType,
        ADD_GC_DEPOSIT = BuyShieldType,
        ADD_PAYOUT_CONFIG = SaveOnboardingFlagsType,
        ADD_REMARKS = UnlockStarterPackType,
        ADD_TICKETS = RefillTrapType,
        ADD_TOURNAMENT_TICKETS = DonateTroopType,
        ADD_XP = UpdateActiveTime,
        ALLOBOOST_PERMANENT_SELECT = BuyBuildingType,
        ALLOBOOST_SELECT = SaveProgressType,
        ALLOBOOST_UNSELECT = SaveBattleType,
        APPROVE_JOIN_CLAN = ApproveJoinClanType,
        ARMADA_COUNT_CHANGED = InviteToJoinClanType,
        ARMY_COUNT_CHANGED = RequestJoinClanType,
        ATTACK_CWMAYOR = RequestJoinClanType,
        ATTACK_CWMAYOR_RESULT = ApproveJoinClanType,
        AUDIT_REWARD_LEAGUE_LOSE = ValidateEndOfLeagueType,
        AUTHORIZE_THREE_D = UnlockBadgeType,
        AutoRewardRetrieved = ProcessQueuedNotificationType,
        BATTLE_START = BattleStartType,
        BATTLE_UPDATE = BattleUpdateType,
        BOOST_BUILDING = BoostBuildingType,
        BOOST_BUILDING_START = GainPerkType,
        BUILDING_BOOST = BoostBuildingType,
        BUY_BUILDING = BuyBuildingType,
        BUY_RESOURCE = BuyResourceType,
        BUY_REWARD_TOKEN = BuyRewardTokenType,
        BUY_SHIELD = BuyShieldType,
        BUY_TRAP = ClaimViralType,
        BuyResource = BuyResourceType,
        BuyRewardToken = BuyRewardTokenType,
        BuyShield = BuyShieldType,
        CANCEL_PLATFORM_UPGRADE = PayToSkipBuilding,
        CHANGE_ACCOUNT_NUMBER = DeclareWarType,
        CHANGE_BADGE = UpgradeCanvasSize,
        CHANGE_BIRTHDAY = BattleStartType,
        CHANGE_CLUB = ResourceCollect,
        CHANGE_FLAGS = EnrollLeagueType,
        CHANGE_HOMELAND = ChangeHomelandType,
        CHANGE_MAGIC_THEME = StartUpgradingHeroType,
        CHANGE_MEMBER_JOIN_DATE = RegisterForPushType,
        CHANGE_MOBILE_NUMBER = PayToSkipBuilding,
        CHANGE_PARENT_AFFILIATE = ApproveJoinClanType,
        CHANGE_PHONE_NUMBER = BattleUpdateType,
        CHANGE_REAL_NAME = ReportToCSAgentType,
        CHANGE_ROLE = ChangeRoleType,
        CHANGE_SCREEN_NAME = RequestTroops,
        CHANGE_VIP_STATUS = StartUpgradingTroopType,
        CLAIM_COLLECTION_REWARD = ClaimCollectionRewardType,
        CLAIM_CONVERSION = ClaimConversionType,
        CLAIM_VIRAL = ClaimViralType,
        CLAIM_VIRAL_REWARD = SkipCampCooldownType,
        CLAN_RALLY_THE_ALLIANCE = RallyTheAlliance,
        CLAN_WAR_PIONEER_BATCH_ADD = RequestTroops,
        CLAN_WAR_POST_DRAFT_BATCH_ADD = PayToSkipBuilding,
        CLEAR_FORCE_2FA = ReportOffensiveGlobalChatType,
        CLOUD_STORAGE_SYNERGY = UpdateActiveTime,
        COLLECT_BUILDINGS = SkipTroopRequestType,
        COLLECT_BUILDINGS_CLAN = SelectBadgeType,
        COLLECT_RESOURCES = UpgradeBuilding,
        COLLECT_TROOPS = BuyShieldType,
        COLLECT_TROOPS_CLAN = SkipHeroRechargeType,
        COMMISSION = ProcessQueuedNotificationType,
        COMPLETE_NODE = CompleteNodeType,
        COM_XP_POINTS = UpgradeBuilding,
        CONFIRM_CLAN_TOURNAMENT_END_RESULT = ProcessClanRelatedNotificationType,
        CONTEST_REWARD = ValidateEndOfContestType,
        ChangeClanRole = ChangeRoleType,
        ChangeHomeland = ChangeHomelandType,
        ClaimCollectionReward = ClaimCollectionRewardType,
        ClaimConversion = ClaimConversionType,
        CompleteNode = CompleteNodeType,
        DAILY_BONUS = RemoveObstacle,
        DECLARE_WAR = DeclareWarType,
        DECLINE_JOIN_CLAN = DeclineJoinClanType,
        DELETE_BUILDING = PayToSkipProductionQueueType,
        DEMOTE_FROM_ELDER = DemoteFromElderType,
        DEPLOYED_TROOP_TO_CONTRACT_ACADEMY = FinishUpgradeBuildingType,
        DEPOSIT_HOLD = SelectBadgeType,
        DEPOSIT_RELEASE = ValidateEndOfLeagueType,
        DESTROY_BUILDING = DestroyBuildingType,
        DONATE_TROOP = DonateTroopType,
        DeclareWar = DeclareWarType,
        DeclineJoinClan = DeclineJoinClanType,
        DemoteFromElder = DemoteFromElderType,
        DestroyBuilding = DestroyBuildingType,
        EMAIL_SENT = StartRecruitmentType,
        ENERGY_RECHARGE = RechargeEnergyType,
        ENROLL_LEAGUE = EnrollLeagueType,
        ENTER_HOMELAND = ChangeHomelandType,
        EXPIRE_CONTRACT = MoveBuildingsAuditChangeType,
        EXPIRE_FRENZY = StartUpgradingTroopType,
        EXTRACT_CONTEST_RESOURCE = ResourceCollect,
        FINALISE_TERRITORY_NODE = FinaliseTerritoryNodeType,
        FINISH_TRAINING_TROOP = FinishTrainingTroopType,
        FINISH_UPGRADE_BUILDING = FinishUpgradeBuildingType,
        FINISH_UPGRADE_TROOP = FinishUpgradeTroopType,
        FINISH_UPGRADING_HERO = FinishUpgradingHeroType,
        ForeignHonourChange = ProcessQueuedNotificationType,
        GAINED_RESOURCES = FinishTrainingTroopType,
        GAIN_PERK = GainPerkType,
        GIVE_AWAY_D_FILLITH_TOKEN = RechargeEnergyType,
        GIVE_UP_PICKED_DEFENDER = GiveUpPickedDefenderType,
        GOLD_CRACKER_MAIL = SelectHeroType,
        HERRING_SLOT_TYPE_CHANGED = ResourceCollect,
        INACTIVE = MoveBuildingsAuditChangeType,
        INDICATOR_GENERATOR_INDEX_CHANGED = BuyResourceType,
        INVESTIGATORS_ASSIGNMENT_CHANGED = KickFromnClanType,
        INVESTIGATOR_TOWER_ID_CHANGED = ProcessQueuedNotificationType,
        INVITE_TO_JOIN_CLAN = InviteToJoinClanType,
        IS_DARK_PANDA_FIRST_ATTACK_CHANGED = ProcessClanRelatedNotificationType,
        JOINCLAN_APPROVE = ApproveJoinClanType,
        KICK_FROM_CLAN = KickFromnClanType,
        LEVEL_CONTRACT = DeclineJoinClanType,
        LEVEL_UP = LevelUpType,
        LIQUID_BALANCE_CHANGED = SaveProgressType,
        LIQUID_RESOURCE_PROVIDERS_CHANGED = BuyBuildingType,
        LIVE_DEALER_GIFT = CompleteNodeType,
        LOGIN = UnknownAuditType,
        LOST_RESOURCES = ProcessClanRelatedNotificationType,
        MAX_BILGE_RATS_CHANGED = FinishUpgradeTroopType,
        MAX_INVESTIGATORS_CHANGED = FinishUpgradeBuildingType,
        MEMBERSHIP_IN = SaveBattleType,
        MOVE_BUILDING = MoveBuildingsAuditChangeType,
        NAME_SENT = ShareLastBattleType,
        NUM_ARCHERS_CHANGED = PayToSkipProductionQueueType,
        NUM_ARC_FIN_BOARDS_CHANGED = ClaimCollectionRewardType,
        NUM_ARC_SPIRE_CHANGED = UpdateClanSettingsType,
        NUM_BANKS_CHANGED = GiveUpPickedDefenderType,
        NUM_BERSERKERS_CHANGED = TopUpTroopsType,
        NUM_BILGE_RATS_CHANGED = LevelUpType,
        NUM_BOMONDS_CHANGED = UnlockBadgeType,
        NUM_BUBBLE_TEAS_CHANGED = SkipTroopRequestType,
        NUM_CHIEFTAINS_CHANGED = StartRecruitmentType,
        NUM_CHOMPER_CHANGED = ReportOffensiveGlobalChatType,
        NUM_CRABGO_CHANGED = SwitchTroopVariantType,
        NUM_DARING_WET_TEERS_CHANGED = StartTrainingTroopType,
        NUM_DARRO_CHANGED = StartUpgradingHeroType,
        NUM_DRONE_CHANGED = ValidateEndOfLeagueType,
        NUM_DUSA_STAMPEDES_CHANGED = UnqueueNextProductionItemType,
        NUM_FORTUNE_TELLERS_CHANGED = RefreshNodeRewardsType,
        NUM_GOAT_TOTEMS_CHANGED = ChangeRoleType,
        NUM_GOLDEN_KEYS_CHANGED = RegisterForPushType,
        NUM_GRIM_TUSK_CHANGED = StartConversionType,
        NUM_HASAN_MINES_CHANGED = ValidateEndOfContestType,
        NUM_HERBALISTS_CHANGED = SellBuildingType,
        NUM_HERRING_SLOTS_CHANGED = ApproveJoinClanType,
        NUM_HST_CANONS_CHANGED = FinishTrainingTroopType,
        NUM_ICE_MORTARS_CHANGED = SaveOnboardingFlagsType,
        NUM_ILLUSIONIST_CHANGED = DemoteFromElderType,
        NUM_INVESTIGATORS_CHANGED = DeclineJoinClanType,
        NUM_JELLY_WITCH_CHANGED = RemoveObstacle,
        NUM_JIN_CHANGED = SetHeroDefenceEnabledType,
        NUM_KNIGHTS_CHANGED = BuyRewardTokenType,
        NUM_LEGATOS_CHANGED = PayForBattleType,
        NUM_LIQUID_STORAGES_CHANGED = UpdateActiveTime,
        NUM_MADCAPS_CHANGED = ChangeHomelandType,
        NUM_MADMAN_CHANGED = ClaimViralType,
        NUM_MAMMOTH_CHANGED = FinishUpgradingHeroType,
        NUM_MAMMOTH_GODS_CHANGED = RechargeEnergyType,
        NUM_MARAUDER_CHANGED = SkipUpgradingHeroType,
        NUM_MAZA_CHANGED = SendGlobalChatType,
        NUM_MEGALODON_SHARKS_CHANGED = DeclareWarType,
        NUM_MOABENEFACTORS_CHANGED = RallyTheAlliance,
        NUM_MOAR_CHANGED = UpdateProfileSettingType,
        NUM_MOAR_FLOURISHES_CHANGED = PayToSkipSharedProductionQueueType,
        NUM_MOAR_WORMS_CHANGED = SelectBadgeType,
        NUM_MODERN_CANONS_CHANGED = SendChatType,
        NUM_NAILGUN_TROOPERS_CHANGED = RemoveItemFromProductionQueueType,
        NUM_OTHER_RESOURCE_STORAGES_CHANGED = RefillTrapType,
        NUM_PANDA_ATTENDANTS_CHANGED = FinaliseTerritoryNodeType,
        NUM_PANDA_FARMS_CHANGED = SwitchBuildingVariantType,
        NUM_PHOENIX_CHANGED = StartRemovingObstacle,
        NUM_PIXIE_HIVES_CHANGED = ReportToCSAgentType,
        NUM_PLACED_LIQUID_PROVIDERS_CHANGED = PayToSkipBuilding,
        NUM_PLACED_SOLID_PROVIDERS_CHANGED = RequestTroops,
        NUM_POPSICLE_CHANGED = UnlockStarterPackType,
        NUM_POPSY_PLES_CHANGED = BoostBuildingType,
        NUM_RACCOON_CHANGED = SelectHeroType,
        NUM_RED_HERRING_CHANGED = EnrollLeagueType,
        NUM_RED_PANDA_BRAVES_CHANGED = ValidateEndOfTournamentType,
        NUM_RESOURCE_GRABBERS_CHANGED = PromoteToElderType,
        NUM_REVIVE_FORBIDDEN_SCROLLS_CHANGED = BattleUpdateType,
        NUM_ROCK_TOUCHED_CHANGED = SkipConversionType,
        NUM_SHADOW_PAWN_CHANGED = SkipHeroRechargeType,
        NUM_SILENT_ASSASSIN_CHANGED = UpgradeCanvasSize,
        NUM_SIRENS_CHANGED = CompleteNodeType,
        NUM_SNAKE_WIZARDS_CHANGED = BattleStartType,
        NUM_SOLID_STORAGES_CHANGED = UpgradeBuilding,
        NUM_SQUIDS_CHANGED = StartUpgradingTroopType,
        NUM_STEAKWAGONS_CHANGED = ShareLastBattleType,
        NUM_STEAM_LOCOMOTIVE_CHANGED = SkipCampCooldownType,
        NUM_SUMATRAN_TIGER_CHANGED = GainPerkType,
        NUM_TELEPORTERS_CHANGED = DestroyBuildingType,
        NUM_TOASTED_MALLOWS_CHANGED = BuyShieldType,
        NUM_VAMZI_CHANGED = SetPackLastPopUpTimeType,
        NUM_VENOM_TOTEMS_CHANGED = ValidateEndOfWarType,
        NUM_VIRACOCHAS_CHANGED = DonateTroopType,
        NUM_WATER_CRAB_CHANGED = ClaimConversionType,
        OPEN_FRENZY = InviteToJoinClanType,
        PAYOUT_SCIENCE_CONFIG = DemoteFromElderType,
        PAY_FOR_BATTLE = PayForBattleType,
        PAY_FOR_PVE_BATTLE = SkipConversionType,
        PAY_TO_SKIP_BUILDING_CONSTRUCTION = BoostBuildingType,
        PAY_TO_SKIP_BUILDING_UPGRADE = PayToSkipBuilding,
        PAY_TO_SKIP_PRODUCTION_QUEUE = PayToSkipProductionQueueType,
        PAY_TO_SKIP_PRODUCTION_QUOTA = ClaimConversionType,
        PAY_TO_SKIP_SHARED_PRODUCTION_QUEUE = PayToSkipSharedProductionQueueType,
        PAY_TO_SKIP_SHARED_PRODUCTION_QUOTA = ReportOffensiveGlobalChatType,
        PROCESS_QUEUED_NOTIFICATION = ProcessQueuedNotificationType,
        PROMOTE_TO_ELDER = PromoteToElderType,
        PROMO_AWARD = ChangeHomelandType,
        PROMO_CODE = SaveProgressType,
        PROMO_CODE_AWARD = DeclineJoinClanType,
        PURCHASED_AMAZON_IAP_ITEM = BuyResourceType,
        PURCHASED_GOOGLE_IAP_ITEM = BuyResourceType,
        PURCHASED_IAP_ITEM = BuyResourceType,
        PURCHASE_SHIELD = SetPackLastPopUpTimeType,
        PVE_BATTLE_REWARDS = SaveBattleType,
        PVE_RESULT = SaveProgressType,
        QUAKE_BONUSES = GainPerkType,
        RALLY_THE_ALLIANCE = RallyTheAlliance,
        RECEIVE_FRENZY = KickFromnClanType,
        RECHARGE_ENERGY = RechargeEnergyType,
        REFILL_TRAP = RefillTrapType,
        REFRESH_NODE_REWARD = RefreshNodeRewardsType,
        REGISTER_FOR_PUSH = RegisterForPushType,
        REMOVE_AVATAR_FRAME = BoostBuildingType,
        REMOVE_DEPOSIT = PayForBattleType,
        REMOVE_GC_BONUS_BUCKS = UpdateProfileSettingType,
        REMOVE_ITEM_FROM_PRODUCTION_QUEUE = RemoveItemFromProductionQueueType,
        REMOVE_OBSTACLE = RemoveObstacle,
        REMOVE_PAYOUT_CONFIG = PromoteToElderType,
        REMOVE_REMARKS = ValidateEndOfTournamentType,
        REMOVE_SWEEP_DEPOSIT = ValidateEndOfContestType,
        REMOVE_TICKETS = BuyResourceType,
        REMOVE_TOURNAMENT_TICKETS = RemoveItemFromProductionQueueType,
        REMOVE_TROOPS = PayToSkipSharedProductionQueueType,
        REPORT_OFFENSIVE_GLOBALCHAT = ReportOffensiveGlobalChatType,
        REPORT_OFFENSIVE_GLOBAL_CHAT = ReportOffensiveGlobalChatType,
        REPORT_TO_CS_AGENT = ReportToCSAgentType,
        REQUEST_JOIN_CLAN = RequestJoinClanType,
        REQUEST_TROOPS = RequestTroops,
        RESOURCE_COLLECT = ResourceCollect,
        RESOURCE_TANK_COLLECTED = ResourceCollect,
        RETRIEVED_TROOP_FROM_CONTRACT_ACADEMY = FinishUpgradeTroopType,
        SAVE_BATTLE = SaveBattleType,
        SAVE_ONBOARDING_FLAGS = SaveOnboardingFlagsType,
        SAVE_PROGRESS = SaveProgressType,
        SELECT_BADGE = SelectBadgeType,
        SELECT_HERO = SelectHeroType,
        SELL = SellBuildingType,
        SELL_BUILDING = SellBuildingType,
        SEND_CHAT = SendChatType,
        SEND_GLOBAL_CHAT = SendGlobalChatType,
        SEND_TIP = UnqueueNextProductionItemType,
        SET_ADVERTISEMENT_TRACKING_ENABLED = InviteToJoinClanType,
        SET_AFFILIATE = SkipConversionType,
        SET_BADGE_FRAMES = StartConversionType,
        SET_DEVICE_ADS_ID = KickFromnClanType,
        SET_HERO_DEFENCE_ENABLED = SetHeroDefenceEnabledType,
        SET_HIGH_ROLLER = UpgradeCanvasSize,
        SET_PACK_LAST_POPUP_TIME = SetPackLastPopUpTimeType,
        SET_PACK_LAST_POP_UP_TIME = SetPackLastPopUpTimeType,
        SET_RESTRICTED_STATUS = ClaimConversionType,
        SET_RESTRICTION = SetPackLastPopUpTimeType,
        SET_RESTRICTIONS = SendGlobalChatType,
        SET_UNRESTRICTION = SkipCampCooldownType,
        SHARE_LAST_BATTLE = ShareLastBattleType,
        SIGN_CONTRACT = ResourceCollect,
        SKIP_CAMP_COOLDOWN = SkipCampCooldownType,
        SKIP_CONVERSION = SkipConversionType,
        SKIP_HERO_RECHARGE = SkipHeroRechargeType,
        SKIP_HERO_RECHARGE_TIME = ProcessClanRelatedNotificationType,
        SKIP_PERK_RECHARGE = UnknownAuditType,
        SKIP_TROOP_REQUEST = SkipTroopRequestType,
        SKIP_TROOP_REQUEST_TIME = SendGlobalChatType,
        SKIP_UPGRADING_HERO = SkipUpgradingHeroType,
        SOLID_BALANCE_CHANGED = UnknownAuditType,
        SOLID_RESOURCE_PROVIDERS_CHANGED = SaveBattleType,
        SPENT_RESOURCE = BuyResourceType,
        SPENT_STREAM_GAS = PayToSkipProductionQueueType,
        SPIN = UpdateClanSettingsType,
        STARTED_CONTEST = ValidateEndOfContestType,
        START_CONVERSION = StartConversionType,
        START_PLATFORM_UPGRADE = UpgradeBuilding,
        START_RECRUITMENT = StartRecruitmentType,
        START_REMOVING_OBSTACLE = StartRemovingObstacle,
        START_TRAINING_TROOP = StartTrainingTroopType,
        START_UPGRADING_BUILDING = UpgradeBuilding,
        START_UPGRADING_HERO = StartUpgradingHeroType,
        START_UPGRADING_TROOP = StartUpgradingTroopType,
        SWEEP_CRACKER_MAIL = SkipHeroRechargeType,
        SWITCH_BUILDING_VARIANT = SwitchBuildingVariantType,
        SWITCH_TROOP_VARIANT = SwitchTroopVariantType,
        TDLM_COMMISSION = ProcessClanRelatedNotificationType,
        TELEPORT_TO_ADMIRAL_TIME_CHANGED = MoveBuildingsAuditChangeType,
        TERMINATE_CONTRACT_WITH_PEANI = StartTrainingTroopType,
        TIER_CHANGED = FinishUpgradeTroopType,
        TOP_UP_TROOPS = TopUpTroopsType,
        TOURNAMENT_BALANCE = RallyTheAlliance,
        TOURNAMENT_BONUS = PayToSkipSharedProductionQueueType,
        TOURNAMENT_COMMISSION = SetHeroDefenceEnabledType,
        TOURNAMENT_ENTRY_FEE = FinaliseTerritoryNodeType,
        TOURNAMENT_JOIN = SkipUpgradingHeroType,
        TOURNAMENT_PLAY = FinishUpgradingHeroType,
        TOURNAMENT_TIME_PLAYED_BONUS = BuyRewardTokenType,
        TRAIN_TROOPS = PayForBattleType,
        UNLOCK_BADGE = UnlockBadgeType,
        UNLOCK_STARTER_PACK = UnlockStarterPackType,
        UNQUEUE_NEXT_PRODUCTION_ITEM = UnqueueNextProductionItemType,
        UPDATE_ACTIVE_TIME = UpdateActiveTime,
        UPDATE_CLAN_SETTINGS = UpdateClanSettingsType,
        UPDATE_PROFILE_SETTING = UpdateProfileSettingType,
        UPDATE_REMARKS = ClaimViralType,
        UPGRADED_TROOP_AT_CONTRACT_ACADEMY = PayToSkipProductionQueueType,
        UPGRADE_ACCOUNT = SendChatType,
        UPGRADE_BUILDING = UpgradeBuilding,
        UPGRADE_BUILDING_FINISH = ResourceCollect,
        UPGRADE_BUILDING_START = PayToSkipBuilding,
        UPGRADE_CANVAS_SIZE = UpgradeCanvasSize,
        UPLOAD_PICTURE = UnknownAuditType,
        VALIDATE_END_OF_CONTEST = ValidateEndOfContestType,
        VALIDATE_END_OF_LEAGUE = ValidateEndOfLeagueType,
        VALIDATE_END_OF_TOURNAMENT = ValidateEndOfTournamentType,
        VALIDATE_END_OF_WAR = ValidateEndOfWarType,
        XP_POINTS_ADJUSTMENT = FinishTrainingTroopType,
        upgradeBuilding = UpgradeBuilding,
    }
}
