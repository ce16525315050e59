/*
 * Holds one player's account state on the client and converts it to and from the server's transfer
 * objects. PopulateFromTransferObject fills it from a PlayerStateTO, and PopulateToTransferObject
 * or CreateTO write it back. In between, gameplay calls change resources, troops, heroes, clan
 * membership, shields, onboarding flags, leagues, energy, gacha claims and bundle packs. Premium,
 * gas and gold amounts live in fields here. Liquid, solid and every other resource type, along
 * with troop caps and buildings, are delegated to world.tilemap, so most of those calls need world
 * to be set first. Configuration comes from GameManager.instance.gameConfig, and time comes from
 * ServerTime, throughout.
 */
using com.torvinex.panda.proto;
using Pathfinding.Serialization.JsonFx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>
/// One profile object per player; the tournament populate methods fill a lighter copy used for
/// other players in contest rooms.
/// </summary>
public class UserProfile
{
    /// <summary>
    /// Creates every list and dictionary up front so the loaders can append to them without null
    /// checks. PopulateFromTransferObject, for example, calls rewardTokens.Add, UnknownPerks.Add
    /// and ownedTroops[...] directly.
    /// </summary>
    public UserProfile()
    {
        Level = new UserXPLevel();
        Perks = new UserPerks();
        Collectables = new UserCollectables();
        RoosterTimes = new RoosterTimes();
        Settings = new ProfileSettingsTO();
        // This device-based default lasts only until a loaded profile carries its own settings,
        // because PopulateFromTransferObject then replaces the whole Settings object.
        Settings.energySaving = PandaDevice.IsLowPerformance;
        // The loop takes the first five values of ResourceTypes in declaration order and gives
        // each a zero Cost. A sixth enum value would get no entry.
        int numResourceTypes = 5; // yuck
        resourceByType = new List<Cost>(numResourceTypes);
        Array resourceTypes = Enum.GetValues(typeof(ResourceTypes));
        for (int i = 0; i < numResourceTypes; ++i)
        {
            resourceByType.Add(new Cost(0, (ResourceTypes)resourceTypes.GetValue(i)));
        }
        ownedTroops = new Dictionary<string, OwnedTroop>();
        donatedTroops = new List<TroopDonation>();
        NodeProgression = new NodeProgression();
        rewardTokens = new List<string>();
        onboardingFlags = new List<string>();
        shieldPurchases = new List<ShieldPurchaseTO>();
        ContestResults = new List<ContestResultTO>();
        bundlePacks = new List<BundlePack>();
        claimedVirals = new List<string>();
        ownedHeroes = new Dictionary<string, OwnedHero>();
        gachaClaims = new List<GachaClaimDetails>();
        MutedClides = new List<string>();
        UnknownPerks = new List<PersonalPerkTO>();
        PerkRepository = new PersonalPerkRepository();
        // PerkApplicator shares the same repository instance as PerkRepository, so perks added
        // while loading are visible to it without further wiring.
        PerkApplicator = new PerkApplicator(PerkRepository);
        VideoGachaClaimTimes = new List<long>();
        _skillPoints = new UserSkillPoints();
    }

    public enum UserProfileType
    {
        Unknown = 0,
        BattleNode = 1,
    }

    /// <summary>
    /// Tags is set only by PopulateFromTransferObject and stays null on profiles that never loaded
    /// one; HasTag treats null as no tags.
    /// </summary>
    public List<string> Tags { get; private set; }
    public UserXPLevel Level { get; private set; }

    public ProfileSettingsTO Settings { get; private set; }

    /// <summary>
    /// Static alias used by the resource methods to route the premium currency to
    /// premiumResourceQuantity instead of the tilemap storages.
    /// </summary>
    private static ResourceTypes premiumResource = ResourceTypes.Premium;

    /// <summary>
    /// Last item id handed out. It is loaded from and saved to to.world.nextItemId, and NextItemId
    /// increments it before returning.
    /// </summary>
    private int _nextItemId;
    /// <summary>
    /// Premium, gas and gold are held only in these three fields. Liquid and solid amounts are
    /// never stored here; they are read from the tilemap storages.
    /// </summary>
    private int premiumResourceQuantity;
    private int gasResourceQuantity;
    private int goldResourceQuantity;
        
    private string _username;
    /// <summary>
    /// The setter raises OnUserNameChanged on every assignment, including each load from a transfer
    /// object and the simulator name, even when the value is unchanged.
    /// </summary>
    public string username
    {
        get { return _username; }
        set
        {
            _username = value;
            if (OnUserNameChanged != null) OnUserNameChanged();
        }
    }

    public string clide;
    
    // Tutorial AB test
    public long lastLoginTime;
    public long lastActiveTime;
    /// <summary>
    /// Server audit end time. synchronizeDefendedBattles heals only damage from attacks logged
    /// after this moment.
    /// </summary>
    public long lastAuditEndTime;
    public int tutorialABGroup;
    public int nodeABGroup;

    public int troopsDonated;
    public int totalBoosts;
    public long totalLottery;
    public int sessionsWithoutTraining;
    public int sessionsWithoutBattle;
    public NodeProgression SeenNodeProgression;
    public Node LastWorldMapNode;
    public UserPerks Perks { get; private set; }

    /// <summary>
    /// Keyed by troop type. Entries can exist with a count of zero and a level of -1, because
    /// GetOrCreateOwnedTroop inserts one for any type that is merely queried.
    /// </summary>
    private Dictionary<string, OwnedTroop> ownedTroops;
    
    public UserCollectables Collectables { get; private set; }

    public int honour;



    public string Homeland = "default";
    public string canvasSizeId;
    
    /// <summary>
    /// Absolute expiry of the player's shield. Remaining protection is this minus server time, so a
    /// past value gives a negative TimeSpan.
    /// </summary>
    private DateTime shieldTime;

    private List<Cost> resourceByType; // WARNING: indexed by ResourceTypes!

    /// <summary>
    /// In-memory set of processed push notification timestamps. It is never written to a transfer
    /// object, so it starts empty each session.
    /// </summary>
    private HashSet<string> processedNotifications = new HashSet<string>();

    /// <summary>
    /// Pending donated troops waiting in the portal. Only donations not yet used are loaded, and
    /// SpendDonatedTroops empties the list after an attack uses them.
    /// </summary>
    private List<TroopDonation> donatedTroops;
    private Clan clan;
    public DateTime LastTroopRequestTime;

    public NodeProgression NodeProgression { get; private set; }

    /// <summary>
    /// When the player joined the current clan. It is compared with the war start time to decide
    /// war eligibility and the territory-war cooldown.
    /// </summary>
    private DateTime clanJoinedTime;
    public string TerritoryNodeSelection;

    public int BestLeagueStreak;
    public RoosterTimes RoosterTimes { get; private set; }

    public List<string> MutedClides { get; private set; }

    public GameWorld world;

    /// <summary>
    /// Positive once lotteryTime is in the past. MadePurchase resets lotteryTime to now.
    /// </summary>
    public System.TimeSpan TimeSinceLotteryTime
    {
        get { return ServerTime.GetInstance().GetCurrentTime() - lotteryTime; }
    }

    public System.TimeSpan TimeSinceLotteryPackTime
    {
        get { return ServerTime.GetInstance().GetCurrentTime() - lotteryPackTime; }
    }

    private List<string> rewardTokens;


    /// <summary>
    /// Role in the clan. It defaults to MEMBER until it is loaded, set by JoinClan, or changed by
    /// SetClanRole.
    /// </summary>
    private ClanRoleTO clanRole = ClanRoleTO.MEMBER;

    /// <summary>
    /// Keyed by reward id. GetValidUnclaimedRewards counts only entries that are neither expired
    /// nor broken.
    /// </summary>
    public Dictionary<string, BaseRewardNotificationItem> unclaimedRewards = new Dictionary<string, BaseRewardNotificationItem>();

    /// <summary>
    /// Replaced wholesale on every synchronizeDefendedBattles call, so it only ever reflects the
    /// last list the server sent.
    /// </summary>
    public List< BattleOutcome > defendedBattles;

    /// <summary>
    /// Onboarding flags are stored as strings of integers. A value of zero or more is persistent,
    /// -1 to -999 lasts for one session, and -1000 or lower is never saved and never cleared by
    /// ClearSessionFlags.
    /// </summary>
    private List<string> onboardingFlags;

    /// <summary>
    /// Permission bit field from the server. The bit with value 1 is read by IsLoggingUser and the
    /// bit with value 2 by IsAdmin.
    /// </summary>
    private int permissionsFlag;
    private DateTime creationTime;

    /// <summary>
    /// Holds at most one entry per shield id, because BuyShield updates the purchase time of an
    /// existing entry instead of adding another.
    /// </summary>
    private List<ShieldPurchaseTO> shieldPurchases;
    public List<ContestResultTO> ContestResults;
    public ActivePersonalContest activePersonalContest;

    private List<BundlePack> bundlePacks;

    public bool lottery;

    public List<string> claimedVirals;

    public DateTime lotteryTime;

    public UserProfileType ProfileType { get; set; }

    /// <summary>
    /// Territory-war energy. It belongs to a single war id and is null until loaded or created for
    /// a war; every energy query checks that it matches the war asked about.
    /// </summary>
    private EnergyState energy = null;

    /// <summary>
    /// League enrolment fields. They are loaded from the profile, overwritten by
    /// OnEnrollLeagueNotification, and saved back in PopulateToTransferObject.
    /// </summary>
    private bool enrolledInLeague;
    private string leagueRoomId;
    private string leagueTemplateId;
    private DateTime leagueStartTime;
    public ActiveLeague activeLeague;
    public int LeagueStreak;

    /// <summary>
    /// One claim record per gacha template. Loading appends to this list, and UpdateGachaClaimTime
    /// adds one for an unseen gacha id.
    /// </summary>
    private List<GachaClaimDetails> gachaClaims;

    /// <summary>
    /// Set only when a purchase matches a bundle pack that already has unlock details. The
    /// starter-pack cooldown is measured from this time.
    /// </summary>
    private DateTime lotteryPackTime;

    private Dictionary<string, OwnedHero> ownedHeroes;
    /// <summary>
    /// Actions waiting for the next RunCanvasCallbacks. Each runs once, and then the list is
    /// replaced.
    /// </summary>
    private List<Action> canvasCallbacks = new List<Action>();

    public readonly PerkApplicator PerkApplicator;
    public PersonalPerkRepository PerkRepository { get; private set; }
    /// <summary>
    /// Perks whose type and level the current config does not know. They are kept as raw transfer
    /// objects and appended unchanged when saving, so the server still receives them.
    /// </summary>
    List<PersonalPerkTO> UnknownPerks;

    private UserSkillPoints _skillPoints;
    /// <summary>
    /// Created lazily. The cost table and perk repository are attached the first time
    /// SkillPointCosts is still null, so the config must be loaded before the first access.
    /// </summary>
    public UserSkillPoints SkillPoints
    {
        get
        {
            if (_skillPoints == null)
            {
                _skillPoints = new UserSkillPoints();
            }
            if (_skillPoints.SkillPointCosts == null)
            {

                _skillPoints.PerkRepository = PerkRepository;
                _skillPoints.SkillPointCosts = GameManager.instance.gameConfig.skillPointCosts;
            }

            return _skillPoints;

        }
    }
    public List<long> VideoGachaClaimTimes { get; private set; }


    /// <summary>
    /// Created on first read and dropped by JoinClan and LeaveClan, so a new clan starts with fresh
    /// feed state.
    /// </summary>
    private ClanFeedState clanFeedState;

    /// <summary>
    /// Hash of the IAP config that bundlePacks was last built from. It starts at 0, so the first
    /// CreateBundlePacks with a non-null hash always builds, unless the config hash is 0.
    /// </summary>
    private int currentPackHash;
    /// <summary>
    /// Pack currently offered to the player. CreateBundlePacks clears it on rebuild, and
    /// GetActivePackTemplate clears it once ShouldShowStarterPack fails.
    /// </summary>
    private InAppPurchaseTemplate _activePackTemplate;
    /// <summary>
    /// Key handed to StringUtils.CreateStringBuilder when ShouldShowStarterPack collects its
    /// logging reasons.
    /// </summary>
    private const string SHOW_START_PACK = "SHOW_START_PACK";

    public event Action OnUserNameChanged;

    public event Action OnFlagsChanged;

    public event Action OnTroopsChanged;
    public event Action OnLeagueChanged;
    public event Action<OwnedTroop, string> OnTroopVariationUpgraded;
    public event GachaClaimedEvent OnGachaClaimedChanged;
    public event OnPlayerMutedEvent OnPlayerMuted;
    public event Action OnMadePurchase;
    public event Action OnUnlockStarterPack;

    public bool HasUsername()
    {
        return IsValidUserName(username);
    }

    /// <summary>
    /// A valid name is non-null with at least two characters: "A" fails and "Al" passes. Characters
    /// are not checked.
    /// </summary>
    public static bool IsValidUserName(string name)
    {
        return name != null && name.Length >= 2;
    }

    /// <summary>
    /// Returns the name unchanged when valid, and otherwise the localized fallback for
    /// "NoUsername".
    /// </summary>
    public static string GetDisplayUserName(string name)
    {
        if (IsValidUserName(name))
        {
            return name;
        }
        return Lang.GetString("NoUsername");
    }

    public ClanFeedState ClanFeedState
    {
        get
        {
            if (clanFeedState == null)
            {
                clanFeedState = new ClanFeedState();
            }
            return clanFeedState;
        }
    }

    /// <summary>
    /// Add all configured heroes to the player's owned heroes, so they can be bought + upgraded on the edit bar
    /// </summary>
    private void AddHeroes()
    {
        // Fills in a blank OwnedHero for every configured hero type not already owned. Existing
        // entries, such as loaded ones, are left as they are.
        List<HeroTemplate> heroTemplates = GameManager.instance.gameConfig.gameConfigTo.heroes;

        foreach (HeroTemplate ht in heroTemplates)
        {
            if (!ownedHeroes.ContainsKey(ht.heroType))
            {
                ownedHeroes[ht.heroType] = new OwnedHero(ht.heroType);
            }
        }
    }

    /// <summary>
    /// Builds a local canvas profile with no server data. It gives ten of every level-one troop
    /// visible in the shop, debug donations, all heroes and a fixed set of reward tokens.
    /// </summary>
    public void PopulateEmptySimulatorProfile()
    {
        Settings.advancedMode = true;
        // The world must exist and point back to this profile before AddTroop and the resource
        // calls, which go through world.tilemap.
        world = new GameWorld(new WorldSetup(TileWorldMode.Canvas));
        world.ownersProfile = this;
        username = "Simulator Player";

        foreach (string type in GameManager.instance.gameConfig.FindAllTroopTypes())
        {
            TroopTemplate template =
                GameManager.instance.gameConfig.FindTroopByTypeAndLevel(type, NumberConsts.LEVEL_ONE);
            if (template != null && template.hideInShop == 0)
            {
                AddTroop(type, 10);
            }
        }

        DebugDonateTroops();
        AddHeroes();

        AddRewardToken("token_ninja");
        AddRewardToken("token_commander");
        AddRewardToken("token_ram");
        AddRewardToken("token_archer");
        AddRewardToken("tk_hea");
        AddRewardToken("tk_oni");
        AddRewardToken("tk_mas");
        AddRewardToken("tk_archertower");
    }

