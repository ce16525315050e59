/*
 * Gives each of the imported proto enums extra static names, one extension class per enum, so game
 * code can write another spelling and still get a value of the real enum type. Each alias is a
 * get-only static property whose body returns one fixed member, so reading it is an ordinary
 * property call that keeps no state and needs no setup or call order. The mapping is many-to-one:
 * several aliases often return the same member, and one member may be reached under several naming
 * styles at once. Nothing maps a value back, so a stored value never records which alias produced
 * it.
 */
using com.torvinex.panda.proto;

/// <summary>
/// Other names the game's code uses for members of the transfer enums. Each stands for the member
/// with the same wire value; they are extension members, not enum members, so ToString and the
/// serializer still see only the ProtoEnum names. Global namespace, so that callers which name
/// the enums fully qualified, without a using, find them too.
/// </summary>
public static class AuditChangeTypeAliases
{
  /// <summary>
  /// An extension block on the enum type itself rather than on an instance, so its static members
  /// are read as AuditChangeType.NAME, the same way as real members. They are properties, not
  /// constants, so they cannot appear in switch case labels, constant patterns, attribute arguments
  /// or optional-parameter defaults; those places must use the real member name. The aliases in
  /// this block are in case-sensitive name order, with capitals before small letters, which is why
  /// upgradeBuilding comes last.
  /// </summary>
  extension(AuditChangeType)
  {
    public static AuditChangeType ADD_DONATE => AuditChangeType.DonateTroopType;
    // Returns the same member as VALIDATE_END_OF_LEAGUE, so after assignment a value set through
    // either alias compares equal to both, and a handler cannot tell which one was written.
    public static AuditChangeType AUDIT_REWARD_LEAGUE_LOSE => AuditChangeType.ValidateEndOfLeagueType;
    // AutoRewardRetrieved and ForeignHonourChange both return ProcessQueuedNotificationType, so an
    // equality test against one of them is also true for the other.
    public static AuditChangeType AutoRewardRetrieved => AuditChangeType.ProcessQueuedNotificationType;
    public static AuditChangeType BATTLE_START => AuditChangeType.BattleStartType;
    public static AuditChangeType BATTLE_UPDATE => AuditChangeType.BattleUpdateType;
    public static AuditChangeType BUILDING_BOOST => AuditChangeType.BoostBuildingType;
    public static AuditChangeType BUY_BUILDING => AuditChangeType.BuyBuildingType;
    public static AuditChangeType BuyResource => AuditChangeType.BuyResourceType;
    public static AuditChangeType BuyRewardToken => AuditChangeType.BuyRewardTokenType;
    public static AuditChangeType BuyShield => AuditChangeType.BuyShieldType;
    // CANCEL_PLATFORM_UPGRADE and PAY_TO_SKIP_BUILDING_UPGRADE both return PayToSkipBuilding, so a
    // value set through either alias carries nothing that tells the two apart.
    public static AuditChangeType CANCEL_PLATFORM_UPGRADE => AuditChangeType.PayToSkipBuilding;
    public static AuditChangeType CLAIM_VIRAL => AuditChangeType.ClaimViralType;
    public static AuditChangeType CLAN_RALLY_THE_ALLIANCE => AuditChangeType.RallyTheAlliance;
    public static AuditChangeType CONFIRM_CLAN_TOURNAMENT_END_RESULT => AuditChangeType.ProcessClanRelatedNotificationType;
    // Three aliases share ValidateEndOfContestType: CONTEST_REWARD, STARTED_CONTEST and
    // VALIDATE_END_OF_CONTEST. NotificationTypeAliases also has a CONTEST_REWARD; the two do not
    // clash because lookup is on the receiver type, so AuditChangeType.CONTEST_REWARD and
    // NotificationType.CONTEST_REWARD are separate properties.
    public static AuditChangeType CONTEST_REWARD => AuditChangeType.ValidateEndOfContestType;
    public static AuditChangeType ChangeClanRole => AuditChangeType.ChangeRoleType;
    // ChangeHomeland and ENTER_HOMELAND both return ChangeHomelandType. Example: a =
    // AuditChangeType.ENTER_HOMELAND; then a == AuditChangeType.ChangeHomeland is true.
    public static AuditChangeType ChangeHomeland => AuditChangeType.ChangeHomelandType;
    public static AuditChangeType ClaimCollectionReward => AuditChangeType.ClaimCollectionRewardType;
    public static AuditChangeType ClaimConversion => AuditChangeType.ClaimConversionType;
    public static AuditChangeType CompleteNode => AuditChangeType.CompleteNodeType;
    public static AuditChangeType DeclareWar => AuditChangeType.DeclareWarType;
    public static AuditChangeType DeclineJoinClan => AuditChangeType.DeclineJoinClanType;
    public static AuditChangeType DemoteFromElder => AuditChangeType.DemoteFromElderType;
    public static AuditChangeType DestroyBuilding => AuditChangeType.DestroyBuildingType;
    public static AuditChangeType ENERGY_RECHARGE => AuditChangeType.RechargeEnergyType;
    public static AuditChangeType ENROLL_LEAGUE => AuditChangeType.EnrollLeagueType;
    public static AuditChangeType ENTER_HOMELAND => AuditChangeType.ChangeHomelandType;
    // EXTRACT_CONTEST_RESOURCE, RESOURCE_COLLECT and RESOURCE_TANK_COLLECTED all return
    // ResourceCollect, so code that branches on these aliases follows one path for all three.
    public static AuditChangeType EXTRACT_CONTEST_RESOURCE => AuditChangeType.ResourceCollect;
    public static AuditChangeType FINALISE_TERRITORY_NODE => AuditChangeType.FinaliseTerritoryNodeType;
    public static AuditChangeType FINISH_TRAINING_TROOP => AuditChangeType.FinishTrainingTroopType;
    public static AuditChangeType FINISH_UPGRADE_BUILDING => AuditChangeType.FinishUpgradeBuildingType;
    public static AuditChangeType FINISH_UPGRADE_TROOP => AuditChangeType.FinishUpgradeTroopType;
    public static AuditChangeType FINISH_UPGRADING_HERO => AuditChangeType.FinishUpgradingHeroType;
    public static AuditChangeType ForeignHonourChange => AuditChangeType.ProcessQueuedNotificationType;
    public static AuditChangeType GAIN_PERK => AuditChangeType.GainPerkType;
    public static AuditChangeType GIVE_UP_PICKED_DEFENDER => AuditChangeType.GiveUpPickedDefenderType;
    public static AuditChangeType INVITE_TO_JOIN_CLAN => AuditChangeType.InviteToJoinClanType;
    public static AuditChangeType JOINCLAN_APPROVE => AuditChangeType.ApproveJoinClanType;
    public static AuditChangeType KICK_FROM_CLAN => AuditChangeType.KickFromnClanType;
    public static AuditChangeType LEVEL_UP => AuditChangeType.LevelUpType;
    public static AuditChangeType MOVE_BUILDING => AuditChangeType.MoveBuildingsAuditChangeType;
    public static AuditChangeType PAY_FOR_BATTLE => AuditChangeType.PayForBattleType;
    public static AuditChangeType PAY_TO_SKIP_BUILDING_UPGRADE => AuditChangeType.PayToSkipBuilding;
    public static AuditChangeType PAY_TO_SKIP_PRODUCTION_QUEUE => AuditChangeType.PayToSkipProductionQueueType;
    public static AuditChangeType PAY_TO_SKIP_SHARED_PRODUCTION_QUEUE => AuditChangeType.PayToSkipSharedProductionQueueType;
    public static AuditChangeType PROMOTE_TO_ELDER => AuditChangeType.PromoteToElderType;
    // Five aliases return BuyResourceType: BuyResource, the three PURCHASED_..._IAP_ITEM names and
    // SPENT_RESOURCE. The store named in an alias is therefore not kept in the value and must be
    // carried some other way if it is needed.
    public static AuditChangeType PURCHASED_AMAZON_IAP_ITEM => AuditChangeType.BuyResourceType;
    public static AuditChangeType PURCHASED_GOOGLE_IAP_ITEM => AuditChangeType.BuyResourceType;
    public static AuditChangeType PURCHASED_IAP_ITEM => AuditChangeType.BuyResourceType;
    public static AuditChangeType REFILL_TRAP => AuditChangeType.RefillTrapType;
    public static AuditChangeType REFRESH_NODE_REWARD => AuditChangeType.RefreshNodeRewardsType;
    public static AuditChangeType REGISTER_FOR_PUSH => AuditChangeType.RegisterForPushType;
    public static AuditChangeType REMOVE_ITEM_FROM_PRODUCTION_QUEUE => AuditChangeType.RemoveItemFromProductionQueueType;
    public static AuditChangeType REMOVE_OBSTACLE => AuditChangeType.RemoveObstacle;
    public static AuditChangeType REPORT_OFFENSIVE_GLOBAL_CHAT => AuditChangeType.ReportOffensiveGlobalChatType;
    public static AuditChangeType REPORT_TO_CS_AGENT => AuditChangeType.ReportToCSAgentType;
    public static AuditChangeType REQUEST_JOIN_CLAN => AuditChangeType.RequestJoinClanType;
    public static AuditChangeType REQUEST_TROOPS => AuditChangeType.RequestTroops;
    public static AuditChangeType RESOURCE_COLLECT => AuditChangeType.ResourceCollect;
    public static AuditChangeType RESOURCE_TANK_COLLECTED => AuditChangeType.ResourceCollect;
    public static AuditChangeType SAVE_BATTLE => AuditChangeType.SaveBattleType;
    public static AuditChangeType SAVE_ONBOARDING_FLAGS => AuditChangeType.SaveOnboardingFlagsType;
    public static AuditChangeType SAVE_PROGRESS => AuditChangeType.SaveProgressType;
    public static AuditChangeType SELECT_HERO => AuditChangeType.SelectHeroType;
    public static AuditChangeType SELL => AuditChangeType.SellBuildingType;
    public static AuditChangeType SEND_CHAT => AuditChangeType.SendChatType;
    public static AuditChangeType SEND_GLOBAL_CHAT => AuditChangeType.SendGlobalChatType;
    public static AuditChangeType SET_HERO_DEFENCE_ENABLED => AuditChangeType.SetHeroDefenceEnabledType;
    public static AuditChangeType SET_PACK_LAST_POPUP_TIME => AuditChangeType.SetPackLastPopUpTimeType;
    public static AuditChangeType SHARE_LAST_BATTLE => AuditChangeType.ShareLastBattleType;
    public static AuditChangeType SKIP_CAMP_COOLDOWN => AuditChangeType.SkipCampCooldownType;
    public static AuditChangeType SKIP_CONVERSION => AuditChangeType.SkipConversionType;
    public static AuditChangeType SKIP_HERO_RECHARGE => AuditChangeType.SkipHeroRechargeType;
    public static AuditChangeType SKIP_TROOP_REQUEST => AuditChangeType.SkipTroopRequestType;
    public static AuditChangeType SKIP_UPGRADING_HERO => AuditChangeType.SkipUpgradingHeroType;
    public static AuditChangeType SPENT_RESOURCE => AuditChangeType.BuyResourceType;
    // Returns the same member as PAY_TO_SKIP_PRODUCTION_QUEUE.
    public static AuditChangeType SPENT_STREAM_GAS => AuditChangeType.PayToSkipProductionQueueType;
    public static AuditChangeType STARTED_CONTEST => AuditChangeType.ValidateEndOfContestType;
    public static AuditChangeType START_CONVERSION => AuditChangeType.StartConversionType;
    // START_PLATFORM_UPGRADE, UPGRADE_BUILDING and upgradeBuilding all return UpgradeBuilding.
    public static AuditChangeType START_PLATFORM_UPGRADE => AuditChangeType.UpgradeBuilding;
    public static AuditChangeType START_RECRUITMENT => AuditChangeType.StartRecruitmentType;
    public static AuditChangeType START_REMOVING_OBSTACLE => AuditChangeType.StartRemovingObstacle;
    public static AuditChangeType START_TRAINING_TROOP => AuditChangeType.StartTrainingTroopType;
    public static AuditChangeType START_UPGRADING_HERO => AuditChangeType.StartUpgradingHeroType;
    public static AuditChangeType START_UPGRADING_TROOP => AuditChangeType.StartUpgradingTroopType;
    public static AuditChangeType SWITCH_BUILDING_VARIANT => AuditChangeType.SwitchBuildingVariantType;
    public static AuditChangeType SWITCH_TROOP_VARIANT => AuditChangeType.SwitchTroopVariantType;
    public static AuditChangeType TOP_UP_TROOPS => AuditChangeType.TopUpTroopsType;
    public static AuditChangeType UNLOCK_STARTER_PACK => AuditChangeType.UnlockStarterPackType;
    public static AuditChangeType UNQUEUE_NEXT_PRODUCTION_ITEM => AuditChangeType.UnqueueNextProductionItemType;
    public static AuditChangeType UPDATE_ACTIVE_TIME => AuditChangeType.UpdateActiveTime;
    public static AuditChangeType UPDATE_CLAN_SETTINGS => AuditChangeType.UpdateClanSettingsType;
    public static AuditChangeType UPDATE_PROFILE_SETTING => AuditChangeType.UpdateProfileSettingType;
    public static AuditChangeType UPGRADE_BUILDING => AuditChangeType.UpgradeBuilding;
    public static AuditChangeType UPGRADE_CANVAS_SIZE => AuditChangeType.UpgradeCanvasSize;
    public static AuditChangeType VALIDATE_END_OF_CONTEST => AuditChangeType.ValidateEndOfContestType;
    public static AuditChangeType VALIDATE_END_OF_LEAGUE => AuditChangeType.ValidateEndOfLeagueType;
    public static AuditChangeType VALIDATE_END_OF_TOURNAMENT => AuditChangeType.ValidateEndOfTournamentType;
    public static AuditChangeType VALIDATE_END_OF_WAR => AuditChangeType.ValidateEndOfWarType;
    // C# names are case-sensitive, so upgradeBuilding and UPGRADE_BUILDING are two separate
    // properties that happen to return the same member.
    public static AuditChangeType upgradeBuilding => AuditChangeType.UpgradeBuilding;
  }
}
/// <summary>
/// Aliases for battle input kinds, written in several naming styles. Two pairs share one member:
/// EndBattle and BI_TYPE_END_BATTLE, and BI_TYPE_SELECT_COLLECTABLE and
/// PlayerSelectedCollectableToCongratulate.
/// </summary>
public static class BattleInputTypeTOAliases
{
  extension(BattleInputTypeTO)
  {
    // AddBonusUnits, AddDonatedUnits, AddHero and AddUnit each return a different ADD_ member. A
    // test for AddUnit therefore does not match bonus, donated or hero input.
    public static BattleInputTypeTO AddBonusUnits => BattleInputTypeTO.ADD_BONUS_UNITS;
    public static BattleInputTypeTO AddDonatedUnits => BattleInputTypeTO.ADD_DONATED_UNITS;
    public static BattleInputTypeTO AddHero => BattleInputTypeTO.ADD_HERO;
    public static BattleInputTypeTO AddUnit => BattleInputTypeTO.ADD_UNITS;
    public static BattleInputTypeTO BI_TYPE_END_BATTLE => BattleInputTypeTO.END_BATTLE;
    public static BattleInputTypeTO BI_TYPE_SELECT_COLLECTABLE => BattleInputTypeTO.SELECT_COLLECTABLE;
    public static BattleInputTypeTO EndBattle => BattleInputTypeTO.END_BATTLE;
    public static BattleInputTypeTO Interval => BattleInputTypeTO.INTERVAL_INPUT;
    public static BattleInputTypeTO PlayerSelectedCollectableToCongratulate => BattleInputTypeTO.SELECT_COLLECTABLE;
    // Returns UNKNOWN_INPUT, so the test input == BattleInputTypeTO.RECORD_ONLY is true for every
    // input whose type is UNKNOWN_INPUT.
    public static BattleInputTypeTO RECORD_ONLY => BattleInputTypeTO.UNKNOWN_INPUT;
  }
}
/// <summary>
/// Holds a single alias, which returns ClanChannel.
/// </summary>
public static class ChatChannelTypeAliases
{
  extension(ChatChannelType)
  {
    public static ChatChannelType CLAN_CHAT => ChatChannelType.ClanChannel;
  }
}
/// <summary>
/// Perk aliases in three naming styles. Several of them fold onto one of the damage or armour
/// members, or onto NoPerk.
/// </summary>
public static class ClanPerkTypeAliases
{
  extension(ClanPerkType)
  {
    public static ClanPerkType AttackerDamage => ClanPerkType.AttackDamageMultiplier;
    public static ClanPerkType AttackerHealth => ClanPerkType.AttackArmour;
    // The _SELFONLY aliases return the same members as their plain forms, here
    // DefenceDamageMultiplier and at the HEALTH pair DefenceArmour, so the self-only distinction
    // is not carried in the value.
    public static ClanPerkType CLAN_PERK_BUILDING_DAMAGE_BOOST => ClanPerkType.DefenceDamageMultiplier;
    public static ClanPerkType CLAN_PERK_BUILDING_DAMAGE_BOOST_SELFONLY => ClanPerkType.DefenceDamageMultiplier;
    // The GOLD production alias returns SolidCollectionRateMultiplier and the METAL one returns
    // LiquidCollectionRateMultiplier. Choose these aliases by their targets, not by their wording.
    public static ClanPerkType CLAN_PERK_BUILDING_GOLD_PRODUCTION_BOOST => ClanPerkType.SolidCollectionRateMultiplier;
    public static ClanPerkType CLAN_PERK_BUILDING_HEALTH_BOOST => ClanPerkType.DefenceArmour;
    public static ClanPerkType CLAN_PERK_BUILDING_HEALTH_BOOST_SELFONLY => ClanPerkType.DefenceArmour;
    public static ClanPerkType CLAN_PERK_BUILDING_METAL_PRODUCTION_BOOST => ClanPerkType.LiquidCollectionRateMultiplier;
    public static ClanPerkType ClanPerkDefenceDamageIncrease => ClanPerkType.DefenceDamageMultiplier;
    public static ClanPerkType ClanPerkDefenceHealthIncrease => ClanPerkType.DefenceArmour;
    public static ClanPerkType ClanPerkTroopDamageIncrease => ClanPerkType.AttackDamageMultiplier;
    public static ClanPerkType ClanPerkTroopHealthIncrease => ClanPerkType.AttackArmour;
    // ClanPerkType_AssistCooldown, ClanPerkType_None, ClanPerkType_RocketCooldown and None all
    // return NoPerk. A check such as perk == ClanPerkType.ClanPerkType_RocketCooldown is therefore
    // true for any perk that is NoPerk.
    public static ClanPerkType ClanPerkType_AssistCooldown => ClanPerkType.NoPerk;
    public static ClanPerkType ClanPerkType_None => ClanPerkType.NoPerk;
    public static ClanPerkType ClanPerkType_RocketCooldown => ClanPerkType.NoPerk;
    public static ClanPerkType ClanPerkType_SpellCapBoost => ClanPerkType.SpellSpace;
    public static ClanPerkType ClanPerkType_TroopCapBoost => ClanPerkType.TroopSpace;
    public static ClanPerkType DefenderDamage => ClanPerkType.DefenceDamageMultiplier;
    public static ClanPerkType DefenderHealth => ClanPerkType.DefenceArmour;
    public static ClanPerkType None => ClanPerkType.NoPerk;
  }
}
/// <summary>
/// The aliases here reach only three members: Leader, Elder and None. Each role name folds into one
/// of them.
/// </summary>
public static class ClanRoleTOAliases
{
  extension(ClanRoleTO)
  {
    public static ClanRoleTO CLAN_LEADER => ClanRoleTO.Leader;
    // CLAN_OFFICER, CO_LEADER, OFFICER, ELDER, CLAN_ROLE_ELDER and PRIV all return Elder.
    public static ClanRoleTO CLAN_OFFICER => ClanRoleTO.Elder;
    public static ClanRoleTO CLAN_ROLE_ELDER => ClanRoleTO.Elder;
    public static ClanRoleTO CLAN_ROLE_LEADER => ClanRoleTO.Leader;
    public static ClanRoleTO CLAN_ROLE_MEMBER => ClanRoleTO.None;
    public static ClanRoleTO CLAN_ROLE_PRIVATE => ClanRoleTO.None;
    // Returns Elder, not Leader, so a role test against LEADER or CLAN_LEADER is false for a value
    // set through CO_LEADER.
    public static ClanRoleTO CO_LEADER => ClanRoleTO.Elder;
    public static ClanRoleTO ELDER => ClanRoleTO.Elder;
    public static ClanRoleTO LEADER => ClanRoleTO.Leader;
    // MEMBER, REGULAR, Reporter, CLAN_ROLE_MEMBER and CLAN_ROLE_PRIVATE all return None, so
    // comparing a role with MEMBER is the same test as comparing it with None.
    public static ClanRoleTO MEMBER => ClanRoleTO.None;
    public static ClanRoleTO OFFICER => ClanRoleTO.Elder;
    public static ClanRoleTO PRIV => ClanRoleTO.Elder;
    public static ClanRoleTO REGULAR => ClanRoleTO.None;
    public static ClanRoleTO Reporter => ClanRoleTO.None;
  }
}
/// <summary>
/// Eight aliases reach three members: OpenClan, ApprovalOnlyClan and NoRequestClan.
/// </summary>
public static class ClanTypeTOAliases
{
  extension(ClanTypeTO)
  {
    public static ClanTypeTO CLAN_OPEN => ClanTypeTO.OpenClan;
    // Aliases that look alike can reach different members: CLAN_TYPE_INVITE_ONLY returns
    // NoRequestClan, while INVITE_ONLY and TYPE_INVITE return ApprovalOnlyClan.
    public static ClanTypeTO CLAN_TYPE_INVITE_ONLY => ClanTypeTO.NoRequestClan;
    public static ClanTypeTO CLOSED => ClanTypeTO.ApprovalOnlyClan;
    public static ClanTypeTO CT_OPENED => ClanTypeTO.OpenClan;
    public static ClanTypeTO FULLY_CLOSED => ClanTypeTO.NoRequestClan;
    public static ClanTypeTO INVITE_ONLY => ClanTypeTO.ApprovalOnlyClan;
    public static ClanTypeTO OPEN => ClanTypeTO.OpenClan;
    public static ClanTypeTO TYPE_INVITE => ClanTypeTO.ApprovalOnlyClan;
  }
}
/// <summary>
/// Twenty-five aliases fold onto four war states: NotInWar, WaitingForRivals, InProgress and
/// Finished. Any status test written with one of these names matches the whole group that shares
/// its target.
/// </summary>
public static class ClanWarStatusTOAliases
{
  extension(ClanWarStatusTO)
  {
    // MembershipStatus and ContestStatusTO also have an alias named ACTIVE. Lookup is on the
    // receiver type, so each resolves only within its own enum and returns that enum's own member.
    public static ClanWarStatusTO ACTIVE => ClanWarStatusTO.InProgress;
    public static ClanWarStatusTO CLAN_WAR_ENROLLED => ClanWarStatusTO.WaitingForRivals;
    public static ClanWarStatusTO CLAN_WAR_IN_PROGRESS => ClanWarStatusTO.InProgress;
    public static ClanWarStatusTO CLAN_WAR_NO_WAR => ClanWarStatusTO.NotInWar;
    public static ClanWarStatusTO CLAN_WAR_STATUS_ENDED => ClanWarStatusTO.Finished;
    public static ClanWarStatusTO CLAN_WAR_STATUS_NOT_STARTED => ClanWarStatusTO.NotInWar;
    public static ClanWarStatusTO CLAN_WAR_STATUS_ONGOING => ClanWarStatusTO.InProgress;
    public static ClanWarStatusTO CLAN_WAR_STATUS_SCHEDULED => ClanWarStatusTO.WaitingForRivals;
    public static ClanWarStatusTO CLAN_WAR_STATUS_STARTED => ClanWarStatusTO.InProgress;
    public static ClanWarStatusTO CLAR_WAR_JUST_ENDED => ClanWarStatusTO.Finished;
    public static ClanWarStatusTO CWS_COMPLETED => ClanWarStatusTO.Finished;
    public static ClanWarStatusTO CWS_DASHBOARD => ClanWarStatusTO.NotInWar;
    public static ClanWarStatusTO CWS_DECLARED => ClanWarStatusTO.WaitingForRivals;
    // ClanWarStatusCooldown returns Finished, the same as ENDED, Ended, CWS_COMPLETED,
    // CLAR_WAR_JUST_ENDED and ENDED_WITH_RIVAL_DISCONNECT. Code cannot tell a cooldown apart from
    // any other finished war.
    public static ClanWarStatusTO ClanWarStatusCooldown => ClanWarStatusTO.Finished;
    public static ClanWarStatusTO ClanWarStatusWarStatusWar => ClanWarStatusTO.InProgress;
    public static ClanWarStatusTO ENDED => ClanWarStatusTO.Finished;
    public static ClanWarStatusTO ENDED_WITH_RIVAL_DISCONNECT => ClanWarStatusTO.Finished;
    // Ended and ENDED differ only in case, so they are two separate properties with the same
    // result, Finished.
    public static ClanWarStatusTO Ended => ClanWarStatusTO.Finished;
    public static ClanWarStatusTO IN_PROGRESS => ClanWarStatusTO.InProgress;
    // PLANNING, PREPARATION, PREPARING, Ready, StatusPreparation, CWS_DECLARED, CLAN_WAR_ENROLLED
    // and CLAN_WAR_STATUS_SCHEDULED all return WaitingForRivals.
    public static ClanWarStatusTO PLANNING => ClanWarStatusTO.WaitingForRivals;
    public static ClanWarStatusTO PREPARATION => ClanWarStatusTO.WaitingForRivals;
    public static ClanWarStatusTO PREPARING => ClanWarStatusTO.WaitingForRivals;
    public static ClanWarStatusTO Ready => ClanWarStatusTO.WaitingForRivals;
    public static ClanWarStatusTO StatusPreparation => ClanWarStatusTO.WaitingForRivals;
    public static ClanWarStatusTO StatusRunning => ClanWarStatusTO.InProgress;
  }
}
/// <summary>
/// Thirteen aliases reach three members: CSNotStarted, CSInProgress and CSFinished.
/// </summary>
public static class ContestStatusTOAliases
{
  extension(ContestStatusTO)
  {
    // ACTIVE, Active, open, IN_PROGRESS, CONT_IN_PROGRESS and CONTEST_STATUS_STARTED all return
    // CSInProgress.
    public static ContestStatusTO ACTIVE => ContestStatusTO.CSInProgress;
    public static ContestStatusTO Active => ContestStatusTO.CSInProgress;
    public static ContestStatusTO Available => ContestStatusTO.CSNotStarted;
    public static ContestStatusTO CONTEST_STATUS_STARTED => ContestStatusTO.CSInProgress;
    public static ContestStatusTO CONT_ENDED => ContestStatusTO.CSFinished;
    public static ContestStatusTO CONT_IN_PROGRESS => ContestStatusTO.CSInProgress;
    public static ContestStatusTO CONT_NOT_ENROLLED => ContestStatusTO.CSNotStarted;
    public static ContestStatusTO Ended => ContestStatusTO.CSFinished;
    public static ContestStatusTO FINISHED => ContestStatusTO.CSFinished;
    public static ContestStatusTO IN_PROGRESS => ContestStatusTO.CSInProgress;
    public static ContestStatusTO UnEnrolled => ContestStatusTO.CSNotStarted;
    // closed and open are lower-case and return CSFinished and CSInProgress. They are separate
    // from any capitalised names the enum itself may have.
    public static ContestStatusTO closed => ContestStatusTO.CSFinished;
    public static ContestStatusTO open => ContestStatusTO.CSInProgress;
  }
}
/// <summary>
/// Eleven aliases reach three members: UnknownDeclareType, DeclareTypeWar and
/// DeclareTypeTerritoryWar.
/// </summary>
public static class DeclareTypeTOAliases
{
  extension(DeclareTypeTO)
  {
    // DECLARE_BOTH and DENiedNone return UnknownDeclareType, so a test against either one is true
    // for every declaration of unknown type.
    public static DeclareTypeTO DECLARE_BOTH => DeclareTypeTO.UnknownDeclareType;
    public static DeclareTypeTO DECLARE_TERRITORY_WAR => DeclareTypeTO.DeclareTypeTerritoryWar;
    public static DeclareTypeTO DECLARE_WAR => DeclareTypeTO.DeclareTypeWar;
    // The DENied aliases are spread across all three targets, Battle, None and Notification, so
    // each returns a different member.
    public static DeclareTypeTO DENiedBattle => DeclareTypeTO.DeclareTypeTerritoryWar;
    public static DeclareTypeTO DENiedNone => DeclareTypeTO.UnknownDeclareType;
    public static DeclareTypeTO DENiedNotification => DeclareTypeTO.DeclareTypeWar;
    public static DeclareTypeTO DTT_WAR => DeclareTypeTO.DeclareTypeWar;
    public static DeclareTypeTO DTT_WAR_TERRITORY => DeclareTypeTO.DeclareTypeTerritoryWar;
    public static DeclareTypeTO TERRITORY_DECLARE => DeclareTypeTO.DeclareTypeTerritoryWar;
    public static DeclareTypeTO TERRITORY_WAR => DeclareTypeTO.DeclareTypeTerritoryWar;
    public static DeclareTypeTO conquest => DeclareTypeTO.DeclareTypeTerritoryWar;
  }
}
/// <summary>
/// Thirteen feature aliases fold onto six members. A feature flag checked through any alias is the
/// same flag as its target.
/// </summary>
public static class FeaturesAliases
{
  extension(Features)
  {
    // CLANS_APP, SEARCH and SOCIAL_CLAN_SEARCH all return CLAN_SEARCH.
    public static Features CLANS_APP => Features.CLAN_SEARCH;
    public static Features ClanLeaderboards => Features.CLAN_LEADERBOARD;
    public static Features ClanWar => Features.CLAN_WAR;
    public static Features ContestLeaderboards => Features.CONTEST_LEADERBOARD;
    public static Features FEATURE_CONTESTS => Features.CONTEST_LEADERBOARD;
    // FRIENDS and FriendLeaderboards return the plain LEADERBOARD member, not CLAN_LEADERBOARD or
    // CONTEST_LEADERBOARD.
    public static Features FRIENDS => Features.LEADERBOARD;
    public static Features FriendLeaderboards => Features.LEADERBOARD;
    // MERC_TOURNAMENT_LADDER and PERSONAL_TOURNAMENTS share TOURNAMENT_ENROLL, while
    // ValidateTournamentReward returns the separate TOURNAMENT_REWARD.
    public static Features MERC_TOURNAMENT_LADDER => Features.TOURNAMENT_ENROLL;
    public static Features PERSONAL_TOURNAMENTS => Features.TOURNAMENT_ENROLL;
    public static Features SEARCH => Features.CLAN_SEARCH;
    public static Features SOCIAL_CLAN_SEARCH => Features.CLAN_SEARCH;
    public static Features VIRALS => Features.VIRAL_OFFERS;
    public static Features ValidateTournamentReward => Features.TOURNAMENT_REWARD;
  }
}
/// <summary>
/// Both aliases here return CINTA.
/// </summary>
public static class LoginByAliases
{
  extension(LoginBy)
  {
    public static LoginBy Clide => LoginBy.CINTA;
    public static LoginBy LB_PERSISTED => LoginBy.CINTA;
  }
}
/// <summary>
/// Eleven aliases for account lookup keys, reaching six members.
/// </summary>
public static class LookupKeyTypeAliases
{
  extension(LookupKeyType)
  {
    // ADVERTISING_ID returns DeviceToken, the same member as DEVICE_TOKEN, so a key stored under
    // one is looked up under the same type as the other.
    public static LookupKeyType ADVERTISING_ID => LookupKeyType.DeviceToken;
    public static LookupKeyType DEVICE_TOKEN => LookupKeyType.DeviceToken;
    public static LookupKeyType FacebookId => LookupKeyType.Facebook;
    public static LookupKeyType GAMECENTER => LookupKeyType.GameCenter;
    public static LookupKeyType GCId => LookupKeyType.GameCenter;
    public static LookupKeyType GOOGLEPLAY => LookupKeyType.GooglePlay;
    public static LookupKeyType GOOGLE_PLAY => LookupKeyType.GooglePlay;
    public static LookupKeyType GooglePlayId => LookupKeyType.GooglePlay;
    // LKT_CINTA returns DeviceCintaToken, a member separate from DeviceToken, so it does not share
    // lookups with DEVICE_TOKEN or ADVERTISING_ID.
    public static LookupKeyType LKT_CINTA => LookupKeyType.DeviceCintaToken;
    public static LookupKeyType LOOKUP_GC => LookupKeyType.GameCenter;
    public static LookupKeyType USERNAME => LookupKeyType.Username;
  }
}
/// <summary>
/// Eleven aliases reach five members: Approved, Requested, Declined, Cancelled and Kicked.
/// </summary>
public static class MembershipStatusAliases
{
  extension(MembershipStatus)
  {
    public static MembershipStatus ACTIVE => MembershipStatus.Approved;
    public static MembershipStatus APPROVED => MembershipStatus.Approved;
    // BANNED, FORCED and REMOVED all return Kicked, so any later handling of a Kicked status
    // covers all three.
    public static MembershipStatus BANNED => MembershipStatus.Kicked;
    public static MembershipStatus DENIED => MembershipStatus.Declined;
    public static MembershipStatus FORCED => MembershipStatus.Kicked;
    // LEFT_CLANHOUSE and STATUS_QUIT both return Cancelled.
    public static MembershipStatus LEFT_CLANHOUSE => MembershipStatus.Cancelled;
    public static MembershipStatus PENDING => MembershipStatus.Requested;
    public static MembershipStatus REMOVED => MembershipStatus.Kicked;
    public static MembershipStatus STATUS_ACCEPTED => MembershipStatus.Approved;
    public static MembershipStatus STATUS_QUIT => MembershipStatus.Cancelled;
    public static MembershipStatus STATUS_REJECTED => MembershipStatus.Declined;
  }
}
/// <summary>
/// Active returns Live and Invalid returns Trashed.
/// </summary>
public static class NewsFeedStoryStatusAliases
{
  extension(NewsFeedStoryStatus)
  {
    public static NewsFeedStoryStatus Active => NewsFeedStoryStatus.Live;
    public static NewsFeedStoryStatus Invalid => NewsFeedStoryStatus.Trashed;
  }
}
/// <summary>
/// Notification aliases, mostly one-to-one, with a few shared targets and a few names that look
/// similar but lead to different members.
/// </summary>
public static class NotificationTypeAliases
{
  extension(NotificationType)
  {
    public static NotificationType ADMIN_RESET_SKILLS => NotificationType.AdminRespec;
    public static NotificationType ADMIN_SKILL_POINTS => NotificationType.AdminSkillPointsAdjust;
    public static NotificationType ADMIN_TOPUP_REWARD => NotificationType.AdminTopup;
    public static NotificationType ADMIN_TROPHY_ADJUST => NotificationType.AdminTrophyAdjust;
    // ALLIANCE_CHAT_MESSAGE returns GlobalChat, not ClanChat.
    public static NotificationType ALLIANCE_CHAT_MESSAGE => NotificationType.GlobalChat;
    public static NotificationType ALLIANCE_CONTEST_STARTED => NotificationType.ContestStarted;
    public static NotificationType ATTACKER_WAR_CHEST_CHANGE => NotificationType.WarChestUpdate;
    public static NotificationType BONUS_CARD => NotificationType.BonusBundleReward;
    public static NotificationType BUILDING_REWARD => NotificationType.BuildingReward;
    public static NotificationType BUILDING_UPGRADE_REWARD => NotificationType.BuildingUpgradeReward;
    // CHAT and CLAN_CHAT_MESSAGE return ClanChat, while CHAT_MESSAGE returns the separate Message
    // member.
    public static NotificationType CHAT => NotificationType.ClanChat;
    public static NotificationType CHAT_MESSAGE => NotificationType.Message;
    public static NotificationType CLAN_CASTLE_LEVEL_CHANGE => NotificationType.ClanTotalCastleLevelChange;
    public static NotificationType CLAN_CHAT_MESSAGE => NotificationType.ClanChat;
    public static NotificationType CLAN_CONTEST_CHANGE => NotificationType.ClanContestChange;
    public static NotificationType CLAN_CONTEST_FINISHED => NotificationType.ContestFinished;
    public static NotificationType CLAN_CONTEST_RESULT => NotificationType.ContestResult;
    public static NotificationType CLAN_DONATION_REQUEST => NotificationType.TroopRequest;
    public static NotificationType CLAN_DONATION_UPDATED => NotificationType.TroopDonation;
    public static NotificationType CLAN_JOIN_REQUEST => NotificationType.MembershipRequest;
    public static NotificationType CLAN_JOIN_REQUEST_RESULT => NotificationType.ProcessedMembershipRequests;
    public static NotificationType CLAN_LEVEL_UP => NotificationType.ClanLevelUp;
    public static NotificationType CLAN_RECRUIT_CHANGE => NotificationType.Recruitment;
    public static NotificationType CLAN_SETTINGS_UPDATED => NotificationType.ClanSettingsUpdated;
    public static NotificationType CLAN_TOURNAMENT_ENDED => NotificationType.ClanTournamentEnd;
    public static NotificationType CLAN_TROPHY_CHANGE => NotificationType.ClanTrophyChange;
    // CLAN_WAR_DECLARED and NOTIFICATIONTYPE_WAR_SCHEDULED share WarDeclared. CLAN_WAR_FINISHED
    // and NOTIFICATIONTYPE_WAR_FINISHED share WarFinished.
    public static NotificationType CLAN_WAR_DECLARED => NotificationType.WarDeclared;
    public static NotificationType CLAN_WAR_FINISHED => NotificationType.WarFinished;
    public static NotificationType CLAN_WAR_FLAG_CHANGE => NotificationType.ClanWarFlagChange;
    public static NotificationType CLAN_WAR_STARTED => NotificationType.WarStarted;
    public static NotificationType CLAN_XP_CHANGE => NotificationType.ClanXpChange;
    public static NotificationType CONTEST_REWARD => NotificationType.AvEContestReward;
    public static NotificationType INDIVIDUAL_TOURNAMENT_REWARD => NotificationType.PersonalTournamentReward;
    public static NotificationType LEAGUE_ENDED => NotificationType.LeagueEnd;
    public static NotificationType LEAGUE_STARTED => NotificationType.LeagueStart;
    public static NotificationType MEMBERSHIP_CHANGE => NotificationType.MembershipChange;
    // The _V2 aliases return the Queued members, which are separate from the members their plain
    // forms return. Example: MEMBERSHIP_CHANGE_V2 == MEMBERSHIP_CHANGE is false.
    public static NotificationType MEMBERSHIP_CHANGE_V2 => NotificationType.QueuedMembershipChange;
    public static NotificationType NOTIFICATIONTYPE_WAR_FINISHED => NotificationType.WarFinished;
    public static NotificationType NOTIFICATIONTYPE_WAR_SCHEDULED => NotificationType.WarDeclared;
    public static NotificationType NOTIF_UNKNOWN => NotificationType.UnknownNotificationType;
    public static NotificationType PERK_VERSION_MISMATCH => NotificationType.ForcedRespecDueToPerksVersionMismatch;
    public static NotificationType PERSONAL_TOURNAMENT_ENDED => NotificationType.PersonalTournamentEnd;
    public static NotificationType PERSONAL_TOURNAMENT_ENDED_V2 => NotificationType.QueuedPersonalTournamentEnd;
    public static NotificationType PLAYER_ONLINE_STATUS => NotificationType.PlayerOnlineStatus;
    public static NotificationType RESOURCE_REWARD => NotificationType.ResourceReward;
    public static NotificationType ROLE_CHANGED => NotificationType.ClanRolesChanged;
    public static NotificationType SHARE_REPLAY => NotificationType.SharedBattle;
    // TERRITORY_NODE_CHANGE and TERRITORY_NODE_CLAN_CHANGE both return TerritoryNodeClanChange.
    // TERRITORY_WEAPONS_CHANGE returns TerritoryNodeWeaponChange, a different member.
    public static NotificationType TERRITORY_NODE_CHANGE => NotificationType.TerritoryNodeClanChange;
    public static NotificationType TERRITORY_NODE_CLAN_CHANGE => NotificationType.TerritoryNodeClanChange;
    public static NotificationType TERRITORY_WAR_FINISHED => NotificationType.TerritoryWarFinished;
    public static NotificationType TERRITORY_WAR_STARTED => NotificationType.TerritoryWarStarted;
    public static NotificationType TERRITORY_WEAPONS_CHANGE => NotificationType.TerritoryNodeWeaponChange;
    public static NotificationType VIDEO_REWARD => NotificationType.VideoReward;
  }
}
/// <summary>
/// Four aliases, one for each receipt member; no two share a target.
/// </summary>
public static class ReceiptTypeAliases
{
  extension(ReceiptType)
  {
    public static ReceiptType TYPE_ANDROID => ReceiptType.GooglePurchase;
    public static ReceiptType TYPE_DEBUG => ReceiptType.DebugPurchase;
    public static ReceiptType TYPE_IOS => ReceiptType.ApplePurchase;
    public static ReceiptType TYPE_UNSPECIFIED => ReceiptType.UnknownPurchaseType;
  }
}
/// <summary>
/// Each alias returns a different Offensive member, so the name of the report subject is kept in
/// the value.
/// </summary>
public static class ReportTypeAliases
{
  extension(ReportType)
  {
    public static ReportType CLAN_DESCRIPTION => ReportType.OffensiveClanDescription;
    public static ReportType CLAN_NAME => ReportType.OffensiveClanName;
    public static ReportType PLAYER_CHAT_MESSAGE => ReportType.OffensiveGlobalChat;
    public static ReportType PLAYER_NAME => ReportType.OffensivePlayerName;
  }
}
/// <summary>
/// Six aliases reach four members. OK_200 and SUCCESS both return OK.
/// </summary>
public static class ReqRepStatusAliases
{
  extension(ReqRepStatus)
  {
    // CONFLICT returns RELOAD, GONE returns CONTENT_VERSION_RELOAD and NOT_ACCEPTABLE returns
    // WRONG_LOGIN_VERSION. Each of these is a ReqRepStatus member, not a protocol status number.
    public static ReqRepStatus CONFLICT => ReqRepStatus.RELOAD;
    public static ReqRepStatus GONE => ReqRepStatus.CONTENT_VERSION_RELOAD;
    public static ReqRepStatus NOT_ACCEPTABLE => ReqRepStatus.WRONG_LOGIN_VERSION;
    public static ReqRepStatus OK_200 => ReqRepStatus.OK;
    public static ReqRepStatus SERVER_ERROR => ReqRepStatus.ERROR;
    public static ReqRepStatus SUCCESS => ReqRepStatus.OK;
  }
}
/// <summary>
/// Request-type aliases, mostly one-to-one, written in upper-case, mixed-case and lower-case
/// styles.
/// </summary>
public static class ReqRepTypeAliases
{
  extension(ReqRepType)
  {
    public static ReqRepType DEBUG_ADD_CLOAK => ReqRepType.DebugAddCloak;
    public static ReqRepType DEBUG_ADD_NOTIFICATION => ReqRepType.DebugAddNotification;
    public static ReqRepType DEBUG_DELETE_PLAYER => ReqRepType.DebugDeletePlayer;
    public static ReqRepType DEBUG_GAME_CLOCK => ReqRepType.DebugGameClock;
    public static ReqRepType DEBUG_REMOVE_CLOAK => ReqRepType.DebugRemoveCloak;
    // Some aliases reach members whose names differ from the alias: GET_ALL_CLANS returns
    // SearchClan, PLACE_STRONGHOLD returns PlaceWarWeapon and SET_LANGUAGE_CONFIG returns
    // SetLocaleConfig.
    public static ReqRepType GET_ALL_CLANS => ReqRepType.SearchClan;
    public static ReqRepType LOGIN => ReqRepType.Login;
    public static ReqRepType PERFORM_AUDITCHANGE => ReqRepType.AuditChange;
    public static ReqRepType PLACE_STRONGHOLD => ReqRepType.PlaceWarWeapon;
    public static ReqRepType PLAYERS_TO_ATTACK => ReqRepType.PlayersToAttack;
    public static ReqRepType RECOMMEND_CLAN => ReqRepType.RecommendClan;
    public static ReqRepType REQ_ALL_IN_ONE_LOGIN => ReqRepType.AllInOneLogin;
    public static ReqRepType REQ_ATTACH_DEVICE_CINTA_TOKEN => ReqRepType.AttachDeviceCintaToken;
    public static ReqRepType REQ_ATTACH_FACEBOOK => ReqRepType.AttachFacebook;
    public static ReqRepType REQ_ATTACH_GAME_CENTER => ReqRepType.AttachGameCenter;
    public static ReqRepType REQ_ATTACK_PLAYER => ReqRepType.AttackPlayer;
    public static ReqRepType REQ_CLAIM_GACHA => ReqRepType.ClaimGacha;
    public static ReqRepType REQ_DONATE_TROOP => ReqRepType.DonateTroop;
    public static ReqRepType REQ_DONATE_WARCHEST => ReqRepType.DonateWarChest;
    public static ReqRepType REQ_ENROLL_CONTEST => ReqRepType.EnrollContest;
    public static ReqRepType REQ_ENROLL_TOURNAMENT => ReqRepType.EnrollTournament;
    public static ReqRepType REQ_GET_BATTLE_REPLAY => ReqRepType.GetBattleReplay;
    public static ReqRepType REQ_GET_CLAN => ReqRepType.GetClan;
    public static ReqRepType REQ_GET_CLAN_LEADERBOARD => ReqRepType.GetClanLeaderBoard;
    public static ReqRepType REQ_GET_CLAN_TOURNAMENT_LEADERBOARD => ReqRepType.GetClanTournamentLeaderBoard;
    public static ReqRepType REQ_GET_CLAN_TOURNAMENT_LEADER_BOARD_POSITION => ReqRepType.GetClanTournamentLeaderBoardPosition;
    public static ReqRepType REQ_GET_CLIDES_BY_FACEBOOK => ReqRepType.GetClidesByFacebook;
    public static ReqRepType REQ_GET_CONTEST_LEADERBOARD => ReqRepType.GetContestLeaderboard;
    public static ReqRepType REQ_GET_FRIENDS => ReqRepType.GetFriends;
    public static ReqRepType REQ_GET_FRIEND_CLANS => ReqRepType.GetFriendClans;
    public static ReqRepType REQ_GET_IDENTITY => ReqRepType.GetIdentity;
    public static ReqRepType REQ_GET_LEADERBOARD => ReqRepType.GetLeaderboard;
    public static ReqRepType REQ_GET_LEAGUE_ROOM => ReqRepType.GetLeagueRoom;
    public static ReqRepType REQ_GET_NEWS_FEED => ReqRepType.GetNewsFeed;
    public static ReqRepType REQ_GET_NODE_PROGRESS => ReqRepType.GetNodeProgress;
    public static ReqRepType REQ_GET_NODE_WORLD => ReqRepType.GetNodeWorld;
    public static ReqRepType REQ_GET_NOTIFICATIONS => ReqRepType.GetNotifications;
    public static ReqRepType REQ_GET_PROFILE => ReqRepType.GetProfile;
    public static ReqRepType REQ_GET_TERRITORY_WAR_LEADERBOARD => ReqRepType.GetTerritoryWarLeaderBoard;
    public static ReqRepType REQ_GET_TOURNAMENT_LEADERBOARD => ReqRepType.GetTournamentLeaderboard;
    public static ReqRepType REQ_GET_TOURNAMENT_ROOM => ReqRepType.GetTournamentRoom;
    public static ReqRepType REQ_LEAVE_CLAN => ReqRepType.LeaveClan;
    public static ReqRepType ReqAttachGooglePlay => ReqRepType.AttachGooglePlay;
    public static ReqRepType SAVE_FULLNAME => ReqRepType.SaveFullName;
    public static ReqRepType SET_LANGUAGE_CONFIG => ReqRepType.SetLocaleConfig;
    public static ReqRepType SYNC_PROFILE => ReqRepType.SyncProfile;
    public static ReqRepType VALIDATE_RECEIPT => ReqRepType.ValidateReceipt;
    // The lower-case aliases claimVideoAdReward, clearPersonalPerks and createclan differ from
    // their targets only in case. That is legal because C# treats them as different identifiers.
    public static ReqRepType claimVideoAdReward => ReqRepType.ClaimVideoAdReward;
    public static ReqRepType clearPersonalPerks => ReqRepType.ClearPersonalPerks;
    public static ReqRepType createclan => ReqRepType.CreateClan;
  }
}
/// <summary>
/// Eleven aliases reach five resource members: Gas, Gold, Premium, Liquid and Solid.
/// </summary>
public static class ResourceTypeTOAliases
{
  extension(ResourceTypeTO)
  {
    // CONTEST_TOKENS returns Gas, the same member as GAS and Resource_Gas, so contest tokens and
    // gas are one resource type in every value built through these aliases.
    public static ResourceTypeTO CONTEST_TOKENS => ResourceTypeTO.Gas;
    public static ResourceTypeTO GAS => ResourceTypeTO.Gas;
    public static ResourceTypeTO GOLD => ResourceTypeTO.Gold;
    public static ResourceTypeTO PREMIUM => ResourceTypeTO.Premium;
    public static ResourceTypeTO RESOURCE_GOLD => ResourceTypeTO.Gold;
    public static ResourceTypeTO RESOURCE_LIQUID => ResourceTypeTO.Liquid;
    public static ResourceTypeTO RESOURCE_PREMIUM => ResourceTypeTO.Premium;
    // ResourceTypeFood returns Solid and ResourceTypeWood returns Liquid.
    public static ResourceTypeTO ResourceTypeFood => ResourceTypeTO.Solid;
    public static ResourceTypeTO ResourceTypeWood => ResourceTypeTO.Liquid;
    public static ResourceTypeTO Resource_Gas => ResourceTypeTO.Gas;
    public static ResourceTypeTO currency3 => ResourceTypeTO.Premium;
  }
}
/// <summary>
/// Forty-five aliases map screen or mode names onto the enum's lower-case members, with many
/// sharing one target.
/// </summary>
public static class StateContextAliases
{
  extension(StateContext)
  {
    // BattleComplete and BattleCompleted both return battleresult.
    public static StateContext BattleComplete => StateContext.battleresult;
    public static StateContext BattleCompleted => StateContext.battleresult;
    // Battle_TroopChosenFirst and Battle_TroopSelect return deployunitselected, while
    // Battle_TroopChosenMid returns the separate deployedunit.
    public static StateContext Battle_TroopChosenFirst => StateContext.deployunitselected;
    public static StateContext Battle_TroopChosenMid => StateContext.deployedunit;
    public static StateContext Battle_TroopSelect => StateContext.deployunitselected;
    public static StateContext BuildStructure => StateContext.constructbuilding;
    // BuildWorld, CONTEXT_MAIN, HOME_VILLAGE, Home and MAIN all return canvas.
    public static StateContext BuildWorld => StateContext.canvas;
    public static StateContext CONTEXT_MAIN => StateContext.canvas;
    public static StateContext CONTEXT_MAIN_EDIT => StateContext.editmode;
    // Dialog and dialog are different identifiers, so StateContext.Dialog goes through this
    // property and StateContext.dialog names the enum member directly; both give the same value.
    // GlobalChatReportConfirmation, Popup and Tournament also return dialog.
    public static StateContext Dialog => StateContext.dialog;
    // EditStructure, EditWorld and CONTEXT_MAIN_EDIT all return editmode.
    public static StateContext EditStructure => StateContext.editmode;
    public static StateContext EditWorld => StateContext.editmode;
    public static StateContext EntityInfoPanel => StateContext.info;
    public static StateContext EntityVariantPanel => StateContext.variants;
    public static StateContext GlobalChatReportConfirmation => StateContext.dialog;
    public static StateContext HOME_VILLAGE => StateContext.canvas;
    public static StateContext History => StateContext.history;
    public static StateContext Home => StateContext.canvas;
    public static StateContext Homeland => StateContext.homeland;
    public static StateContext HomelandConfirm => StateContext.homelandconfirm;
    public static StateContext LEADERBOARD => StateContext.alliancetab;
    // LOGIN returns loadcanvas, not canvas.
    public static StateContext LOGIN => StateContext.loadcanvas;
    public static StateContext MAIN => StateContext.canvas;
    public static StateContext NEST => StateContext.homeland;
    public static StateContext NOTIFICATIONS => StateContext.history;
    public static StateContext Popup => StateContext.dialog;
    // PremiumPurchase, STRUCT_LIST, Shop and ShopPanelContext all return shop.
    public static StateContext PremiumPurchase => StateContext.shop;
    public static StateContext Quest => StateContext.worldmap;
    // Raid returns pvpbattle, while RaidActive returns visiting.
    public static StateContext Raid => StateContext.pvpbattle;
    public static StateContext RaidActive => StateContext.visiting;
    public static StateContext SHARED_TROOP_PANEL => StateContext.sharedtrain;
    public static StateContext STRUCT_LIST => StateContext.shop;
    public static StateContext Shop => StateContext.shop;
    public static StateContext ShopPanelContext => StateContext.shop;
    // StateBattleCombat returns unknown, so a context test against it matches every context whose
    // value is unknown.
    public static StateContext StateBattleCombat => StateContext.unknown;
    // StoryModeBattle and StoryModeWarBattle both return pvebattle.
    public static StateContext StoryModeBattle => StateContext.pvebattle;
    public static StateContext StoryModeWarBattle => StateContext.pvebattle;
    public static StateContext TROOP_CAMP => StateContext.myarmy;
    // Tooltip and EntityInfoPanel both return info.
    public static StateContext Tooltip => StateContext.info;
    public static StateContext Tournament => StateContext.dialog;
    public static StateContext TrainTroopsDetailsView => StateContext.train;
    public static StateContext UPGRADE_BUSY => StateContext.upgradebusy;
    public static StateContext UPGRADE_ENTITY => StateContext.upgrade;
    public static StateContext ViewStructure => StateContext.selected;
    public static StateContext WORLD_MAP => StateContext.worldmap;
  }
}
/// <summary>
/// Four aliases, each returning a different donation result member.
/// </summary>
public static class TroopDonationStatusAliases
{
  extension(TroopDonationStatus)
  {
    // DONTER_NO_CLAN returns RequesterInDiffClan and OWNER_NO_CLAN returns RequesterNotInClan.
    // These are two separate members.
    public static TroopDonationStatus DONTER_NO_CLAN => TroopDonationStatus.RequesterInDiffClan;
    public static TroopDonationStatus NOT_ENOUGH_AREA => TroopDonationStatus.NoEnoughDonationSpace;
    public static TroopDonationStatus OWNER_NO_CLAN => TroopDonationStatus.RequesterNotInClan;
    public static TroopDonationStatus SUCCEED => TroopDonationStatus.RequestAccepted;
  }
}
/// <summary>
/// Thirteen aliases reach three members: Level, SwitchMode and Variant.
/// </summary>
public static class UpgradeTypeAliases
{
  extension(UpgradeType)
  {
    public static UpgradeType BUILDING => UpgradeType.Level;
    // Downgrade returns Level, the same member as UPGRADE, BUILDING, GOLD, LEVEL_UPGRADE and
    // UpgradeType_Building, so the value does not record which way the level changes.
    public static UpgradeType Downgrade => UpgradeType.Level;
    public static UpgradeType GOLD => UpgradeType.Level;
    public static UpgradeType LEVEL_UPGRADE => UpgradeType.Level;
    // MODE_SWITCH, UPGRADETYPE_MODE, UpgradeBehaviour and UpgradeType_SwitchBuildingMode all
    // return SwitchMode.
    public static UpgradeType MODE_SWITCH => UpgradeType.SwitchMode;
    public static UpgradeType UPGRADE => UpgradeType.Level;
    public static UpgradeType UPGRADETYPE_MODE => UpgradeType.SwitchMode;
    public static UpgradeType UpgradeBehaviour => UpgradeType.SwitchMode;
    public static UpgradeType UpgradeType_Building => UpgradeType.Level;
    // UpgradeType_BuildingVariant, VARIANT and VARIATION_UPGRADE all return Variant.
    public static UpgradeType UpgradeType_BuildingVariant => UpgradeType.Variant;
    public static UpgradeType UpgradeType_SwitchBuildingMode => UpgradeType.SwitchMode;
    public static UpgradeType VARIANT => UpgradeType.Variant;
    public static UpgradeType VARIATION_UPGRADE => UpgradeType.Variant;
  }
}
/// <summary>
/// Holds a single alias: VALID returns Accepted.
/// </summary>
public static class ValidationResultTypeAliases
{
  extension(ValidationResultType)
  {
    public static ValidationResultType VALID => ValidationResultType.Accepted;
  }
}
/// <summary>
/// Two aliases, each returning a different donation result member.
/// </summary>
public static class WarChestDonationResultAliases
{
  extension(WarChestDonationResult)
  {
    public static WarChestDonationResult NO_CLAN => WarChestDonationResult.donateNotInClan;
    public static WarChestDonationResult WARCHEST_DONATION_SUCCESS => WarChestDonationResult.donateSuccess;
  }
}
/// <summary>
/// Holds a single alias, which returns success.
/// </summary>
public static class WarWeaponPlaceResultAliases
{
  extension(WarWeaponPlaceResult)
  {
    public static WarWeaponPlaceResult WAR_WEAPON_PLACE_PLACED => WarWeaponPlaceResult.success;
  }
}
