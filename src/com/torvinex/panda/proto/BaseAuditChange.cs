/*
 * Models one audited change as a protobuf-net message. It holds a type code, a required timestamp,
 * experience and level before and after, resource and troop lists before and after, and one
 * optional reference slot for each kind of change-specific payload. The serializer works from the
 * ProtoMember attributes on the public properties, and each property only passes through to its
 * private backing field, so serialization and ordinary code share the same state. Scalars and
 * payloads equal to their DefaultValue are left off the wire. The four list properties are
 * get-only, so decoded items go into the lists created with the instance, and tags no member
 * declares are kept in an extension object so they survive a round trip.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace com.torvinex.panda.proto
{
  /// <summary>
  /// Name sets the message name used when protobuf-net emits a schema. The binary encoding carries
  /// only field numbers, so renaming the class or a property leaves existing bytes readable, while
  /// changing any member's number makes old data decode into the wrong slot or into none.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"BaseAuditChange")]
  public class BaseAuditChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No initializer, so a fresh instance holds 0. Because tag 3 is marked required, that 0 is
    /// still written rather than skipped like the other zero-valued scalars.
    /// </summary>
    private long _auditChangeTime;
    /// <summary>
    /// This initializer must stay equal to the DefaultValue on the type property. The serializer
    /// omits a value equal to that attribute, and on reading an absent tag the field keeps whatever
    /// the initializer set, so a mismatch would turn an omitted value into a different one after a
    /// round trip.
    /// </summary>
    private AuditChangeType _type = AuditChangeType.UnknownAuditType;
    /// <summary>
    /// The four level and experience fields start at 0, matching their DefaultValue(default(int))
    /// attributes. A 0 is therefore never written and an absent tag reads back as 0, so decoded
    /// data cannot tell an explicit 0 from a value that was never set.
    /// </summary>
    private int _xpBefore = default(int);


    /// <summary>
    /// Paired with _xpBefore. The class does no arithmetic on the pair, so any gain is left for
    /// readers to compute, for example before 120 and after 150 gives 30.
    /// </summary>
    private int _xpAfter = default(int);


    /// <summary>
    /// Holds the level snapshot taken before the change; nothing here checks it against
    /// _levelAfter.
    /// </summary>
    private int _levelBefore = default(int);


    /// <summary>
    /// As with the other three snapshot ints, a negative value is encoded as a sign-extended
    /// ten-byte varint, while values from 1 to 127 take a single byte.
    /// </summary>
    private int _levelAfter = default(int);


    /// <summary>
    /// Created once and never reassigned, because the property has no setter. protobuf-net
    /// therefore appends decoded items to this instance, and deserializing into an object that
    /// already holds items adds to them rather than replacing them.
    /// </summary>
    private readonly System.Collections.Generic.List<ResourceTO> _resourcesBefore = new System.Collections.Generic.List<ResourceTO>();


    /// <summary>
    /// Kept separate from _resourcesBefore so each snapshot is encoded under its own tag; the class
    /// neither matches entries between the two lists nor requires equal counts.
    /// </summary>
    private readonly System.Collections.Generic.List<ResourceTO> _resourcesAfter = new System.Collections.Generic.List<ResourceTO>();


    /// <summary>
    /// Troop snapshots follow the same readonly-list pattern. An empty list writes no bytes at all,
    /// so an empty snapshot and a missing one decode to the same thing.
    /// </summary>
    private readonly System.Collections.Generic.List<TroopTO> _troopsBefore = new System.Collections.Generic.List<TroopTO>();


    /// <summary>
    /// Each TroopTO is written as its own tagged, length-delimited entry, since the member has no
    /// IsPacked setting.
    /// </summary>
    private readonly System.Collections.Generic.List<TroopTO> _troopsAfter = new System.Collections.Generic.List<TroopTO>();


    /// <summary>
    /// From here on, every field holds an optional payload message and starts null. A null payload
    /// is not written, so only the slots a producer fills cost any bytes on the wire.
    /// </summary>
    private SaveProgressAuditChange _saveProgress = null;


    /// <summary>
    /// These declarations follow the same order as the tags on their properties. This makes a
    /// skipped number, such as 102 between saveBattle and buyBuilding, easy to spot, but field
    /// order has no effect on encoding.
    /// </summary>
    private SaveBattleAuditChange _saveBattle = null;


    private BuyBuildingAuditChange _buyBuilding = null;


    private UpgradeBuildingAuditChange _upgradeBuilding = null;


    private UpdateActiveTimeAuditChange _updateActiveTime = null;


    private RequestTroopsAuditChange _requestTroops = null;


    private PayToSkipBuildingUpgradeAuditChange _payToSkipBuilding = null;


    /// <summary>
    /// RequestJoinClan and the other clan payload types without the AuditChange suffix are ordinary
    /// optional message slots like the rest; the naming difference does not change how they are
    /// encoded.
    /// </summary>
    private RequestJoinClan _requestJoinClan = null;


    private ApproveJoinClan _approveJoinClan = null;


    private ResourceCollectAuditChange _resourceCollect = null;


    private DeclineJoinClan _declineJoinClan = null;


    private KickFromClan _kickFronmClan = null;


    private InviteToJoinClan _inviteToJoinClan = null;


    private StartUpgradingTroopAuditChange _startUpgradingTroop = null;


    private MoveBuildingsAuditChange _moveBuilding = null;


    private FinishUpgradeBuildingAuditChange _finishUpgradeBuilding = null;


    private FinishUpgradingTroopAuditChange _finishUpgradeTroop = null;


    private PayToSkipProductionQueueAuditChange _payToSkipProductionQueue = null;


    private StartTrainingTroopAuditChange _startTrainingTroop = null;


    private FinishTrainingTroopAuditChange _finishTrainingTroop = null;


    private LevelUpAuditChange _levelUp = null;


    private DestroyBuildingAuditChange _destroyBuilding = null;


    private ClaimCollectionRewardAuditChange _claimCollectionReward = null;


    private PayForBattleAuditChange _payForBattle = null;


    private UnqueueNextProductionItem _unqueueNextProductionItem = null;


    private CompleteNodeAuditChange _completeNode = null;


    private RefillTrapAuditChange _refillTrap = null;


    private BuyResourceAuditChange _buyResource = null;


    private DeclareWar _declareWar = null;


    private ProcessQueuedNotificationAuditChange _processQueuedNotification = null;


    private SendChat _sendChat = null;


    private RegisterForPush _registerForPush = null;


    private DonateTroopAuditChange _donateTroop = null;


    /// <summary>
    /// The leading capitals on this field and on _SaveOnboardingFlags carry through to the property
    /// names and to the Name strings on tags 136 and 137.
    /// </summary>
    private RemoveItemFromProductionQueueAuditChange _RemoveItemFromProductionQueue = null;


    private SaveOnboardingFlagsAuditChange _SaveOnboardingFlags = null;


    private PromoteToElder _promoteToElder = null;


    private DemoteFromElder _demoteFromElder = null;


    private UpdateClanSettingsAuditChange _updateClanSettings = null;


    private RemoveObstacleAuditChange _removeObstacle = null;


    private StartRemovingObstacleAuditChange _startRemovingObstacle = null;


    private RefreshNodeRewardAuditChange _refreshNodeReward = null;


    private ReportToCSAgentAuditChange _reportToCSAgent = null;


    /// <summary>
    /// _battleStart and _battleUpdate are independent slots. A message may carry both, either or
    /// neither, because no code here clears one when the other is set.
    /// </summary>
    private BattleStartAuditChange _battleStart = null;


    private BattleUpdateAuditChange _battleUpdate = null;


    private GiveUpPickedDefenderAuditChange _giveUpPickedDefender = null;

    private TopUpTroopsAuditChange _topUpTroops = null;


    private StartRecruitmentAuditChange _startRecruitment = null;


    private ShareLastBattleAuditChange _shareLastBattle = null;


    private ChangeRoleAuditChange _changeRole = null;


    private SellBuildingAuditChange _sellBuilding = null;


    private ValidateEndOfWarAuditChange _validateEndOfWar = null;


    private SkipTroopRequestAuditChange _skipTroopRequest = null;


    private BuyShieldAuditChange _buyShield = null;


    private ValidateEndOfContestAuditChange _validateEndOfContest = null;


    private SwitchBuildingVariantAuditChange _switchBuildingVariant = null;


    private UpdateProfileSettingAuditChange _updateProfileSetting = null;


    private SwitchTroopVariantAuditChange _switchTroopVariant = null;


    private UnlockStarterPackAuditChange _unlockStarterPack = null;


    private ClaimViralAuditChange _claimViral = null;


    private ValidateEndOfTournamentAuditChange _validateEndOfTournament = null;


    private ChangeHomelandAuditChange _changeHomeland = null;


    private PayToSkipSharedProductionQueueAuditChange _payToSkipSharedProductionQueue = null;


    private RallyTheAllianceAuditChange _rallyTheAlliance = null;


    private FinaliseTerritoryNodeAuditChange _finaliseTerritoryNode = null;


    private BoostBuildingAuditChange _boostBuilding = null;


    private RechargeEnergyAuditChange _rechargeEnergy = null;


    private BuyRewardTokenAuditChange _buyRewardToken = null;


    private EnrollLeagueAuditChange _enrollLeague = null;


    private UnlockBadgeAuditChange _unlockBadge = null;


    private SelectBadgeAuditChange _selectBadge = null;


    private ValidateEndOfLeagueAuditChange _validateEndOfLeague = null;


    private SelectHeroAuditChange _selectHero = null;


    private SkipHeroRechargeAuditChange _skipHeroRecharge = null;


    private StartUpgradingHeroAuditChange _startUpgradingHero = null;


    private SkipUpgradingHeroAuditChange _skipUpgradingHero = null;


    private FinishUpgradingHeroAuditChange _finishUpgradingHero = null;


    private SetHeroDefenceEnabledAuditChange _setHeroDefenceEnabled = null;

    /// <summary>
    /// _StartConversion, _ClaimConversion and _SkipConversion keep a leading capital in field,
    /// property and schema name alike; the binary form uses only their tags 180 to 182.
    /// </summary>
    private StartConversionAuditChange _StartConversion = null;


    private ClaimConversionAuditChange _ClaimConversion = null;


    private SkipConversionAuditChange _SkipConversion = null;


    private SendGlobalChat _sendGlobalChat = null;


    private SetPackLastPopUpTimeAuditChange _setPackLastPopUpTime = null;


    private SkipCampCooldownAuditChange _skipCampCooldown = null;


    private ReportOffensiveGlobalChatAuditChange _reportOffensiveGlobalChat = null;


    private GainPerkAuditChange _gainPerk = null;


    /// <summary>
    /// This is the last payload slot. A new payload needs its own field and a property with a tag
    /// not used in this class, because reusing a number would make bytes written under it decode as
    /// the new type.
    /// </summary>
    private UpgradeCanvasSizeAuditChange _upgradeCanvasSize = null;

    /// <summary>
    /// Backing store for fields whose tags no member here declares, such as 1, 102, 123 or 127. It
    /// stays null until the serializer asks for it with createIfMissing set, so messages without
    /// unknown fields never allocate one.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Tag 2 is written as a varint. Because UnknownAuditType is the declared default, an instance
    /// whose type was never set writes no tag 2. Nothing in this class checks that the payload slot
    /// that is filled matches this code.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name =@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(AuditChangeType.UnknownAuditType)]
    public AuditChangeType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// IsRequired makes the serializer write tag 3 on every message. The key is one byte, 3 shifted
    /// left by 3 with wire type 0 giving 24, followed by the varint value, which for a long can
    /// take up to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"auditChangeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long auditChangeTime
    {
      get { return _auditChangeTime; }
      set { _auditChangeTime = value; }
    }
    /// <summary>
    /// Tags 4 to 7 each need only a one-byte key, as every field number from 1 through 15 does; tag
    /// 4 with varint wire type gives key 32.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"xpBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int xpBefore
    {
      get { return _xpBefore; }
      set { _xpBefore = value; }
    }
    /// <summary>
    /// Tag 5. The setter stores any int, so negative values and values below xpBefore round-trip
    /// unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"xpAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int xpAfter
    {
      get { return _xpAfter; }
      set { _xpAfter = value; }
    }
    /// <summary>
    /// The level snapshots use tags 6 and 7, with keys 48 and 56, and the same rule as the xp pair
    /// that zero is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"levelBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int levelBefore
    {
      get { return _levelBefore; }
      set { _levelBefore = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"levelAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int levelAfter
    {
      get { return _levelAfter; }
      set { _levelAfter = value; }
    }
    /// <summary>
    /// Repeated field 8. Each ResourceTO is serialized as a nested message with wire type 2, so
    /// each element's key is (8 &lt;&lt; 3) | 2 = 66.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"resourcesBefore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ResourceTO> resourcesBefore
    {
      // Returns the live list rather than a copy, so changes made through the returned reference
      // alter what is serialized.
      get { return _resourcesBefore; }
    }

    /// <summary>
    /// Callers fill this list through Add on the returned reference; there is no way to swap in a
    /// different list instance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"resourcesAfter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ResourceTO> resourcesAfter
    {
      get { return _resourcesAfter; }
    }

    /// <summary>
    /// Tag 10 elements each carry key (10 &lt;&lt; 3) | 2 = 82, followed by their length and bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"troopsBefore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TroopTO> troopsBefore
    {
      get { return _troopsBefore; }
    }

    /// <summary>
    /// Tag 11 is the last low-numbered member. No member here uses tags 12 to 99, so any such tags
    /// read from a stream go to the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"troopsAfter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TroopTO> troopsAfter
    {
      get { return _troopsAfter; }
    }

    /// <summary>
    /// Payload tags start at 100, which needs a two-byte key: (100 &lt;&lt; 3) | 2 = 802, encoded
    /// as the varint bytes 0xA2 0x06. Every payload tag up to 188 stays within two key bytes, since
    /// any key below 16384 fits in two varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"saveProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SaveProgressAuditChange saveProgress
    {
      // Returns the stored reference or null. Callers must check for null before reading payload
      // fields, because an absent tag 100 leaves the default null in place.
      get { return _saveProgress; }
      // Assigning null clears the slot, and the next serialization then omits tag 100 entirely.
      set { _saveProgress = value; }
    }
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"saveBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SaveBattleAuditChange saveBattle
    {
      get { return _saveBattle; }
      set { _saveBattle = value; }
    }
    /// <summary>
    /// Tag 103 follows directly after 101. A stream carrying tag 102 has that field handed to the
    /// extension object instead of to any property here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"buyBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public BuyBuildingAuditChange buyBuilding
    {
      get { return _buyBuilding; }
      set { _buyBuilding = value; }
    }
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"upgradeBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public UpgradeBuildingAuditChange upgradeBuilding
    {
      get { return _upgradeBuilding; }
      set { _upgradeBuilding = value; }
    }
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"updateActiveTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public UpdateActiveTimeAuditChange updateActiveTime
    {
      get { return _updateActiveTime; }
      set { _updateActiveTime = value; }
    }
    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"requestTroops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RequestTroopsAuditChange requestTroops
    {
      get { return _requestTroops; }
      set { _requestTroops = value; }
    }
    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"payToSkipBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public PayToSkipBuildingUpgradeAuditChange payToSkipBuilding
    {
      get { return _payToSkipBuilding; }
      set { _payToSkipBuilding = value; }
    }
    [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"requestJoinClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RequestJoinClan requestJoinClan
    {
      get { return _requestJoinClan; }
      set { _requestJoinClan = value; }
    }
    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"approveJoinClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ApproveJoinClan approveJoinClan
    {
      get { return _approveJoinClan; }
      set { _approveJoinClan = value; }
    }
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"resourceCollect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ResourceCollectAuditChange resourceCollect
    {
      get { return _resourceCollect; }
      set { _resourceCollect = value; }
    }
    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"declineJoinClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public DeclineJoinClan declineJoinClan
    {
      get { return _declineJoinClan; }
      set { _declineJoinClan = value; }
    }
    /// <summary>
    /// The Name string repeats the member name letter for letter, so a generated schema lists tag
    /// 112 as kickFronmClan. Renaming the C# property alone would not change that string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"kickFronmClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public KickFromClan kickFronmClan
    {
      get { return _kickFronmClan; }
      set { _kickFronmClan = value; }
    }
    [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"inviteToJoinClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public InviteToJoinClan inviteToJoinClan
    {
      get { return _inviteToJoinClan; }
      set { _inviteToJoinClan = value; }
    }
    [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"startUpgradingTroop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public StartUpgradingTroopAuditChange startUpgradingTroop
    {
      get { return _startUpgradingTroop; }
      set { _startUpgradingTroop = value; }
    }
    [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"moveBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public MoveBuildingsAuditChange moveBuilding
    {
      get { return _moveBuilding; }
      set { _moveBuilding = value; }
    }
    [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"finishUpgradeBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public FinishUpgradeBuildingAuditChange finishUpgradeBuilding
    {
      get { return _finishUpgradeBuilding; }
      set { _finishUpgradeBuilding = value; }
    }
    [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"finishUpgradeTroop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public FinishUpgradingTroopAuditChange finishUpgradeTroop
    {
      get { return _finishUpgradeTroop; }
      set { _finishUpgradeTroop = value; }
    }
    [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"payToSkipProductionQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public PayToSkipProductionQueueAuditChange payToSkipProductionQueue
    {
      get { return _payToSkipProductionQueue; }
      set { _payToSkipProductionQueue = value; }
    }
    [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"startTrainingTroop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public StartTrainingTroopAuditChange startTrainingTroop
    {
      get { return _startTrainingTroop; }
      set { _startTrainingTroop = value; }
    }
    [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"finishTrainingTroop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public FinishTrainingTroopAuditChange finishTrainingTroop
    {
      get { return _finishTrainingTroop; }
      set { _finishTrainingTroop = value; }
    }
    /// <summary>
    /// levelUp is an optional payload that is independent of levelBefore and levelAfter. Nothing
    /// here sets one from the other, so they can disagree.
    /// </summary>
    [global::ProtoBuf.ProtoMember(121, IsRequired = false, Name=@"levelUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public LevelUpAuditChange levelUp
    {
      get { return _levelUp; }
      set { _levelUp = value; }
    }
    [global::ProtoBuf.ProtoMember(122, IsRequired = false, Name=@"destroyBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public DestroyBuildingAuditChange destroyBuilding
    {
      get { return _destroyBuilding; }
      set { _destroyBuilding = value; }
    }
    /// <summary>
    /// destroyBuilding at 122 is followed by claimCollectionReward at 124, leaving tag 123 without
    /// a member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(124, IsRequired = false, Name=@"claimCollectionReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ClaimCollectionRewardAuditChange claimCollectionReward
    {
      get { return _claimCollectionReward; }
      set { _claimCollectionReward = value; }
    }
    [global::ProtoBuf.ProtoMember(125, IsRequired = false, Name=@"payForBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public PayForBattleAuditChange payForBattle
    {
      get { return _payForBattle; }
      set { _payForBattle = value; }
    }
    [global::ProtoBuf.ProtoMember(126, IsRequired = false, Name=@"unqueueNextProductionItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public UnqueueNextProductionItem unqueueNextProductionItem
    {
      get { return _unqueueNextProductionItem; }
      set { _unqueueNextProductionItem = value; }
    }
    /// <summary>
    /// completeNode resumes numbering at 128 after the unused 127. From here through 188, every
    /// number has exactly one member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(128, IsRequired = false, Name=@"completeNode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public CompleteNodeAuditChange completeNode
    {
      get { return _completeNode; }
      set { _completeNode = value; }
    }
    [global::ProtoBuf.ProtoMember(129, IsRequired = false, Name=@"refillTrap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RefillTrapAuditChange refillTrap
    {
      get { return _refillTrap; }
      set { _refillTrap = value; }
    }
    [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"buyResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public BuyResourceAuditChange buyResource
    {
      get { return _buyResource; }
      set { _buyResource = value; }
    }
    [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"declareWar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public DeclareWar declareWar
    {
      get { return _declareWar; }
      set { _declareWar = value; }
    }
    [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"processQueuedNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ProcessQueuedNotificationAuditChange processQueuedNotification
    {
      get { return _processQueuedNotification; }
      set { _processQueuedNotification = value; }
    }
    [global::ProtoBuf.ProtoMember(133, IsRequired = false, Name=@"sendChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SendChat sendChat
    {
      get { return _sendChat; }
      set { _sendChat = value; }
    }
    [global::ProtoBuf.ProtoMember(134, IsRequired = false, Name=@"registerForPush", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RegisterForPush registerForPush
    {
      get { return _registerForPush; }
      set { _registerForPush = value; }
    }

    [global::ProtoBuf.ProtoMember(135, IsRequired = false, Name=@"donateTroop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public DonateTroopAuditChange donateTroop
    {
      get { return _donateTroop; }
      set { _donateTroop = value; }
    }
    /// <summary>
    /// The Name strings for tags 136 and 137 start with a capital, unlike most others here. Code or
    /// tools that match fields by schema name must use this exact casing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"RemoveItemFromProductionQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RemoveItemFromProductionQueueAuditChange RemoveItemFromProductionQueue
    {
      get { return _RemoveItemFromProductionQueue; }
      set { _RemoveItemFromProductionQueue = value; }
    }
    [global::ProtoBuf.ProtoMember(137, IsRequired = false, Name=@"SaveOnboardingFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SaveOnboardingFlagsAuditChange SaveOnboardingFlags
    {
      get { return _SaveOnboardingFlags; }
      set { _SaveOnboardingFlags = value; }
    }
    [global::ProtoBuf.ProtoMember(138, IsRequired = false, Name=@"promoteToElder", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public PromoteToElder promoteToElder
    {
      get { return _promoteToElder; }
      set { _promoteToElder = value; }
    }
    [global::ProtoBuf.ProtoMember(139, IsRequired = false, Name=@"demoteFromElder", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public DemoteFromElder demoteFromElder
    {
      get { return _demoteFromElder; }
      set { _demoteFromElder = value; }
    }
    [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"updateClanSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public UpdateClanSettingsAuditChange updateClanSettings
    {
      get { return _updateClanSettings; }
      set { _updateClanSettings = value; }
    }
    [global::ProtoBuf.ProtoMember(141, IsRequired = false, Name=@"removeObstacle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RemoveObstacleAuditChange removeObstacle
    {
      get { return _removeObstacle; }
      set { _removeObstacle = value; }
    }
    [global::ProtoBuf.ProtoMember(142, IsRequired = false, Name=@"startRemovingObstacle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public StartRemovingObstacleAuditChange startRemovingObstacle
    {
      get { return _startRemovingObstacle; }
      set { _startRemovingObstacle = value; }
    }
    [global::ProtoBuf.ProtoMember(143, IsRequired = false, Name=@"refreshNodeReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RefreshNodeRewardAuditChange refreshNodeReward
    {
      get { return _refreshNodeReward; }
      set { _refreshNodeReward = value; }
    }
    [global::ProtoBuf.ProtoMember(144, IsRequired = false, Name=@"reportToCSAgent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ReportToCSAgentAuditChange reportToCSAgent
    {
      get { return _reportToCSAgent; }
      set { _reportToCSAgent = value; }
    }
    /// <summary>
    /// protobuf-net writes members in ascending tag order, so battleStart at 145 always precedes
    /// battleUpdate at 146 in the bytes, whatever order the setters were called in.
    /// </summary>
    [global::ProtoBuf.ProtoMember(145, IsRequired = false, Name=@"battleStart", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public BattleStartAuditChange battleStart
    {
      get { return _battleStart; }
      set { _battleStart = value; }
    }
    [global::ProtoBuf.ProtoMember(146, IsRequired = false, Name=@"battleUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public BattleUpdateAuditChange battleUpdate
    {
      get { return _battleUpdate; }
      set { _battleUpdate = value; }
    }
    [global::ProtoBuf.ProtoMember(147, IsRequired = false, Name=@"giveUpPickedDefender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public GiveUpPickedDefenderAuditChange giveUpPickedDefender
    {
      get { return _giveUpPickedDefender; }
      set { _giveUpPickedDefender = value; }
    }
    [global::ProtoBuf.ProtoMember(148, IsRequired = false, Name=@"topUpTroops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public TopUpTroopsAuditChange topUpTroops
    {
      get { return _topUpTroops; }
      set { _topUpTroops = value; }
    }
    [global::ProtoBuf.ProtoMember(149, IsRequired = false, Name=@"startRecruitment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public StartRecruitmentAuditChange startRecruitment
    {
      get { return _startRecruitment; }
      set { _startRecruitment = value; }
    }
    [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"shareLastBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ShareLastBattleAuditChange shareLastBattle
    {
      get { return _shareLastBattle; }
      set { _shareLastBattle = value; }
    }
    [global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"changeRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ChangeRoleAuditChange changeRole
    {
      get { return _changeRole; }
      set { _changeRole = value; }
    }
    [global::ProtoBuf.ProtoMember(152, IsRequired = false, Name=@"sellBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SellBuildingAuditChange sellBuilding
    {
      get { return _sellBuilding; }
      set { _sellBuilding = value; }
    }
    [global::ProtoBuf.ProtoMember(153, IsRequired = false, Name=@"validateEndOfWar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ValidateEndOfWarAuditChange validateEndOfWar
    {
      get { return _validateEndOfWar; }
      set { _validateEndOfWar = value; }
    }
    [global::ProtoBuf.ProtoMember(154, IsRequired = false, Name=@"skipTroopRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SkipTroopRequestAuditChange skipTroopRequest
    {
      get { return _skipTroopRequest; }
      set { _skipTroopRequest = value; }
    }
    [global::ProtoBuf.ProtoMember(155, IsRequired = false, Name=@"buyShield", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public BuyShieldAuditChange buyShield
    {
      get { return _buyShield; }
      set { _buyShield = value; }
    }
    [global::ProtoBuf.ProtoMember(156, IsRequired = false, Name=@"validateEndOfContest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ValidateEndOfContestAuditChange validateEndOfContest
    {
      get { return _validateEndOfContest; }
      set { _validateEndOfContest = value; }
    }
    [global::ProtoBuf.ProtoMember(157, IsRequired = false, Name=@"switchBuildingVariant", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SwitchBuildingVariantAuditChange switchBuildingVariant
    {
      get { return _switchBuildingVariant; }
      // Each setter in this block stores the reference it is given without copying it. The payload
      // object is shared with the caller, so later edits to it show up in the next serialization.
      set { _switchBuildingVariant = value; }
    }
    [global::ProtoBuf.ProtoMember(158, IsRequired = false, Name=@"updateProfileSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public UpdateProfileSettingAuditChange updateProfileSetting
    {
      get { return _updateProfileSetting; }
      set { _updateProfileSetting = value; }
    }
    [global::ProtoBuf.ProtoMember(159, IsRequired = false, Name=@"switchTroopVariant", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SwitchTroopVariantAuditChange switchTroopVariant
    {
      get { return _switchTroopVariant; }
      set { _switchTroopVariant = value; }
    }
    [global::ProtoBuf.ProtoMember(160, IsRequired = false, Name=@"unlockStarterPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public UnlockStarterPackAuditChange unlockStarterPack
    {
      get { return _unlockStarterPack; }
      set { _unlockStarterPack = value; }
    }
    [global::ProtoBuf.ProtoMember(161, IsRequired = false, Name=@"claimViral", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ClaimViralAuditChange claimViral
    {
      get { return _claimViral; }
      set { _claimViral = value; }
    }
    [global::ProtoBuf.ProtoMember(162, IsRequired = false, Name=@"validateEndOfTournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ValidateEndOfTournamentAuditChange validateEndOfTournament
    {
      get { return _validateEndOfTournament; }
      set { _validateEndOfTournament = value; }
    }
    [global::ProtoBuf.ProtoMember(163, IsRequired = false, Name=@"changeHomeland", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ChangeHomelandAuditChange changeHomeland
    {
      get { return _changeHomeland; }
      set { _changeHomeland = value; }
    }
    [global::ProtoBuf.ProtoMember(164, IsRequired = false, Name=@"payToSkipSharedProductionQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public PayToSkipSharedProductionQueueAuditChange payToSkipSharedProductionQueue
    {
      get { return _payToSkipSharedProductionQueue; }
      set { _payToSkipSharedProductionQueue = value; }
    }
    [global::ProtoBuf.ProtoMember(165, IsRequired = false, Name=@"rallyTheAlliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RallyTheAllianceAuditChange rallyTheAlliance
    {
      get { return _rallyTheAlliance; }
      set { _rallyTheAlliance = value; }
    }
    [global::ProtoBuf.ProtoMember(166, IsRequired = false, Name=@"finaliseTerritoryNode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public FinaliseTerritoryNodeAuditChange finaliseTerritoryNode
    {
      get { return _finaliseTerritoryNode; }
      set { _finaliseTerritoryNode = value; }
    }
    [global::ProtoBuf.ProtoMember(167, IsRequired = false, Name=@"boostBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public BoostBuildingAuditChange boostBuilding
    {
      get { return _boostBuilding; }
      set { _boostBuilding = value; }
    }
    [global::ProtoBuf.ProtoMember(168, IsRequired = false, Name=@"rechargeEnergy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RechargeEnergyAuditChange rechargeEnergy
    {
      get { return _rechargeEnergy; }
      set { _rechargeEnergy = value; }
    }
    [global::ProtoBuf.ProtoMember(169, IsRequired = false, Name=@"buyRewardToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public BuyRewardTokenAuditChange buyRewardToken
    {
      get { return _buyRewardToken; }
      set { _buyRewardToken = value; }
    }
    [global::ProtoBuf.ProtoMember(170, IsRequired = false, Name=@"enrollLeague", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public EnrollLeagueAuditChange enrollLeague
    {
      get { return _enrollLeague; }
      set { _enrollLeague = value; }
    }
    [global::ProtoBuf.ProtoMember(171, IsRequired = false, Name=@"unlockBadge", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public UnlockBadgeAuditChange unlockBadge
    {
      get { return _unlockBadge; }
      set { _unlockBadge = value; }
    }
    [global::ProtoBuf.ProtoMember(172, IsRequired = false, Name=@"selectBadge", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SelectBadgeAuditChange selectBadge
    {
      get { return _selectBadge; }
      set { _selectBadge = value; }
    }
    [global::ProtoBuf.ProtoMember(173, IsRequired = false, Name=@"validateEndOfLeague", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ValidateEndOfLeagueAuditChange validateEndOfLeague
    {
      get { return _validateEndOfLeague; }
      set { _validateEndOfLeague = value; }
    }
    /// <summary>
    /// The hero payloads at tags 174 to 179 are separate slots like the rest, so selecting,
    /// recharging and upgrading can all be recorded in one message if a producer sets several of
    /// them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(174, IsRequired = false, Name=@"selectHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SelectHeroAuditChange selectHero
    {
      get { return _selectHero; }
      set { _selectHero = value; }
    }
    [global::ProtoBuf.ProtoMember(175, IsRequired = false, Name=@"skipHeroRecharge", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SkipHeroRechargeAuditChange skipHeroRecharge
    {
      get { return _skipHeroRecharge; }
      set { _skipHeroRecharge = value; }
    }
    [global::ProtoBuf.ProtoMember(176, IsRequired = false, Name=@"startUpgradingHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public StartUpgradingHeroAuditChange startUpgradingHero
    {
      get { return _startUpgradingHero; }
      set { _startUpgradingHero = value; }
    }
    [global::ProtoBuf.ProtoMember(177, IsRequired = false, Name=@"skipUpgradingHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SkipUpgradingHeroAuditChange skipUpgradingHero
    {
      get { return _skipUpgradingHero; }
      set { _skipUpgradingHero = value; }
    }
    [global::ProtoBuf.ProtoMember(178, IsRequired = false, Name=@"finishUpgradingHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public FinishUpgradingHeroAuditChange finishUpgradingHero
    {
      get { return _finishUpgradingHero; }
      set { _finishUpgradingHero = value; }
    }
    [global::ProtoBuf.ProtoMember(179, IsRequired = false, Name=@"setHeroDefenceEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SetHeroDefenceEnabledAuditChange setHeroDefenceEnabled
    {
      get { return _setHeroDefenceEnabled; }
      set { _setHeroDefenceEnabled = value; }
    }
    [global::ProtoBuf.ProtoMember(180, IsRequired = false, Name=@"StartConversion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public StartConversionAuditChange StartConversion
    {
      get { return _StartConversion; }
      set { _StartConversion = value; }
    }
    [global::ProtoBuf.ProtoMember(181, IsRequired = false, Name=@"ClaimConversion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ClaimConversionAuditChange ClaimConversion
    {
      get { return _ClaimConversion; }
      set { _ClaimConversion = value; }
    }
    [global::ProtoBuf.ProtoMember(182, IsRequired = false, Name=@"SkipConversion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SkipConversionAuditChange SkipConversion
    {
      get { return _SkipConversion; }
      set { _SkipConversion = value; }
    }
    [global::ProtoBuf.ProtoMember(183, IsRequired = false, Name=@"sendGlobalChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SendGlobalChat sendGlobalChat
    {
      get { return _sendGlobalChat; }
      set { _sendGlobalChat = value; }
    }
    [global::ProtoBuf.ProtoMember(184, IsRequired = false, Name=@"setPackLastPopUpTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SetPackLastPopUpTimeAuditChange setPackLastPopUpTime
    {
      get { return _setPackLastPopUpTime; }
      set { _setPackLastPopUpTime = value; }
    }
    [global::ProtoBuf.ProtoMember(185, IsRequired = false, Name=@"skipCampCooldown", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public SkipCampCooldownAuditChange skipCampCooldown
    {
      get { return _skipCampCooldown; }
      set { _skipCampCooldown = value; }
    }
    [global::ProtoBuf.ProtoMember(186, IsRequired = false, Name=@"reportOffensiveGlobalChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ReportOffensiveGlobalChatAuditChange reportOffensiveGlobalChat
    {
      get { return _reportOffensiveGlobalChat; }
      set { _reportOffensiveGlobalChat = value; }
    }
    [global::ProtoBuf.ProtoMember(187, IsRequired = false, Name=@"gainPerk", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public GainPerkAuditChange gainPerk
    {
      get { return _gainPerk; }
      set { _gainPerk = value; }
    }
    /// <summary>
    /// upgradeCanvasSize has the highest tag, 188. Its key, (188 &lt;&lt; 3) | 2 = 1506, encodes as
    /// the two bytes 0xE2 0x0B.
    /// </summary>
    [global::ProtoBuf.ProtoMember(188, IsRequired = false, Name=@"upgradeCanvasSize", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public UpgradeCanvasSizeAuditChange upgradeCanvasSize
    {
      // Returns null unless tag 188 was decoded or the setter was given a payload.
      get { return _upgradeCanvasSize; }
      set { _upgradeCanvasSize = value; }
    }
    /// <summary>
    /// Explicit interface implementation that protobuf-net calls to read or store unknown fields.
    /// Passing extensionObject by ref lets Extensible create the store on first use when
    /// createIfMissing is true and keep it in this field; with false it returns the current value,
    /// which may be null.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