    /// <summary>
    /// Copies a full server state into this profile. When dettached is true the clan comes from
    /// GetDettachedClan, so ClanHandler's own clan lookup is not consulted and the war-populating
    /// branch is skipped. Lists such as rewardTokens, onboardingFlags, claimedVirals, gachaClaims
    /// and VideoGachaClaimTimes are appended to, not cleared.
    /// </summary>
    public void PopulateFromTransferObject(PlayerStateTO to, bool dettached = false)
    {
        if (to.world != null)
        {
            // The item id counter is taken only when the state includes world data; otherwise it
            // keeps its previous value.
            _nextItemId = to.world.nextItemId;
        }

        clide = to.profile.clide;
        username = to.profile.username;
        Tags = to.profile.tags;
        honour = to.profile.trophy;
        tutorialABGroup = to.profile.tutorialABGroup;
        nodeABGroup = to.profile.nodeABGroup;
        canvasSizeId = to.profile.canvasSize;
        Homeland = to.profile.homeland;
        if (to.profileData != null && to.profileData.settings != null)
        {
            Settings = to.profileData.settings;
        }

        //Only write this if it is our first load after starting the session
        if (lastLoginTime == 0)
        {
            lastLoginTime = to.profile.lastLoginTime;
        }
        lastAuditEndTime = to.profile.auditEndTime;
        lastActiveTime = to.profile.lastActiveTime;
        
        // Server times in this method are Unix millisecond stamps, converted through DateUtils
        // into DateTime values.
        shieldTime = DateUtils.UnixTimeStampToDateTime(to.profile.shieldExpiry);
        
        clanRole = to.profile.clanRole;
        Level.PopulateFromTransferObject(to.profile);
        troopsDonated = to.profile.troopsDonated;
        totalBoosts = to.profile.totalBoosts;
        totalLottery = to.profile.lotteryTotal;
        sessionsWithoutTraining = to.profile.consecutiveSessionsWithoutTraining;
        sessionsWithoutBattle = to.profile.consecutiveSessionsWithoutBattle;
        LastTroopRequestTime = DateUtils.UnixTimeStampToDateTime(to.profile.lastTroopRequestTime);

        // Only premium, gas and gold are read from the list. Liquid and solid resources are held
        // by the tilemap storages, so entries for them are ignored here.
        foreach (ResourceTO resourceTO in to.profile.resources)
        {
            if (resourceTO.resourceType.Equals(ResourceTypeTO.PREMIUM))
            {
                premiumResourceQuantity = resourceTO.amount;
            }
            else if (resourceTO.resourceType.Equals(ResourceTypeTO.GAS))
            {
                gasResourceQuantity = resourceTO.amount;
            }
            else if (resourceTO.resourceType.Equals(ResourceTypeTO.GOLD))
            {
                goldResourceQuantity = resourceTO.amount;
            }
        }

        Collectables.PopulateFromTransferObject(to.profile);


        // Each troop entry replaces any existing OwnedTroop of that type. Types missing from the
        // TO keep their old entries.
        if (to.troops != null)
        {
            foreach (TroopTO t in to.troops)
            {
                ownedTroops[t.type] = new OwnedTroop(t.type, t.count, t.level, t.variantIds, t.activeVariantId);
            }
        }

        if (to.heroes != null)
        {
            foreach (HeroTO h in to.heroes)
            {
                ownedHeroes[h.type] = new OwnedHero(h);
            }
        }


        // Runs after the loaded heroes are inserted, so it only adds blank heroes for configured
        // types the server did not send.
        AddHeroes();

        if (to.donatedTroops != null)
        {
            foreach (TroopDonationTO donationTO in to.donatedTroops)
            {
                if (!donationTO.used)
                {
                    // Donations already marked used are dropped, so the portal holds only troops
                    // that can still be deployed.
                    ReceiveTroopDonation(TroopDonation.FromTO(donationTO));
                }
            }
        }

        if (to.clan != null)
        {
            bool newClan = false;
            if (dettached)
            {
                clan = ClanHandler.GetInstance().GetDettachedClan(to.clan);
            }
            else
            {
                // The lookup runs before GetClanForProfile, which can register the clan with
                // ClanHandler. Checking afterwards would always find the clan and skip the war
                // setup below.
                newClan = ClanHandler.GetInstance().FindClan(to.clan.id) == null;

                clan = ClanHandler.GetInstance().GetClanForProfile(to.clan);
            }

            // SetClan rewires the war status handler and recomputes clan perks from the clan
            // level.
            SetClan(clan, DateUtils.UnixTimeStampToDateTime(to.profile.clanJoinTime));

            // War data is applied only when ClanHandler had not seen this clan yet, which avoids
            // overwriting war state it already holds; contest perks are then recomputed.
            if (newClan && to.clanWar != null)
            {
                ClanHandler.GetInstance().EnsureClansPopulatedForWar(to.clanWar);
                clan.ClanWar.PopulateFromTO(to.clanWar, to.territoryWarTO, clan.clanId, true);
                RefreshContestPerks();
            }
        }

        NodeProgression.populateFromTO(to.nodeProgress);

        if (to.profileData != null)
        {

            // Tokens are appended without a duplicate check, unlike AddRewardToken.
            foreach (string rewardTokenId in to.profileData.rewardTokenIds)
            {
                rewardTokens.Add(rewardTokenId);
            }
        }

        foreach (int flag in to.profile.onboardingFlags)
        {
            // Flags arrive as integers and are kept as their decimal strings, which is the form
            // HasOnboardingFlag and AddOnboardingFlags compare against.
            onboardingFlags.Add(flag.ToString());
        }

        permissionsFlag = to.profile.permissions;
        creationTime = DateUtils.UnixTimeStampToDateTime(to.profile.createdTime);

        // Shield purchase history is replaced, not merged, so only the server's list survives.
        shieldPurchases = new List<ShieldPurchaseTO>();
        shieldPurchases.AddRange(to.profile.shieldBuyTimes);

        ContestResults = to.contestResults;
        activePersonalContest = ActivePersonalContest.BuildFromTO(to.playerTournamentTO);

        lottery = to.profile.lottery;
        lotteryTime = DateUtils.UnixTimeStampToDateTime(to.profile.lotteryTime);
        lotteryPackTime = DateUtils.UnixTimeStampToDateTime(to.profile.lotteryPackTime);
        // The packs must exist before the stored unlock details below can be attached to them by
        // IAP id.
        CreateBundlePacks();

        // A details record whose IAP id matches no current pack is dropped, and it will not be
        // written back on the next save.
        if (to != null && to.profileData != null)
        {
            foreach (StarterPackDetailsTO packTO in to.profileData.starterPacks)
            {
                foreach (BundlePack pack in bundlePacks)
                {
                    if (packTO.inAppPurchaseId == pack.Id)
                    {
                        pack.SetDetails(packTO);
                    }
                }
            }
        }

        if (to.profile.claimedViralIds != null && to.profile.claimedViralIds.Count > 0)
        {
            claimedVirals.AddRange(to.profile.claimedViralIds);
        }

        if (to.profile.energy != null)
        {
            energy = new EnergyState();
            energy.PopulateFromTo(to.profile.energy);
        }

        enrolledInLeague = to.profile.enrolledInLeague;
        leagueRoomId = to.profile.leagueRoomId;
        leagueTemplateId = to.profile.currentLeagueId;
        leagueStartTime = DateUtils.UnixTimeStampToDateTime(to.profile.leagueStartTime);
        // activeLeague is created only when a league room id is present; otherwise any previous
        // instance stays.
        if (leagueRoomId != null)
        {
            activeLeague = new ActiveLeague(this);
        }
        LeagueStreak = to.profile.currentLeagueStreakScore;
        BestLeagueStreak = to.profile.maxLeagueStreakScore;

        if (gachaClaims == null)
        {
            gachaClaims = new List<GachaClaimDetails>();
        }

        if (to != null && to.profileData != null)
        {
            foreach (GachaClaimTimeTO gachaClaimTime in to.profileData.gachaClaimTimes)
            {
                Logger.Log($"Adding gacha claim '{gachaClaimTime}'");
                gachaClaims.Add(new GachaClaimDetails(gachaClaimTime));
            }

            // Each claimed prize id is matched to its reward template, and ClaimPrize is called on
            // every claim record for the gacha the template belongs to. For example, prize "p1"
            // whose template has gachaId "g1" marks "p1" on the record for "g1". Ids not found in
            // the config are ignored.
            foreach (string gachaPrize in to.profileData.claimedGachaRewardIds)
            {
                foreach (GachaRewardTemplate rewardTemplate in GameManager.instance.gameConfig.gachaRewards)
                {
                    if (rewardTemplate.id == gachaPrize)
                    {
                        foreach (GachaClaimDetails gcd in gachaClaims)
                        {
                            if (gcd.claimTime.gachaTemplateId == rewardTemplate.gachaId)
                            {
                                gcd.ClaimPrize(gachaPrize);
                            }
                        }
                    }
                }
            }
        }


        // Perks found in the config go into the repository. Perks not found are kept in
        // UnknownPerks so PopulateToTransferObject can send them back unchanged.
        foreach (PersonalPerkTO ppto in to.personalPerks)
        {
            PersonalPerkDiffTemplate appliedPerk = GameManager.instance.gameConfig.personalPerks.FindPerkByTypeAndLevel(ppto.type, ppto.level);

            if (appliedPerk != null)
            {
                PerkRepository.Add(appliedPerk);
            }
            else
            {
                UnknownPerks.Add(ppto);
                Logger.WarnCh("PersonalPerk", "Couldn't add perk of type '" + ppto.type + "' to user.");
            }
        }
        // Goes through the SkillPoints property, so the cost table and repository are attached
        // before the skill point data is read.
        SkillPoints.PopulateFromTransferObject(to.profile);
        if (to.profileData != null)
        {
            VideoGachaClaimTimes.AddRange(to.profileData.videoGachaClaimTimes);
        }
    }

    /// <summary>
    /// Fills only the fields shown in contest rooms. The clan is a bare Clan holding just an id and
    /// name, not one registered with ClanHandler.
    /// </summary>
    public void PopulateFromPlayerTournamentTO(PlayerTournamentTO to)
    {
        clide = to.clide;
        username = to.username;
        Level.PopulateFromPlayerTournamentTO(to);

        if (to.clanId != null)
        {
            clan = new Clan();
            clan.clanId = to.clanId;
            clan.clanName = to.clanName;
        }
        else
        {
            clan = null;
        }

        activePersonalContest = ActivePersonalContest.BuildFromTO(to);
    }

    /// <summary>
    /// Refreshes the contest from a room update. The same contest id updates the existing object in
    /// place; a different id, or no contest yet, builds a new one.
    /// </summary>
    public void UpdateFromPlayerTournamentTO(PlayerTournamentTO to)
    {
        if (activePersonalContest == null)
        {
            activePersonalContest = ActivePersonalContest.BuildFromTO(to);
            Logger.WarnCh("Contests", "Wierd! activePersonalContest was null when we got the room!?");
        }
        else
        {
            if (activePersonalContest.helper.template.id == to.contestId)
            {
                activePersonalContest.PopulateFromTO(to);
            }
            else
            {
                activePersonalContest = ActivePersonalContest.BuildFromTO(to);
            }
        }
    }

    /// <summary>
    /// Writes this player's contest view into the given object, or into a new one when null is
    /// passed, and returns it.
    /// </summary>
    public PlayerTournamentTO PopulateToPlayerTournamentTO(PlayerTournamentTO to = null)
    {
        if (to == null)
        {
            to = new PlayerTournamentTO();
        }

        to.clide = clide;
        to.username = username;
        if (clan != null)
        {
            to.clanId = clan.clanId;
            to.clanName = clan.clanName;
        }
        else
        {
            to.clanId = null;
            to.clanName = null;
        }

        // With no active contest, the contest id, room and score fields of a reused object keep
        // whatever values they had.
        if (activePersonalContest != null)
        {
            to.contestId = activePersonalContest.helper.template.id;
            to.tournamentRoomId = activePersonalContest.roomId;
            to.score = activePersonalContest.GetCurrentPoints();
        }

        return to;
    }


    public bool HasTag(string tag)
    {
        //Tags will only be null on debug users
        bool result = Tags != null && Tags.Contains(tag);
        return result;
    }

    /// <summary>
    /// True only when the player joined before the current war started and the war is in progress.
    /// In a territory war, a join that falls inside the territory cooldown also excludes the
    /// player.
    /// </summary>
    public bool IsInEligibleClanWar
    {
        get
        {
            bool result = JoinedClanBeforeWarStart && clan != null &&
                          clan.ClanWar.Status == ClanWarStatusTO.IN_PROGRESS;

            if (result && IsInActiveTerritoryWar() && IsInTerritoryWarCooldown())
            {
                result = false;
            }

            return result;
        }
    }

