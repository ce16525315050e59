/*
 * Wraps a server-supplied GameConfigTo and exposes its template lists, mostly as pass-through
 * properties, plus lookup tables built lazily on first access and reused afterwards. These tables
 * include id dictionaries, type-and-level indexes, filtered lists and sorted lists. Lookups such
 * as getTroopTemplate, FindTroopByTypeAndLevel and FindBuildingTemplateByTypeAndLevelAndMode read
 * those tables, so the first caller pays the build cost. Most tables are never rebuilt after first
 * use. The exceptions are the purchase caches, which recheck the list's hash code; the trigger
 * list, which rebuilds when asked for another AB group; and the collectables list, which rebuilds
 * while empty. Rule checks such as feature flags, seasons, armistices and war types combine config
 * values with server time and the current profile reached through GameManager.instance.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using System;
using System.Linq;

/// <summary>
/// Most members dereference gameConfigTo without a check; only the constructor and getVersion
/// handle it being null.
/// </summary>
public class GameConfig {
	/// <summary>
	/// Set only in the constructor. Pass-through properties below hand out its lists directly, so
	/// edits made through them change this config.
	/// </summary>
	public GameConfigTo gameConfigTo { get; private set; }

	/// <summary>
	/// Built from to.personalPerkDiffs, or null when the constructor got null; PerkTree reads diff
	/// templates from it.
	/// </summary>
	public PersonalPerkRepository personalPerks { get; private set; }

	public long contentDiffTime;

	public List<ContentDiff> PreviousDiffs = new List<ContentDiff>();

	/// <summary>
	/// A null config does not throw: personalPerks stays null and a warning is logged on the asset
	/// channel.
	/// </summary>
	public GameConfig(GameConfigTo to) {
		gameConfigTo = to;
		personalPerks = to != null ? new PersonalPerkRepository(to.personalPerkDiffs) : null;

		if (to == null) {
			Logger.WarnCh ("asset", "Init GameConfig with null GameConfigTo."); 
		}
	}

	/// <summary>
	/// The setter ignores null, so the settings can be replaced but never cleared.
	/// </summary>
	public GlobalSettings globalSettings {
		get { return gameConfigTo.globalSettings; }
		set { if(value != null){ gameConfigTo.globalSettings = value;} }
	}

	/// <summary>
	/// These properties return gameConfigTo's own lists, not new ones, so changes made through them
	/// show in later reads and in any lookup table built afterwards.
	/// </summary>
	public List<XPLevel> playerLevels { get { return gameConfigTo.playerLevels; } }

	public List<ClanLevel> clanLevels { get { return gameConfigTo.clanLevels; } }

	public List<ClanWarRewards> clanWarRewards { get { return gameConfigTo.warRewards; } }

	public List<ClanWarRewardV2Template> clanWarRewardsV2 { get { return gameConfigTo.warRewardsV2; } }

	public List<TerritoryWarRewards> TerritoryWarRewards {get { return gameConfigTo.territoryWarRewards; }}

	public List<NodeTemplate> nodes { get { return gameConfigTo.nodes; } }

	public List<RewardTokenTemplate> rewardTokens { get { return gameConfigTo.rewardTokens; } }

	/// <summary>
	/// Raw purchase list; callers outside the class get the AB-group-filtered view from
	/// FindAvailableInAppPurchases.
	/// </summary>
	protected List<InAppPurchaseTemplate> inAppPurchases { get { return gameConfigTo.inAppPurchases; } }

	/// <summary>
	/// Always throws NotSupportedException; the list argument is not used.
	/// </summary>
	public void ReplaceInAppPurchases(List<InAppPurchaseTemplate> list) {
		throw new NotSupportedException("Can only change the currently loaded In App Purchases whislt using the editor.");
	}

	private List<InAppPurchaseTemplate> _cachedIAPs;
	/// <summary>
	/// Hash code of the inAppPurchases list recorded at the last rebuild of either purchase cache,
	/// shared by FindAvailableInAppPurchases and CheckPackCache. List&lt;T&gt; does not override
	/// GetHashCode, so the value identifies the list object: replacing the list triggers a rebuild,
	/// while adding to or removing from the same list does not.
	/// </summary>
	private int? _cachedIAPsHash = null;

	/// <summary>
	/// Null until a purchase cache has been built once.
	/// </summary>
	public int? CachedIAPHash { get { return _cachedIAPsHash; } }

	/// <summary>
	/// Returns the purchases whose lottery AB groups admit the current group, rebuilding when there
	/// is no cache or the list's hash code differs from the stored one. While the stored hash is
	/// null the ?? makes both sides equal, so only a missing cache forces the rebuild. Between
	/// rebuilds the same list instance is returned.
	/// </summary>
	public List<InAppPurchaseTemplate> FindAvailableInAppPurchases()
	{
		if (_cachedIAPs == null || ((_cachedIAPsHash ?? inAppPurchases.GetHashCode()) != inAppPurchases.GetHashCode()))
		{
			List<InAppPurchaseTemplate> resultsList = new List<InAppPurchaseTemplate>();
			// FindAll keeps the original list order.
			resultsList.AddRange(inAppPurchases.FindAll(IsInAppPurchaseValidForLapsedSpenderAbGroup));
			_cachedIAPs = resultsList;
			// Recording the hash here also makes CheckPackCache treat this purchase list as
			// current.
			_cachedIAPsHash = inAppPurchases.GetHashCode();
		}
		
		return _cachedIAPs;
	}

	/// <summary>
	/// An empty or null lotteryPackAbGroups admits every group; otherwise the comma-separated
	/// integers must include globalSettings.lotteryPackAbGroup. Example: "2,5" admits group 5 and
	/// rejects group 3.
	/// </summary>
	private bool IsInAppPurchaseValidForLapsedSpenderAbGroup(InAppPurchaseTemplate iap)
	{
		bool result = false;
		result = string.IsNullOrEmpty(iap.lotteryPackAbGroups);
		if (!result)
		{
			List<int> lotteryPackAbGroups = StringUtils.SplitToIntByComma(iap.lotteryPackAbGroups);
			result = lotteryPackAbGroups.Contains(gameConfigTo.globalSettings.lotteryPackAbGroup);
		}
		return result;
	}
	
	private List<InAppPurchaseScheduleTemplate> inAppPurchaseSchedules { get { return gameConfigTo.iapSchedules; } }
	/// <summary>
	/// Same list as the private inAppPurchaseSchedules above.
	/// </summary>
	public List<InAppPurchaseScheduleTemplate> iapSchedules { get { return gameConfigTo.iapSchedules; } }

	/// <summary>
	/// Always throws NotSupportedException; the list argument is not used.
	/// </summary>
	public void ReplaceInAppPurchaseSchedules(List<InAppPurchaseScheduleTemplate> list) {
		throw new NotSupportedException("Can only change the currently loaded In App Purchases whislt using the editor.");
	}

	/// <summary>
	/// Starter packs that no schedule references.
	/// </summary>
	private List<InAppPurchaseTemplate> _cachedPacks;
	/// <summary>
	/// Starter packs referenced by at least one schedule.
	/// </summary>
	private List<InAppPurchaseTemplate> _cachedScheduledPacks;

	/// <summary>
	/// Splits the filtered purchases with starterPackAvailableQuantity above zero into scheduled
	/// and unscheduled lists. A pack is scheduled when some iapSchedules entry has IAP equal to its
	/// id. The method calls FindAvailableInAppPurchases first, which may rebuild and store the
	/// hash, and then stores the hash again itself.
	/// </summary>
	private void CheckPackCache()
	{
		if (_cachedPacks == null || ((_cachedIAPsHash ?? inAppPurchases.GetHashCode()) != inAppPurchases.GetHashCode()))
		{
			List<InAppPurchaseTemplate> resultsList = new List<InAppPurchaseTemplate>();
			List<InAppPurchaseTemplate> scheduledPacksList = new List<InAppPurchaseTemplate>();
			foreach (InAppPurchaseTemplate iapTemplate in FindAvailableInAppPurchases())
			{
				// Packs with a quantity of zero or below go into neither list.
				if (iapTemplate.starterPackAvailableQuantity > 0)
				{
					bool isScheduled = false;
					foreach (InAppPurchaseScheduleTemplate schedule in gameConfigTo.iapSchedules)
					{
						// One matching schedule is enough; the break stops the scan so a pack is
						// added at most once.
						if (schedule.IAP == iapTemplate.id)
						{
							isScheduled = true;
							scheduledPacksList.Add(iapTemplate);
							break;
						}
					}
					if (!isScheduled)
					{
						resultsList.Add(iapTemplate);
					}
				}
			}

			// Logged on every rebuild, not on cache hits.
			Logger.Log("Found " + resultsList.Count + " triggered packs and " + scheduledPacksList.Count + " scheduled packs");

			_cachedPacks = resultsList;
			_cachedScheduledPacks = scheduledPacksList;
			_cachedIAPsHash = inAppPurchases.GetHashCode();
		}
	}

	/// <summary>
	/// Shares one rebuild with FindAvailableScheduledPacks through CheckPackCache.
	/// </summary>
	public List<InAppPurchaseTemplate> FindAvailablePacks()
	{
		CheckPackCache();
		return _cachedPacks;
	}

	public List<InAppPurchaseTemplate> FindAvailableScheduledPacks()
	{
		CheckPackCache();
		return _cachedScheduledPacks;
	}

	public List<SurveyTemplate> surveys {
		get { return gameConfigTo.surveys; }
	}

	public List<TriggerTemplate> triggers {
		get { return gameConfigTo.triggers; }
	}

	public List<PromptTemplate> prompts {
		get { return gameConfigTo.prompts; }
	}

	public List<ButtonFlag> buttonFlags {
		get { return gameConfigTo.buttonFlags; }
	}

	public List<AchievementTemplate> achievements {
		get { return gameConfigTo.achievements; }
	}

	public List<CollectableGroup> collectableGroups {
		get { return gameConfigTo.collectableGroups; }
	}

	public List<ClanFlagSprite> clanFlagSprites {
		get { return gameConfigTo.clanFlagSprites; }
	}

	public List<ClanFlagColor> clanFlagColors {
		get { return gameConfigTo.clanFlagColors; }
	}

	public List<AttackCostTemplate> attackCostConfig {
		get { return gameConfigTo.attackCosts; }
	}

	public List<StreamedContentTemplate> streamedContent {
		get { return gameConfigTo.streamedContent; }
	}

	public List<SeasonTemplate> seasonal {
		get { return gameConfigTo.seasonal; }
	}

	public List<ShieldTemplate> shields {
		get { return gameConfigTo.shields; }
	}

	public List<ViralTemplate> virals {
		get { return gameConfigTo.virals;  }
	}

	public List<ContestTemplate> contests {
		get { return gameConfigTo.contests;  }
	}

	public List<ContentDiff> contentDiffs {
		get { return gameConfigTo.contentDiffs;  }
	}

	/// <summary>
	/// Returns the wrapped, id-filtered list from buildingVariationConfig, not gameConfigTo's raw
	/// variations.
	/// </summary>
	public List<EntityVariationTemplateWrapper> buildingVariations { get { return buildingVariationConfig; } }

	/// <summary>
	/// Returns the wrapped, id-filtered list from troopVariationConfig.
	/// </summary>
	public List<EntityVariationTemplateWrapper> troopVariations { get { return troopVariationConfig; } }

	public List<BonusBundleTemplate> bonusBundles { get { return gameConfigTo.bonusBundles; } }

	public List<HomelandTemplate> homelands { get { return gameConfigTo.homelands; } }

	public List<CanvasSizeTemplate> canvasSizes { get { return gameConfigTo.canvasSizes; } }

	public List<ClanPerkTemplate> clanPerks { get { return gameConfigTo.clanPerks; } }

	public List<FeatureFlagTemplate> featureFlags { get { return gameConfigTo.featureFlags; } }

	public List<TerritoryWarTemplate> territoryWars { get { return gameConfigTo.territoryWars; } }

	public List<TerritoryNodeTemplate> territoryNodes { get { return gameConfigTo.territoryNodes; } }

	public List<EnergyTemplate> energy { get { return gameConfigTo.energy; } }

	public List<WarWeaponTemplate> warWeapons { get { return gameConfigTo.warWeapons; } }

	public List<WarchestOptionTemplate> warchestOptions { get { return gameConfigTo.warchestOptions; } }

	public List<EnergyScaleTemplate> energyScales { get { return gameConfigTo.energyScales; } }

	public List<ArmisticeTemplate> armistices { get { return gameConfigTo.armistices; } }

	public List<TerritoryWarWhitelistedClanTemplate> whitelistedClans { get { return gameConfigTo.territoryWarWhitelist; } }

	public List<LeagueTemplate> leagues { get { return gameConfigTo.leagues; } }

	public List<LeagueRewardTemplate> leagueRewards { get { return gameConfigTo.leagueRewards; } }

	public List<ClanTournamentTemplate> clanTournaments { get { return gameConfigTo.clanTournaments; } }

	public List<ClanTournamentRewardTemplate> clanTournamentRewards { get { return gameConfigTo.clanTournamentRewards; } }

	public List<HeroTemplate> heroes { get { return gameConfigTo.heroes; } }

	public List<GachaTemplate> gachas { get { return gameConfigTo.gachas; } }

	public VideoGachaTemplate videoGacha { get { return gameConfigTo.videoGacha; } }

	public List<GachaRewardTemplate> gachaRewards { get { return gameConfigTo.gachaRewards; } }

	public List<PersonalPerkBranchTemplate> personalPerkBranches { get { return gameConfigTo.personalPerkBranches; } }

	public List<PersonalPerkTierTemplate> personalPerkTiers { get { return gameConfigTo.personalPerkTiers; } }

	private PerkTreeDefinition _perkTree;

	/// <summary>
	/// Built once on first read from the branch templates, tier templates and perk diffs. Each
	/// branch's tiers field is a comma list of tier ids. Each tier's perkTypes and perkIcons are
	/// comma lists paired by index: "a,b" with "i1,i2" gives perk a with icon i1 and perk b with
	/// icon i2. Each perk gathers every diff template whose type equals its name.
	/// </summary>
	public PerkTreeDefinition PerkTree {
		get {
			if(_perkTree == null) {
				_perkTree = new PerkTreeDefinition();
				_perkTree.Branches = new List<PerkBranchDefinition>();

				foreach(PersonalPerkBranchTemplate branchTemplate in gameConfigTo.personalPerkBranches) {
					PerkBranchDefinition branchDef = new PerkBranchDefinition();
					branchDef.Template = branchTemplate;
					_perkTree.Branches.Add(branchDef);
					string[] splitTiers = StringUtils.SplitByComma(branchTemplate.tiers);
					branchDef.Tiers = new List<PerkTierDefinition>();
					foreach(string tier in splitTiers) {
						// An unknown tier id is logged and skipped; the branch keeps its other
						// tiers.
						PersonalPerkTierTemplate tierTemplate = gameConfigTo.personalPerkTiers.Find(t => t.id == tier);
						if(tierTemplate == null) {
							Logger.Log("Couldn't find a tier with the ID: " + tier);
							continue;
						}

						PerkTierDefinition tierDef = new PerkTierDefinition();
						tierDef.Branch = branchDef;
						tierDef.Template = tierTemplate;
						// The tier is added to its branch before the count check below, so a tier
						// whose type and icon lists differ in length stays in the branch with an
						// empty Perks list.
						branchDef.Tiers.Add(tierDef);
						tierDef.Perks = new List<PerkDefinition>();
						string[] splitTypes = StringUtils.SplitByComma(tierDef.Template.perkTypes);
						string[] splitIcons = StringUtils.SplitByComma(tierDef.Template.perkIcons);

						if(splitTypes.Length != splitIcons.Length) {
							Logger.Log("Tier " + tier + " has a different number of perkTypes and perkIcons");
							continue;
						}

						for (int i = 0; i < splitTypes.Length; i++) {
							string perkType = splitTypes[i];
							string icon = splitIcons[i];

							// Fetched again for every perk; FindAll then keeps only the diffs of
							// this perk type.
							List<PersonalPerkDiffTemplate> diffsForPerk = personalPerks.GetPerkDiffTemplates();
							List<PersonalPerkDiffTemplate> diffs = diffsForPerk.FindAll(d => d.type == perkType);

							// A perk type with no matching diff template is logged and left out of
							// its tier.
							if(diffs == null || diffs.Count == 0) {
								Logger.Log("Couldn't find any perk diffs for type: " + perkType);
								continue;
							}

							PerkDefinition perkDef = new PerkDefinition();
							perkDef.DiffTemplates = diffs;
							perkDef.ImagePath = icon;
							perkDef.Name = perkType;
							perkDef.TierDef = tierDef;
							tierDef.Perks.Add(perkDef);
						}
					}
				}
			}

			return _perkTree;
		}
	}

	/// <summary>
	/// Returns a new PersonalPerkDiffTemplate with each field taken from the argument of the same
	/// name.
	/// </summary>
	private PersonalPerkDiffTemplate CreatePerkDiff(
		string			id,
		string 			type,
		int 			level,
		string 			group,
		string 			refType,
		string 			refId,
		string 			refProperty,
		float 			multiplier,
		float 			constant,
		string			value
	) {
		return new PersonalPerkDiffTemplate() {
			id				= id,
			type			= type,
			level			= level,
			group			= group,
			refType			= refType,
			refId			= refId,
			refProperty		= refProperty,
			multiplier		= multiplier,
			constant		= constant,
			value			= value
		};
	}

	private Dictionary<int, int> _skillPointCosts;

	/// <summary>
	/// Maps skillPoint to skillXpRequired and is built once. A repeated skill point keeps the later
	/// entry's value: (1,100), (2,250), (2,300) gives {1:100, 2:300}. An empty server list only
	/// logs a debug message, and the empty dictionary is still cached, so it is not rebuilt on
	/// later reads.
	/// </summary>
	public Dictionary<int, int> skillPointCosts {
		get {
			if (_skillPointCosts == null) {
				List<SkillPointCost> gameConfigToSkillPointCosts = gameConfigTo.skillPointsCosts;
				int size = gameConfigToSkillPointCosts.Count;
				_skillPointCosts = new Dictionary<int, int>(size);
				if (size == 0) {
					string error = "gameConfigTo.skillPointsCosts list returned from the server with skill points and their xp values is empty.";
					Logger.DebugCh("SkillPoints", error);
				}
				for (int i = 0; i < size; ++i) {
					SkillPointCost value = gameConfigToSkillPointCosts[i];
					int skKey = value.skillPoint;
					int xp = value.skillXpRequired;

					_skillPointCosts[skKey] = xp;
				}
			}

			return _skillPointCosts;
		}
	}

	/// <summary>
	/// Looks the flag up by its enum name in featureFlagConfig. FeatureFlags.None, a missing entry
	/// and a null entry all count as disabled. Debug users read enabledDebugUserFullRelease and
	/// everyone else reads enabledFullReleaseBuild, and each is on only when it equals exactly 1.
	/// An enabled flag can still be switched off by its macro conditions tested against the current
	/// profile, or by the server time lying outside startTime..endTime, where a zero bound means no
	/// limit.
	/// </summary>
	public bool FeatureEnabled(FeatureFlags f) {
		if (f == FeatureFlags.None) {
			return false;
		}
		
		bool enabled = false;
		string enumName = f.ToString();

		if(!string.IsNullOrEmpty(enumName)) {
			if (featureFlagConfig.ContainsKey(enumName)) {
				FeatureFlagTemplate config = featureFlagConfig[enumName];
				if (config != null) {
					if (GameManager.instance.debugUser) {
						enabled = (config.enabledDebugUserFullRelease == 1);
					} else {
						enabled = (config.enabledFullReleaseBuild == 1);
					}

					if (enabled && !string.IsNullOrEmpty(config.macroConditions)) {
						enabled = MacroCondition.Shared.TestMultiLineMacro(GameManager.instance.profile, config.macroConditions);
					}

					// Compares with GetCurrentTimeLong as returned, whereas isSeasonActive divides
					// that value by 1000 first. Both bounds are inclusive: with startTime 100 and
					// now 100 the flag stays on.
					if (enabled && config.startTime != 0) {
						long now = ServerTime.GetInstance().GetCurrentTimeLong();
						if (now < config.startTime) {
							enabled = false;
						}
					}

					if (enabled && config.endTime != 0) {
						long now = ServerTime.GetInstance().GetCurrentTimeLong();
						if (now > config.endTime) {
							enabled = false;
						}
					}
				}
			}
		}
		
		return enabled;
	}
	
	/// <summary>
	/// Returns the text "nullgameconfig" instead of throwing when there is no config.
	/// </summary>
	public string getVersion() {
		return gameConfigTo == null ? "nullgameconfig" : gameConfigTo.version;
	}
	
	Dictionary<string, TroopTemplate> _troopConfig;
	/// <summary>
	/// Id lookup built once from gameConfigTo.troops. Each value is a new TroopTemplate filled by
	/// CopyFrom, not the list entry itself. The loop runs from the end, so when two troops share an
	/// id, the earlier one in the list is written last and wins. Entries with an empty id are
	/// skipped.
	/// </summary>
	public Dictionary<string, TroopTemplate> troopConfig {
		get {
			if (_troopConfig == null) {
				_troopConfig = new Dictionary<string, TroopTemplate>(gameConfigTo.troops.Count);
				for (int i = gameConfigTo.troops.Count - 1; i >= 0; i--) {
					TroopTemplate tmp = new TroopTemplate();
					tmp.CopyFrom(gameConfigTo.troops[i]);
					if (!string.IsNullOrEmpty(tmp.id)) {
						_troopConfig[tmp.id] = tmp;
					}
				}
			}
			return _troopConfig;
		}
	}
	
	/// <summary>
	/// Returns null on a miss and logs a CMS error unless warnerror is false.
	/// FindEntityTemplateForId passes false so that it can probe several tables quietly.
	/// </summary>
	public TroopTemplate getTroopTemplate(string id, bool warnerror=true) {
		if (troopConfig.ContainsKey(id)) {
			return troopConfig[id];
		} else if(warnerror){
			Logger.Error(ErrorCode.CMS_ERROR, "TroopTemplate Not found: " + id);
		}
		
		return null;
	}

	Dictionary<string, HeroTemplate> _heroById;
	/// <summary>
	/// Unlike troopConfig, it stores the list's own HeroTemplate objects. The backward loop means
	/// the earliest entry wins when ids repeat.
	/// </summary>
	public Dictionary<string, HeroTemplate> heroById {
		get {
			if (_heroById == null) {
				_heroById = new Dictionary<string, HeroTemplate>(gameConfigTo.heroes.Count);
				for (int i = gameConfigTo.heroes.Count - 1; i >= 0; i--) {
					HeroTemplate tmp = gameConfigTo.heroes[i];
					if (!string.IsNullOrEmpty(tmp.id)) {
						_heroById[tmp.id] = tmp;
					}
				}
			}
			return _heroById;
		}
	}
	
	public bool IsHeroTemplate(string id) {
		return heroById.ContainsKey(id);
	}
	
	public HeroTemplate getHeroTemplate(string id, bool warnerror=true) {
		if (heroById.ContainsKey(id)) {
			return heroById[id];
		} else if (warnerror){
			Logger.Error(ErrorCode.CMS_ERROR, "HeroTemplate Not found: " + id);
		}
		
		return null;
	}
	
	Dictionary<string, BuildingTemplate> _buildingConfig;
	/// <summary>
	/// Built like troopConfig: CopyFrom into new objects, backward loop, earliest duplicate wins.
	/// SetEditorMode and buildingConfigByType work on these same objects.
	/// </summary>
	public Dictionary<string, BuildingTemplate> buildingConfig {
		get {
			if (_buildingConfig == null) {
				_buildingConfig = new Dictionary<string, BuildingTemplate>(gameConfigTo.buildings.Count);
				for (int i = gameConfigTo.buildings.Count - 1; i >= 0; i--) {
					var tmp = new BuildingTemplate();
					tmp.CopyFrom(gameConfigTo.buildings[i]);
					if (!string.IsNullOrEmpty(tmp.id)) {
						_buildingConfig[tmp.id] = tmp;
					}
				}
			}
			return _buildingConfig;
		}
	}
	
	Dictionary<string, object> _buildingConfigByType;
	/// <summary>
	/// Groups buildingConfig's objects by type. Each value is a List&lt;BuildingTemplate&gt; stored
	/// as object and cast back when read. Templates with an empty type are left out. The order
	/// inside each list follows the enumeration of buildingConfig.Values, and
	/// FindBuildingTemplateByTypeAndLevelAndMode returns the first match in that order.
	/// </summary>
	public Dictionary<string, object> buildingConfigByType {
		get {
			if (_buildingConfigByType == null) {
				_buildingConfigByType = new Dictionary<string, object>();
				Dictionary<string, BuildingTemplate> cfg = buildingConfig;
				foreach (BuildingTemplate tmp in cfg.Values) {
					if (!string.IsNullOrEmpty(tmp.type)) {
						if (!_buildingConfigByType.ContainsKey(tmp.type)) {
							_buildingConfigByType[tmp.type] = new List<BuildingTemplate>();
						}
						(_buildingConfigByType[tmp.type] as List<BuildingTemplate>).Add(tmp);
					}
				}
			}
			return _buildingConfigByType;
		}
	}
	
	/// <summary>
	/// Built once from gameConfigTo.buildingBoosts, skipping null entries and empty ids. The
	/// backward loop keeps the earliest duplicate; the backing field is declared below.
	/// </summary>
	public Dictionary<string, BuildingBoostTemplate> BuildingBoosts {
		get {
			if (_buildingBoostConfig == null) {
				_buildingBoostConfig = new Dictionary<string, BuildingBoostTemplate>();
				for (int i = gameConfigTo.buildingBoosts.Count - 1; i >= 0; i--) {
					BuildingBoostTemplate tmp = gameConfigTo.buildingBoosts[i];
					if (tmp != null && !string.IsNullOrEmpty(tmp.id)) {
						_buildingBoostConfig[tmp.id] = tmp;
					}
				}
			}
			return _buildingBoostConfig;
		}
	}

	/// <summary>
	/// Returns null on a miss, logging a CMS error unless warnerror is false.
	/// </summary>
	public BuildingBoostTemplate GetBuildingBoostTemplate(string id, bool warnerror=true) {
		if (BuildingBoosts.ContainsKey(id)) {
			return BuildingBoosts[id];
		} else if (warnerror){
			Logger.Error(ErrorCode.CMS_ERROR, "BuildingBoost Not found: " + id);
		}
		return null;
	}

	Dictionary<string, BuildingBoostTemplate> _buildingBoostConfig;

	Dictionary<string, FeatureFlagTemplate> _featureFlagConfig;
	/// <summary>
	/// Keyed by template id, and FeatureEnabled looks up the enum member's name, so an id must
	/// spell that name exactly; the default string comparer is case-sensitive. Null entries and
	/// empty ids are skipped, and the earliest duplicate wins.
	/// </summary>
	public Dictionary<string, FeatureFlagTemplate> featureFlagConfig {
		get {
			if (_featureFlagConfig == null) {
				_featureFlagConfig = new Dictionary<string, FeatureFlagTemplate>();
				List<FeatureFlagTemplate> localFeatures = gameConfigTo.featureFlags;
				for (int i = localFeatures.Count - 1; i >= 0; i--) {
					FeatureFlagTemplate tmp = localFeatures[i];
					if (tmp != null && !string.IsNullOrEmpty(tmp.id)) {
						_featureFlagConfig[tmp.id] = tmp;
					}
				}
			}
			return _featureFlagConfig;
		}
	}

	List<EntityVariationTemplateWrapper> _troopVariationConfig;
	/// <summary>
	/// Wraps each troop variation and keeps list order, dropping wrappers with an empty id.
	/// Duplicate ids are all kept, and GetVariation's Find returns the first of them.
	/// </summary>
	public List<EntityVariationTemplateWrapper> troopVariationConfig {
		get {
			if (_troopVariationConfig == null) {
				List<EntityVariationTemplate> troopVariations = gameConfigTo.troopVariations;
				_troopVariationConfig = new List<EntityVariationTemplateWrapper>(troopVariations.Count);
				foreach (EntityVariationTemplate tmp in troopVariations) {
					EntityVariationTemplateWrapper wrapper = new EntityVariationTemplateWrapper(tmp);
					if (!string.IsNullOrEmpty(wrapper.id)) {
						_troopVariationConfig.Add(wrapper);
					}
				}
			}
			return _troopVariationConfig;
		}
	}

	List<EntityVariationTemplateWrapper> _buildingVariationConfig;
	/// <summary>
	/// Same construction as troopVariationConfig, applied to building variations.
	/// </summary>
	public List<EntityVariationTemplateWrapper> buildingVariationConfig {
		get {
			if (_buildingVariationConfig == null)
			{
				List<EntityVariationTemplate> buildingVariations = gameConfigTo.buildingVariations;
				_buildingVariationConfig = new List<EntityVariationTemplateWrapper>(buildingVariations.Count);
				foreach (EntityVariationTemplate tmp in buildingVariations) {
					EntityVariationTemplateWrapper wrapper = new EntityVariationTemplateWrapper(tmp);
					if (!string.IsNullOrEmpty(wrapper.id)) {
						_buildingVariationConfig.Add(wrapper);
					}
				}
			}
			return _buildingVariationConfig;
		}
	}

	Dictionary<string, ProjectileTemplate> _projectileConfig;
	/// <summary>
	/// Built like troopConfig: CopyFrom into new objects, earliest duplicate id wins, empty ids
	/// skipped.
	/// </summary>
	public Dictionary<string, ProjectileTemplate> projectileConfig {
		get {
			if (_projectileConfig == null) {
				_projectileConfig = new Dictionary<string, ProjectileTemplate>(gameConfigTo.projectiles.Count);
				for (int i = gameConfigTo.projectiles.Count - 1; i >= 0; i--) {
					var tmp = new ProjectileTemplate();
					tmp.CopyFrom(gameConfigTo.projectiles[i]);
					if (!string.IsNullOrEmpty(tmp.id)) {
						_projectileConfig[tmp.id] = tmp;
					}
				}
			}
			return _projectileConfig;
		}
	}

	Dictionary<string, BuffTemplate> _buffConfig;
	/// <summary>
	/// ToDictionary throws ArgumentException when two buffs share an id and ArgumentNullException
	/// on a null id. Because _buffConfig stays null after a throw, every later read tries the build
	/// again.
	/// </summary>
	public Dictionary<string, BuffTemplate> buffConfig {
		get {
			if (_buffConfig == null) {
				_buffConfig = gameConfigTo.buffs.ToDictionary(p => p.id, p => p);
			}
			return _buffConfig;
		}
	}

	Dictionary<string, ContestHelper> _contestHelpers = null;
	/// <summary>
	/// One helper per contest, created by ContestHelper.Create. The loop runs forward, so a later
	/// duplicate id replaces an earlier one.
	/// </summary>
	public Dictionary<string, ContestHelper> contestHelpers {
		get {
			if(_contestHelpers == null) {
				_contestHelpers = new Dictionary<string, ContestHelper>();
				foreach(ContestTemplate template in contests) {
					_contestHelpers[template.id] = ContestHelper.Create(template);
				}
			}
			return _contestHelpers;
		}
	}

	/// <summary>
	/// On a miss TryGetValue leaves the helper null; a warning is logged and null is returned.
	/// </summary>
	public ContestHelper GetContestHelper(string contest) {
		ContestHelper contestHelper = null;
		if(!contestHelpers.TryGetValue(contest, out contestHelper)) {
			Logger.Warn("Couldn't find contest helper for '" + contest + "'.");
		}

		return contestHelper;
	}

	Dictionary<string, NotificationTemplate> _notifications = null;

	/// <summary>
	/// Built once; the loop runs forward, so a later duplicate id replaces an earlier one.
	/// </summary>
	public Dictionary<string, NotificationTemplate> notifications
	{
		get
		{
			if(_notifications == null)
			{
				_notifications = new Dictionary<string, NotificationTemplate>();

				foreach(NotificationTemplate n in gameConfigTo.notifications)
				{
					_notifications[n.id] = n;
				}
			}

			return _notifications;
		}
	}

	public LocaleTO DefaultLocale
	{
		get
		{
			return gameConfigTo.defaultLocale;
		}

		set
		{
			// Writes straight into gameConfigTo, with no null check on the new value.
			gameConfigTo.defaultLocale = value;
		}
	}

	public List<LocaleInfoTO> LocaleInfos
	{
		get
		{
			return gameConfigTo.localeInfo;
		}
	}

	/// <summary>
	/// Flattened collectables for GetAllCollectables.
	/// </summary>
	private List<Collectable> allCollectablesCache = null;

	/// <summary>
	/// First group with the id, or null.
	/// </summary>
	public CollectableGroup GetCollectableGroupById(string id)
	{
		return collectableGroups.Find(c => c.id == id);
	}

	/*
	 * Searches through the array of collectable groups for an ID match
	 */
	public Collectable FindCollectableById(string id) {
		// Groups are tried in list order and the first hit is returned; the result is null when no
		// group has the id.
		Collectable foundCollectable = null;

		foreach (CollectableGroup group in collectableGroups) {
			foundCollectable = GameConfigHelper.FindCollectableById(group, id);
			if(foundCollectable != null){
				break;
			}
		}

		return foundCollectable;
	}

	/// <summary>
	/// Flattens every group's collectables in group order. The cache is rebuilt when it is null or
	/// empty, so with no collectables at all the loop runs on every call; once filled, the cache is
	/// never refreshed.
	/// </summary>
	public List<Collectable> GetAllCollectables(){
		if(allCollectablesCache == null || allCollectablesCache.Count == 0){
			allCollectablesCache = new List<Collectable>();
			foreach (CollectableGroup tmpGroup in collectableGroups) {
				allCollectablesCache.AddRange(tmpGroup.collectables);
			}
		}
		return allCollectablesCache;
	}

	/// <summary>
	/// Distinct non-empty troop types, in the order troopConfig's values are enumerated.
	/// </summary>
	public List<string> FindAllTroopTypes()
	{
		List<string> results = new List<string>();
		if (troopConfig != null)
		{
			foreach (TroopTemplate tmp in troopConfig.Values.ToList())
			{
				string tType = tmp.type;
				if (!string.IsNullOrEmpty(tType) && !results.Contains(tType)) {
					results.Add(tType);
				}
			}
		}
		return results;
	}

	/// <summary>
	/// Maps troop type to a Dictionary&lt;int, TroopTemplate&gt; keyed by level, stored as object.
	/// It is built by CacheTroopByTypeAndLevel on first use.
	/// </summary>
	private Dictionary<string, object> troopByTypeAndLevelCache = null;
	/// <summary>
	/// Returns null for a null type, an unknown type, or a type that has no troop at that level.
	/// </summary>
	public TroopTemplate FindTroopByTypeAndLevel(string type, int level) {
		if(troopByTypeAndLevelCache == null){
			CacheTroopByTypeAndLevel();
		}

		TroopTemplate foundTroop = null;
		if(type != null){
			object levelsObj = null;
			troopByTypeAndLevelCache.TryGetValue(type, out levelsObj);
			if(levelsObj != null){
				Dictionary<int, TroopTemplate> levels = levelsObj as Dictionary<int, TroopTemplate>;
				levels.TryGetValue(level, out foundTroop);
			}
		}
		
		return foundTroop;
	}

	/// <summary>
	/// The level dictionary is not ordered, so every entry is scanned for the highest level. Troops
	/// with a nonzero hideInShop are skipped unless includeHidden is set. Example: levels 1 to 5
	/// with level 5 hidden give level 4, or level 5 when includeHidden is true. There is no null
	/// check on type, and Dictionary.TryGetValue throws ArgumentNullException on a null key.
	/// </summary>
	public TroopTemplate FindMaxLevelTroop(string type, bool includeHidden = false) {
		if (troopByTypeAndLevelCache == null) {
			CacheTroopByTypeAndLevel();
		}

		TroopTemplate highestLevelTroop = null;
		object levelsObj = null;
		troopByTypeAndLevelCache.TryGetValue(type, out levelsObj);
		if (levelsObj != null) {
			Dictionary<int, TroopTemplate> levels = levelsObj as Dictionary<int, TroopTemplate>;
			int highestLevel = -1;
			foreach (KeyValuePair<int, TroopTemplate> kvp in levels) {
				if (highestLevel < kvp.Key) {
					if(includeHidden || kvp.Value.hideInShop == 0) {
						highestLevel = kvp.Key;
						highestLevelTroop = kvp.Value;
					}
				}
			}
		}

		return highestLevelTroop;
	}

	/// <summary>
	/// Indexes troopConfig's objects, so results are the same instances getTroopTemplate returns.
	/// When a type and level repeat, the one enumerated last is kept.
	/// </summary>
	private void CacheTroopByTypeAndLevel()
	{
		troopByTypeAndLevelCache = new Dictionary<string, object>();
		foreach (TroopTemplate template in troopConfig.Values.ToList())
		{
			Dictionary<int, TroopTemplate> levelsDict;
			if (troopByTypeAndLevelCache.ContainsKey(template.type))
			{	
				levelsDict = troopByTypeAndLevelCache[template.type] as Dictionary<int, TroopTemplate>;
			}
			else 
			{
				troopByTypeAndLevelCache[template.type] = levelsDict = new Dictionary<int, TroopTemplate>();
			}
			levelsDict[template.level] = template;
		}
	}

	/// <summary>
	/// Tries the troop, building and projectile tables in that order and returns the first hit;
	/// misses are not logged.
	/// </summary>
	public EntityTemplate FindEntityTemplateForId(string id){
		EntityTemplate template = getTroopTemplate(id, false);
		if (template == null) {
			template = getBuildingTemplate(id, false);
		}
		if (template == null) {
			template = getProjectileTemplate(id, false);
		}
		
		return template;
	}
	
	/// <summary>
	/// Falls back to the id wrapped in triple braces, for example "x" gives "{{{x}}}", and logs a
	/// CMS error.
	/// </summary>
	public string GetEntityLangText(string id) {
		EntityTemplate template = FindEntityTemplateForId(id);

		if(template != null) {
			return template.GetLocalName();
		} else {
			Logger.Error(ErrorCode.CMS_ERROR, "LangText Not found: " + id);
			return "{{{"+id+"}}}";
		}
	}
	
	/// <summary>
	/// Returns null on a miss, logging a CMS error unless warnerror is false.
	/// </summary>
	public BuildingTemplate getBuildingTemplate(string id, bool warnerror=true) {
		if (buildingConfig.ContainsKey(id)) {
			return buildingConfig[id];
		} else if (warnerror) {
			Logger.Error(ErrorCode.CMS_ERROR, "BuildingTemplate Not found: " + id);
		}
		
		return null;
	}
	
	/// <summary>
	/// Returns null on a miss, logging a CMS error unless warnerror is false.
	/// </summary>
	public ProjectileTemplate getProjectileTemplate(string id, bool warnerror = true) {
		if (projectileConfig.ContainsKey(id)) {
			return projectileConfig[id];
		} else if (warnerror){
			Logger.Error(ErrorCode.CMS_ERROR, "ProjectileTemplate Not found: " + id);
		}
		
		return null;
	}
	
	/// <summary>
	/// Returns the building of the same type and level in mode switchModeTarget. It returns null
	/// for a null template or for one whose mode already equals its target.
	/// </summary>
	public BuildingTemplate FindModeSwitchTemplate(BuildingTemplate template) {
		if (template != null && template.switchModeTarget != template.modeIndex) {
			var res = FindBuildingTemplateByTypeAndLevelAndMode(template.type, template.level, template.switchModeTarget);
			return res;
		}
		return null;
	}
	
	/// <summary>
	/// Looks for level + 1 in the same mode and returns null at the top level; the template
	/// argument is dereferenced without a null check.
	/// </summary>
	public BuildingTemplate FindNextLevelTemplate(BuildingTemplate template) {
		return FindBuildingTemplateByTypeAndLevelAndMode(template.type, template.level + 1, template.modeIndex);
	}

	public BuildingTemplate FindPrevLevelTemplate(BuildingTemplate template) {
		return FindBuildingTemplateByTypeAndLevelAndMode(template.type, template.level - 1, template.modeIndex);
	}
	
	/// <summary>
	/// Scans the type's list linearly for an exact match on both level and mode. The indexer throws
	/// KeyNotFoundException when no building has that type, instead of returning null.
	/// </summary>
	public BuildingTemplate FindBuildingTemplateByTypeAndLevelAndMode(string type, int level, int mode = 0)
	{
		List<BuildingTemplate> list = buildingConfigByType[type] as List<BuildingTemplate>;
		
		if (list != null) {
			foreach (BuildingTemplate template in list) {
				if (template.level == level && template.modeIndex == mode) {
					return template;
				}
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Finds the cap row for the type, then the entry for the command-centre level; the result is 0
	/// if either is missing. Example: an entry (level 3, cap 2) gives 2 for ccLevel 3 and 0 for
	/// ccLevel 4 when no row exists for 4.
	/// </summary>
	public int GetCapOfTemplateTypeByComamndCenterLevel(string type, int ccLevel) {
		BuildingCap bc = gameConfigTo.buildingCaps.Find(m => m.type == type);
		if (bc != null) {
			BuildingLevelCap cap = bc.caps.Find(m => m.level == ccLevel);
			
			if (cap != null) {
				return cap.cap;
			}
		}
		
		return 0;
	}
	
	/// <summary>
	/// Find returns the first entry with that level, or null.
	/// </summary>
	public com.torvinex.panda.proto.XPLevel GetXPLevel( int level )
	{
		return playerLevels.Find( l => l.level == level );
	}

	public ClanLevel GetClanLevel( int level )
	{
		return clanLevels.Find( l => l.level == level );
	}

	public NodeTemplate GetNodeTemplate(string id)
	{
		return nodes.Find( n => n.id == id );
	}

	/// <summary>
	/// Passing true makes every building free, instant and visible. Purchase and upgrade costs
	/// become 0 liquid, build and mode-switch times and the mode-switch cost become 0, the
	/// carpenter is no longer needed, and hideInShop is set to 0. The changes land on the objects
	/// held by buildingConfig and buildingConfigByType. Passing false does nothing and does not
	/// undo earlier changes.
	/// </summary>
	public void SetEditorMode(bool editorMode)
	{
		if (editorMode)
		{
			foreach (BuildingTemplate bt in buildingConfig.Values.ToList())
			{
				bt.purchaseCost = new Cost(0, ResourceTypes.Liquid);
				bt.bto.buildSec = 0;
				bt.bto.doesntNeedCarpenter = 1;
				bt.bto.costToModeSwitchTo = 0;
				bt.bto.timeToModeSwitchTo = 0;
				bt.upgradeCost = new Cost(0, ResourceTypes.Liquid);
				bt.to.hideInShop = 0;
			}
		}
	}

	/// <summary>
	/// Returns the first node that rewards this token and that NodeTemplateHelper counts as active
	/// for the current AB group, or null.
	/// </summary>
	public NodeTemplate FindNodeThatUnlocksToken(string tokenId)
	{
		foreach (NodeTemplate nodeTemplate in nodes)
		{
			if (nodeTemplate.rewardTokenId == tokenId
				&& NodeTemplateHelper.IsNodeActiveForCurrentAbGroup(nodeTemplate))
			{
				return nodeTemplate;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the first contest with a ContestUnlock reward whose rewardObject equals the token,
	/// or null.
	/// </summary>
	public ContestTemplate FindContestsThatRewardToken(string tokenId)
	{
		foreach (ContestTemplate c in contests)
		{
			foreach (ContestRewardTemplate rt in c.rewards)
			{
				if (ContestRewardHelper.GetRewardType(rt) == ContestRewardType.ContestUnlock && rt.rewardObject == tokenId)
				{
					return c;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Searches only the AB-group-filtered purchases, so a purchase excluded by its lottery groups
	/// gives null here.
	/// </summary>
	public InAppPurchaseTemplate GetInAppPurchase(string purchaseId) {
		return FindAvailableInAppPurchases().Find(p => p.id == purchaseId);
	}

	/// <summary>
	/// Unlike the other template getters, it always logs on a miss; there is no warnerror switch.
	/// </summary>
	public BuffTemplate GetBuffTemplate(string buffId) {
		if (buffConfig.ContainsKey(buffId)) {
			return buffConfig[buffId];
		} else {
			Logger.Error(ErrorCode.CMS_ERROR, "BuffTemplate Not found: " + buffId);
		}
		return null;
	}

	public TroopTemplate GetPreviousTroopTemplate(TroopTemplate selectedTemplate) {
		return FindTroopByTypeAndLevel(selectedTemplate.type, selectedTemplate.level - 1);
	}

	/// <summary>
	/// A null argument gives null rather than throwing.
	/// </summary>
	public TroopTemplate GetNextTroopTemplate(TroopTemplate selectedTemplate) {
		if(selectedTemplate == null) {
			return null;
		}
		return FindTroopByTypeAndLevel(selectedTemplate.type, selectedTemplate.level + 1);
	}

	/// <summary>
	/// Follows level + 1 while a troop of the same type exists, so a gap ends the walk. Example:
	/// with levels 1, 2, 3 and 5, starting at 1 gives 3. A null argument returns null.
	/// </summary>
	public TroopTemplate GetHighestLevelTroopTemplateOfType(TroopTemplate selectedTemplate) {
		TroopTemplate currentTempate = selectedTemplate;
		TroopTemplate nextTemplate = GetNextTroopTemplate(currentTempate);

		while (nextTemplate != null) {
			currentTempate = nextTemplate;
			nextTemplate = GetNextTroopTemplate(currentTempate);
		}

		return currentTempate;
	}

	public PromptTemplate GetPromptById(string id) {
		return prompts.Find(p => p.id == id);
	}
	
	
	/// <summary>
	/// Triggers for the single AB group recorded in _filteredAbGroup. Asking for a different group
	/// rebuilds this list and replaces the previous group's list.
	/// </summary>
	private List<TriggerTemplate> _filterOrderedTriggers;
	private int _filteredAbGroup;

	public List<TriggerTemplate> GetFilterOrderedTriggers(int abGroup)
	{
		if (_filterOrderedTriggers == null || _filteredAbGroup != abGroup)
		{
			_filteredAbGroup = abGroup;
			_filterOrderedTriggers = new List<TriggerTemplate>();
			foreach(TriggerTemplate t in triggers)
			{
				if (GameConfigHelper.MatchesAbGroup(t, abGroup))
				{
					_filterOrderedTriggers.Add(t);
				}
			}

			// Sorts ascending by ordering. List.Sort is not stable, so triggers with equal
			// ordering may come out in any relative order.
			_filterOrderedTriggers.Sort(delegate(TriggerTemplate a, TriggerTemplate b) { return a.ordering.CompareTo(b.ordering); });
		}

		return _filterOrderedTriggers;
	}

	/// <summary>
	/// Searches only triggers that match the AB group, and a call with a new group rebuilds the
	/// shared cache.
	/// </summary>
	public TriggerTemplate FindTrigger(string triggerid, int abGroup)
	{
		return GetFilterOrderedTriggers(abGroup).Find(t => t.id == triggerid);
	}

	/// <summary>
	/// Keeps the V2 rewards for the given position, sorted ascending by honourLevel. The first
	/// entry is always taken; a later entry replaces it only when its resourceAmount is larger and
	/// its honourLevel is no higher than clanhonour. Example: (honour 0, 100), (5, 300), (10, 500)
	/// with clanhonour 7 gives 300. The function returns null when no entry has that position.
	/// </summary>
	public InGameResource GetRewardForClanWar(int clanhonour, int position = 1)
	{
		//take clanWarRewardsV2

		List<ClanWarRewardV2Template> filterRewards = new List<ClanWarRewardV2Template>();
		if (clanWarRewardsV2 != null)
		{
			foreach (ClanWarRewardV2Template tr in clanWarRewardsV2)
			{
				if (tr.winningPosition == position)
				{
					filterRewards.Add(tr);
				}
			}

			filterRewards.Sort(SortByHonourV2);
		}
		
		ClanWarRewardV2Template result = null;
		
		foreach (ClanWarRewardV2Template r in filterRewards)
		{
			if (result == null || (r.resourceAmount > result.resourceAmount && r.honourLevel <= clanhonour))
			{
				result = r;
			}
		}
		
		if (result != null)
		{
			// Needs the profile to have a clan. A multiplier below 1 is raised to 1, and the
			// product is truncated to an int: 300 × 1.5 gives 450.
			Clan clan = GameManager.instance.profile.GetClan();
			float multiplier = Math.Max(clan.ClanWar.rewardMultiplier, 1f);
			return new InGameResource((int)(result.resourceAmount * multiplier), result.resourceType);
		}
		else
		{
			return null;
		}
	}

	/// <summary>
	/// Uses the same selection rule as GetRewardForClanWar, ordered by castleLevel, with a running
	/// gas value where 0 means nothing has been chosen yet. Example: (castle 1, 50), (4, 80), (8,
	/// 120) with clanCastleLevel 5 gives 80. The result is 0 when no reward has that position.
	/// </summary>
	public int GetGasRewardForTerritoryWar(int clanCastleLevel, int position)
	{
		int result = 0;

		List<TerritoryWarRewards> filterRewards = new List<TerritoryWarRewards>();
		if (TerritoryWarRewards != null)
		{
			foreach (TerritoryWarRewards tr in TerritoryWarRewards)
			{
				if (tr.winningPosition == position)
				{
					filterRewards.Add(tr);
				}
			}

		}

		filterRewards.Sort(SortTerritoryWarRewardByHonour);

		foreach (TerritoryWarRewards twr in filterRewards)
		{
			if (result == 0 || (twr.gas > result && twr.castleLevel <= clanCastleLevel))
			{
				result =twr.gas;
			}
		}

		return result;
	}


	/// <summary>
	/// Orders ascending by castleLevel.
	/// </summary>
	private int SortTerritoryWarRewardByHonour(TerritoryWarRewards x, TerritoryWarRewards y)
	{
		return x.castleLevel.CompareTo(y.castleLevel);
	}

	/// <summary>
	/// Orders ascending by honourLevel.
	/// </summary>
	private int SortByHonour(ClanWarRewards a, ClanWarRewards b)
	{
		return a.honourLevel.CompareTo(b.honourLevel);
	}

	private int SortByHonourV2(ClanWarRewardV2Template a, ClanWarRewardV2Template b)
	{
		return a.honourLevel.CompareTo(b.honourLevel);
	}

	public ClanFlagSprite GetClanFlagSprite(string id)
	{
		return clanFlagSprites.Find(c => c.id == id);
	}

	public ClanFlagColor GetClanFlagColor(string id)
	{
		return clanFlagColors.Find(c => c.id == id);
	}
	
	/// <summary>
	/// Returns the lowest-level troop that needs the token and is shown in the shop. Buildings are
	/// searched only when no troop qualifies. At equal levels, the first one enumerated is kept.
	/// </summary>
	public EntityTemplate FindTemplateUnlockedByToken(string unlockToken)
	{
		EntityTemplate ret = null;
		foreach (var kvp in troopConfig){
			if (kvp.Value.unlockTokenRequired == unlockToken && kvp.Value.hideInShop == 0){
				if (ret == null || ret.level > kvp.Value.level){
					ret = kvp.Value;
				}
			}
		}
		if (ret == null){
			foreach (var kvp in buildingConfig){
				if (kvp.Value.hideInShop == 0 && kvp.Value.unlockTokenRequired == unlockToken){
					if (ret == null || ret.level > kvp.Value.level){
						ret = kvp.Value;
					}
				}
			}
		}
		
		return ret;
	}
	
	/// <summary>
	/// Only the first active season (active not 0) with this id is checked. Its dateStart and
	/// dateEnd are compared with server time divided by 1000, and a zero date means no limit. If
	/// that season is outside its window the loop breaks, so later seasons with the same id are
	/// never tried. Both bounds are inclusive.
	/// </summary>
	public bool isSeasonActive(string id)
	{
		for(int i = 0; i < seasonal.Count; ++i)
		{
			var season = seasonal[i];
			if(season.active != 0 && id.Equals(season.id))
			{
				long now = ServerTime.GetInstance().GetCurrentTimeLong() / 1000;
				if(season.dateEnd != 0 && season.dateEnd < now)
				{
					break;
				}
				if(season.dateStart != 0 && season.dateStart > now)
				{
					break;
				}
				
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Localised string for the key "Text_honor".
	/// </summary>
	public static string GetHonorText() {
		return Lang.GetString("Text_honor");
	}

	public ContestTemplate FindContestById(string contestId)
	{
		return contests.Find(n => n.id == contestId);
	}

	/// <summary>
	/// Searches contests in list order and returns the first reward with the id, or null.
	/// </summary>
	public ContestRewardTemplate FindContestRewardById(string rewardId)
	{
		foreach (ContestTemplate contest in contests)
		{
			ContestRewardTemplate reward = contest.rewards.Find(r => r.id == rewardId);
			if (reward != null)
			{
				return reward;
			}
		}
		return null;
	}

	/// <summary>
	/// Among contests that require this reward token and whose registration end is still in the
	/// future, returns the one with the earliest registrationStart. The result is null when none
	/// qualifies.
	/// </summary>
	public ContestHelper FindNextContestByUnlockToken(string unlockToken)
	{
		ContestHelper contest = null;

		DateTime now = ServerTime.GetInstance().GetCurrentTime();
		foreach (KeyValuePair<string, ContestHelper> kvp in contestHelpers)
		{
			ContestHelper c = kvp.Value;
			if (c.template.contestRewardRequired == unlockToken)
			{
				if (now < c.GetRegistrationEndTime())
				{
					if (contest == null || c.template.registrationStart < contest.template.registrationStart)
					{
						contest = c;
					}
				}
			}
		}
		return contest;
	}

	/// <summary>
	/// Returns buildings at exactly this level. A null or empty shopCategory matches every
	/// building; any other value needs an exact match, and "catDeco" also takes buildings with no
	/// category. With removeHidden set, buildings with a nonzero hideInShop are dropped.
	/// </summary>
	public List<BuildingTemplate> FindAllBuildingTemplesWithLevel(int level, string shopCategory = null, bool removeHidden = false)
	{
		List<BuildingTemplate> ret = new List<BuildingTemplate>();

		bool shopCategoryEmpty = string.IsNullOrEmpty(shopCategory);
		bool isDecoCategory = shopCategory == "catDeco";
		foreach (BuildingTemplate tmp in buildingConfig.Values.ToList())
		{
			bool tmpShopCategoryEmpty = string.IsNullOrEmpty(tmp.shopCategory);
			if (tmp.level == level)
			{
				if (shopCategoryEmpty || shopCategory == tmp.shopCategory || (tmpShopCategoryEmpty && isDecoCategory))
				{
					if (!removeHidden || tmp.hideInShop == 0)
					{
						ret.Add(tmp);
					}
				}
			}
		}

		return ret;
	}

	// Buildings

	public EntityVariationTemplateWrapper GetBuildingVariation(string id)
	{
		return GetVariation(buildingVariations, id);
	}

	public EntityVariationTemplateWrapper FindBuildingVariationByTypeAndLevel(string type, int level)
	{
		return FindVariationByTypeAndLevel(buildingVariations, type, level);
	}

	public EntityVariationTemplateWrapper FindNextBuildingVariationLevel(EntityVariationTemplateWrapper template)
	{
		return FindNextVariation(buildingVariations, template);
	}

	public EntityVariationTemplateWrapper FindTopBuildingVariationLevel(EntityVariationTemplateWrapper template)
	{
		return FindMaxVariation(buildingVariations, template);
	}

	public EntityVariationTemplateWrapper FindTopTroopVariationLevel(EntityVariationTemplateWrapper template)
	{
		return FindMaxVariation(troopVariations, template);
	}

	public bool BuildingTypeHasVariationAtAnyLevel(string buildingType)
	{
		// Any building variation whose ownerTypes includes the type counts, whether or not it is
		// hidden.
		return buildingVariations.Exists(t => t.ownerTypes.Contains(buildingType));
	}

	public List<string> FindEligibleBuildingVariationTypes(string ownerType, int ownerLevel, UserProfile profile)
	{
		return FindEligibleVariationTypes(buildingVariations, ownerType, ownerLevel, profile);
	}

	/// <summary>
	/// Starts from the given template and follows level + 1 while FindNextVariation finds a visible
	/// variation of the same type, then returns the last one found. Hidden levels end the walk
	/// because hidden results are excluded by default. A null template returns null.
	/// </summary>
	public static EntityVariationTemplateWrapper FindMaxVariation(List<EntityVariationTemplateWrapper> list, EntityVariationTemplateWrapper template)
	{
		for (EntityVariationTemplateWrapper next = template; next != null; next = FindNextVariation(list, template))
		{
			template = next;
		}

		return template;
	}

	/// <summary>
	/// First wrapper with the id, hidden ones included.
	/// </summary>
	public static EntityVariationTemplateWrapper GetVariation(List<EntityVariationTemplateWrapper> list, string id)
	{
		return list.Find(v => v.id == id);
	}
	
	/// <summary>
	/// Visible variation of the same type one level up; the template must not be null.
	/// </summary>
	public static EntityVariationTemplateWrapper FindNextVariation(List<EntityVariationTemplateWrapper> list, EntityVariationTemplateWrapper template)
	{
		return FindVariationByTypeAndLevel(list, template.type, template.level + 1);
	}

	/// <summary>
	/// First wrapper with this type and level. Hidden ones are returned only when canReturnHidden
	/// is true.
	/// </summary>
	public static EntityVariationTemplateWrapper FindVariationByTypeAndLevel(List<EntityVariationTemplateWrapper> list, string type, int level, bool canReturnHidden = false)
	{
		return list.Find(b => b.type == type && b.level == level && (canReturnHidden || b.hideInShop == 0));
	}

	/// <summary>
	/// Returns the distinct types of level-1, non-hidden variations that list ownerType and whose
	/// owner-level and castle-level requirements are met. The castle level comes from
	/// profile.GetCommandCenterLevel. Example: a variation needing owner level 3 is offered at
	/// owner level 3 but not at 2.
	/// </summary>
	public static List<string> FindEligibleVariationTypes(List<EntityVariationTemplateWrapper> list, string ownerType,int ownerLevel,UserProfile profile)
	{
		int castleLevel = profile.GetCommandCenterLevel();
		List<string> resultsList = new List<string>();
		foreach (EntityVariationTemplateWrapper tmp in list)
		{
			// Only gather one level, i.e those at the lowest level
			if (tmp.level == 1 && tmp.ownerTypes.Contains(ownerType))
			{ 
				if(tmp.requiredOwnerLevel <= ownerLevel)
				{
					if (tmp.requiredCastleLevel <= castleLevel)
					{
						if (tmp.hideInShop == 0)
						{
							string type = tmp.type;
							if (!resultsList.Contains(type))
							{
								resultsList.Add(type);
							}
						}
					}
				}
			}
		}
		
		return resultsList;
	}
	
	public EntityVariationTemplateWrapper FindLowestLevelVariationToUnlock(BuildingTemplate building)
	{
		return FindLowestLevelVariationToUnlock(buildingVariations, building.type);
	}

	public EntityVariationTemplateWrapper FindLowestLevelVariationToUnlock(TroopTemplate troop)
	{
		return FindLowestLevelVariationToUnlock(troopVariations, troop.type);
	}

	/// <summary>
	/// Among visible level-1 variations for ownerType, returns the one with the smallest
	/// requiredOwnerLevel, and ties keep the earliest in the list. The player's current levels are
	/// not checked.
	/// </summary>
	private EntityVariationTemplateWrapper FindLowestLevelVariationToUnlock(List<EntityVariationTemplateWrapper> list, string ownerType)
	{
		EntityVariationTemplateWrapper result = null;
		foreach (EntityVariationTemplateWrapper tmp in list)
		{
			// Only gather one level, i.e those at the lowest level
			if (tmp.level == 1 && tmp.ownerTypes.Contains(ownerType) && tmp.hideInShop == 0)
			{ 
				if (result == null)
				{
					result = tmp;
				}
				else
				{
					if (tmp.requiredOwnerLevel < result.requiredOwnerLevel)
					{
						result = tmp;
					}
				}
			}
		}
		return result;
	}
	
	// Troops
	
	public EntityVariationTemplateWrapper GetTroopVariationById(string id)
	{
		return GetVariation(troopVariations, id);
	}

	/// <summary>
	/// Returns null when the id is unknown or no visible variation exists one level up.
	/// </summary>
	public EntityVariationTemplateWrapper GetNextLevelTroopVariationById(string id)
	{
		EntityVariationTemplateWrapper nextTroopVariation = null;
		EntityVariationTemplateWrapper currentTroopVariation = GetTroopVariationById(id);
		if (currentTroopVariation != null)
		{
			nextTroopVariation = FindNextVariation(troopVariations, currentTroopVariation);
		}
		return nextTroopVariation;
	}

	/// <summary>
	/// Uses the troop's type and level as the owner type and owner level.
	/// </summary>
	public List<string> FindEligibleTroopVariationTypes(TroopTemplate troopTemplate, UserProfile profile)
	{
		return FindEligibleVariationTypes(troopVariations, troopTemplate.type, troopTemplate.level, profile);
	}

	public EntityVariationTemplateWrapper FindTroopVariationByTypeAndLevel(string type, int level)
	{
		return FindVariationByTypeAndLevel(troopVariations, type, level);
	}
	
	
	public BonusBundleTemplate FindBonusBundleTemplate(string id)
	{
		foreach (BonusBundleTemplate tmp in bonusBundles)
		{
			if (tmp.id == id)
			{
				return tmp;
			}
		}
		return null;
	}

	public HomelandTemplate FindHomelandById(string id)
	{
		return homelands.Find(h => h.id == id);
	}

	public ClanPerkTemplate FindClanPerkById(string id)
	{
		return clanPerks.Find(p => p.id == id);
	}

	private List<int> _memberActivityTimeSteps;
	/// <summary>
	/// Parsed once from allianceMemberActivitySteps; later changes to globalSettings are not picked
	/// up.
	/// </summary>
	public List<int> GetMemberActivityTimeSteps()
	{
		if (_memberActivityTimeSteps == null)
		{
			_memberActivityTimeSteps = StringUtils.SplitToIntByComma(globalSettings.allianceMemberActivitySteps);
		}
		return _memberActivityTimeSteps;
	}
	
	/// <summary>
	/// A null energy list gives null, as does an unknown id.
	/// </summary>
	public EnergyTemplate FindEnergyTemplate(string id)
	{
		if (energy != null)
		{
			foreach(EnergyTemplate e in energy)
			{
				if (e.id == id)
				{
					return e;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Reads settings through GameManager.instance.gameConfig, not this instance. When now is in
	/// [start, end), the active territory war template exists, and it is either not whitelisted or
	/// this clan is on the whitelist, the result is DENiedNone if the UserChoosesConquestOrWar flag
	/// is on, and DENiedBattle otherwise. Every other case gives DENiedNotification.
	/// </summary>
	public DeclareTypeTO CheckActiveWarTypeWhenNotInWar()
	{
		long now = ServerTime.GetInstance().GetCurrentTimeLong();
		bool territoryWarNow = (now >= GameManager.instance.gameConfig.globalSettings.territoryWarStartUnixTime
			&& now < GameManager.instance.gameConfig.globalSettings.territoryWarEndUnixTime);

		if(territoryWarNow && !string.IsNullOrEmpty(GameManager.instance.gameConfig.globalSettings.activeTerritoryWarTemplateId))
		{
			TerritoryWarTemplate twTemplate = GetTerritoryWarTemplate(GameManager.instance.gameConfig.globalSettings.activeTerritoryWarTemplateId);
			if(twTemplate != null)
			{
				if (twTemplate.whitelisted == false || IsMyClanWhitelistedForTw())
				{
					if (FeatureEnabled(FeatureFlags.UserChoosesConquestOrWar))
					{
						return DeclareTypeTO.DENiedNone;
					}
					else
					{
						return DeclareTypeTO.DENiedBattle;
					}
				}

			}
		}
		return DeclareTypeTO.DENiedNotification;
	}

	/// <summary>
	/// Compares the profile's clan id with each whitelist entry and returns on the first match.
	/// </summary>
	public bool IsMyClanWhitelistedForTw()
	{
		string myClanId = GameManager.instance.profile.GetClanId();
		foreach (TerritoryWarWhitelistedClanTemplate tw in whitelistedClans)
		{
			if (tw.clanId == myClanId)
			{
				return true;
			}
		}
		return false;
	}

	private Dictionary<string, TerritoryWarTemplate> _twConfig;

	/// <summary>
	/// A null or empty key returns null before any build. The dictionary is filled with
	/// Dictionary.Add, which throws ArgumentException if two territory war templates share an id.
	/// </summary>
	public TerritoryWarTemplate GetTerritoryWarTemplate(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return null;
		}

		if (_twConfig == null)
		{
			_twConfig = new Dictionary<string, TerritoryWarTemplate>();
			foreach (TerritoryWarTemplate twtemp in territoryWars)
			{
				_twConfig.Add(twtemp.id, twtemp);
			}
		}

		if (_twConfig.ContainsKey(key))
		{
			return _twConfig[key];
		}

		return null;
	}

	/// <summary>
	/// Returns the first armistice with now strictly between startTime and endTime. When
	/// ArmisticeOnlyAppliesToWhitelist is on, the armistice applies only if this clan is
	/// whitelisted; one that does not apply is skipped and later ones are still checked.
	/// </summary>
	public ArmisticeTemplate GetActiveArmistice()
	{
		long now = ServerTime.GetInstance().GetCurrentTimeLong();
		foreach (ArmisticeTemplate t in armistices)
		{
			if (now > t.startTime && now < t.endTime)
			{
				bool applyArmistice = true;

				bool useWhitelish = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ArmisticeOnlyAppliesToWhitelist);
				if (useWhitelish)
				{
					applyArmistice = GameManager.instance.gameConfig.IsMyClanWhitelistedForTw();
				}

				if (applyArmistice == true)
				{
					return t;
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Keeps the scales for warTemplateId, sorted ascending by castleLevel; the last one whose
	/// castleLevel does not exceed castleLevel wins, with 1.0 when none qualifies. Example: (1,
	/// 1.0), (5, 1.5), (10, 2.0) give 1.5 at castle 7 and 1.0 at castle 0.
	/// </summary>
	public float CalcTerritoryWarPointMultiplier(int castleLevel, string warTemplateId)
	{
		float result = 1.0f;

		List<TerritoryWarPointScale> twpsl = new List<TerritoryWarPointScale>();

		if (gameConfigTo.territoryWarPointScale != null)
		{
		foreach (TerritoryWarPointScale twps in gameConfigTo.territoryWarPointScale)
		{
				if (twps.territoryWarTemplateId == warTemplateId)
				{
					twpsl.Add(twps);
				}
			}
		}

		twpsl.Sort(SortScales);

		foreach (TerritoryWarPointScale twps in twpsl)
		{
			if (twps.castleLevel <= castleLevel)
			{
				result = twps.multiplier;
			}
		}

		return result;
	}

	private int SortScales(TerritoryWarPointScale x, TerritoryWarPointScale y)
	{
		return x.castleLevel.CompareTo(y.castleLevel);
	}

	public RewardTokenTemplate FindRewardTokenById(string tokenId)
	{
		foreach (RewardTokenTemplate t in rewardTokens)
		{
			if (t.id == tokenId)
			{
				return t;
			}
		}
		return null;
	}

	List<BadgeTemplate> _badges = null;
	/// <summary>
	/// A separate list copied from gameConfigTo.badges and sorted ascending by minXpLevel, so the
	/// source list keeps its order. FindBadgeForXpLevel relies on this sort.
	/// </summary>
	public List<BadgeTemplate> badges
	{
		get
		{
			if(_badges == null)
			{
				List<BadgeTemplate> tmpList = gameConfigTo.badges;
				_badges = new List<BadgeTemplate>();
				foreach (BadgeTemplate tmp in tmpList)
				{
					_badges.Add(tmp);
				}
				
				_badges.Sort((BadgeTemplate a, BadgeTemplate b) => a.minXpLevel.CompareTo(b.minXpLevel));
			}
			return _badges;
		}
	}

	/// <summary>
	/// Walks the sorted badges and returns the last one whose minXpLevel is no higher than level.
	/// Example: minimums 1, 10 and 20 at level 15 give the badge with minimum 10. A level below the
	/// lowest minimum gives null.
	/// </summary>
	public BadgeTemplate FindBadgeForXpLevel(int level)
	{
		BadgeTemplate result = null;
		foreach (BadgeTemplate tmp in badges)
		{
			if (level >= tmp.minXpLevel)
			{
				result = tmp;
			}
			else
			{
				// Return the badge for the previous (highest) XP level
				break;
			}
		}
		return result;
	}
	
	/// <summary>
	/// Maps hero type to a Dictionary&lt;int, HeroTemplate&gt; keyed by hero level, stored as
	/// object and built by CacheHeroByTypeAndLevel.
	/// </summary>
	private Dictionary<string, object> heroByTypeAndLevelCache = null;
	/// <summary>
	/// Returns null for a null type, an unknown type, or a missing level.
	/// </summary>
	public HeroTemplate FindHeroByTypeAndLevel(string heroType, int heroLevel)
	{
		if(heroByTypeAndLevelCache == null){
			CacheHeroByTypeAndLevel();
		}
		
		HeroTemplate foundHero = null;
		if(heroType != null){
			object heroLevelsObj = null;
			heroByTypeAndLevelCache.TryGetValue(heroType, out heroLevelsObj);
			if(heroLevelsObj != null) {
				Dictionary<int, HeroTemplate> heroLevels = heroLevelsObj as Dictionary<int, HeroTemplate>;
				heroLevels.TryGetValue(heroLevel, out foundHero);
			}
		}
		return foundHero;
	}

	/// <summary>
	/// Returns the highest hero level for the type, with no check on shop visibility, unlike
	/// FindMaxLevelTroop.
	/// </summary>
	public HeroTemplate FindMaxHeroByTypeAndLevel(string heroType)
	{
		if (heroByTypeAndLevelCache == null) {
			CacheHeroByTypeAndLevel();
		}

		HeroTemplate highestLevelHero = null;
		if (heroType != null) {
			object heroLevelsObj = null;
			heroByTypeAndLevelCache.TryGetValue(heroType, out heroLevelsObj);
			if (heroLevelsObj != null) {
				Dictionary<int, HeroTemplate> heroLevels = heroLevelsObj as Dictionary<int, HeroTemplate>;
				int highestLevel = -1;
				foreach (KeyValuePair<int, HeroTemplate> kvp in heroLevels) {
					if (highestLevel < kvp.Key) {
						highestLevel = kvp.Key;
						highestLevelHero = kvp.Value;
					}
				}
			}
		}
		
		return highestLevelHero;
	}

	/// <summary>
	/// The macro must exactly match, case included, one entry of the comma list in
	/// deepLinkValidMacros.
	/// </summary>
	public bool IsValidDeepLinkMacro(string deepLinkMacro)
	{
		string[] arrayDeepLinks = StringUtils.SplitByComma(globalSettings.deepLinkValidMacros);
		if (arrayDeepLinks.Length > 0 && arrayDeepLinks.Contains(deepLinkMacro))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Indexes gameConfigTo.heroes directly, sharing objects with heroById. A repeated type and
	/// level keeps the later list entry.
	/// </summary>
	private void CacheHeroByTypeAndLevel()
	{
		heroByTypeAndLevelCache = new Dictionary<string, object>();
		foreach (HeroTemplate template in gameConfigTo.heroes)
		{
			Dictionary<int, HeroTemplate> levelsDict;
			if (heroByTypeAndLevelCache.ContainsKey(template.heroType))
			{	
				levelsDict = heroByTypeAndLevelCache[template.heroType] as Dictionary<int, HeroTemplate>;
			}
			else 
			{
				heroByTypeAndLevelCache[template.heroType] = levelsDict = new Dictionary<int, HeroTemplate>();
			}
			levelsDict[template.heroLevel] = template;
		}
	}
	
	/// <summary>
	/// A null conversions list gives null, as does an unknown id.
	/// </summary>
	public ConversionTemplate FindConversionTemplate(string conversionId)
	{
		if (gameConfigTo.conversions != null)
		{
			foreach (ConversionTemplate template in gameConfigTo.conversions)
			{
				if (template.id == conversionId)
				{
					return template;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Converts the setting from minutes, so 90 gives 1 hour 30 minutes.
	/// </summary>
	public TimeSpan GlobalPackCooldownTimeSpan
	{
		get
		{
			return TimeSpan.FromMinutes(gameConfigTo.globalSettings.globalPackCooldownInMins);
		}
	}

	/// <summary>
	/// Needs both the feature flag and an eventIndicatorABGroup above zero.
	/// </summary>
	public bool EventIndicatorEnabled()
	{
		return FeatureEnabled(FeatureFlags.EventInidicator) && (gameConfigTo.globalSettings.eventIndicatorABGroup > 0);
	}

	public bool EventIndicatorForPTEnabled()
	{
		return EventIndicatorEnabled() && FeatureEnabled(FeatureFlags.EventInidicatorForPT);
	}

	/// <summary>
	/// An override of 1 or more forces global chat on, 0 defers to the GlobalChat feature flag, and
	/// any negative value forces it off.
	/// </summary>
	public bool GlobalChatEnabled()
	{
		if(gameConfigTo.globalSettings.globalChatFeatureFlagOverride >= 1)
		{
			return true;
		}
		else if(gameConfigTo.globalSettings.globalChatFeatureFlagOverride == 0)
		{
			return FeatureEnabled(FeatureFlags.GlobalChat);
		}

		return false;
	}

	/// <summary>
	/// Reads gachaRewards through GameManager.instance.gameConfig, not this instance, and returns
	/// every reward with a matching gachaId in list order.
	/// </summary>
	public List<GachaRewardTemplate> GetVideoGachaRewards(string id)
	{
		List<GachaRewardTemplate> returnRewards = new List<GachaRewardTemplate>();
		foreach (GachaRewardTemplate r in GameManager.instance.gameConfig.gachaRewards)
		{
			if (r.gachaId == id)
			{
				returnRewards.Add(r);
			}
		}
		return returnRewards;
	}

	/// <summary>
	/// All three must hold: the feature flag is on, the ad AB group setting is above zero, and the
	/// profile's video-ads setting is enabled.
	/// </summary>
	public bool IsVideoGachaEnabled()
	{
		return FeatureEnabled(FeatureFlags.EnableFyber) && 
			globalSettings.fyberABGroup > 0 && 
			GameManager.instance.profile.Settings.fyberVideoAds;
	}

}
