/*
 * Gathers the game configuration into one protobuf-net message: a required version string, three
 * optional single members (global settings, default locale and video gacha) and many repeated
 * lists of templates, each under its own tag. Every list is created empty, exposed without a
 * setter and filled in place by the reader, so an absent section becomes an empty list, never
 * null. Nested items are written as length-delimited sub-messages in list order.
 * EntityVariationTemplate appears in both troopVariations and buildingVariations, and only the tag
 * decides which list a decoded record lands in.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"GameConfigTo")]
  public class GameConfigTo : global::ProtoBuf.IExtensible
  {
    public GameConfigTo() {}
    
    /// <summary>
    /// Starts null. With DefaultValue(null), a null value writes nothing and an absent tag 1 leaves
    /// the field null, so consumers must handle a config without global settings.
    /// </summary>
    private GlobalSettings _globalSettings = null;
    /// <summary>
    /// Each list field below is readonly and initialised inline, so its reference is fixed for the
    /// object's lifetime. Clearing and refilling is the only way to replace a section, and reading
    /// into a used instance adds to what is already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuildingTemplateTo> _buildings = new global::System.Collections.Generic.List<BuildingTemplateTo>();
    private readonly global::System.Collections.Generic.List<TroopTemplateTo> _troops = new global::System.Collections.Generic.List<TroopTemplateTo>();
    private readonly global::System.Collections.Generic.List<ProjectileTemplateTo> _projectiles = new global::System.Collections.Generic.List<ProjectileTemplateTo>();
    private readonly global::System.Collections.Generic.List<BuffTemplate> _buffs = new global::System.Collections.Generic.List<BuffTemplate>();
    private readonly global::System.Collections.Generic.List<XPLevel> _playerLevels = new global::System.Collections.Generic.List<XPLevel>();
    private readonly global::System.Collections.Generic.List<ClanLevel> _clanLevels = new global::System.Collections.Generic.List<ClanLevel>();
    private readonly global::System.Collections.Generic.List<ClanWarRewards> _warRewards = new global::System.Collections.Generic.List<ClanWarRewards>();
    private readonly global::System.Collections.Generic.List<NodeTemplate> _nodes = new global::System.Collections.Generic.List<NodeTemplate>();
    private readonly global::System.Collections.Generic.List<RewardTokenTemplate> _rewardTokens = new global::System.Collections.Generic.List<RewardTokenTemplate>();
    private readonly global::System.Collections.Generic.List<InAppPurchaseTemplate> _inAppPurchases = new global::System.Collections.Generic.List<InAppPurchaseTemplate>();
    private readonly global::System.Collections.Generic.List<SurveyTemplate> _surveys = new global::System.Collections.Generic.List<SurveyTemplate>();
    private readonly global::System.Collections.Generic.List<TriggerTemplate> _triggers = new global::System.Collections.Generic.List<TriggerTemplate>();
    private readonly global::System.Collections.Generic.List<PromptTemplate> _prompts = new global::System.Collections.Generic.List<PromptTemplate>();
    private readonly global::System.Collections.Generic.List<ButtonFlag> _buttonFlags = new global::System.Collections.Generic.List<ButtonFlag>();
    private readonly global::System.Collections.Generic.List<ObstacleReward> _obstacleRewards = new global::System.Collections.Generic.List<ObstacleReward>();
    private readonly global::System.Collections.Generic.List<AchievementTemplate> _achievements = new global::System.Collections.Generic.List<AchievementTemplate>();
    private readonly global::System.Collections.Generic.List<CollectableGroup> _collectableGroups = new global::System.Collections.Generic.List<CollectableGroup>();
    private readonly global::System.Collections.Generic.List<ClanFlagSprite> _clanFlagSprites = new global::System.Collections.Generic.List<ClanFlagSprite>();
    private readonly global::System.Collections.Generic.List<ClanFlagColor> _clanFlagColors = new global::System.Collections.Generic.List<ClanFlagColor>();
    private readonly global::System.Collections.Generic.List<AttackCostTemplate> _attackCosts = new global::System.Collections.Generic.List<AttackCostTemplate>();
    private readonly global::System.Collections.Generic.List<StreamedContentTemplate> _streamedContent = new global::System.Collections.Generic.List<StreamedContentTemplate>();
    private readonly global::System.Collections.Generic.List<BuildingCap> _buildingCaps = new global::System.Collections.Generic.List<BuildingCap>();
    /// <summary>
    /// The only required member of this class. It has no initializer, so it is null until set or
    /// read, and it is written on serialization even when it holds an empty string.
    /// </summary>
    private string _version;
    private readonly global::System.Collections.Generic.List<LocaleInfoTO> _localeInfo = new global::System.Collections.Generic.List<LocaleInfoTO>();
    /// <summary>
    /// A single LocaleTO kept apart from the localeInfo list; either may be present without the
    /// other.
    /// </summary>
    private LocaleTO _defaultLocale = null;
    private readonly global::System.Collections.Generic.List<SeasonTemplate> _seasonal = new global::System.Collections.Generic.List<SeasonTemplate>();
    private readonly global::System.Collections.Generic.List<ShieldTemplate> _shields = new global::System.Collections.Generic.List<ShieldTemplate>();
    private readonly global::System.Collections.Generic.List<ContestTemplate> _contests = new global::System.Collections.Generic.List<ContestTemplate>();
    private readonly global::System.Collections.Generic.List<ContentDiff> _contentDiffs = new global::System.Collections.Generic.List<ContentDiff>();
    /// <summary>
    /// Two lists share EntityVariationTemplate, and each keeps its own tag on the wire. Moving an
    /// entry from one list to the other changes which list it decodes into.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EntityVariationTemplate> _troopVariations = new global::System.Collections.Generic.List<EntityVariationTemplate>();
    private readonly global::System.Collections.Generic.List<EntityVariationTemplate> _buildingVariations = new global::System.Collections.Generic.List<EntityVariationTemplate>();
    private readonly global::System.Collections.Generic.List<BonusBundleTemplate> _bonusBundles = new global::System.Collections.Generic.List<BonusBundleTemplate>();
    private readonly global::System.Collections.Generic.List<ViralTemplate> _virals = new global::System.Collections.Generic.List<ViralTemplate>();
    private readonly global::System.Collections.Generic.List<HomelandTemplate> _homelands = new global::System.Collections.Generic.List<HomelandTemplate>();
    private readonly global::System.Collections.Generic.List<NotificationTemplate> _notifications = new global::System.Collections.Generic.List<NotificationTemplate>();
    private readonly global::System.Collections.Generic.List<TerritoryNodeTemplate> _territoryNodes = new global::System.Collections.Generic.List<TerritoryNodeTemplate>();
    private readonly global::System.Collections.Generic.List<ClanPerkTemplate> _clanPerks = new global::System.Collections.Generic.List<ClanPerkTemplate>();
    private readonly global::System.Collections.Generic.List<FeatureFlagTemplate> _featureFlags = new global::System.Collections.Generic.List<FeatureFlagTemplate>();
    private readonly global::System.Collections.Generic.List<BuildingBoostTemplate> _buildingBoosts = new global::System.Collections.Generic.List<BuildingBoostTemplate>();
    private readonly global::System.Collections.Generic.List<EnergyTemplate> _energy = new global::System.Collections.Generic.List<EnergyTemplate>();
    private readonly global::System.Collections.Generic.List<TerritoryWarTemplate> _territoryWars = new global::System.Collections.Generic.List<TerritoryWarTemplate>();
    private readonly global::System.Collections.Generic.List<WarWeaponTemplate> _warWeapons = new global::System.Collections.Generic.List<WarWeaponTemplate>();
    private readonly global::System.Collections.Generic.List<WarchestOptionTemplate> _warchestOptions = new global::System.Collections.Generic.List<WarchestOptionTemplate>();
    private readonly global::System.Collections.Generic.List<TerritoryWarRewards> _territoryWarRewards = new global::System.Collections.Generic.List<TerritoryWarRewards>();
    private readonly global::System.Collections.Generic.List<EnergyScaleTemplate> _energyScales = new global::System.Collections.Generic.List<EnergyScaleTemplate>();
    private readonly global::System.Collections.Generic.List<ArmisticeTemplate> _armistices = new global::System.Collections.Generic.List<ArmisticeTemplate>();
    private readonly global::System.Collections.Generic.List<TerritoryWarWhitelistedClanTemplate> _territoryWarWhitelist = new global::System.Collections.Generic.List<TerritoryWarWhitelistedClanTemplate>();
    private readonly global::System.Collections.Generic.List<TerritoryWarPointScale> _territoryWarPointScale = new global::System.Collections.Generic.List<TerritoryWarPointScale>();
    private readonly global::System.Collections.Generic.List<LeagueTemplate> _leagues = new global::System.Collections.Generic.List<LeagueTemplate>();
    private readonly global::System.Collections.Generic.List<LeagueRewardTemplate> _leagueRewards = new global::System.Collections.Generic.List<LeagueRewardTemplate>();
    private readonly global::System.Collections.Generic.List<BadgeTemplate> _badges = new global::System.Collections.Generic.List<BadgeTemplate>();
    private readonly global::System.Collections.Generic.List<HeroTemplate> _heroes = new global::System.Collections.Generic.List<HeroTemplate>();
    private readonly global::System.Collections.Generic.List<ConversionTemplate> _conversions = new global::System.Collections.Generic.List<ConversionTemplate>();
    private readonly global::System.Collections.Generic.List<ClanTournamentTemplate> _clanTournaments = new global::System.Collections.Generic.List<ClanTournamentTemplate>();
    private readonly global::System.Collections.Generic.List<ClanTournamentRewardTemplate> _clanTournamentRewards = new global::System.Collections.Generic.List<ClanTournamentRewardTemplate>();
    private readonly global::System.Collections.Generic.List<GachaTemplate> _gachas = new global::System.Collections.Generic.List<GachaTemplate>();
    private readonly global::System.Collections.Generic.List<GachaRewardTemplate> _gachaRewards = new global::System.Collections.Generic.List<GachaRewardTemplate>();
    private readonly global::System.Collections.Generic.List<InAppPurchaseScheduleTemplate> _iapSchedules = new global::System.Collections.Generic.List<InAppPurchaseScheduleTemplate>();
    private readonly global::System.Collections.Generic.List<ClanWarRewardV2Template> _warRewardsV2 = new global::System.Collections.Generic.List<ClanWarRewardV2Template>();
    private readonly global::System.Collections.Generic.List<PersonalPerkDiffTemplate> _personalPerkDiffs = new global::System.Collections.Generic.List<PersonalPerkDiffTemplate>();
    private readonly global::System.Collections.Generic.List<PersonalPerkTierTemplate> _personalPerkTiers = new global::System.Collections.Generic.List<PersonalPerkTierTemplate>();
    private readonly global::System.Collections.Generic.List<PersonalPerkBranchTemplate> _personalPerkBranches = new global::System.Collections.Generic.List<PersonalPerkBranchTemplate>();
    private readonly global::System.Collections.Generic.List<SkillPointCost> _skillPointsCosts = new global::System.Collections.Generic.List<SkillPointCost>();
    /// <summary>
    /// A single optional record declared among the list fields. With its null default, it is
    /// written only once assigned.
    /// </summary>
    private VideoGachaTemplate _videoGacha = null;
    private readonly global::System.Collections.Generic.List<CanvasSizeTemplate> _canvasSizes = new global::System.Collections.Generic.List<CanvasSizeTemplate>();
    private readonly global::System.Collections.Generic.List<DeviceSafeRegionsTemplate> _deviceSafeRegions = new global::System.Collections.Generic.List<DeviceSafeRegionsTemplate>();
    /// <summary>
    /// A nested message under tag 1 is written as key 0x0A, a varint length, then the encoded
    /// GlobalSettings. A 130-byte record, for example, needs the two-byte length 0x82 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"globalSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GlobalSettings globalSettings
    {
      get { return _globalSettings; }
      set { _globalSettings = value; }
    }
    /// <summary>
    /// Each BuildingTemplateTo is written as its own tag-3 record. A 200-byte item becomes key
    /// 0x1A, length 0xC8 0x01 and the 200 bytes, 203 in all. List order is preserved on read.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"buildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingTemplateTo> buildings
    {
      get { return _buildings; }
    }
    /// <summary>
    /// Troop templates use key (4 &lt;&lt; 3) | 2 = 0x22 per element, so an element's total size is
    /// one key byte plus its length prefix and body.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"troops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TroopTemplateTo> troops
    {
      get { return _troops; }
    }
    /// <summary>
    /// An empty list writes no bytes at all, not even a key. A config with no projectiles therefore
    /// decodes to an empty list, the same as one that never had the section.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"projectiles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProjectileTemplateTo> projectiles
    {
      get { return _projectiles; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"buffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuffTemplate> buffs
    {
      get { return _buffs; }
    }
    /// <summary>
    /// Read back in wire order and never sorted here, so any ordering by level must be produced by
    /// whoever fills the list.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"playerLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<XPLevel> playerLevels
    {
      get { return _playerLevels; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, Name=@"clanLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClanLevel> clanLevels
    {
      get { return _clanLevels; }
    }
    /// <summary>
    /// Holds ClanWarRewards under tag 9 (key 0x4A), separate from warRewardsV2 at tag 61, which
    /// holds a different element type; the two are filled independently.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, Name=@"warRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClanWarRewards> warRewards
    {
      get { return _warRewards; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(10, Name=@"nodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NodeTemplate> nodes
    {
      get { return _nodes; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(11, Name=@"rewardTokens", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RewardTokenTemplate> rewardTokens
    {
      get { return _rewardTokens; }
    }
    /// <summary>
    /// Purchase templates are copied from the wire as decoded; this class neither deduplicates them
    /// nor checks identifiers across this list and iapSchedules.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(12, Name=@"inAppPurchases", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InAppPurchaseTemplate> inAppPurchases
    {
      get { return _inAppPurchases; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(13, Name=@"surveys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SurveyTemplate> surveys
    {
      get { return _surveys; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(14, Name=@"triggers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TriggerTemplate> triggers
    {
      get { return _triggers; }
    }
    /// <summary>
    /// Tag 15 is the last one whose key is a single byte, here (15 &lt;&lt; 3) | 2 = 0x7A. From tag
    /// 16 onward, each list element pays one extra key byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(15, Name=@"prompts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PromptTemplate> prompts
    {
      get { return _prompts; }
    }
    /// <summary>
    /// Tag 16's key is (16 &lt;&lt; 3) | 2 = 130, written 0x82 0x01, so a list of 100 flags spends
    /// 200 bytes on keys alone.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(16, Name=@"buttonFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ButtonFlag> buttonFlags
    {
      get { return _buttonFlags; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(17, Name=@"obstacleRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ObstacleReward> obstacleRewards
    {
      get { return _obstacleRewards; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(18, Name=@"achievements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AchievementTemplate> achievements
    {
      get { return _achievements; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(19, Name=@"collectableGroups", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CollectableGroup> collectableGroups
    {
      get { return _collectableGroups; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(20, Name=@"clanFlagSprites", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClanFlagSprite> clanFlagSprites
    {
      get { return _clanFlagSprites; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(21, Name=@"clanFlagColors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClanFlagColor> clanFlagColors
    {
      get { return _clanFlagColors; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(22, Name=@"attackCosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AttackCostTemplate> attackCosts
    {
      get { return _attackCosts; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(23, Name=@"streamedContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StreamedContentTemplate> streamedContent
    {
      get { return _streamedContent; }
    }
    /// <summary>
    /// Caps are kept as a flat list; matching a cap to a building is left to the code that reads
    /// this config.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(24, Name=@"buildingCaps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingCap> buildingCaps
    {
      get { return _buildingCaps; }
    }
    /// <summary>
    /// Required, so it is written under key 0xCA 0x01 (tag 25) followed by a length and the UTF-8
    /// text, even when the text is empty.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// Each LocaleInfoTO goes under key 0xD2 0x01 (tag 26). This list and defaultLocale are
    /// separate fields with no link on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(26, Name=@"localeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LocaleInfoTO> localeInfo
    {
      get { return _localeInfo; }
    }
    /// <summary>
    /// Optional under tag 27 (key 0xDA 0x01). A null value is omitted, and an absent tag leaves it
    /// null after reading.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name=@"defaultLocale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LocaleTO defaultLocale
    {
      get { return _defaultLocale; }
      set { _defaultLocale = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(28, Name=@"seasonal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SeasonTemplate> seasonal
    {
      get { return _seasonal; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(29, Name=@"shields", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShieldTemplate> shields
    {
      get { return _shields; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(30, Name=@"contests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ContestTemplate> contests
    {
      get { return _contests; }
    }
    /// <summary>
    /// Content diffs are stored as delivered, in wire order; any application order is decided by
    /// the code that reads them.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(31, Name=@"contentDiffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ContentDiff> contentDiffs
    {
      get { return _contentDiffs; }
    }
    /// <summary>
    /// Each entry is keyed 0x82 0x02, since (32 &lt;&lt; 3) | 2 = 258.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(32, Name=@"troopVariations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EntityVariationTemplate> troopVariations
    {
      get { return _troopVariations; }
    }
    /// <summary>
    /// These entries differ from troopVariations only in their key, 0x8A 0x02 (266), so records
    /// interleaved on the wire are still split correctly between the two lists.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(33, Name=@"buildingVariations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EntityVariationTemplate> buildingVariations
    {
      get { return _buildingVariations; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(34, Name=@"bonusBundles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BonusBundleTemplate> bonusBundles
    {
      get { return _bonusBundles; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(35, Name=@"virals", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ViralTemplate> virals
    {
      get { return _virals; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(36, Name=@"homelands", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HomelandTemplate> homelands
    {
      get { return _homelands; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(37, Name=@"notifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NotificationTemplate> notifications
    {
      get { return _notifications; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(38, Name=@"territoryNodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TerritoryNodeTemplate> territoryNodes
    {
      get { return _territoryNodes; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(39, Name=@"clanPerks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClanPerkTemplate> clanPerks
    {
      get { return _clanPerks; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(40, Name=@"featureFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FeatureFlagTemplate> featureFlags
    {
      get { return _featureFlags; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(41, Name=@"buildingBoosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingBoostTemplate> buildingBoosts
    {
      get { return _buildingBoosts; }
    }
    /// <summary>
    /// Despite the singular name, this is a repeated field like the others, and it may hold any
    /// number of EnergyTemplate entries, including none.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(42, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EnergyTemplate> energy
    {
      get { return _energy; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(43, Name=@"territoryWars", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TerritoryWarTemplate> territoryWars
    {
      get { return _territoryWars; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(44, Name=@"warWeapons", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WarWeaponTemplate> warWeapons
    {
      get { return _warWeapons; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(45, Name=@"warchestOptions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WarchestOptionTemplate> warchestOptions
    {
      get { return _warchestOptions; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(46, Name=@"territoryWarRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TerritoryWarRewards> territoryWarRewards
    {
      get { return _territoryWarRewards; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(47, Name=@"energyScales", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EnergyScaleTemplate> energyScales
    {
      get { return _energyScales; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(48, Name=@"armistices", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArmisticeTemplate> armistices
    {
      get { return _armistices; }
    }
    /// <summary>
    /// A plain list: membership tests are left to consumers, and duplicate entries are kept as
    /// decoded.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(49, Name=@"territoryWarWhitelist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TerritoryWarWhitelistedClanTemplate> territoryWarWhitelist
    {
      get { return _territoryWarWhitelist; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(50, Name=@"territoryWarPointScale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TerritoryWarPointScale> territoryWarPointScale
    {
      get { return _territoryWarPointScale; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(51, Name=@"leagues", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LeagueTemplate> leagues
    {
      get { return _leagues; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(52, Name=@"leagueRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LeagueRewardTemplate> leagueRewards
    {
      get { return _leagueRewards; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(53, Name=@"badges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BadgeTemplate> badges
    {
      get { return _badges; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(54, Name=@"heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroTemplate> heroes
    {
      get { return _heroes; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(55, Name=@"conversions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ConversionTemplate> conversions
    {
      get { return _conversions; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(56, Name=@"clanTournaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClanTournamentTemplate> clanTournaments
    {
      get { return _clanTournaments; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(57, Name=@"clanTournamentRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClanTournamentRewardTemplate> clanTournamentRewards
    {
      get { return _clanTournamentRewards; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(58, Name=@"gachas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GachaTemplate> gachas
    {
      get { return _gachas; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(59, Name=@"gachaRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GachaRewardTemplate> gachaRewards
    {
      get { return _gachaRewards; }
    }
    /// <summary>
    /// Schedules under tag 61 are encoded like every other list, with a two-byte key per element
    /// and a length prefix.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(60, Name=@"iapSchedules", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InAppPurchaseScheduleTemplate> iapSchedules
    {
      get { return _iapSchedules; }
    }
    /// <summary>
    /// Key (61 &lt;&lt; 3) | 2 = 490 is written 0xEA 0x03; these entries are unrelated on the wire
    /// to the warRewards list.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(61, Name=@"warRewardsV2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClanWarRewardV2Template> warRewardsV2
    {
      get { return _warRewardsV2; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(62, Name=@"personalPerkDiffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PersonalPerkDiffTemplate> personalPerkDiffs
    {
      get { return _personalPerkDiffs; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(63, Name=@"personalPerkTiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PersonalPerkTierTemplate> personalPerkTiers
    {
      get { return _personalPerkTiers; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(64, Name=@"personalPerkBranches", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PersonalPerkBranchTemplate> personalPerkBranches
    {
      get { return _personalPerkBranches; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(65, Name=@"skillPointsCosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillPointCost> skillPointsCosts
    {
      get { return _skillPointsCosts; }
    }
    /// <summary>
    /// Optional single record under tag 66 (key 0x92 0x04); null is neither written nor produced
    /// unless the input lacks the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(66, IsRequired = false, Name=@"videoGacha", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public VideoGachaTemplate videoGacha
    {
      get { return _videoGacha; }
      set { _videoGacha = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(67, Name=@"canvasSizes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CanvasSizeTemplate> canvasSizes
    {
      get { return _canvasSizes; }
    }
    /// <summary>
    /// Tag 68 is the highest here; its key, (68 &lt;&lt; 3) | 2 = 546, is written 0xA2 0x04.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(68, Name=@"deviceSafeRegions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DeviceSafeRegionsTemplate> deviceSafeRegions
    {
      get { return _deviceSafeRegions; }
    }
    /// <summary>
    /// Keeps any fields carrying tags this class does not declare, so re-serializing a decoded
    /// config writes them back out. It stays null until needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly so it stays off the class's public members. It defers to
    /// Extensible.GetExtensionObject, which lazily creates and stores the extension object through
    /// the ref parameter when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