    /// <summary>
    /// True when the clan join time plus the territory war template's join cooldown lands after the
    /// war's start. For example, joining at 10:00 with a 24-hour cooldown puts the player in
    /// cooldown for a war that starts at 09:00 the next day.
    /// </summary>
    private bool IsInTerritoryWarCooldown()
    {
        if (clan != null)
        {
            var clanWar = clan.ClanWar;
            if (clanWar != null)
            {
                var twID = clanWar.TerritoryWarTemplateId;
                if (!String.IsNullOrEmpty(twID))
                {
                    var twTemplate = GameManager.instance.gameConfig.GetTerritoryWarTemplate(twID);
                    if (twTemplate != null)
                    {
                        DateTime joinClanTime = this.GetClanJoinTime();
                        long cooldownDurationMillis = twTemplate.joinClanCooldownMilliseconds;

                        if (joinClanTime.AddMilliseconds(cooldownDurationMillis) > clanWar.StartTime)
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Measures from the globally active territory war template, not from the clan's current war.
    /// The result goes negative once the cooldown has passed, and is zero with no clan, no active
    /// template id or no template.
    /// </summary>
    public TimeSpan TimeUntilCanDeclareTerritoryWar()
    {
        if (clan != null)
        {
            var twID = GameManager.instance.gameConfig.globalSettings.activeTerritoryWarTemplateId;
            if (!String.IsNullOrEmpty(twID))
            {
                var twTemplate = GameManager.instance.gameConfig.GetTerritoryWarTemplate(twID);
                if (twTemplate != null)
                {
                    DateTime joinClanTime = this.GetClanJoinTime();
                    long cooldownDurationMillis = twTemplate.joinClanCooldownMilliseconds;
                    var timeUntilCanFight = joinClanTime.AddMilliseconds(cooldownDurationMillis) - ServerTime.GetInstance().GetCurrentTime();
                    return timeUntilCanFight;
                }
            }
        }

        return TimeSpan.Zero;
    }

    /// <summary>
    /// True for an in-progress clan contest, or otherwise for any personal enrolment reported by
    /// ActiveContest.
    /// </summary>
    public bool IsInContest
    {
        get
        {
            bool inContest = clan != null && clan.ActiveContest != null &&
                             clan.ActiveContest.GetContestStatus() == ContestStatusTO.IN_PROGRESS;
            if (!inContest)
            {
                inContest = ActiveContest.GetActiveEnrollment() != null;
            }
            
            return inContest;
        }
    }


    /// <summary>
    /// True when the clan's war is preparing or in progress and the join time is not later than the
    /// war's start. Joining at exactly the start time still counts.
    /// </summary>
    public bool JoinedClanBeforeWarStart
    {
        get
        {
            if (clan != null)
            {
                return (clan.ClanWar.Status == ClanWarStatusTO.IN_PROGRESS ||
                        clan.ClanWar.Status == ClanWarStatusTO.PREPARING) &&
                       !(clanJoinedTime.CompareTo(clan.ClanWar.StartTime) > 0);
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Appends to the lists of the given object, so it expects fresh lists; CreateTO supplies a new
    /// PlayerStateTO. Profile scalars come from toProfileTO, and the sections owned by other
    /// classes are written by their own populate calls.
    /// </summary>
    public void PopulateToTransferObject(PlayerStateTO to)
    {
        to.profile = toProfileTO();
        to.troops.AddRange(toTroopTO());
        to.heroes.AddRange(ToHeroTO());
        if (to.profileData == null)
        {
            to.profileData = new ProfileDataTO();
        }

        to.profileData.rewardTokenIds.AddRange(rewardTokens);
        // Homeland and canvas size are written here, after toProfileTO has built the ProfileTO.
        to.profile.homeland = Homeland;
        to.profile.canvasSize = canvasSizeId;

        foreach (TroopDonation donation in donatedTroops)
        {
            to.donatedTroops.Add(donation.CreateTO(clide));
        }

        if (to.world != null)
        {
            // nextItemId is written only when the caller supplied world data to carry it.
            to.world.nextItemId = _nextItemId;
        }

        NodeProgression.PopulateToTransferObject(to);

        if (clan != null)
        {
            var clanTO = new ClanTO();
            to.clan = clan.PopulateToTO(clanTO);
        }

        foreach (BundlePack bp in bundlePacks)
        {
            if (bp.Details != null)
            {
                // Only packs that have unlock details are saved. This mirrors
                // PopulateFromTransferObject, which reattaches them by IAP id.
                to.profileData.starterPacks.Add(bp.Details);
            }
        }

        to.profile.lottery = lottery;
        if (energy != null)
        {
            to.profile.energy = energy.CreateTo();
        }

        to.profile.enrolledInLeague = enrolledInLeague;
        to.profile.leagueRoomId = leagueRoomId;
        to.profile.currentLeagueId = leagueTemplateId;
        to.profile.leagueStartTime = DateUtils.DateTimeToUnixMSTimestamp(leagueStartTime);
        to.profile.currentLeagueStreakScore = LeagueStreak;
        to.profile.maxLeagueStreakScore = BestLeagueStreak;

        PerkTransportObjectSerializer perkObjectSerializer = new PerkTransportObjectSerializer();

        to.personalPerks.AddRange(perkObjectSerializer.CreatePerkToList(PerkRepository));
        // Perks the config did not recognise at load time are sent back as they were received.
        to.personalPerks.AddRange(UnknownPerks);

        SkillPoints.PopulateToTransferObject(to.profile);
    }

    /// <summary>
    /// Builds a fresh state object so the appends in PopulateToTransferObject start from empty
    /// lists.
    /// </summary>
    public PlayerStateTO CreateTO()
    {
        PlayerStateTO profileTO = new PlayerStateTO();

        PopulateToTransferObject(profileTO);
        return profileTO;
    }

    /// <summary>
    /// Builds the flat profile record. The order of resources is liquid, solid, premium, gas, gold.
    /// </summary>
    public ProfileTO toProfileTO()
    {
        ProfileTO result = new ProfileTO();
        result.clide = clide;
        result.username = username;
        result.tutorialABGroup = tutorialABGroup;
        result.nodeABGroup = nodeABGroup;
        result.lastTroopRequestTime = DateUtils.DateTimeToUnixMSTimestamp(LastTroopRequestTime);

        result.trophy = honour;
        result.shieldExpiry = DateUtils.DateTimeToUnixMSTimestamp(shieldTime);
        result.troopsDonated = troopsDonated;
        result.totalBoosts = totalBoosts;
        result.lotteryTotal = totalLottery;
        result.consecutiveSessionsWithoutTraining = sessionsWithoutTraining;
        result.consecutiveSessionsWithoutBattle = sessionsWithoutBattle;

        Collectables.PopulateToTransferObject(result);
        Level.PopulateToTransferObject(result);
        if (clan != null)
        {
            result.clanName = clan.GetName();
        }

        // Liquid and solid amounts are read from the tilemap's spendable totals. Without a world
        // or tilemap the amount is left unset, and an entry is still added.
        List<ResourceTypes> resourceTypes = new List<ResourceTypes>() {ResourceTypes.Liquid, ResourceTypes.Solid};
        foreach (ResourceTypes type in resourceTypes)
        {
            var resourceTO = new ResourceTO();
            resourceTO.resourceType = ResourceTypesUtil.ToTransferObject(type);
            if (world != null &&  world.tilemap != null)
            {
                resourceTO.amount = world.tilemap.GetAmountAvailableToSpend(type);
            }

            result.resources.Add(resourceTO);
        }

        // Premium, gas and gold come from the local fields, since the tilemap does not hold them.
        var premiumResourceTO = new ResourceTO();
        premiumResourceTO.resourceType = ResourceTypeTO.PREMIUM;
        premiumResourceTO.amount = premiumResourceQuantity;
        result.resources.Add(premiumResourceTO);
        
        var gasResourceTO = new ResourceTO();
        gasResourceTO.resourceType = ResourceTypeTO.GAS;
        gasResourceTO.amount = gasResourceQuantity;
        result.resources.Add(gasResourceTO);
        
        var goldResourceTO = new ResourceTO();
        goldResourceTO.resourceType = ResourceTypeTO.GOLD;
        goldResourceTO.amount = goldResourceQuantity;
        result.resources.Add(goldResourceTO);
        
        result.shieldBuyTimes.AddRange(shieldPurchases);

        return result;
    }

    /// <summary>
    /// One HeroTO per owned hero, including the blank heroes added by AddHeroes.
    /// </summary>
    public List<HeroTO> ToHeroTO()
    {
        List<HeroTO> heroTos = new List<HeroTO>();
        foreach (var ownedHero in ownedHeroes)
        {
            heroTos.Add(ownedHero.Value.PopulateToTO());
        }

        return heroTos;
    }

    /// <summary>
    /// Includes every entry in ownedTroops, so types created only by a lookup are sent with count
    /// 0. GetOwnedTroopTOs filters those out.
    /// </summary>
    public List<TroopTO> toTroopTO()
    {
        List<TroopTO> troopTOs = new List<TroopTO>();
        foreach (var ownedTroopPair in ownedTroops)
        {
            TroopTO to = new TroopTO();
            OwnedTroop ownedTroop = ownedTroopPair.Value;
            to.level = ownedTroop.GetLevel();
            to.type = ownedTroop.GetTroopType();
            to.count = ownedTroop.GetCount();

            foreach (EntityVariationTemplateWrapper variationW in ownedTroop.GetVariations())
            {
                to.variantIds.Add(variationW.id);
            }

            if (ownedTroop.GetActiveVariation() != null)
            {
                to.activeVariantId = ownedTroop.GetActiveVariation().id;
            }

            troopTOs.Add(to);
        }
        return troopTOs;
    }
    
    /// <summary>
    /// Interlocked.Increment returns the incremented value. A loaded counter of 41 hands out 42,
    /// leaves the field at 42, and 42 is saved back.
    /// </summary>
    public int NextItemId()
    {
        return Interlocked.Increment(ref _nextItemId);
    }



    /// <summary>
    /// Positive premium, gas and gold amounts go to the fields, and every other type is put into
    /// tilemap storage. A negative amount of another type becomes a spend that honours forceSpend.
    /// world and world.tilemap must be set.
    /// </summary>
    public void AddResource(ResourceTypes resourceType, int amount, bool carriedIn = false,
        float currencyValue = 0f, bool forceSpend = false)
    {
        if (resourceType == premiumResource)
        {
            premiumResourceQuantity += amount;


            // Premium is the only balance clamped here: a balance of 5 with amount -8 ends at 0
            // rather than -3.
            premiumResourceQuantity = Math.Max(premiumResourceQuantity, 0);
            // currencyValue is converted to hundredths and added to totalLottery. A value of 4.99
            // adds Convert.ToInt64(499.0) = 499, and the default 0 adds nothing.
            totalLottery += Convert.ToInt64(currencyValue * 100);

            world.tilemap.ChangedResource(premiumResource);
        }
        else if (resourceType == ResourceTypes.Gas)
        {
            gasResourceQuantity += amount;
            world.tilemap.ChangedResource(ResourceTypes.Gas);
        }
        else if (resourceType == ResourceTypes.Gold)
        {
            goldResourceQuantity += amount;
            world.tilemap.ChangedResource(ResourceTypes.Gold);
        }
        else
        {
            // Zero or positive amounts are distributed among storages; a negative amount is spent
            // from them as its magnitude.
            if (amount >= 0)
            {
                world.tilemap.DistributeResourceAmongStorages(resourceType, amount);
            }
            else
            {
                SpendResource(resourceType, -amount, forceSpend);
            }
        }
    }

    /// <summary>
    /// Spendable amount. For storage-held types this comes from the tilemap's amount available to
    /// spend, which can differ from the amount shown by GetResourceForDisplay.
    /// </summary>
    public int GetResource(ResourceTypes resourceType)
    {
        if (resourceType == premiumResource)
        {
            return premiumResourceQuantity;
        }
        
        if (resourceType == ResourceTypes.Gas)
        {
            return gasResourceQuantity;
        }
        
        if (resourceType == ResourceTypes.Gold)
        {
            return goldResourceQuantity;
        }

        return world.tilemap.GetAmountAvailableToSpend(resourceType);
    }

    /// <summary>
    /// Same routing as GetResource, except storage-held types use the tilemap's display amount.
    /// </summary>
    public int GetResourceForDisplay(ResourceTypes resourceType)
    {
        if (resourceType == premiumResource)
        {
            return premiumResourceQuantity;
        }
        
        if (resourceType == ResourceTypes.Gas)
        {
            return gasResourceQuantity;
        }

        if (resourceType == ResourceTypes.Gold)
        {
            return goldResourceQuantity;
        }

        return world.tilemap.GetAmountAvailableToDisplay(resourceType);
    }

    /// <summary>
    /// Premium, gas and gold have no storage cap and report 0. Only tilemap-held types return their
    /// total storage capacity.
    /// </summary>
    public int GetResourceCap(ResourceTypes resourceType)
    {
        if (resourceType == premiumResource)
        {
            return 0;
        }
        
        if (resourceType == ResourceTypes.Gas)
        {
            return 0;
        }
        
        if (resourceType == ResourceTypes.Gold)
        {
            return 0;
        }

        return world.tilemap.GetTotalResourceStorageCap(resourceType);
    }

    public int GetPremiumResourceAmount()
    {
        return premiumResourceQuantity;
    }

    /// <summary>
    /// Subtracts without clamping, so the balance can go below zero, then notifies the tilemap so
    /// listeners see the change.
    /// </summary>
    public void SpendPremiumResourceAmount(int amount)
    {
        premiumResourceQuantity -= amount;
        world.tilemap.ChangedResource(premiumResource);
    }

    /// <summary>
    /// Direct subtraction for premium, gas and gold, none of them clamped. Other types are taken
    /// from the storages, and forceSpend is passed through to the tilemap.
    /// </summary>
    public void SpendResource(ResourceTypes resource, int amount, bool forceSpend = false)
    {
        if (resource == premiumResource)
        {
            premiumResourceQuantity -= amount;
            world.tilemap.ChangedResource(premiumResource);
        }
        else if (resource == ResourceTypes.Gas)
        {
            gasResourceQuantity -= amount;
            world.tilemap.ChangedResource(ResourceTypes.Gas);
        }
        else if (resource == ResourceTypes.Gold)
        {
            goldResourceQuantity -= amount;
            world.tilemap.ChangedResource(ResourceTypes.Gold);
        }
        else
        {
            world.tilemap.SpendResourceFromStorages(resource, amount, forceSpend);
        }
    }



    /// <summary>
    /// Cost-based variant. Unlike the amount overload, it does not clamp premium, adds nothing to
    /// totalLottery, and hands negative storage amounts straight to
    /// DistributeResourceAmongStorages.
    /// </summary>
    public void AddResource(Cost cost)
    {
        if (cost.resource == premiumResource)
        {
            premiumResourceQuantity += cost.amount;
            world.tilemap.ChangedResource(premiumResource);
        }
        else if (cost.resource == ResourceTypes.Gas)
        {
            gasResourceQuantity += cost.amount;
            world.tilemap.ChangedResource(ResourceTypes.Gas);
        }
        else if (cost.resource == ResourceTypes.Gold)
        {
            goldResourceQuantity += cost.amount;
            world.tilemap.ChangedResource(ResourceTypes.Gold);
        }
        else
        {
            world.tilemap.DistributeResourceAmongStorages(cost.resource, cost.amount);
        }
    }

    /// <summary>
    /// Cost-based spend. Storage-held types are always spent with forceSpend false.
    /// </summary>
    public void SpendResource(Cost cost)
    {
        if (cost.resource == premiumResource)
        {
            premiumResourceQuantity -= cost.amount;
            world.tilemap.ChangedResource(premiumResource);
        }
        else if (cost.resource == ResourceTypes.Gas)
        {
            gasResourceQuantity -= cost.amount;
            world.tilemap.ChangedResource(ResourceTypes.Gas);
        }
        else if (cost.resource == ResourceTypes.Gold)
        {
            goldResourceQuantity -= cost.amount;
            world.tilemap.ChangedResource(ResourceTypes.Gold);
        }
        else
        {
            world.tilemap.SpendResourceFromStorages(cost.resource, cost.amount, false);
        }
    }

    public int GetTroopCap()
    {
        return world.tilemap.GetTroopCap();
    }

    public int GetSpellCap()
    {
        return world.tilemap.GetSpellCap();
    }

    /// <summary>
    /// Falls back to level 1 when no world or tilemap is loaded, for example on a detached profile.
    /// </summary>
    public virtual int GetCommandCenterLevel()
    {
        if (world != null && world.tilemap != null)
        {
            return world.tilemap.GetCommandCenterLevel();
        }

        return 1;
    }

    /// <summary>
    /// Returns 0 without a world or tilemap, so callers see no bonus.
    /// </summary>
    public int GetWpBonusFromBuildings()
    {
        if (world != null && world.tilemap != null)
        {
            return world.tilemap.GetWpBonusFromBuildings();
        }

        return 0;
    }

    /// <summary>
    /// Returns a neutral multiplier of 1 without a world or tilemap, so skill XP is left unscaled.
    /// </summary>
    public float GetSkillXpMultiplierFromBuildings()
    {
        if (world != null && world.tilemap != null)
        {
            return world.tilemap.GetSkillXpMultiplierFromBuildings();
        }

        return 1;
    }

    public int FindEntitiesCountOfType(string typeid)
    {
        return world.tilemap.FindEntitiesCountOfType(typeid);
    }

    /// <summary>
    /// Sums each troop's cap count, the housing space it uses, rather than its raw count. Null
    /// entries are logged and skipped.
    /// </summary>
    public int GetTroopCount()
    {
        int count = 0;
        foreach (var kvp in ownedTroops)
        {
            OwnedTroop ownedTroop = kvp.Value;
            if (ownedTroop == null)
            {
                Logger.ErrorCh("gamelogic", ErrorCode.GAMELOGIC_ERROR, "Owned troop " + kvp.Key + " is null");
                continue;
            }

            count += ownedTroop.GetCapCount();
        }

        return count;
    }

    /// <summary>
    /// Same walk as GetTroopCount, summing spell space instead.
    /// </summary>
    public int GetSpellSpaceUsed()
    {
        int spaceUsed = 0;
        foreach (var kvp in ownedTroops)
        {
            OwnedTroop ownedTroop = kvp.Value;
            if (ownedTroop == null)
            {
                Logger.ErrorCh("gamelogic", ErrorCode.GAMELOGIC_ERROR, "Owned troop " + kvp.Key + " is null");
                continue;
            }

            spaceUsed += ownedTroop.GetSpellCapCount();
        }

        return spaceUsed;
    }

    /// <summary>
    /// Uses GetOrCreateOwnedTroop, so asking about an unknown type adds an empty entry with count
    /// 0.
    /// </summary>
    public int GetTroopTypeCount(string troopType)
    {
        OwnedTroop ownedTroop = GetOrCreateOwnedTroop(troopType);
        return ownedTroop.GetCount();
    }

    /// <summary>
    /// Takes the count from the owned entry first, then removes the matching troop figures from the
    /// village display when a world exists.
    /// </summary>
    public void RemoveTroop(string troopType, int quantity, bool donating = false)
    {
        OwnedTroop ownedTroop = GetOrCreateOwnedTroop(troopType);
        ownedTroop.Spend(quantity);

        if (world != null)
        {
            world.RemoveVisualTroop(troopType, quantity, donating);
        }
    }

    /// <summary>
    /// Iterating the dictionary while calling RemoveTroop works because every key already exists,
    /// so GetOrCreateOwnedTroop never inserts during the loop.
    /// </summary>
    public void RemoveAllTroops()
    {
        foreach (var kvp in ownedTroops)
        {
            RemoveTroop(kvp.Key, kvp.Value.GetCount());
        }
    }

    /// <summary>
    /// Tells the battle how many of each troop are available, keyed by the template id of the
    /// player's current upgrade level. Types whose level has no template are logged and left out.
    /// </summary>
    public void ApplyTroopCountsToBattle(BattleManager battle)
    {
        foreach (var kvp in ownedTroops)
        {
            OwnedTroop ownedTroop = kvp.Value;
            string troopType = ownedTroop.GetTroopType();
            int troopLevel = GetTroopTypeUpgradeLevel(troopType);
            TroopTemplate template = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troopType, troopLevel);
            if (template != null)
            {
                battle.SetTroopTypeAvailable(template.id, ownedTroop.GetCount());
            }
            else
            {
                Logger.ErrorCh("gamelogic", ErrorCode.GAMELOGIC_ERROR, "Troop type " + troopType + " level " + troopLevel + " not found");
            }
        }
    }

    /// <summary>
    /// Adds to the count, creating the entry if needed, and raises OnTroopsChanged once per call.
    /// </summary>
    public void AddTroop(string trooptype, int quantity)
    {
        OwnedTroop ownedTroop = GetOrCreateOwnedTroop(trooptype);
        ownedTroop.Add(quantity);
        OnTroopsChanged?.Invoke();
    }

    public void AddTroop(string trooptype)
    {
        AddTroop(trooptype, 1);
    }

    /// <summary>
    /// New entries start with count 0, level -1, and no variants and no active variant.
    /// </summary>
    private OwnedTroop GetOrCreateOwnedTroop(string trooptype)
    {
        if (!ownedTroops.ContainsKey(trooptype))
        {
            OwnedTroop t = new OwnedTroop(trooptype, 0, -1, null, null);
            ownedTroops[trooptype] = t;
        }

        return ownedTroops[trooptype];
    }

    /// <summary>
    /// Overwrites the count instead of adding, then raises OnTroopsChanged.
    /// </summary>
    public void SetTroopCount(string trooptype, int quantity)
    {
        OwnedTroop ownedTroop = GetOrCreateOwnedTroop(trooptype);
        ownedTroop.Set(quantity);
        OnTroopsChanged?.Invoke();
    }

    /// <summary>
    /// This seems to get outcomes for defence.
    /// </summary>
    /// <param name="battleResults">List of BattleResultTO as decoded from protobuf</param>
    public void synchronizeDefendedBattles(List<BattleResultTO> battleResults)
    {
        // Rebuilds the defence history from the server list and collects the distinct buildings
        // destroyed in attacks after the last audit. For example, attacks after the audit that
        // destroyed buildings [3,7] and [7,9] give [3,7,9], which are set to one health.
        defendedBattles = new List<BattleOutcome>();
        List<int> needHealed = new List<int>();
        foreach (BattleResultTO resultTO in battleResults)
        {
            BattleOutcome battle = new BattleOutcome();
            battle.PopulateFromTransferObject(resultTO);
            defendedBattles.Add(battle);

            // Attacks at or before lastAuditEndTime are assumed to be reflected already in the
            // saved layout, so their destroyed buildings are not touched.
            if (resultTO.attackTime.CompareTo(lastAuditEndTime) > 0)
            {
                foreach (int theID in resultTO.buildingsDestroyed)
                {
                    if (!needHealed.Contains(theID))
                    {
                        needHealed.Add(theID);
                    }
                }
            }
        }

        if (needHealed.Count > 0)
        {
            world.tilemap.SetBuildingsToOneHealth(needHealed);
        }
    }

    private void TakeResourceFromBuilding(ResourceTypes resourceType, int buildingId, int quantity)
    {
        this.world.tilemap.TakeResourceFromBuilding(resourceType, buildingId, quantity);
    }

    /**
	* This is needed because we do some bookkeeping as an attacker that has to be carefully replicated
	* while rehearsing an action
	*/
    public void ProcessBattleOutcomeAsAttacker(BattleOutcome outcome)
    {
        // Walks the first five ResourceTypes values, the same range the constructor fills. Each
        // stolen amount goes through AddResource, so premium loot is clamped and storage types are
        // distributed.
        for (int i = 0; i < 5; ++i)
        {
            int amount = outcome.GetTotalResourceStolen((ResourceTypes)i);
            AddResource((ResourceTypes)i, amount, true);

            // Balances are read after each add, so the analytics event for each currency reports
            // the totals including that loot.
            var liquid = GetResource(ResourceTypes.Liquid);
            var essence = GetResource(ResourceTypes.Solid);

            string name = ((ResourceTypes)i).ToString().ToLower();
            Analytics.TrackEvent("ResourceCollect", new Dictionary<string, object>()
            {
                {"currency", name},
                {"amount", (double) amount},
                {"currency_given_category", "StealResource"},
                {"ige_essence_balance", liquid},
                {"ige_jade_balance", essence},
                {"ige_gas_balance", GetResource(ResourceTypes.Gas)},
                {"ige_gold_balance", GetResource(ResourceTypes.Gold)},
            });
        }

        GameConfig gameConfig = GameManager.instance.gameConfig;
        // Hero ids in troopsSpent are skipped because heroes are not held in ownedTroops.
        foreach (string mover in outcome.troopsSpent.Keys)
        {
            if (gameConfig.IsHeroTemplate(mover))
                continue;

            // The spent key is a template id. It is resolved to its template so the count can be
            // removed by troop type, and unknown ids are ignored.
            TroopTemplate troopTemplate = gameConfig.getTroopTemplate(mover, true);

            if (troopTemplate != null)
            {
                RemoveTroop(troopTemplate.type, outcome.troopsSpent[mover]);
            }
        }

        foreach (SpentCampTO camp in outcome.spentBonusCamps.Values)
        {
            SpendBonusCamp(camp);
        }

        // Trophies are added before the clan is credited and clamped afterwards. The clan receives
        // the raw attackTrophiesEarned even when honour then floors at 0, for example honour 10
        // with -15 earned.
        honour += outcome.attackTrophiesEarned;

        //Check for Guild, and send for Ongoing Clan Wars
        Clan clan = GetClan();

        if (clan != null)
        {
            clan.AddPointsFromOwnBattle(outcome.attackTrophiesEarned, outcome.attackWarPointsEarned, this);
        }

        if (honour < 0)
        {
            honour = 0;
        }

        // Donated troops are used all together, so the whole portal list is cleared and the
        // visuals are resynced.
        if (outcome.spentDonatedAttackingTroops)
        {
            SpendDonatedTroops();
        }

        int xpGainFromAttack = XPGainConversions.GetXPGainForBattleOutcome(outcome);
        if (xpGainFromAttack != 0)
        {
            Level.AddXP(xpGainFromAttack);               
        }

        // A stolen collectable is added only if it is not already owned. Completing its group can
        // show a claim toast and send a completion event.
        if (outcome.stolenCollectable != null && outcome.stolenCollectable.collectable != null)
        {
            Collectable stolenCollectable = outcome.stolenCollectable.collectable;
            if (!Collectables.OwnsCollectable(stolenCollectable))
            {
                Collectables.AddCollectable(stolenCollectable);
                CollectableGroup group = GameManager.instance.gameConfig.GetCollectableGroupById(stolenCollectable.group);
                if (GameConfigHelper.CanClaimRewardByProfile(group, this))
                {
                    string content = "claim_collection_reward";
                    string title = Lang.GetString(content, new Dictionary<string, string> { { "name", GameConfigHelper.GetLocalName(group) } });
                    AlertToast.AddToRootUI(title);

                    Analytics.TrackEvent("Collection.Complete", new Dictionary<string, object>() { { "item_id", group.id } });
                }

            }


        }

        // For analytics, 50 percent completion or more counts as a win.
        if (outcome.percentageComplete >= 50)
        {
            Analytics.TrackEvent("WonBattle");
        }
        else
        {
            Analytics.TrackEvent("LostBattle");
        }

        // Earning at least one star enrolls the player in a league when LeagueHelper requires it.
        if (outcome.stars > 0)
        {
            LeagueHelper.EnrollIfRequired();
        }

        ApplyHeroDamage(outcome.heroDamageAttack);

        if (IsInActiveLeagueThatContributesToStreak())
        {
            // The streak moves by the war points earned and never drops below 0; the best streak
            // only rises. For example, streak 4 with -6 points becomes 0, and the best stays at
            // its old value.
            LeagueStreak = Math.Max(LeagueStreak + outcome.attackWarPointsEarned, 0);
            BestLeagueStreak = Math.Max(BestLeagueStreak, LeagueStreak);
        }

        // Skill XP is processed only when the EarningSkillXP feature flag is on.
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.EarningSkillXP))
        {
            SkillPoints.ProcessBattleOutcomeAsAttacker(outcome);
        }

    }

    /// <summary>
    /// A null list is ignored; otherwise each bonus camp is spent in turn.
    /// </summary>
    public void SpendBonusCamps(List<SpentCampTO> camps)
    {
        if (camps != null)
        {
            foreach (SpentCampTO camp in camps)
            {
                SpendBonusCamp(camp);
            }
        }
    }

    /// <summary>
    /// Empties the troops of the bonus camp building with this id.
    /// </summary>
    public void SpendBonusCamp(SpentCampTO camp)
    {
        world.tilemap.SpendCampTroops(camp.buildingId);
    }

    private string ResourcesDebugString()
    {
        return "" + GetResource(ResourceTypes.Liquid) + " / " + GetResourceCap(ResourceTypes.Liquid) +
               " liquid and  " + GetResource(ResourceTypes.Solid) + " / " + GetResourceCap(ResourceTypes.Solid) +
               " solid";
    }

    /// <summary>
    /// Compares against the spendable amount. For example, 300 spendable liquid against a cost of
    /// 300 returns true.
    /// </summary>
    public bool CanAfford(Cost cost)
    {
        int resAmount = GetResource(cost.resource);
        return resAmount >= cost.amount;
    }

    //
    // Troop Methods
    //
    
    public void UpgradeTroopType(string type, int level)
    {
        // Sets the level directly, creating the entry if the type was not owned.
        OwnedTroop ownedTroop = GetOrCreateOwnedTroop(type);
        ownedTroop.LevelupTo(level);
    }

    /// <summary>
    /// The variation's owning troop is the first type in its ownerTypes list.
    /// OnTroopVariationUpgraded fires only when LevelUpVariationByType reports success.
    /// </summary>
    public void UpgradeTroopVariation(string variationType)
    {
        EntityVariationTemplateWrapper variationTemplate = GameManager.instance.gameConfig.FindTroopVariationByTypeAndLevel(variationType, NumberConsts.LEVEL_ONE);
        if (variationTemplate != null && variationTemplate.ownerTypes.Count > 0)
        {
            var ownerType = variationTemplate.ownerTypes[0];

            OwnedTroop ownedTroop = GetOrCreateOwnedTroop(ownerType);
            bool result = ownedTroop.LevelUpVariationByType(variationType);
            if (result)
            {
                OnTroopVariationUpgraded?.Invoke(ownedTroop, variationType);
            }
        }
    }

    public int GetTroopTypeUpgradeLevel(string type)
    {
        // Creates an empty entry for unknown types, so their level reads as -1.
        OwnedTroop ownedTroop = GetOrCreateOwnedTroop(type);
        return ownedTroop.GetLevel();
    }

    public TroopTemplate GetCurrentTroopTemplate(string type)
    {
        int currentLevel = GetTroopTypeUpgradeLevel(type);
        return GameManager.instance.gameConfig.FindTroopByTypeAndLevel(type, currentLevel);
    }

    /// <summary>
    /// Looks up the template one level above the current one. It returns null when no such level is
    /// configured.
    /// </summary>
    public TroopTemplate GetNextLevelTroopTemplate(string type)
    {
        int currentLevel = GetTroopTypeUpgradeLevel(type);
        return GameManager.instance.gameConfig.FindTroopByTypeAndLevel(type, currentLevel + 1);
    }

    /// <summary>
    /// Returns the first owned troop's copy of this variation, in dictionary order, or null when
    /// none holds it.
    /// </summary>
    public EntityVariationTemplateWrapper GetCurrentTroopVariationByType(string variationType)
    {
        EntityVariationTemplateWrapper variationTemplate = null;
        foreach(OwnedTroop ownedTroop in ownedTroops.Values)
        {
             variationTemplate = ownedTroop.GetVariationOfType(variationType);
            if(variationTemplate != null)
            {
                break;
            }           
        }

        return variationTemplate;
    }

    /// <summary>
    /// Next level of the owned variation, or level one of the variation when the player does not
    /// own it yet.
    /// </summary>
    public EntityVariationTemplateWrapper GetNextTroopVariationByType(string variationType)
    {
        EntityVariationTemplateWrapper nextLevelVariation = null;

        EntityVariationTemplateWrapper variationTemplate = GetCurrentTroopVariationByType(variationType);
        if (variationTemplate != null)
        {
            nextLevelVariation = GameManager.instance.gameConfig.GetNextLevelTroopVariationById(variationTemplate.id);         
        }
        else
        {
            nextLevelVariation = GameManager.instance.gameConfig.FindTroopVariationByTypeAndLevel(variationType, NumberConsts.LEVEL_ONE);
        }

        return nextLevelVariation;
    }

    /// <summary>
    /// Lists the next-level template of each owned troop that has one and is shown in the shop.
    /// </summary>
    public List<TroopTemplate> FindAllAvailableNextLevelTroops()
    {
        List<TroopTemplate> result = new List<TroopTemplate>();
        foreach (var kvp in ownedTroops)
        {
            string type = kvp.Key;
            OwnedTroop ownedTroop = kvp.Value;
            TroopTemplate template = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(type, ownedTroop.GetLevel() + 1);

            if (template != null && template.hideInShop == 0)
            {
                result.Add(template);
            }
        }

        return result;
    }

    /**
	* Provides a list of TroopTemplates that are owned by the user + the first levels of troops that are going to be unlocked soon in the
	* tech tree.  (i.e. there is a researcher, so you know you'll get it soon this is to aid pre-research.)
	*/
    public List<TroopTemplate> FindAllAvailableOrResearchableTroops()
    {
        // Owned troops give their current template. Each unowned shop troop then adds its
        // level-zero template, or its level-one template when it has no level zero, and the list
        // is sorted with TroopTemplate.Sort.
        List<TroopTemplate> troopTemplates = new List<TroopTemplate>();

        foreach (OwnedTroop ownedTroop in GetOwnedTroops().Values)
        {
            TroopTemplate template = ownedTroop.GetTemplate();

            if (template != null && template.hideInShop == 0)
            {
                troopTemplates.Add(template);
            }
        }

        //Purpose : To remember which troops added themselves in the first for loop. 'u' for unique. 
        List<string> uTroopTypes = new List<string>();

        // Records each type added at level zero so the level-one pass below does not list the same
        // type twice.
        foreach (TroopTemplate template in GameManager.instance.gameConfig.troopConfig.Values)
        {
            if (template.hideInShop == 0 && template.level == NumberConsts.LEVEL_ZERO &&
                GetOwnedTroopByType(template.type) == null)
            {
                uTroopTypes.Add(template.type);
                troopTemplates.Add(template);
            }
        }

        foreach (TroopTemplate template in GameManager.instance.gameConfig.troopConfig.Values)
        {
            if (template.hideInShop == 0 && template.level == NumberConsts.LEVEL_ONE &&
                GetOwnedTroopByType(template.type) == null && !uTroopTypes.Contains(template.type))
            {
                troopTemplates.Add(template);
            }
        }

        troopTemplates.Sort(delegate(TroopTemplate t1, TroopTemplate t2) { return t1.Sort(t2); });
        return troopTemplates;
    }

    /**
	 * Provides a list of TroopTemplates that are owned by the user + the first levels of troops that are being shown
	 * but that the user hasn't unlocked yet. (i.e. Village Portal shows these when requesting troops)
	 */
    public List<TroopTemplate> FindAllAvailableOrLevelOneTroops()
    {
        // Like FindAllAvailableOrResearchableTroops but without the level-one fallback. An unowned
        // type with no level-zero template is left out.
        List<TroopTemplate> troopTemplates = new List<TroopTemplate>();

        foreach (OwnedTroop ownedTroop in GetOwnedTroops().Values)
        {
            TroopTemplate template = ownedTroop.GetTemplate();

            if (template != null)
            {
                troopTemplates.Add(template);
            }
        }

        foreach (TroopTemplate template in GameManager.instance.gameConfig.troopConfig.Values)
        {
            if (template.hideInShop == 0 && template.level == NumberConsts.LEVEL_ZERO &&
                GetOwnedTroopByType(template.type) == null)
            {
                troopTemplates.Add(template);
            }
        }

        troopTemplates.Sort(delegate(TroopTemplate t1, TroopTemplate t2) { return t1.Sort(t2); });
        return troopTemplates;
    }

    public List<TroopTemplate> FindAllAvailableCurrentLevelTroops()
    {
        List<TroopTemplate> result = new List<TroopTemplate>();
        // For each level-one shop troop whose unlock token the player holds (an empty token
        // requirement always passes), lists the player's current-level template if one exists,
        // otherwise the level-one template.
        foreach (TroopTemplate template in GameManager.instance.gameConfig.troopConfig.Values)
        {
            if (template.level == NumberConsts.LEVEL_ONE && template.hideInShop == 0 &&
                HasRewardToken(template.unlockTokenRequired))
            {
                bool setResult = false;
                foreach (var kvp in ownedTroops)
                {
                    if (template.type == kvp.Key)
                    {
                        OwnedTroop ownedTroop = kvp.Value;
                        TroopTemplate currentTemplate = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(template.type, ownedTroop.GetLevel());
                        if (currentTemplate != null)
                        {
                            result.Add(currentTemplate);
                            setResult = true;
                        }
                    }
                }

                if (setResult == false)
                {
                    result.Add(template);
                }
            }
        }

        result.Sort(delegate(TroopTemplate t1, TroopTemplate t2) { return t1.Sort(t2); });
        return result;
    }

    //
    // Shield methods
    //

    public TimeSpan GetShieldRemaining()
    {
        // Negative once the shield has expired.
        return shieldTime - ServerTime.GetInstance().GetCurrentTime();
    }

    /// <summary>
    /// Shield ends this many minutes from server time. For example, 90 gives now plus 1 hour 30,
    /// replacing any longer shield already running.
    /// </summary>
    public void SetShield(int minutes)
    {
        shieldTime = ServerTime.GetInstance().GetCurrentTime() + new TimeSpan(0, minutes, 0);
    }

    /// <summary>
    /// True for any shield with under 100 days left, including an expired, negative one. Very long
    /// shields are not shown as countdowns.
    /// </summary>
    public bool ShouldShowShieldInfo()
    {
        return GetShieldRemaining().TotalDays < 100;
    }

    /// <summary>
    /// Replaces the list rather than clearing it, so a list already returned by GetDonatedTroops is
    /// left as it was.
    /// </summary>
    public void ClearTroopDonations()
    {
        donatedTroops = new List<TroopDonation>();
    }

    public void ReceiveTroopDonation(TroopDonation donation)
    {
        donatedTroops.Add(donation);
    }

    /// <summary>
    /// The tilemap is resynced only in canvas mode, the home village.
    /// </summary>
    public void EnsureVisualDonatedTroopParity()
    {
        if (world != null && world.mode == TileWorldMode.Canvas)
        {
            world.tilemap.EnsureVisualDonatedTroopParity(GetDonatedTroopTemplates());
        }
    }

    /**
	 * Gets the remaining free space in the village portal, i.e. the total capacity less the space taken up by troops currently in the portal.
	 * @return 
	 */
    public int GetFreeDonatedTroopSpace()
    {
        // For example, a capacity of 20 holding three donated troops of 2 space each leaves 14.
        return GetDonatedTroopTotalSpace() - GetSpaceTakenUpByDonatedTroops();
    }

    public int GetSpaceTakenUpByDonatedTroops()
    {
        int count = 0;
        foreach (TroopDonation donatedTroop in donatedTroops)
        {
            // Donations whose template cannot be found take up no space.
            TroopTemplate template = GameManager.instance.gameConfig.getTroopTemplate(donatedTroop.troopID, true);
            if (template != null)
            {
                count += template.spaceUsed;
            }
        }

        return count;
    }

    /**
	 * Gets the total capacity of the village portal
	 */
    public int GetDonatedTroopTotalSpace()
    {
        return world.tilemap.GetTotalDonationSpace();
    }

    /// <summary>
    /// Returns the live list, so changes made by callers affect the profile.
    /// </summary>
    public List<TroopDonation> GetDonatedTroops()
    {
        return donatedTroops;
    }

    /**
	 * Takes a list of troopDonation TOs and convert this to a list of TroopTemplates.
	 */
    public List<TroopTemplate> GetDonatedTroopTemplates()
    {
        // Donations whose template is missing are logged and left out, so the result can be
        // shorter than the donation list.
        List<TroopTemplate> templates = new List<TroopTemplate>();
        foreach (TroopDonation td in donatedTroops)
        {
            TroopTemplate tt = GameManager.instance.gameConfig.getTroopTemplate(td.troopID, true);
            if (tt != null)
            {
                templates.Add(tt);
            }
            else
            {
                Logger.ErrorCh("config", ErrorCode.TROOP_TEMPLATE_NOT_FOUND, "Couldn't find template for donated troop " + td.troopID);
            }
        }

        return templates;
    }

    public List<CampTroops> GetBonusTroops()
    {
        return world.tilemap.GetBonusTroops();
    }

    public Clan GetClan()
    {
        return clan;
    }

    // reload the aspects of the clan that can change that
    public void RefreshClan()
    {
        // Sends a GetClan request. On success the clan is rebuilt from the response, with forceTw
        // passed as false.
        if (clan != null)
        {
            GetClan cloob = new GetClan(clan.clanId);
            cloob.onSuccess = (BaseResp resp) =>
            {
                OnRefreshClanSuccess(resp, false); 
            };
            cloob.execute();
        }
    }

    /// <summary>
    /// Null without a clan or clan war.
    /// </summary>
    public TerritoryState TerritoryState
    {
        get
        {
            if (clan != null && clan.ClanWar != null)
            {
                return clan.ClanWar.TerritoryState;
            }

            return null;
        }
    }

    /// <summary>
    /// Gets or creates the clan in ClanHandler, initialises it from the response, and assigns the
    /// field directly. Join time, perks and the war status subscription are not touched by this
    /// path.
    /// </summary>
    private void OnRefreshClanSuccess(BaseResp resp, bool forceTw)
    {
        RespGetClan respGetClan = resp.respGetClan;

        Clan newClan = ClanHandler.GetInstance().FindOrCreateClan(respGetClan.clan.id, respGetClan.clan.name);
        newClan.InitFromTO(respGetClan.clan, respGetClan.clan.members, respGetClan.territoryWar, respGetClan.clanwar, forceTw);

        clan = newClan;
    }

    /// <summary>
    /// Removes the status handler from the old clan's war before adding it to the new one, so one
    /// handler stays attached. Perks are recomputed for the new clan level, or 0 with no clan.
    /// </summary>
    private void SetClan(Clan clan, DateTime joinTime)
    {
        if (this.clan != null)
        {
            var clanWar = this.clan.ClanWar;
            if (clanWar != null)
            {
                clanWar.OnStatusChanged -= ClanTournamentHelper.TriggerStatusUpdated;
            }
        }
        this.clan = clan;
        if (this.clan != null)
        {
            var clanWar = this.clan.ClanWar;
            if (clanWar != null)
            {
                clanWar.OnStatusChanged += ClanTournamentHelper.TriggerStatusUpdated;
            }
        }

        clanJoinedTime = joinTime;

        UpdatePerks();  

        // The status update fires only when this profile's clan is the same object as the main
        // profile's clan, so detached or tournament profiles do not trigger it.
        if (GameManager.instance.profile != null && (object)this.clan == (object)GameManager.instance.profile.clan)
        {
            ClanTournamentHelper.TriggerStatusUpdated();
        }
    }

    /// <summary>
    /// Recomputes perks only while in a clan; without one the perks stay as set.
    /// </summary>
    public void RefreshContestPerks()
    {
        if (clan != null)
        {
            UpdatePerks();
        }
    }

    private void UpdatePerks()
    {
        if (clan != null)
        {
            Perks.SetupForClanLevel(clan.Level);
        }
        else
        {
            Perks.SetupForClanLevel(0);
        }
    }

    /// <summary>
    /// Leaves the old clan first, resets the feed state, attaches the new clan with its join time,
    /// sets the role, and registers with the new clan last. newClan must not be null.
    /// </summary>
    public void JoinClan(Clan newClan, DateTime clanJoinTime, ClanRoleTO role)
    {
        if (clan != null)
        {
            clan.Leave(this);
        }

        clanFeedState = null;
        SetClan(newClan, clanJoinTime);
        clanRole = role;
        newClan.Join(this);
    }

    public ClanRoleTO GetClanRole()
    {
        return clanRole;
    }

    public void SetClanRole(ClanRoleTO role)
    {
        clanRole = role;
    }

    public bool isElderOrLeader()
    {
        return clanRole == ClanRoleTO.ELDER || clanRole == ClanRoleTO.LEADER;
    }

    /// <summary>
    /// A leader can promote members and elders; an elder can promote members only; a member can
    /// promote nobody. No one can promote a leader.
    /// </summary>
    public bool CanPromote(ClanMember member)
    {
        return isElderOrLeader() &&
               (clanRole == ClanRoleTO.LEADER || member.ClanRole == ClanRoleTO.MEMBER) &&
               !(member.ClanRole == ClanRoleTO.LEADER);
    }

    /// <summary>
    /// Elders and leaders can act on members; only a leader can act on elders. No role can act on a
    /// leader.
    /// </summary>
    public bool CanDemoteOrKick(ClanMember member)
    {
        return (member.ClanRole == ClanRoleTO.MEMBER && isElderOrLeader()) ||
               (member.ClanRole == ClanRoleTO.ELDER && clanRole == ClanRoleTO.LEADER);
    }

    /// <summary>
    /// Leaving uses the current server time as the join time, detaches the clan, drops pending
    /// donations and leaves the territory map.
    /// </summary>
    internal void LeaveClan()
    {
        clanFeedState = null;

        if (clan != null)
        {
            clan.Leave(this);
            SetClan(null, ServerTime.GetInstance().GetCurrentTime());
        }

        if (donatedTroops != null)
        {
            donatedTroops = new List<TroopDonation>();
        }
        TerritoryMap.LeaveCurrent();
    }

    //
    // Troop Request Time Methods
    //

    /**
	* Clears the troop request timer (i.e. allows user to request another set of troops) 
	*/
    public void ClearTroopRequestTime()
    {
        // A tick count of zero is far enough in the past that RequestedTroopsRecently returns
        // false.
        LastTroopRequestTime = new DateTime(0);
    }

    /**
	* Compares the current time with the last troop request time."requested recently" 
	* means the troop request time + the configured block minutes is not before the current time
	*/
    public bool RequestedTroopsRecently()
    {
        // With a 30-minute block and a request at 12:00, this is true through 12:30 inclusive,
        // because equality counts as recent, and false from just after 12:30.
        return LastTroopRequestTime.AddMinutes(GameManager.instance.gameConfig.globalSettings.troopRequestBlockMinutes)
            .CompareTo(ServerTime.GetInstance().GetCurrentTime()) >= 0;
    }

    /**
	* Validates the criteria for requesting troops.
	* @return A user friendly string that can be displayed to the user informing why they can't request troops
	* eg. 'you don't have an alliance' if returned string is empty then the user
	* can request troops.  Shows at most one issue at a time, irrespective of whether there
	* are multiple issues.
	*/
    public string GetRequestTroopsError()
    {
        // The checks run in this order: no clan, no usable portal, portal full, request too
        // recent. Only the first failure is reported, and success returns null.
        if (clan == null)
        {
            return Lang.GetString("RequestTroopsNoAlliance");
        }

        // A portal exists but counts as missing when its building template has no donated troop
        // capacity.
        TileEntity allianceTent = this.world.tilemap.FindEntityOfType("guildhall", OwnerType.Owner_Defence, 0);
        if (allianceTent == null || 
            allianceTent.template is BuildingTemplate && (allianceTent.template as BuildingTemplate).donatedTroopCapacity <= 0)
        {
            BuildingTemplate template = GameManager.instance.gameConfig.FindBuildingTemplateByTypeAndLevelAndMode("guildhall", NumberConsts.LEVEL_ONE, 0);
            // The level-one portal name goes into the message, with a literal fallback when that
            // template is not configured.
            string buildingName = template != null ? template.GetLocalName() : "Alliance Portal";
            return Lang.GetString("RequestTroopsNoPortal", new Dictionary<string, string>()
            {
                {"portalName", buildingName}
            });
        }

        if (GetFreeDonatedTroopSpace() <= 0)
        {
            return Lang.GetString("RequestTroopsFull");
        }

        if (RequestedTroopsRecently())
        {
            return Lang.GetString("RequestTroopsRecently");
        }

        return null;
    }

    /// <summary>
    /// Text shown on the alliance portal HUD.
    /// </summary>
    public string GetAlliancePortalHudText()
    {
        // Checks clan, then space, then cooldown. During the cooldown the HUD shows the time left
        // instead of a prompt.
        if (clan == null)
        {
            return Lang.GetString("PortalNoAlliance");
        }

        if (GetFreeDonatedTroopSpace() <= 0)
        {
            return Lang.GetString("PortalTroopsFull");
        }

        if (RequestedTroopsRecently())
        {
            DateTime nextRequestTime =
                LastTroopRequestTime.AddMinutes(GameManager.instance.gameConfig.globalSettings.troopRequestBlockMinutes);
            TimeSpan diff = nextRequestTime - ServerTime.GetInstance().GetCurrentTime();

            return DateUtils.CreateFriendlyTimeSpanString(diff, false);
        }

        return Lang.GetString("PortalRequestNow");
    }

    /// <summary>
    /// Negative once the block has passed. The cast truncates toward zero, so 89.7 seconds returns
    /// 89.
    /// </summary>
    public int GetSecondsUntilCanRequestTroops()
    {
        var nextRequestTime = LastTroopRequestTime.AddMinutes(GameManager.instance.gameConfig.globalSettings.troopRequestBlockMinutes);
        return (int)(nextRequestTime - ServerTime.GetInstance().GetCurrentTime()).TotalSeconds;
    }

    public string GetTimeStringUntilCanRequestTroops()
    {
        // Uses the same formula as GetSecondsUntilCanRequestTroops, formatted for display.
        var diff = LastTroopRequestTime.AddMinutes(GameManager.instance.gameConfig.globalSettings.troopRequestBlockMinutes) - ServerTime.GetInstance().GetCurrentTime();
        return DateUtils.CreateFriendlyTimeSpanString(diff, false);
    }

    //
    // Debug methods
    //
    public void DebugDonateTroops()
    {
        // Adds ten placeholder donations. The donor suffix comes from UnityEngine.Random.Range
        // over ints, which excludes the upper bound, so it is 0 to 9.
        for (int i = 0; i < 10; ++i)
        {
            TroopDonation td = new TroopDonation();
            td.troopID = "TRP_swordsman_1";
            td.used = false;
            var userNumber = UnityEngine.Random.Range(0, 10);
            td.DonatorClide = "asfff" + userNumber;
            td.DonatorName = "asfsfa" + userNumber;
            ReceiveTroopDonation(td);
        }
    }

    public int GetNumCarpenterSlots()
    {
        return world.tilemap.GetCarpenterSlots();
    }

    public int GetNumCarpenterSlotsUsed()
    {
        return world.tilemap.GetCarpenterSlotsUsed();
    }

    /// <summary>
    /// Returns the first defence building whose structure component names this collectable group as
    /// its prize, or null.
    /// </summary>
    public TileEntity FindEntityThatWasRewardForCollectableGroup(string collectableGroupId)
    {
        TileEntity foundEntity = null;

        List<TileEntity> buildingEntities = world.tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        foreach (TileEntity entity in buildingEntities)
        {
            StructureTileEntityComponent structure = entity.FindComponentType<StructureTileEntityComponent>();
            if (structure != null && structure.prizeFromCollection == collectableGroupId)
            {
                foundEntity = entity;
                break;
            }
        }
        return foundEntity;
    }

    /// <summary>
    /// Virtual so subclasses can count collectables differently.
    /// </summary>
    public virtual int GetQuantityOfCollectablesOwnedFromGroup(CollectableGroup collectionGroup)
    {
        return Collectables.GetNumberOfCollectablesBelongingToGroup(collectionGroup);
    }

    /// <summary>
    /// Debug helper that grants every collectable in every configured group.
    /// </summary>
    public void DebugFillCollectables()
    {
        foreach (CollectableGroup group in GameManager.instance.gameConfig.collectableGroups)
        {
            foreach (Collectable c in group.collectables)
            {
                Collectables.AddCollectable(c);
            }
        }
    }


    public int GetSmithLevel(string smithType)
    {
        return world.tilemap.GetSmithLevel(smithType);
    }

    public TileEntity GetLowestLevelEntityOfType(string typeName)
    {
        return world.tilemap.GetLowestLevelEntityOfType(typeName);
    }

    public TileEntity GetCarpenterHut()
    {
        return this.world.tilemap.GetCarpenterHut();
    }

    public TileEntity GetLowestLevelTroopCamp()
    {
        return this.world.tilemap.GetLowestLevelTroopCamp();
    }

    public TileEntity GetLowestLevelSpellCamp()
    {
        return this.world.tilemap.GetLowestLevelSpellCamp();
    }

    public TileEntity GetBlacksmithType(string type)
    {
        return this.world.tilemap.GetBlacksmithType(type);
    }

    public TileEntity GetCommandCenter()
    {
        return this.world.tilemap.commandCenter;
    }

    public void RemoveShield()
    {
        // Setting the expiry to Unix time zero puts it in the past, so GetShieldRemaining goes
        // negative; notifications are then invalidated.
        shieldTime = DateUtils.UnixTimeStampToDateTime(0);

        Notifications.Invalidate();
    }

    //
    // Reward methods
    //
    public void AddRewardToken(string rewardTokenId)
    {
        // Ignores duplicates, so granting a token twice leaves one entry.
        if (!rewardTokens.Contains(rewardTokenId))
        {
            rewardTokens.Add(rewardTokenId);
        }
    }

    /// <summary>
    /// Returns the live list, and PopulateToTransferObject copies it when saving.
    /// </summary>
    public List<string> GetRewardTokens()
    {
        return rewardTokens;
    }


    //
    // Debug methods
    //
    public void DebugFillTroops()
    {
        // Debug helper that gives 1000 of each level-one shop troop and ten placeholder donations.
        foreach (string type in GameManager.instance.gameConfig.FindAllTroopTypes())
        {
            TroopTemplate template =
                GameManager.instance.gameConfig.FindTroopByTypeAndLevel(type, NumberConsts.LEVEL_ONE);
            if (template.hideInShop == 0)
            {
                AddTroop(type, 1000);
            }
        }

        for (int i = 0; i < 10; ++i)
        {
            TroopDonation td = new TroopDonation();
            td.troopID = "TRP_archer_1";
            td.used = false;
            td.DonatorClide = "asfff";
            td.DonatorName = "asfsfa";
            ReceiveTroopDonation(td);
        }
    }

    /// <summary>
    /// Sets every configured troop type to zero, creating entries for types not yet owned.
    /// </summary>
    public void DebugClearTroops()
    {
        foreach (string type in GameManager.instance.gameConfig.FindAllTroopTypes())
        {
            SetTroopCount(type, 0);
        }
    }

    public void ApplyAddedResourcesFromBattleNodeProgress(NodeProgress progress)
    {
        // Only liquid and solid loot from a battle node is applied.
        AddResource(ResourceTypes.Liquid, progress.liquidStolen, true);
        AddResource(ResourceTypes.Solid, progress.solidStolen, true);
    }

    public bool HasRewardToken(string tokenId)
    {
        // A null or empty token id counts as held, so templates with no unlock requirement pass.
        return string.IsNullOrEmpty(tokenId) || rewardTokens.Contains(tokenId);
    }

    /// <summary>
    /// The keys are troop types, each removed by its count.
    /// </summary>
    public void SpendTroopTypes(Dictionary<string, int> spentTroops)
    {
        foreach (var pair in spentTroops)
        {
            RemoveTroop(pair.Key, pair.Value);
        }
    }

    /// <summary>
    /// Clears all pending donations at once and resyncs the portal visuals.
    /// </summary>
    public void SpendDonatedTroops()
    {
        donatedTroops.Clear();
        EnsureVisualDonatedTroopParity();
    }

    public bool IsMemberOfClan(Clan checkClan)
    {
        if (clan != null)
        {
            // Membership is decided by clan name, not id.
            return (clan.GetName() == checkClan.GetName());
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// The refill cost is spent through the Cost overload, so storage-held resources are taken
    /// without forcing.
    /// </summary>
    public void PayToRefillTrap(TileEntity entity)
    {
        Cost g = entity.GetCostToRefillTrap();
        SpendResource(g);
    }

    public TileEntity FindSmithOfType(string smithType)
    {
        TileEntity smith = world.tilemap.FindSmith(smithType);
        return smith;
    }

    /// <summary>
    /// Grants the amount first, then takes its premium price, and returns that price.
    /// </summary>
    public int BuyResource(ResourceTypes resourceType, int amountToBuy)
    {
        int cost = BuyResourceAlgorithm.GetCostToBuyResource(resourceType, amountToBuy);
        AddResource(resourceType, amountToBuy);
        SpendPremiumResourceAmount(cost);

        return cost;
    }

    /// <summary>
    /// For premium, gas and gold the cap is 0, so the result is the negative of the held amount.
    /// </summary>
    public int GetAmountOfResourceRequiredToFillStorage(ResourceTypes resource)
    {
        return GetResourceCap(resource) - GetResource(resource);
    }

    public Dictionary<string, OwnedTroop> GetOwnedTroops()
    {
        return ownedTroops;
    }

    public List<TroopTO> GetOwnedTroopTOs()
    {
        // Only troops with a positive count are converted, unlike toTroopTO.
        return (from t in GetOwnedTroops().Values where t.GetCount() > 0 select t)
                    .ToList()
                    .ConvertAll<TroopTO>(delegate (OwnedTroop troop)
        {
            return troop.PopulateToTO();
        });
    }

    public List<OwnedTroop> GetSortedOwnedTroops()
    {
        List<OwnedTroop> troops = ownedTroops.Values.ToList();
        // Pairs with a missing troop or template compare as equal and keep no particular order.
        troops.Sort(delegate (OwnedTroop t1, OwnedTroop t2)
        {
            if (t1 != null && t1.GetTemplate() != null && t2 != null && t2.GetTemplate() != null)
            {
                return t1.GetTemplate().Sort(t2.GetTemplate());
            }
            else
            {
                return 0;
            }
        });
        return troops;
    }

    public int GetOwnedTroopCount(TroopTemplate template)
    {
        // Reads without creating an entry, so unknown types return 0 and leave the dictionary
        // unchanged.
        if (ownedTroops.ContainsKey(template.type))
        {
            return ownedTroops[template.type].GetCount();
        }

        return 0;
    }

    /// <summary>
    /// Records the timestamp of a push notification as processed.
    /// </summary>
    public void RecordProcessedNotification(string timestamp)
    {
        // Duplicate timestamps collapse in the set.
        processedNotifications.Add(timestamp);
    }

    public bool HasProcessedNotification(string timestamp)
    {
        return processedNotifications.Contains(timestamp);
    }

    public int GetSpellSpaceAvailable()
    {
        // Spell cap minus the spell space used; it can go negative if the cap drops below the
        // space already used.
        return GetSpellCap() - GetSpellSpaceUsed();
    }

    public int GetTroopSpaceAvailable()
    {
        return GetTroopCap() - GetTroopCount();
    }

    public void OnFinishBuildOrUpgrade(TileEntity entity)
    {
        // Forwards to the skill points field directly, without the property's config wiring.
        if (_skillPoints != null)
        {
            _skillPoints.OnFinishBuildOrUpgrade(entity);
        }
    }

    public void AddOnboardingFlag(string flag)
    {
        AddOnboardingFlags(new string[] { flag });
    }

    /// <summary>
    /// Each new flag is parsed as an integer; a non-numeric flag throws before it is added. A save
    /// command runs when any new flag is zero or more, and triggers plus OnFlagsChanged run when
    /// any flag was new. For example, adding "-3" and "7" saves because of 7.
    /// </summary>
    public void AddOnboardingFlags(string[] flags)
    {
        bool newFlags = false;
        bool isPersistentFlag = false;

        foreach (string flag in flags)
        {
            if (!onboardingFlags.Contains(flag))
            {
                int intFlag = int.Parse(flag);
                isPersistentFlag |= intFlag >= 0;
                newFlags = true;
                onboardingFlags.Add(flag);

                GameManager.instance.Triggers.OnboardingFlagAdded(flag);
                Analytics.TrackEvent("OnboardingFlag", new Dictionary<string, object>() { { "item_id", flag } });
            }
        }
        if (isPersistentFlag)
        {
            SaveOnboardingFlagsCommand sofc = new SaveOnboardingFlagsCommand();
            sofc.execute();
        }

        if (newFlags)
        {
            GameManager.instance.Triggers.ProcessTriggers();
            OnFlagsChanged?.Invoke();
        }

        // Pack visibility can depend on flags, so the active pack is re-evaluated after each call,
        // even when no flag was new.
        GetActivePackTemplate();
    }

    public void ClearSessionFlags()
    {
        // Walks backwards so RemoveAt does not shift entries not yet checked.
        for (int i = onboardingFlags.Count - 1; i >= 0; i--)
        {
            int intFlag = int.Parse(onboardingFlags[i]);
            // Only flags from -999 to -1 are session flags. For example, {"5","-3","-1000"} keeps
            // "5" and "-1000".
            if (intFlag < 0 && intFlag > -1000)
            {
                onboardingFlags.RemoveAt(i);
            }

        }
    }

    public bool HasOnboardingFlag(string flag)
    {
        return onboardingFlags.Contains(flag);
    }

    public List<string> GetOnboardingFlags()
    {
        return onboardingFlags;
    }

    /**
	* This method gets all the troop production tile entities, guildhall, escolabras etc. 
	* because of this the activity of all busy troop producing tile entities 
	* must be examined.
	*/
    public List<TroopProductionComponent> FindAllDojos(bool includeSpell = false)
    {
        return world.tilemap.FindAllDojos(includeSpell);
    }

    /**
	 * Returns a collection of dojos not under construction
	 */
    public List<TroopProductionComponent> FindAllDojosNotUnderConstruction(bool includeSpell = false)
    {
        return world.tilemap.FindAllDojosNotUnderConstruction(includeSpell);
    }


    public TroopUpgradeComponent FindSmith()
    {
        return world.tilemap.FindSmith();
    }

    public GatherResourceComponent FindFullestMine(ResourceTypes resource)
    {
        return world.tilemap.FindFullestMine(resource);
    }

    public int GetResourceCurrentlyGatherable(ResourceTypes resource)
    {
        return world.tilemap.GetTotalCurrentlyGatherableResource(resource);
    }

    public StorageResourceComponent FindLowestLevelStorage(ResourceTypes resource)
    {
        return world.tilemap.FindLowestLevelStorage(resource);
    }

    public List<TileEntity> FindAllEntitiesUnderConstruction()
    {
        return world.tilemap.GetAllEntitiesUnderConstruction();
    }

    /// <summary>
    /// Tests the bit with value 2; a permission field of 3 makes the user both admin and logging.
    /// </summary>
    public bool IsAdmin()
    {
        bool adminFlag = (permissionsFlag & 2) != 0;
        return adminFlag;
    }

    public bool IsLoggingUser()
    {
        bool loggingFlag = (permissionsFlag & 1) != 0;
        return loggingFlag;
    }

    public bool IsDebugUser()
    {
        // True for server admins, or when the game manager marks this client as a debug user.
        return IsAdmin() || GameManager.instance.debugUser;
    }

    public TroopProductionComponent GetNextTroopProductionComponent(TroopProductionComponent comp, bool includesSpell = false)
    {
        return world.tilemap.GetNextTroopProductionComponent(comp, includesSpell);
    }

    public TroopProductionComponent GetPrevTroopProductionComponent(TroopProductionComponent comp, bool includesSpell = false)
    {
        return world.tilemap.GetPrevTroopProductionComponent(comp, includesSpell);
    }

    /**
	 * returns the user's cohort: the number of whole weeks between 8 July 2013 and the user's creation time.
	 */
    public int GetCohort()
    {
        // Cohorts are counted from a fixed reference date in the code.
        var startDate = new DateTime(2013, 7, 8);
        var timeDiffSinceStart = creationTime - startDate;
        // Whole weeks, floored: 20 days gives 2, and a creation 3 days before the reference gives
        // -1.
        int weeksSinceStart = (int)Math.Floor(timeDiffSinceStart.TotalDays / 7);
        return weeksSinceStart;

    }

    public int GetNumNodesCompleted()
    {
        return NodeProgression.GetNumNodesCompleted();
    }

    public string GetHighestNodeCompleted()
    {
        return NodeProgression.GetHighestNodeCompleted();
    }

    public string GetClanName()
    {
        if (clan != null)
        {
            // Returns an empty string rather than null when there is no clan.
            return clan.clanName;
        }

        return string.Empty;
    }

    public DateTime GetCreationTime()
    {
        return this.creationTime;
    }

    /// <summary>
    /// The gameconfig god helps here and returns only troops that 
    /// - the player's level is high enough for, that
    /// -fulfill all initially required conditions
    /// </summary>
    public List<TroopTemplate> GetAvailableTroopTemplates(bool excludeSpells = true)
    {   
        // Includes each owned type's current-level template when it is shown in the shop and is
        // either unlocked by its requirements or already held. Spells are left out unless
        // excludeSpells is false.
        List<TroopTemplate> templates = new List<TroopTemplate>();
        foreach (var keypair in ownedTroops)
        {
            TroopTemplate template = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(keypair.Value.GetTroopType(), GetTroopTypeUpgradeLevel(keypair.Value.GetTroopType()));
            if (template != null)
            {
                if (template.hideInShop == 0)
                {
                    if (RequirementChecker.HasUnlockedTroop(this, template).success || keypair.Value.GetCount() > 0)
                    {
                        if (!TroopTemplate.IsSpellOrFakeSpell(template) || !excludeSpells)
                        {
                            // The Contains check stops one template being added twice.
                            if (!templates.Contains(template))
                            {
                                templates.Add(template);
                            }
                        }
                    }
                }
            }
            else
            {
                Logger.ErrorCh("config", ErrorCode.TROOP_TEMPLATE_NOT_FOUND, "Can't find troop level - A null troop found it's way into ownedTroops in UserProfile");
            }
        }
        return templates;
    }


    public List<OwnedTroop> GetTroopsToTopUp()
    {
        //Loading previous troop mix.
        string lastTroopsJString = PlayerPrefs.GetString(Constants.PREF_LAST_TROOPS);
        Dictionary<string, int> lastTroops = null;
        // A missing or malformed saved mix is logged and treated as none, so the random fill is
        // used.
        try
        {
            lastTroops = JsonWrapper.Deserialize<Dictionary<string, int>>(lastTroopsJString);
        }
        catch (Exception)
        {
            Logger.ErrorCh("config", ErrorCode.JSON_ERROR, "Failed to deserialise last troops");
        }

        //Constructing top-up variables.
        List<OwnedTroop> toTroopUp = new List<OwnedTroop>();
        // The top-up is limited by both the free troop housing and the free spell space.
        int availableTroopRoom = GetTroopCap() - GetTroopCount();
        int availableSpaceForSpells = GetSpellSpaceAvailable();

        //TroopSelection object added separately to ensure correct behaviour for random selection.
        List<TroopSelection> runtimeTroopMix = new List<TroopSelection>();
        List<TroopTemplate> availTroops = GetAvailableTroopTemplates();
        // Falls back to the level-one swordsman template so the fill below always has a candidate.
        if (availTroops.Count == 0)
        { //Will only occur if count equals zero and the player does not own a swordsman.
            availTroops.Add(GameManager.instance.gameConfig.FindTroopByTypeAndLevel("swordsman", 1));
        }

        // Each template's weight is 1/cost and the stored values are running totals. Costs of 100
        // and 50 give 0.01 and 0.03, so a draw below 0.01 picks the first, with a chance of one in
        // three.
        float totalProbability = 0;
        foreach (TroopTemplate t in availTroops)
        {
            TroopSelection s = new TroopSelection();
            s.template = t;
            totalProbability += 1f / ((float)t.purchaseCost.amount);
            s.probability = totalProbability;
            runtimeTroopMix.Add(s);
        }

        //Troops saved in the data can be restored here:
        int numRestoredTroops = 0;
        bool spaceAvailable = true;
        if (lastTroops != null)
        {
            // Restores the saved mix one troop per pass. Each pass finds the first template, in
            // runtimeTroopMix order, that still has a saved count left, keyed by template id.
            while ((availableTroopRoom > 0 || availableSpaceForSpells > 0) && spaceAvailable)
            {
                spaceAvailable = false;
                foreach (TroopSelection s in runtimeTroopMix)
                {
                    String key = s.template.id;
                    if (lastTroops.ContainsKey(key) && lastTroops[key] > 0)
                    {
                        if (s.template.spaceUsed <= availableTroopRoom && s.template.spellSpacedUsed <= availableSpaceForSpells)
                        {
                            lastTroops[key] = lastTroops[key] - 1;
                            availableTroopRoom -= s.template.spaceUsed;
                            availableSpaceForSpells -= s.template.spellSpacedUsed;
                            s.quantity = s.quantity + 1;
                            spaceAvailable = true;
                            numRestoredTroops++;
                        }
                        // The pass ends at the first match whether or not it fit. A match that
                        // does not fit ends the whole restore even if a later saved template would
                        // fit.
                        break;
                    }
                }
            }
        }

        //Alternative behaviour if there's too few troops that can be restored.
        if (numRestoredTroops < 3)
        {
            // With fewer than three troops restored, the fill continues from the remaining space
            // with cost-weighted random picks, on top of any restored quantities.
            spaceAvailable = true;
            while ((availableTroopRoom > 0 || availableSpaceForSpells > 0) && spaceAvailable)
            {
                // Picks the first entry whose running total is above the draw. The fill stops at
                // the first pick that does not fit, not when every template is too big.
                float rand = NonBattleRandomGenerator.GetInstance().Range(0, totalProbability);
                foreach (TroopSelection selector in runtimeTroopMix)
                    if (rand < selector.probability)
                    {
                        if (selector.template.spaceUsed <= availableTroopRoom && selector.template.spellSpacedUsed <= availableSpaceForSpells)
                        {
                            availableTroopRoom = availableTroopRoom - selector.template.spaceUsed;
                            availableSpaceForSpells -= selector.template.spellSpacedUsed;
                            selector.quantity = selector.quantity + 1;
                        }
                        else
                        {
                            spaceAvailable = false;
                        }
                        break;
                    }
            }
        }


        // One OwnedTroop per candidate template, including those with quantity 0, at the
        // template's level.
        foreach (TroopSelection t in runtimeTroopMix)
        {
            toTroopUp.Add(new OwnedTroop(t.template.type, t.quantity, t.template.level, null, null));
        }

        return toTroopUp;
    }

    /// <summary>
    /// Raised so troop displays refresh when a production queue changes.
    /// </summary>
    public void ProductionQueueChanged()
    {
        OnTroopsChanged?.Invoke();
    }

    public bool HasBuildingOfTypeAndLevel(string type, int level)
    {
        return world.tilemap.HasBuildingOfTypeAndLevel(type, level);
    }

    public TileEntity FindEntityOfType(string type)
    {
        return this.world.tilemap.FindEntityOfType(type, OwnerType.Owner_Defence, 0);
    }

    /// <summary>
    /// Groups donations by donor name. Same-template troops with the same active variation id are
    /// merged by count. Each value is a List&lt;OwnedTroop&gt; stored as object.
    /// </summary>
    public Dictionary<string, object> GetDonatedTroopsDictionary()
    {
        Dictionary<string, object> to = new Dictionary<string, object>();
        foreach (TroopDonation donation in donatedTroops)
        {
            if (!to.ContainsKey(donation.DonatorName))
            {
                to[donation.DonatorName] = new List<OwnedTroop>();
            }

            TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(donation.troopID, true);
            if (troopTemplate != null)
            {
                bool result = false;
                foreach (OwnedTroop ownedTroop in to[donation.DonatorName] as List<OwnedTroop>)
                {
                    EntityVariationTemplateWrapper activeTemplate = ownedTroop.GetActiveVariation();
                    string activeId = activeTemplate != null ? activeTemplate.id : string.Empty;
                    // A troop with no active variation matches a donation whose variation id is
                    // the empty string.
                    if (ownedTroop.GetTemplate() == troopTemplate && activeId == donation.variationID)
                    {
                        ownedTroop.Add(1);
                        result = true;
                        break;
                    }
                }

                if (result == false)
                {
                    // A new donor entry carries the donation's variation as its active variation.
                    OwnedTroop ownedTroop = new OwnedTroop(troopTemplate.type, 1, troopTemplate.level, null, null);
                    EntityVariationTemplateWrapper variationTemplate = GameManager.instance.gameConfig.GetTroopVariationById(donation.variationID);
                    ownedTroop.SetActiveVariation(variationTemplate);
                    (to[donation.DonatorName] as List<OwnedTroop>).Add(ownedTroop);
                }
            }
        }

        return to;
    }

    /// <summary>
    /// Null when the type is not owned or has no active variation. This does not create an entry.
    /// </summary>
    public EntityVariationTemplateWrapper GetActiveTemplateForTroopByType(string troopType)
    {
        OwnedTroop ownedTroop = GetOwnedTroopByType(troopType);
        EntityVariationTemplateWrapper variationTemplate = ownedTroop != null ? ownedTroop.GetActiveVariation() : null;
        return variationTemplate;
    }

    public string GetLastClanJoinType()
    {
        // The last join type is stored in PlayerPrefs on the device, not in the profile, and
        // defaults to "Unknown".
        return PlayerPrefs.GetString("pref.lastClanJoinType", "Unknown");
    }

    public void AttemptToJoinClan(ClanJoinType type)
    {
        PlayerPrefs.SetString("pref.lastClanJoinType", "" + type);
    }

    public bool IsAdvancedUser
    {
        get
        {
            // Needs advanced mode in settings, plus either debug rights or a global requirement
            // setting that is not the string "false".
            return Settings.advancedMode && ( IsDebugUser() || GameManager.instance.gameConfig.globalSettings.advancedPlayerRequirement != "false");
        }
    }

    public void TryRequestTroops()
    {
        // The dialog runs the requirement check. The success callback checks again before sending
        // the request, then sends the cached audit changes.
        RequirementNotMetDialog.TryOperation(
            delegate
            {
                return RequirementChecker.CanRequestTroops(this);
            }, null, null,
            delegate
            {
                if (RequirementChecker.CanRequestTroops(this).success)
                {
                    // They are able to request troops now so send the request.
                    RequestTroopsCommand requestTroopsRpc = new RequestTroopsCommand();
                    requestTroopsRpc.execute();
                    // also request the save
                    GameManager.instance.SendCachedAuditChanges();
                }
            }, null);
    }

    #region PB-1326 Pay wall

    /// <summary>
    /// Spends the cost, restarts the shield from now, and records the purchase time against the
    /// shield id for the cooldown check.
    /// </summary>
    public void BuyShield(ShieldTemplate shield, Cost cost)
    {
        SpendResource(cost);
        SetShield(shield.shieldMinutes);

        bool found = false;
        foreach (var s in shieldPurchases)
        {
            if (s.shieldId == shield.id)
            {
                found = true;
                s.purchaseTime = ServerTime.GetInstance().GetCurrentTimeLong();
            }
        }

        if (!found)
        {
            ShieldPurchaseTO shieldBuyTime = new ShieldPurchaseTO()
            {
                shieldId = shield.id,
                purchaseTime = ServerTime.GetInstance().GetCurrentTimeLong()
            };
            shieldPurchases.Add(shieldBuyTime);
        }
    }

    /// <summary>
    /// The cooldown ends purchaseTime plus cooldownMinutes × 60,000 ms after purchase; for example,
    /// 120 minutes adds 7,200,000 ms. The result is negative once the cooldown has passed, and zero
    /// for a shield never bought.
    /// </summary>
    public TimeSpan GetTimeUntilCanBuyShield(ShieldTemplate shield)
    {
        foreach (var s in shieldPurchases)
        {
            if (s.shieldId == shield.id)
            {
                long purchaseTime = s.purchaseTime;
                long cooldownTimeUnixStamp = purchaseTime + (shield.cooldownMinutes * 60L * 1000L);
                DateTime cooldownTime = DateUtils.UnixTimeStampToDateTime(cooldownTimeUnixStamp);
                return cooldownTime - ServerTime.GetInstance().GetCurrentTime();
            }
        }

        return new TimeSpan(0);
    }

    #endregion

    public void TellVillagersToFallOver()
    {
        if (world != null && world.tilemap != null)
        {
            // Village animation calls like this one do nothing without a loaded world and tilemap.
            world.tilemap.TellAllVillagersToFallOver();
        }
    }

    public void TellVillagersToConga(float time)
    {
        if (world != null && world.tilemap != null)
        {
            world.tilemap.SendVillagersToCongaLine(time);
        }
    }

    public void TellTroopsToConga(float time, TileEntity focalPoint, bool includeVillagers = false)
    {
        if (world != null && world.tilemap != null)
        {
            world.tilemap.TellAllUnitsToConga(time, focalPoint, includeVillagers);
        }
    }

    public List<TileEntity> FindAllBuildingsOfType(string type)
    {
        // Returns null rather than an empty list when no world is loaded.
        if (world != null && world.tilemap != null)
        {
            return world.tilemap.FindAllBuildingsOfType(type);
        }

        return null;
    }

    public OwnedTroop GetOwnedTroopByType(string troopType)
    {
        OwnedTroop ownedTroop = null;
        // Reads without creating an entry, unlike GetOrCreateOwnedTroop.
        ownedTroops.TryGetValue(troopType, out ownedTroop);
        return ownedTroop;
    }

    public void StartTroopVariationSwitch(string troopTypeToChange, string variantIdToChangeTo)
    {
        OwnedTroop ownedTroop = null;
        // The switch request is sent only for an owned type. The local change waits for
        // FinishTroopVariationSwitch.
        if (ownedTroops.TryGetValue(troopTypeToChange, out ownedTroop))
        {
            SwitchTroopVariantCommand switchTroopVariantRpc = new SwitchTroopVariantCommand(troopTypeToChange, variantIdToChangeTo);
            switchTroopVariantRpc.execute();
        }
    }

    public void FinishTroopVariationSwitch(string troopTypeToChange, string variantIdToChangeTo)
    {
        OwnedTroop ownedTroop = null;
        if (ownedTroops.TryGetValue(troopTypeToChange, out ownedTroop))
        {
            // A null variant id clears the active variation. An id not in the config also ends up
            // clearing it if the lookup returns null.
            EntityVariationTemplateWrapper variationTemplate = null;
            if (variantIdToChangeTo != null)
            {
                variationTemplate = GameManager.instance.gameConfig.GetTroopVariationById(variantIdToChangeTo);
            }

            ownedTroop.SetActiveVariation(variationTemplate);
        }
    }

    public ActivePersonalContest enrolledInTournamentRoom(string roomId)
    {
        // Enrolls in the currently active contest. Without one, the error is logged and the
        // existing activePersonalContest is returned unchanged.
        ContestHelper helper = ContestHelper.GetActive(this);
        if (helper != null)
        {
            activePersonalContest = new ActivePersonalContest();
            activePersonalContest.Enroll(helper, roomId);
        }
        else
        {
            Logger.ErrorCh("Contests", ErrorCode.CMS_ERROR,
                "Couldn't find active contest user was apparently enroled in");
        }

        return activePersonalContest;
    }


    #region Bundle Packs and Starter Packs

    public bool InStarterPackCooldown()
    {
        // True while the global pack cooldown is longer than the time since the last pack
        // purchase. For example, a 48-hour cooldown with a purchase 10 hours ago keeps packs
        // hidden.
        return GameManager.instance.gameConfig.GlobalPackCooldownTimeSpan.CompareTo(TimeSinceLotteryPackTime) > 0;
    }

    private void CreateBundlePacks()
    {
        List<InAppPurchaseTemplate> packs = GameManager.instance.gameConfig.FindAvailableInAppPurchases();
        
        // Packs are rebuilt only when the config's cached IAP hash is present and differs from the
        // last one used. Otherwise the existing packs, including their unlock state, are kept.
        int? currentConfigCachedIAPHash = GameManager.instance.gameConfig.CachedIAPHash;

        if (currentConfigCachedIAPHash != null && currentConfigCachedIAPHash.Value != currentPackHash)            
        {
            currentPackHash = currentConfigCachedIAPHash.Value;

            // The offered pack may not exist after a rebuild, so it is cleared.
            _activePackTemplate = null;

            // Unlock details are kept aside so they can be reattached to the rebuilt packs with
            // matching IAP ids.
            List<StarterPackDetailsTO> currentUnlockedPacks = new List<StarterPackDetailsTO>();

            foreach (BundlePack existingPack in bundlePacks)
            {
                if (existingPack.Details != null)
                {
                    currentUnlockedPacks.Add(existingPack.Details);
                }
            }

            bundlePacks.Clear();

            foreach (InAppPurchaseTemplate pack in packs)
            {
                // Only purchases with a positive starter-pack quantity become bundle packs.
                if (pack.starterPackAvailableQuantity > 0)
                {
                    BundlePack bestPack = new BundlePack(pack);

                    bundlePacks.Add(bestPack);
                }
            }

            // A schedule is attached only to a pack that exists; schedules for other IAP ids are
            // ignored.
            foreach (InAppPurchaseScheduleTemplate schedule in GameManager.instance.gameConfig.iapSchedules)
            {
                BundlePack packWithSchedule = GetBundlePack(schedule.IAP);

                if (packWithSchedule != null)
                {
                    packWithSchedule.AddSchedule(schedule);
                }
            }
            foreach (var unlockedPack in currentUnlockedPacks)
            {
                var pack = GetBundlePack(unlockedPack.inAppPurchaseId);
                if (pack != null)
                {
                    pack.SetDetails(unlockedPack);
                }
            }
        }
    }

    /// <summary>
    /// Keeps the current pack while it can still be shown. Otherwise, unless in cooldown, it looks
    /// for a showable unscheduled pack, then a scheduled one, then tries to unlock a new pack. It
    /// can rebuild bundlePacks and send an unlock command.
    /// </summary>
    public InAppPurchaseTemplate GetActivePackTemplate()
    {
        // Firstly, if we have an active pack, LEAVE IT THE HELL alone
        if (_activePackTemplate != null)
        {
            if (ShouldShowStarterPack(_activePackTemplate))
            {
                return _activePackTemplate;
            }
            else
            {
                _activePackTemplate = null;
            }
        }

        // If we're in the starter pack cool off: don't bother looking
        if (InStarterPackCooldown())
        {
            // During the cooldown the active pack stays cleared, so the next call outside the
            // cooldown searches again.
            return null;
        }

        // If we're here then we don't have an active pack. found or unlocked. So look.
        if (_activePackTemplate == null)
        {
            // Rebuilds first in case the IAP config has changed since the packs were built.
            CreateBundlePacks();

            _activePackTemplate = CheckBundlePack(false);

            if (_activePackTemplate != null)
            {
                return _activePackTemplate;
            }

            _activePackTemplate = CheckBundlePack(true);

            if (_activePackTemplate != null)
            {
                return _activePackTemplate;
            }

            _activePackTemplate = ConsiderUnlockingNewBundlePack();
        }

        return _activePackTemplate;
    }

    /// <summary>
    /// Returns the first pack, in bundlePacks order, with the given scheduling that passes
    /// ShouldShowStarterPack.
    /// </summary>
    private InAppPurchaseTemplate CheckBundlePack(bool scheduled)
    {
        foreach (BundlePack pack in bundlePacks)
        {
            if (pack.IsScheduled() == scheduled && ShouldShowStarterPack(pack.IAP))
            {
                return pack.IAP;
            }
        }

        return null;
    }

    /// <summary>
    /// Takes the first pack that is not hidden from the HUD, meets its flag and macro conditions,
    /// and can be unlocked. The unlock command is sent only if SKU data exists, yet the pack is
    /// returned either way.
    /// </summary>
    private InAppPurchaseTemplate ConsiderUnlockingNewBundlePack()
    {
        // Firstly we don't want to show it if it is not enabled
        if (GameManager.instance.gameConfig.globalSettings.canBuyStarterPack == Constants.TRUE)
        {
            foreach (BundlePack pack in bundlePacks)
            {
                if (!pack.IAP.hideFromHUD && pack.MeetsFlagAndMacroConditions(this) && pack.CanBeUnlocked())
                {
                    UnlockStarterPack(pack.IAP);

                    return pack.IAP;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Searches by name key. The first pack with that name and met conditions decides the result,
    /// so if it cannot be unlocked the method returns null without trying other packs.
    /// </summary>
    public InAppPurchaseTemplate UnlockStarterPackByName(string packName)
    {
        if (GameManager.instance.gameConfig.globalSettings.canBuyStarterPack == Constants.TRUE)
        {
            foreach (BundlePack pack in bundlePacks)
            {
                if (pack.IAP.nameKey == packName && pack.MeetsFlagAndMacroConditions(this))
                {
                    Logger.Log("Found pack: " + packName + " attempting unlock");
                    if (pack.CanBeUnlocked())
                    {
                        _activePackTemplate = pack.IAP;

                        UnlockStarterPack(pack.IAP);

                        return _activePackTemplate;
                    }
                    else
                    {
                        Logger.Log("Found pack: " + packName + " but it can't be unlocked");
                    }

                    return null;
                }
            }
        }
        Logger.Log("Couldn't find pack: " + packName);
        return null;
    }

    /// <summary>
    /// Without store SKU data for the purchase, no unlock command is sent.
    /// </summary>
    private void UnlockStarterPack(InAppPurchaseTemplate purchase)
    {
        if (PurchaseUtil.GetInstance().DoesSkuDataExist(purchase))
        {
            UnlockStarterPackCommand command = new UnlockStarterPackCommand(this, purchase);

            command.execute();
        }
    }

    /// <summary>
    /// Sends the command recording when the expiry pop-up was shown; DoUpdatePackLastPopUpTime
    /// applies it locally.
    /// </summary>
    public void UpdatePackPopUpTime(InAppPurchaseTemplate purchase)
    {
        ExpiryPopPackCommand command = new ExpiryPopPackCommand(this, purchase);
        command.execute();
    }

    /// <summary>
    /// Applies an unlock locally. A first unlock creates details; a repeat unlock renews the window
    /// and resets the pop-up time. Both mark the pack unlocked this session, and
    /// OnUnlockStarterPack fires even if no pack matched.
    /// </summary>
    public void DoUnlockStarterPack(InAppPurchaseTemplate purchase)
    {
        BundlePack pack = GetBundlePack(purchase);

        if (pack != null)
        {
            // See if the user has unlocked an already unlocked pack, in which case, update this 
            // pack with the new expiry time.

            StarterPackDetailsTO packDetails = pack.Details;

            if (packDetails == null)
            {
                StarterPackDetailsTO newDetails = new StarterPackDetailsTO();

                newDetails.inAppPurchaseId = purchase.id;
                newDetails.lastSessionStartTime = ServerTime.GetInstance().GetCurrentTimeLong();
                // The window in ms is minutes × 60 × 1000 from now, so 60 minutes sets
                // unlockedTime 3,600,000 ms later.
                newDetails.unlockedTime = newDetails.lastSessionStartTime + (purchase.starterPackAvailableMinutes * 60 * 1000);
                newDetails.purchasedQuantity = 0;

                Debug.Log("Unlocking starter pack '" + purchase.id + "'");

                pack.SetDetails(newDetails);
            }
            else
            {
                packDetails.lastSessionStartTime = ServerTime.GetInstance().GetCurrentTimeLong();
                packDetails.unlockedTime = packDetails.lastSessionStartTime + (purchase.starterPackAvailableMinutes * 60 * 1000);

                // When the user re-unlocks the pack they have to have the pop up timer expire before it re-appears
                packDetails.lastPopUpTime = 0;

                Debug.Log("Re-Unlocking starter pack '" + purchase.id + "'");
            }

            pack.UnlockedThisSession = true;
        }

        if (OnUnlockStarterPack != null)
        {
            OnUnlockStarterPack();
        }
    }

    public void DoUpdatePackLastPopUpTime(InAppPurchaseTemplate purchase)
    {
        // Does nothing for packs that are not unlocked, since they have no details to stamp.
        BundlePack pack = GetBundlePack(purchase);

        if (pack != null)
        {
            StarterPackDetailsTO packDetails = pack.Details;

            if (packDetails != null)
            {
                packDetails.lastPopUpTime = ServerTime.GetInstance().GetCurrentTimeLong();
                Debug.Log("Setting pack pop up time '" + purchase.id + "'");
            }
        }
    }

    /// <summary>
    /// False when the purchase has no matching pack.
    /// </summary>
    public bool PackWasUnlockedThisSession(InAppPurchaseTemplate bundleTemplate)
    {
        BundlePack pack = GetBundlePack(bundleTemplate);
        if (pack != null)
        {
            return pack.UnlockedThisSession;
        }

        return false;
    }

    public void ResetUnlockedThisSession(InAppPurchaseTemplate bundleTemplate)
    {
        BundlePack pack = GetBundlePack(bundleTemplate);
        if (pack != null)
        {
            pack.UnlockedThisSession = false;
        }
    }

    /// <summary>
    /// Every purchase sets the lottery flag and time. A matching pack with details also moves
    /// lotteryPackTime, which starts the starter-pack cooldown, and increments its purchase count.
    /// </summary>
    public void MadePurchase(string purchaseId)
    {
        lottery = true;
        lotteryTime = ServerTime.GetInstance().GetCurrentTime();
        Notifications.Invalidate();

        foreach (BundlePack pack in bundlePacks)
        {
            if (pack.Id == purchaseId)
            {
                StarterPackDetailsTO details = pack.Details;

                if (details != null)
                {
                    lotteryPackTime = lotteryTime;

                    details.purchasedTime = DateUtils.DateTimeToUnixMSTimestamp(lotteryTime);
                    details.purchasedQuantity++;
                }
                else
                {
                    Debug.Log("Some how we bought a pack with no unlock details! '" + purchaseId + "'");
                }
            }
        }
        if (OnMadePurchase != null)
        {
            OnMadePurchase();
        }
    }

    /// <summary>
    /// Matches by IAP id and returns 0 when no pack matches.
    /// </summary>
    public long GetValidUntilLong(StarterPackDetailsTO pack)
    {
        foreach (BundlePack bPack in bundlePacks)
        {
            if (pack.inAppPurchaseId == bPack.Id)
            {
                return bPack.GetValidUntilLong();
            }
        }

        return 0;
    }

    /// <summary>
    /// DateTime.MinValue stands for "no known expiry", whether the pack is unknown or its
    /// valid-until value is not positive.
    /// </summary>
    public DateTime GetTimePackValidUntil(InAppPurchaseTemplate purchase)
    {
        BundlePack pack = GetBundlePack(purchase);

        if (pack != null)
        {
            long validUntil = pack.GetValidUntilLong();

            if (validUntil > 0)
            {
                return DateUtils.UnixTimeStampToDateTime(validUntil);
            }
        }

        return DateTime.MinValue;
    }

    /// <summary>
    /// TimeSpan.MinValue when there is no expiry; otherwise the signed time left to buy.
    /// </summary>
    public TimeSpan GetTimeToPurchaseStarterPack(InAppPurchaseTemplate purchase)
    {
        DateTime pcUntil = GetTimePackValidUntil(purchase);

        if (pcUntil != DateTime.MinValue)
        {
            DateTime now = ServerTime.GetInstance().GetCurrentTime();

            return pcUntil - now;
        }

        return TimeSpan.MinValue;
    }

    /// <summary>
    /// The pop-up time is the expiry minus the pack's pop-up lead in minutes. A 30-minute lead on a
    /// pack valid until 18:00 gives 17:30.
    /// </summary>
    public DateTime GetTimeUntilPackPop(InAppPurchaseTemplate specialOfferTemplate)
    {
        BundlePack pack = GetBundlePack(specialOfferTemplate);

        if (pack != null)
        {
            long validUntil = pack.GetValidUntilLong();

            if (validUntil > 0)
            {
                int popUpMillis = pack.GetExpiryPopUpInMins() * 60 * 1000; // To MINUTES

                validUntil -= popUpMillis;

                return DateUtils.UnixTimeStampToDateTime(validUntil);
            }
        }

        return DateTime.MinValue;
    }

    private BundlePack GetBundlePack(InAppPurchaseTemplate purchase)
    {
        if (purchase != null)
        {
            return GetBundlePack(purchase.id);
        }

        return null;
    }

    /// <summary>
    /// Linear search by IAP id. Null or empty ids and null entries are skipped.
    /// </summary>
    private BundlePack GetBundlePack(string iapId)
    {
        if ((bundlePacks != null) && (string.IsNullOrEmpty(iapId) == false))
        {
            foreach (BundlePack pack in bundlePacks)
            {
                if ((pack != null) && pack.Id == iapId)
                {
                    return pack;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Shows a pack only when starter packs are enabled globally and the pack is visible in the
    /// shop, unlocked, valid and not sold out. The reasons collected in the builder are logged with
    /// the result.
    /// </summary>
    private bool ShouldShowStarterPack(InAppPurchaseTemplate config)
    {
        bool shouldShow = false;

        // The builder collects a reason for each failed condition, so the log explains a false
        // result.
        StringBuilder builder = StringUtils.CreateStringBuilder(SHOW_START_PACK);

        if (GameManager.instance.gameConfig.globalSettings.canBuyStarterPack == Constants.TRUE)
        {
            bool isAvailable = config.hideInShop == 0;

            if (!isAvailable)
            {
                builder.Append("It is not visible. ");
            }

            BundlePack pack = GetBundlePack(config);

            if (pack != null)
            {
                bool hasBeenUnlocked = pack.HasBeenUnlocked();
                if (!hasBeenUnlocked)
                {
                    builder.Append("The starter pack is not unlocked. ");
                }

                bool packIsValid = pack.IsValid();
                if (!packIsValid)
                {
                    builder.Append("The starter pack is not scheduled, or has expired. ");
                }

                bool canPurchaseMore = pack.CanPurchaseMore();
                if (!canPurchaseMore)
                {
                    builder.Append("Cannot purchase more of the starter pack");
                }

                shouldShow = isAvailable && hasBeenUnlocked && packIsValid && canPurchaseMore;
            }
        }
        else
        {
            builder.Append("Buying starter packs is disabled.");
        }

        // Returns false when no bundle pack matches the config, because shouldShow keeps its
        // initial value.
        string reason = StringUtils.CreateString
            ("ShouldShowStarterPack", "ShouldShowStarterPack( '", config.id, "' ) = ", shouldShow.ToString());

        Logger.Log(reason);

        string extraInfo = StringUtils.CreateString("StarterPackReason", "Reasons for this are: ", builder.ToString());

        if(extraInfo.Length > 0)
        {
            Logger.Log(extraInfo);
        }

        return shouldShow;
    }

    #endregion

    public void OnClientUserProfileLoaded()
    {
        // Schedules the next contest status check once a profile has loaded.
        ContestHelper.EnqueueNextStatusUpdate();
    }

    public List<ViralTemplate> FindAvailableVirals()
    {
        List<ViralTemplate> availableTemplates = new List<ViralTemplate>();

        // Returns an empty list when virals are disabled or no viral service is registered.
        if (FeatureEnabledRequirment.IsAvailable(Features.VIRALS))
        {
            ViralsGameService vgs = GameServiceManager.GetService<ViralsGameService>();

            if (vgs != null)
            {
                foreach (ViralTemplate template in GameManager.instance.gameConfig.virals)
                {
                    if (vgs.CanUserClaimViral(this, template))
                    {
                        availableTemplates.Add(template);
                    }
                }
            }
        }

        return availableTemplates;
    }

    /// <summary>
    /// Builds the full available list just to count it.
    /// </summary>
    public int FindNumberOfAvailableVirals()
    {
        int count = 0;
        List<ViralTemplate> templates = FindAvailableVirals();
        if (templates != null)
        {
            count = templates.Count;
        }

        return count;
    }

    public void ClaimViralOffer(ViralTemplate viralTemplate)
    {
        if (viralTemplate != null)
        {
            // The id is recorded even when the reward is missing or zero, so the viral counts as
            // claimed either way.
            claimedVirals.Add(viralTemplate.id);

            if (!string.IsNullOrEmpty(viralTemplate.rewardResource))
            {
                if (viralTemplate.rewardAmount > 0)
                {
                    ResourceTypes rT = ResourceTypesUtil.ResourceFromString(viralTemplate.rewardResource);

                    AddResource(rT, viralTemplate.rewardAmount);
                }
                else
                {
                    Logger.Warn(ErrorCode.ERROR, "Trying to recieve viral reward but the amount is zero. This is suspect.");
                }
            }
        }
    }

    /// <summary>
    /// Collects the unlocked details of every pack of this type, in bundlePacks order.
    /// </summary>
    private List<StarterPackDetailsTO> GetAllUnlockedStarterPackDetailsByType(string starterPackType)
    {
        List<StarterPackDetailsTO> details = new List<StarterPackDetailsTO>();

        foreach (BundlePack pack in bundlePacks)
        {
            if (pack.PackType == starterPackType && pack.Details != null)
            {
                details.Add(pack.Details);
            }
        }
        return details;
    }

	/// <summary>
	/// Only one unlocked pack per type is expected. Extras are logged, and the first one is
	/// returned.
	/// </summary>
	public StarterPackDetailsTO GetUnlockedStarterPackDetailsByType(string starterPackType)
    {
        StarterPackDetailsTO details = null;
        List<StarterPackDetailsTO> allDetails = GetAllUnlockedStarterPackDetailsByType(starterPackType);

        if (allDetails.Count > 1)
        {
            string packIds = string.Empty;

            foreach (var detail in allDetails)
            {
                if (packIds.Length > 0)
                {
                    packIds += ", ";
                }

                packIds += detail.inAppPurchaseId;
            }

            Logger.Warn("There were unlocked starter packs with the type '" + starterPackType + "' than expected. These included: " + packIds);
        }

        if (allDetails.Count > 0)
        {
            details = allDetails[0];
        }

        return details;
    }


    /**
	* Increments the number of troops donated by delta and notifies the clan.
	*/
    public void AddTroopsDonated(int delta)
    {
        // Updates the player's total and, if the member is found, the clan member's tally by the
        // same delta.
        troopsDonated += delta;

        //update the clan if one is available.
        if (clan != null)
        {
            ClanMember member = clan.FindMember(clide);
            if (member != null)
            {
                member.troopsDonated += delta;
            }
        }
    }

    public TileEntity FindAlliancePortal()
    {
        // Null without a loaded world and tilemap.
        if (world != null && world.tilemap != null)
        {
            return world.tilemap.FindAlliancePortal();
        }

        return null;
    }

    /// <summary>
    /// Encapsulates the logic to pay for boosting a building, and the bit with the resources.
    /// </summary>
    public void PayToBoostBuilding(TileEntity entity)
    {
        // The boost counter rises before the cost is spent through the Cost overload.
        Cost cost = entity.GetCostToBoostBuilding();

        totalBoosts++;
        SpendResource(cost);
    }

    /// <summary>
    /// Energy belongs to a single war. A different war id or no energy state logs an error and
    /// returns 0.
    /// </summary>
    public int GetEnergyCountForWar(string warId)
    {
        if (energy != null)
        {
            if (energy.HasWarId(warId))
            {
                return energy.GetQuantity();
            }
            else
            {
                Logger.ErrorCh("config", ErrorCode.ENERGY_MISMATCH, "Looking for quantity of energy with war id " + warId + " but profile has energy with war id " + energy.GetWarId());
            }
        }
        else
        {
            Logger.ErrorCh("config", ErrorCode.ENERGY_NOT_FOUND, "Looking for quantity of energy with war id " + warId + " but profile has no energy state");
        }

        return 0;
    }

    /// <summary>
    /// Spends one energy only when the state belongs to this war; mismatches are logged and nothing
    /// is spent.
    /// </summary>
    public void SpendEnergyForWar(string warId)
    {
        if (energy != null)
        {
            if (energy.HasWarId(warId))
            {
                energy.SpendEnergy();
            }
            else
            {
                Logger.ErrorCh("config", ErrorCode.ENERGY_MISMATCH, "Looking to spend energy with war id " + warId + " but profile has energy with war id " + energy.GetWarId());
            }
        }
        else
        {
            Logger.ErrorCh("config", ErrorCode.ENERGY_NOT_FOUND, "Looking to spend energy with war id " + warId + " but profile has no energy state");
        }
    }

    public void ConsiderRechargingEnergy()
    {
        // Recharges only while a world is running, not paused, and the player has territory state
        // and energy.
        if (world != null && !world.IsPaused() && TerritoryState != null && energy != null)
        {
            energy.ConsiderRecharging();
        }
    }

    public TerritoryWarTemplate GetTerritoryWarTemplate()
    {
        if (clan != null)
        {
            // Delegates to the clan; null without one.
            return clan.GetTerritoryWarTemplate();
        }

        return null;
    }

    /// <summary>
    /// Time until we regain a point of energy if we're capped out we return zero seconds
    /// </summary>
    public TimeSpan GetTimeUntilMoreEnergy()
    {
        // Zero when there is no energy state.
        if (energy != null)
        {
            return energy.GetTimeUntilRecharge();
        }

        return TimeSpan.Zero;
    }

    /// <summary>
    /// Gets the transfer object for the current energy state those these are left for useful debugging.
    /// </summary>
    public EnergyStateTO GetEnergyTo()
    {
        // Null without energy.
        if (energy != null)
        {
            return energy.CreateTo();
        }

        return null;
    }

    public void AddStarterEnergyForTerritoryWar(string warTemplateId, string warId)
    {
        // Replaces any existing energy with a starting state for the new war.
        energy = EnergyState.CreateForNewTerritoryWar(warTemplateId, warId);
    }

    public ClanWar GetClanWar()
    {
        if (clan != null)
        {
            return clan.ClanWar;
        }

        return null;
    }

    /// <summary>
    /// False without energy or for a different war; otherwise EnergyState decides.
    /// </summary>
    public bool CanSpendEnergyForWar(string warId)
    {
        if (energy != null)
        {
            if (energy.HasWarId(warId))
            {
                return energy.CanSpend();
            }
        }


        return false;
    }

    /// <summary>
    /// Creates a starting energy state when the clan's current war differs from the one the energy
    /// belongs to. Nothing changes if the war has no territory state.
    /// </summary>
    public void ForceEnergyToCurrentWar()
    {
        if (clan != null && clan.ClanWar != null)
        {
            string warId = clan.ClanWar.id;

            if (energy == null || !energy.HasWarId(warId))
            {
                TerritoryState state = clan.ClanWar.TerritoryState;
                if (state != null)
                {
                    energy = EnergyState.CreateForNewTerritoryWar(state.WarTemplateId, warId);
                }
            }
        }
    }

    public void SetEnergyRechargeTime(long rechargeStartTime)
    {
        // Ignored when there is no energy state.
        if (energy != null)
        {
            energy.SetRechargeTime(rechargeStartTime);
        }
    }

    /// <summary>
    /// 0 when there is no energy state.
    /// </summary>
    public int GetEnergyCapForCurrentWar()
    {
        int cap = 0;
        if (energy != null)
        {
            cap = energy.GetCap();
        }

        return cap;
    }


    public int GetEnergyCountForCurrentWar()
    {
        // Makes sure the energy matches the current war before reading it, so a stale war's count
        // is not returned.
        ForceEnergyToCurrentWar();

        if (energy != null)
        {
            return energy.GetQuantity();
        }

        return 0;
    }

    public void SpawnResourceCarrierForDonatingToWarchest(ResourceTypes type)
    {
        if (world != null && world.tilemap != null)
        {
            // The carrier walks from the highest-level storage of this type to the alliance
            // portal. If either is missing, none is spawned.
            StorageResourceComponent storage = world.tilemap.FindHighestLevelStorage(type);
            if (storage != null)
            {
                TileEntity portal = world.tilemap.FindAlliancePortal();
                if (portal != null)
                {
                    world.SpawnResourceCarrier(storage.parentEntity, portal);
                }
            }
        }
    }

    /// <summary>
    /// Donating needs a clan, war chest viewing and donating both enabled, and no war in progress.
    /// </summary>
    public bool CanDonateToWarChest()
    {
        if (GetClan() == null)
        {
            return false;
        }

        if (!TerritoryWarHelper.IsWarChestViewingEnabled() || !TerritoryWarHelper.IsWarChestDonatingEnabled())
        {
            return false;
        }

        if (GetClanWar() != null && GetClanWar().Status == ClanWarStatusTO.IN_PROGRESS)
        {
            return false;
        }
        return true;
    }

    public bool IsInActiveWar()
    {
        return clan != null && clan.ClanWar != null && clan.ClanWar.Status == ClanWarStatusTO.IN_PROGRESS;
    }

    public bool IsInActiveTerritoryWar()
    {
        // An in-progress war that is also a territory war.
        return IsInActiveWar() && clan.ClanWar.IsTerritoryWar();
    }

    public string GetClanId()
    {
        if (clan != null)
        {
            return clan.clanId;
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// TimeSpan.MinValue when there is no territory state, no energy, or energy is already at its
    /// cap.
    /// </summary>
    public TimeSpan GetTimeUntilFullEnergyRecharge()
    {
        if (TerritoryState != null && energy != null && energy.GetQuantity() < energy.GetCap())
        {
            return energy.GetTimeUntilFullRecharge();
        }

        return TimeSpan.MinValue;
    }

    public void UpdateProductionComponentsFromOutsideCanvas()
    {
        // Lets production advance while the player is away from the canvas, but only for a loaded
        // world that is not paused.
        if (world != null && world.tilemap != null && !world.IsPaused())
        {
            world.tilemap.UpdateProductionComponentsFromOutsideCanvas();
        }
    }

    #region League Methods

    public bool IsInActiveLeague()
    {
        // With leagues enabled, requires enrolment and time left. A missing template gives an end
        // time of DateTime.MinValue, so the time left is negative.
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.Leagues))
        {
            return enrolledInLeague && GetLeagueTimeRemaining() > TimeSpan.Zero;
        }

        return false;
    }

    /// <summary>
    /// Basic rubish function that determines of if the player is enrolled in an active 
    /// league, and that league contributes to the player's streak
    /// </summary>
    public bool IsInActiveLeagueThatContributesToStreak()
    {
        // Same checks as IsInActiveLeague, plus the league template's contributesToStreak setting.
        // An unknown league id returns false.
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.Leagues))
        {
            if (enrolledInLeague && GetLeagueTimeRemaining() > TimeSpan.Zero)
            {
                LeagueTemplate leagueTemplate = null;

                // The loop does not stop at a match, so with duplicate ids the last one wins.
                foreach (LeagueTemplate template in GameManager.instance.gameConfig.leagues)
                {
                    if (template.id == leagueTemplateId)
                    {
                        leagueTemplate = template;
                    }
                }

                if (leagueTemplate != null)
                {
                    return leagueTemplate.contributesToStreak;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Enrolment only, with no time check; false when leagues are disabled.
    /// </summary>
    public bool IsInLeague()
    {
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.Leagues))
        {
            return enrolledInLeague;
        }

        return false;
    }

    public void SetInLeague(bool league)
    {
        enrolledInLeague = league;
    }

    public void OnEnrollLeagueNotification(LeagueStartNotificationTO notification)
    {
        // A null notification leaves the league fields as they were, but OnLeagueChanged still
        // fires.
        if (notification != null)
        {
            leagueStartTime = DateUtils.UnixTimeStampToDateTime(notification.leagueStartTime);
            leagueRoomId = notification.leagueRoomId;
            leagueTemplateId = notification.leagueId;
            activeLeague = new ActiveLeague(this);
            enrolledInLeague = true;
        }

        OnLeagueChanged?.Invoke();
    }

    /// <summary>
    /// Null unless the league is active right now.
    /// </summary>
    public LeagueTemplate GetActiveLeageTemplate()
    {
        if (IsInActiveLeague())
        {
            return GetLeagueTemplate();
        }

        return null;
    }

    public LeagueTemplate GetLeagueTemplate()
    {
        // Returns the first league template whose id matches the stored id, or null when the id is
        // empty or unknown.
        string lid = leagueTemplateId;
        if (!string.IsNullOrEmpty(lid))
        {
            foreach (LeagueTemplate template in GameManager.instance.gameConfig.leagues)
            {
                if (template.id == lid)
                {
                    return template;
                }
            }
        }

        return null;
    }

    public string GetLeagueId()
    {
        return leagueTemplateId;
    }

    public DateTime GetLeagueEndTime()
    {
        // Start time plus the template duration, or DateTime.MinValue without a template.
        LeagueTemplate template = GetLeagueTemplate();

        if (template != null)
        {
            return leagueStartTime.AddMinutes(template.durationMinutes);
        }

        return DateTime.MinValue;
    }

    public DateTime GetLeagueStartTime()
    {
        return leagueStartTime;
    }

    /// <summary>
    /// Negative after the league ends, and hugely negative when no template is found.
    /// </summary>
    public TimeSpan GetLeagueTimeRemaining()
    {
        return GetLeagueEndTime() - ServerTime.GetInstance().GetCurrentTime();
    }

    public string GetLeagueRoomId()
    {
        return leagueRoomId;
    }

    public void ClearLeagueEnrolment()
    {
        // Clears only the enrolled flag; room id, template id and start time stay stored.
        enrolledInLeague = false;
    }

    #endregion

    #region Unclaimed Rewards

    public int GetValidUnclaimedRewards()
    {
        int count = 0;

        foreach (KeyValuePair<string, BaseRewardNotificationItem> reward in unclaimedRewards)
        {
            // Counts only rewards that are neither expired nor broken; the dictionary itself is
            // not pruned.
            if (reward.Value.IsNotExpired() && reward.Value.IsNotBroken())
            {
                count++;
            }
        }

        return count;
    }

    #endregion

    public DateTime GetClanJoinTime()
    {
        return clanJoinedTime;
    }

    /// <summary>
    /// Keeps the callback until the home village is next shown, then runs it once.
    /// </summary>
    public void RegisterCanvasCallback(Action callback)
    {
        // Callbacks are kept in registration order and run by RunCanvasCallbacks.
        canvasCallbacks.Add(callback);
    }

    public void RunCanvasCallbacks()
    {
        // The list is swapped out before running, so callbacks that register new ones add them for
        // the next run instead of changing the list being iterated.
        List<Action> callbacks = canvasCallbacks;
        canvasCallbacks = new List<Action>();
        foreach (Action callback in callbacks)
        {
            callback();
        }
    }

    #region Hero Methods

    /// <summary>
    /// Returns the first owned hero, in dictionary order, that no hero building has selected.
    /// </summary>
    public OwnedHero FindOwnedHeroThatIsAvailableAndNotSelected()
    {
        foreach (var ownedHero in ownedHeroes)
        {
            if (!IsOwnedHeroActive(ownedHero.Value))
            {
                return ownedHero.Value;
            }
        }

        return null;
    }

    /// <summary>
    /// A hero is active when any hero building in the world has its type selected; false without a
    /// world.
    /// </summary>
    public bool IsOwnedHeroActive(OwnedHero ownedHero)
    {
        bool result = false;
        if (world != null)
        {
            List<HeroBuildingComponent> heroBuilds = world.FindAllHeroBuildings();
            if(heroBuilds != null)
            {
                foreach(HeroBuildingComponent heroB in heroBuilds)
                {
                    if(heroB.GetSelectedHeroType() == ownedHero.GetHeroType())
                    {
                        result = true;
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Null for a null or unowned hero type.
    /// </summary>
    public HeroTemplate GetHeroTemplateForType(string heroType)
    {
        OwnedHero ownedHero = GetOwnedHero(heroType);
        if (ownedHero != null)
        {
            return ownedHero.GetTemplate();
        }

        return null;
    }

    /// <summary>
    /// False for heroes not owned; otherwise the OwnedHero decides whether its upgrade completes.
    /// </summary>
    public bool ConsiderFinishingUpgradeOfHero(string heroType)
    {
        if (ownedHeroes.ContainsKey(heroType))
        {
            return ownedHeroes[heroType].ConsiderFinishingUpgrade();
        }

        return false;
    }

    /// <summary>
    /// Returns a new list, so callers can change it without affecting ownedHeroes.
    /// </summary>
    public List<OwnedHero> GetAllHeroes()
    {
        return new List<OwnedHero>(ownedHeroes.Values);
    }

    public List<OwnedHero> GetSelectedHeroes()
    {
        // The local list shares the field's name; this. selects the dictionary.
        List<OwnedHero> ownedHeroes = new List<OwnedHero>();

        if (this.ownedHeroes != null)
        {

            foreach (var ownedHero in this.ownedHeroes)
            {
                if (IsOwnedHeroActive(ownedHero.Value))
                {
                    ownedHeroes.Add(ownedHero.Value);
                }
            }
        }

        return ownedHeroes;
    }

    public List<OwnedHero> GetSelectedHeroesAvailableForBattle()
    {
        List<OwnedHero> ownedHeroes = new List<OwnedHero>();

        if (this.ownedHeroes != null)
        {

            foreach (var ownedHero in this.ownedHeroes)
            {
                // Requires a hero building to have the hero selected and the hero itself to be
                // available for battle.
                if (IsOwnedHeroActive(ownedHero.Value) && ownedHero.Value.IsAvailableForBattle())
                {
                    ownedHeroes.Add(ownedHero.Value);
                }
            }
        }

        return ownedHeroes;
    }

    private void SetHeroDamage(HeroDamageTO heroDamageTo)
    {
        // Matches by hero id, not hero type, and applies the post-battle health to every match.
        foreach (var ownedHero in ownedHeroes)
        {
            if (ownedHero.Value.GetHeroId() == heroDamageTo.heroId)
            {
                ownedHero.Value.SetPostBattleHealth(heroDamageTo.healthRemaining);
            }
        }
    }

    public OwnedHero GetOwnedHero(string heroType)
    {
        // Guards null because Dictionary.ContainsKey throws on a null key.
        if (heroType == null) return null;

        if (ownedHeroes.ContainsKey(heroType))
        {
            return ownedHeroes[heroType];
        }

        return null;
    }

    public void ApplyHeroDamage(List<HeroDamageTO> heroDamage)
    {
        // A null damage list is ignored.
        if (heroDamage != null)
        {
            foreach (HeroDamageTO databaseEntry in heroDamage)
            {
                SetHeroDamage(databaseEntry);
            }
        }
    }

    /// <summary>
    /// Raises a state change on the structure of every hero building that has this hero selected,
    /// so its display refreshes.
    /// </summary>
    public bool FireStateChangeForHero(OwnedHero ownedHero)
    {
        bool didFire = false;
        if (world != null)
        {
            List<HeroBuildingComponent> heroBuilds = world.FindAllHeroBuildings();
            if (heroBuilds != null)
            {
                foreach (HeroBuildingComponent heroB in heroBuilds)
                {
                    if (heroB.GetSelectedHeroType() == ownedHero.GetHeroType())
                    {
                        TileEntity tileEntity = heroB.GetParent();
                        if (tileEntity != null)
                        {
                            StructureTileEntityComponent structure = tileEntity.FindComponentType<StructureTileEntityComponent>();
                            if (structure != null)
                            {
                                structure.FireStateChangeEvent();
                            }
                        }
                    }
                }
            }
        }
        return didFire;
    }

    #endregion

    #region Gacha

    /// <summary>
    /// Returns the first claim record for this gacha, or null.
    /// </summary>
    public GachaClaimDetails GetGachaClaimDetailsForId(string gachaId)
    {
        if (gachaClaims != null)
        {
            foreach (GachaClaimDetails details in gachaClaims)
            {
                if (details.GetGachaId() == gachaId)
                {
                    return details;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Updates the claim time of an existing record. An unseen gacha id gets a new record stamped
    /// now, but only if its template exists.
    /// </summary>
    public void UpdateGachaClaimTime(string gachaId)
    {
        if (gachaClaims != null)
        {
            var found = false;
            long now = ServerTime.GetInstance().GetCurrentTimeLong();

            foreach (GachaClaimDetails details in gachaClaims)
            {
                if (details.GetGachaId() == gachaId)
                {
                    details.UpdateClaimedTime(now);
                    found = true;
                    break;
                }
            }

            if (!found)
            {

                GachaTemplate template = GachaComponent.GetGachaById(gachaId);
                if (template != null)
                {
                    GachaClaimTimeTO claimTo = new GachaClaimTimeTO()
                    {
                        gachaTemplateId = gachaId,
                        lastClaimedTime = now
                    };

                    GachaClaimDetails newDetails = new GachaClaimDetails(claimTo);

                    gachaClaims.Add(newDetails);

                    found = true;
                }
            }
        }
    }

    /// <summary>
    /// Marks the prize on the first record for this gacha. OnGachaClaimedChanged fires only when a
    /// record was found.
    /// </summary>
    public void UpdateGachaClaimPrize(string gachaId, string prizeId)
    {
        if (gachaClaims != null)
        {
            var found = false;

            foreach (GachaClaimDetails details in gachaClaims)
            {
                if (details.GetGachaId() == gachaId)
                {
                    details.ClaimPrize(prizeId);
                    found = true;
                    break;
                }
            }

            if (found && OnGachaClaimedChanged != null)
            {
                OnGachaClaimedChanged(gachaId);
            }
        }
    }

    #endregion

    #region Mute system

    /// <summary>
    /// Add the muted player to the profile list if they aren't
    /// present.
    /// </summary>
    public bool MuteClide(string clide)
    {
        // Returns true and raises OnPlayerMuted only when the id was newly added; duplicates
        // return false.
        if (MutedClides != null && !MutedClides.Contains(clide))
        {
            MutedClides.Add(clide);
            if (OnPlayerMuted != null)
            {
                OnPlayerMuted();
            }
            return true;
        }

        return false;
    }

    #endregion
}
