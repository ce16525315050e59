/*
 * Holds the single game-wide object that loads version info, environment and game config at
 * startup, owns the server connection and the audit stream, and moves the player between login,
 * home, map, visit, battle and replay scenes. The static `instance` accessor creates it on first
 * use and runs `init`, which loads the config, installs feeds and triggers, and schedules contest
 * and tournament updates. Every path into a world builds a fresh `GameWorld`, stores it in
 * `activeWorld` and then starts a scene transition. Server errors, inactivity and forced upgrades
 * all go through `GotoLogin`, which tears down the connection so that the next `getRequestManager`
 * call builds a new one. `Update` is expected to be called every frame to run triggers, check
 * network errors and upgrades, and pump audit changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using com.torvinex.audits;
using com.torvinex.network;
using com.torvinex.panda.proto;
using ProtoBuf;
using UnityEngine;

public class GameManager
{
	/// <summary>
	/// Set by `EnsureInit` before `init` runs, so code reached from `init` that reads `instance`
	/// gets this partly built object instead of starting a second initialization.
	/// </summary>
	protected static GameManager _instance = null;

	public bool debugUser;

	/// <summary>
	/// Static so they outlive any one instance; `RestartDueToError` and `OnUserInactive` set them
	/// before going to login, and only `ClearLastErrors` or the next restart resets them.
	/// </summary>
	public static bool lastErrorMajor = false;
    public static ErrorCodeDetails lastErrorCode = null;

    public bool editorMode = false;
    public bool debugShowEntityState { get; set; }
    public TriggersManager Triggers { get; private set; }
    public FeedCollection FeedCollection { get; private set; }
    public bool AlreadyCheckedOtherAccount = false;
    public bool mockedComms = false;
    public long debugContentTime = 0;
    /// <summary>
    /// Content time of the last content-diff run: `debugContentTime` when that is positive,
    /// otherwise the server time at that moment.
    /// </summary>
    public long contentTime = 0;

    public BattleOutcome replay { get; set; }
    public bool inspectorMode = false;
    public bool outOfSyncTolerable = false;
    public string clide = null;
    public Navigation navigation = new Navigation();
    public GameCenterLoginStrategy gameCenterLogin = null;
    public GooglePlayLoginStrategy googlePlayLogin = null;

    private UserProfile _profile = null;
    private VideoGachaManager _videoGacha = null;
    private RequestManager _requestManager = null;
    private NotificationsManager _notificationsManager = new NotificationsManager();
    private AuditChangeManager _auditChangeManager = null;

    private WorldRepository _worldRepository = new WorldRepository();

    private GameWorld _currentActiveWorld = null;
    public GameWorld activeWorld
    {
        get { return _currentActiveWorld; }
        set { _currentActiveWorld = value; }
    }

    public SystemMessageManager sysMsgManager { get; private set; }

    private string _lastGlobalChatId = string.Empty;

    private LocalFilePath _localFilePath = null;
    private GameConfigRepository _gameConfigRepository = null;

    public AppInitializer AppInitializer { get; private set; }

    public EnvConfig envConfig { get; protected set; }

    private GameConfig _gameConfig = null;

    public GameConfig gameConfig {
        get {
            return _gameConfig;
        }
    }

    public delegate void ShowWorldMapCallback(NodeTemplate node);
    private ShowWorldMapCallback showWorldMapDelegate;

    public string deviceToken = null;

    public FacebookProfile facebookProfile = null;

    public VersionInfo versionInfo;

    public com.torvinex.network.proto.VersionInfoTO remoteVersionInfo = null;

    public NodeTemplate worldMapNode = null;

    /// <summary>
    /// Values of LastNetworkType: the connection RequestManager chose (-1 before any).
    /// </summary>
    public static class NetworkType
    {
        public const int Old = 0;
        public const int ThreadedSync = 1;
    }

    /// <summary>
    /// Stays at -1 until a `NetworkType` value is assigned elsewhere.
    /// </summary>
    public int LastNetworkType = -1;
    public string LastIpAddress = string.Empty;

    private bool dontShowErrorAgain = false;

    public event Action OnLanguageChanged;

    /// <summary>
    /// This flag does not block creation: `EnsureInit` only logs an error and still builds the
    /// instance.
    /// </summary>
    public static bool dontInstantiate = false;

    /// <summary>
    /// Guards `init` against being entered again on the same object before the earlier call has
    /// returned; it is left set if `init` throws.
    /// </summary>
    private bool initStartedButNotFinished = false;

    /// <summary>
    /// Makes `checkNewVersion` send the player to login at most once per instance for a forced
    /// upgrade.
    /// </summary>
    private bool shownUpgrade = false;

    public bool majorActivity = false;

    public static bool HasInstance()
    {
        return _instance != null;
    }

    /// <summary>
    /// Does nothing when an instance exists, so the `gameConfig` argument only takes effect on the
    /// very first call.
    /// </summary>
    public static void EnsureInit(GameConfig gameConfig = null)
    {
        if (_instance == null)
        {
            if (dontInstantiate)
            {
                Logger.Error(ErrorCode.BOOTSTRAP_ERROR, "Instantiating GameManager before dontInstantiate boolean is cleared");
            }
            _instance = new GameManager();
            _instance.init(gameConfig);
        }
    }

    public static GameManager instance
    {
        get
        {
            EnsureInit();
            return _instance;
        }
    }

    /// <summary>
    /// Falls back to reading the environment config from file without creating the singleton, for
    /// callers that run before it exists.
    /// </summary>
    public static EnvConfig safeEnvConfig
    {
        get
        {
            if (_instance != null)
            {
                return _instance.envConfig;
            }
            else
            {
                return EnvConfig.CreateFromFile();
            }
        }
    }

    /// <summary>
    /// Same fallback as `safeEnvConfig`, for version info; `SaveCurrentAppVersionToProfile` relies
    /// on it so that it can run without an instance.
    /// </summary>
    public static VersionInfo safeVersionInfo
    {
        get
        {
            if (_instance != null)
            {
                return _instance.versionInfo;
            }
            else
            {
                return LoadVersionConfigCommand.LoadLocalVersionInfo();
            }
        }
    }

    /// <summary>
    /// Unlike `OnDestroy`, drops the reference without closing the connection or the audit manager.
    /// </summary>
    public static void DestroyForTestsOnly()
    {
        _instance = null;
    }

    public void ClearLastErrors()
    {
        lastErrorMajor = false;
        lastErrorCode = null;
    }

    /// <summary>
    /// Order matters: version and env config are read first because `InitDeps` logs the env config
    /// and `HasGameBeenUpdated` compares versions; a config passed in is set before `InitDeps` so
    /// that the file load there is skipped.
    /// </summary>
    protected void init(GameConfig config = null)
    {
        if (initStartedButNotFinished)
        {
            throw new ApplicationException("Detected cyclic dependency in GameManager initalization.");
        }

        initStartedButNotFinished = true;

        InitVersion();

        if (config != null)
        {
            SetGameConfig(config);
        }

        InitDeps();

        InitFeedsCollection();

        Triggers = new TriggersManager();
        Triggers.Init(navigation);

        // Triggers are created just before these helpers, which receive this partly initialized
        // instance.
        ContestHelper.EnqueueNextStatusUpdate(this);
        ClanTournamentHelper.SetUpNextTournamentTrigger(this);

        Logger.Log("GameManager Initialized:", this);

        initStartedButNotFinished = false;

    }

    protected virtual void InitVersion()
    {
        versionInfo = LoadVersionConfigCommand.LoadLocalVersionInfo();
        envConfig = EnvConfig.CreateFromFile();
    }

    /// <summary>
    /// Compares the running version with the one stored by `SaveCurrentAppVersionToProfile`. A
    /// mismatch, or no stored value, makes `InitDeps` load the bundled config instead of the cached
    /// local file, which may be from an older build.
    /// </summary>
    protected virtual bool HasGameBeenUpdated()
    {
        string cachedAppVersion = PlayerPrefs.GetString("pref.cachedGameConfigAppVersion");
        return instance.versionInfo.version != cachedAppVersion;
    }

    /// <summary>
    /// Only loads a config when none was passed to `init`; the file path object must exist before
    /// the repository that uses it is built.
    /// </summary>
    protected virtual void InitDeps()
    {
        if (envConfig != null)
        {
            Logger.Log("EnvConfig = " + JsonWrapper.Serialize(envConfig, null, true));
        }

        _localFilePath = new LiveLocalFilePath();
        _gameConfigRepository = new GameConfigRepository(GetLocalFilePath());

        if (gameConfig == null)
        {
            if (HasGameBeenUpdated())
            {
                Logger.DebugCh("comms", "Loading config from resources as game has updated");
                SetGameConfig(_gameConfigRepository.CreateFromResources());
            }
            else
            {
                Logger.DebugCh("comms", "Loading config from localfile");
                SetGameConfig(_gameConfigRepository.CreateFromLocalFile());
            }
        }

        AppInitializing();

        sysMsgManager = new SystemMessageManager();
    }

    protected virtual void AppInitializing()
    {
        AppInitializer = global::AppInitializer.initialize();

        if (Application.isEditor)
        {
            inspectorMode = true;
        }
    }

    /// <summary>
    /// A null config is ignored and the current one is kept. `_gameConfig` is assigned before the
    /// content diff because `RunContentDiffUsingCurrentTime` reads it through the `gameConfig`
    /// property.
    /// </summary>
    public void SetGameConfig(GameConfig gameConfig)
    {
        if (gameConfig == null)
        {
            return;
        }

        _gameConfig = gameConfig;
        RunContentDiffUsingCurrentTime();

        var globalSettings = gameConfig.globalSettings;

        // Diagonal cost is the straight cost times √2, truncated: a walk cost of 10 gives
        // sqrt(200) = 14.14, stored as 14.
        globalSettings.emptyTileDiagonalWalkCost = (int) Math.Sqrt(2 * (globalSettings.emptyTileWalkCost * globalSettings.emptyTileWalkCost));

        // Only when a connection exists; otherwise the CMS comms values are applied later, when
        // `setRequestManager` builds a new audit configuration.
        if (_auditChangeManager != null)
        {
            ApplyCommsCmsConfig(_auditChangeManager.Config);
        }

        UpdateDeviceFilteringFromConfig();

        AddTroopGeneratorBuildingsToConfig(_gameConfig);

        Notifications.InitConfig(gameConfig);

        PandaDevice.SetSafeRegions(gameConfig);

        // Language data is only refreshed in play mode, not when the config is set from the editor
        // outside play.
        if (Application.isPlaying)
        {
            Lang.OnConfigChanged(gameConfig);
        }

        Logger.Log("GameConfig set: ", _gameConfig);
    }

    /// <summary>
    /// Also records the time used in `contentTime`. A negative `debugContentTime` is not checked
    /// here, so it falls through to server time whenever a new config is set.
    /// </summary>
    private List<ContentDiff> RunContentDiffUsingCurrentTime()
    {
        contentTime = (debugContentTime > 0) ? debugContentTime : ServerTime.GetInstance().GetCurrentTimeLong();
        return GameContentDiffProcessor.Run(gameConfig, contentTime);
    }

    /// <summary>
    /// Re-applies time-based content changes and returns true if any resulting diff needs a
    /// restart. The restart through `RestartDueToError` only happens when `handleRestart` is set.
    /// Returns false without doing anything when `debugContentTime` is negative.
    /// </summary>
    public bool RefreshGameConfigDiff(bool handleRestart = true)
    {
        if (debugContentTime < 0)
        {
            Logger.LogCh("config", "RefreshGameConfigDiff ignored as it is disabled from debug.");
            return false;
        }

        var res = RunContentDiffUsingCurrentTime();
        Logger.LogCh("config", "RefreshGameConfigDiff: " + contentTime);
        var anyRequireRestart = false;
        if (res != null)
        {
            anyRequireRestart = GameContentDiffProcessor.DiffsRequireRestart(res);
            if (anyRequireRestart && handleRestart)
            {
                RestartDueToError("ContentDiffRequiresRestart", false, ErrorCodeDetails.CreateDetails(ErrorCode.CONTENT_TIME_RELOAD));
            }
        }

        return anyRequireRestart;
    }
    /// <summary>
    /// Applies content as of a given time, such as a replay's recorded content time, without
    /// updating `contentTime`; `RestoreFromTemporaryGameConfigDiff` goes back to the current time.
    /// </summary>
    public void TemporarySetGameConfigDiff(long time)
    {
        Logger.LogCh("config", "TemporarySetGameConfigDiff " + time);
        GameContentDiffProcessor.Run(gameConfig, time);
    }

    public void RestoreFromTemporaryGameConfigDiff()
    {
        Logger.LogCh("config", "RestoreFromTemporaryGameConfigDiff");
        // Passes false so that going back to current content never forces a restart; its return
        // value is not used.
        RefreshGameConfigDiff(false);
    }

    protected virtual void UpdateDeviceFilteringFromConfig()
    {
        PandaDevice.UpdateSettingsUsingConfig(_gameConfig);
    }

    /// <summary>
    /// Adds a hidden generator building for every level of each non-spell troop type. For a type T
    /// with a max level of 3 this yields `gen_T1`, `gen_T2` and `gen_T3`, each producing one troop
    /// of that level.
    /// </summary>
    protected virtual void AddTroopGeneratorBuildingsToConfig(GameConfig config)
    {
        foreach (string troopType in config.FindAllTroopTypes())
        {
            var maxLevelTroop = config.FindMaxLevelTroop(troopType, true);
            if (maxLevelTroop.isSpell == 1)
            {
                continue;
            }

            for (int level = 1; level <= maxLevelTroop.level; level++)
            {
                AddTroopGeneratorIfAbsent(config, troopType, level);
            }
        }
    }

    /// <summary>
    /// Returns the existing building when the id is already in the config, the newly added one, or
    /// null if no troop exists for that type and level. Existing entries are never overwritten, so
    /// running this again after a config reload adds nothing twice.
    /// </summary>
    private BuildingTemplate AddTroopGeneratorIfAbsent(GameConfig config, string troopType, int level)
    {
        BuildingTemplate building = null;

        var id = "gen_" + troopType + level;
        if (!config.buildingConfig.ContainsKey(id))
        {
            TroopTemplate troop = config.FindTroopByTypeAndLevel(troopType, level);
            if (troop != null)
            {
                building = new BuildingTemplate();

                building.bto = new BuildingTemplateTo();
                building.to = new EntityTemplateTo();
                building.to.baseSprite = troop.baseSprite;

                building.id = building.to.id = id;
                building.type = building.to.type = "gen_" + troopType;
                building.purchaseCost = new Cost(0, ResourceTypes.Solid);

                building.to.nameKey = id;
                building.to.level = level;
                // Hidden from the shop, free, instantly built and always rebuilt at once; the high
                // sort order places it after other entries.
                building.to.hideInShop = 1;
                building.to.sortOrder = 9999;

                building.to.spriteScale = troop.GetScaleFactor();

                building.bto.category = "TroopGen";
                building.to.transportedTroopId = troop.id;
                building.to.transportedTroopQuantity = 1;
                building.bto.reconstructionTime = 0;
                building.bto.buildSec = 0;
                building.to.HP = 100;
                building.bto.shopCategory = "catArmy";
                building.bto.destroyOnProximity = 1;

                building.to.attackRangeTiles = 11f;

                config.buildingConfig[building.id] = building;
            }
        }
        else
        {
            building = config.buildingConfig[id];
        }

        return building;
    }

    public virtual void ScreenSleep()
    {
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
    }

    public virtual void ScreenNoSleep()
    {
        // set to never sleep
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    public void CacheGameConfigToLocal()
    {
        // Saves the in-memory config object. Unlike the byte overload, it does not record the app
        // version, so `HasGameBeenUpdated` is unaffected.
        _gameConfigRepository.SaveToLocalFile(gameConfig.gameConfigTo, false);
    }

    /// <summary>
    /// Stores raw config bytes and tags them with the current app version, so that after an app
    /// update the cache is treated as stale and the bundled config is used.
    /// </summary>
    public void CacheGameConfigToLocal(byte[] bytes)
    {
        _gameConfigRepository.SaveToLocalFile(bytes);
        SaveCurrentAppVersionToProfile();
    }

    public static void SaveCurrentAppVersionToProfile()
    {
        VersionInfo versionInfo = GameManager.safeVersionInfo;
        Debug.Log("Cached Game Config App Version: " + versionInfo.version);
        PlayerPrefs.SetString("pref.cachedGameConfigAppVersion", versionInfo.version);
    }

    protected virtual LocalFilePath GetLocalFilePath()
    {
        return _localFilePath;
    }

    public virtual SocketConfiguration GetSocketConfiguration()
    {
        return envConfig.socket;
    }

    public virtual CoroutineHelper GetCoroutineHelper()
    {
        return CoroutineHelperManager.GetCoroutineHelper();
    }

    /// <summary>
    /// Reads and writes the same `_profile` field as `profile`; neither accessor creates a profile.
    /// </summary>
    public UserProfile profileDoNotCreate
    {
        get
        {
            return _profile;
        }
        set
        {
            _profile = value;
        }
    }

    public UserProfile profile
    {
        get
        {
            return _profile;
        }
        set
        {
            _profile = value;
        }
    }

    /// <summary>
    /// Created on first access and kept for the life of this instance.
    /// </summary>
    public VideoGachaManager videoGacha
    {
        get
        {
            if (_videoGacha == null)
            {
                _videoGacha = new VideoGachaManager();
            }
            return _videoGacha;
        }
    }

    /// <summary>
    /// Clears the player's profile and world and empties the resource, texture and clan caches. The
    /// connection is left open.
    /// </summary>
    public void ResetSession()
    {
        profile = null;
        activeWorld = null;
        AssetBundleManager.Instance.GetResourceLoader().ClearCache();
		SpritesLibrary.ClearJPGTextures();
        ClanHandler.GetInstance().Clean();
    }

    /// <summary>
    /// Live notifications reach the feed collection through `OnNotificationsManagerOnFeeds`, and
    /// every feed change is checked for a newer global chat id.
    /// </summary>
    private void InitFeedsCollection()
    {
        FeedCollection = new FeedCollection();
        _notificationsManager.OnFeeds += OnNotificationsManagerOnFeeds;
        FeedCollection.OnChanged += CheckLastGlobalChatId;
    }

    private void OnNewAttacks(List<BattleResultTO> battleResults)
    {
        List<BattleOutcome> battleOutcomes = new List<BattleOutcome>();

        foreach (BattleResultTO battleResult in battleResults) {
            var battleOutcome = new BattleOutcome();

            battleOutcome.PopulateFromTransferObject(battleResult);

            battleOutcomes.Add(battleOutcome);
        }
    }

    /// <summary>
    /// Acts only on the player's own troop request. Current donations are cleared and then rebuilt
    /// from the unused donations in the feed, so the profile matches the feed. Requires `profile`
    /// to be set.
    /// </summary>
    public void FeedCollectionOnOnDonationFeedReceived(FeedTroopRequestItem requestFeed)
    {
        if (requestFeed.RequesterClide == profile.clide)
        {
            profile.ClearTroopDonations();
            foreach (TroopDonation donation in requestFeed.Donations)
            {
                if (!donation.used)
                {
                    profile.ReceiveTroopDonation(donation);
                }
            }
            profile.EnsureVisualDonatedTroopParity();
        }
    }

    /// <summary>
    /// Notifications that arrive while no profile is loaded are dropped rather than queued.
    /// </summary>
    private void OnNotificationsManagerOnFeeds(NotificationsTO to)
    {
        if (profile != null)
        {
            FeedCollection.AddLiveFeed(to, false);
        }
    }

    /// <summary>
    /// With `mockedComms` a loaded profile is enough; otherwise a live request manager is also
    /// required.
    /// </summary>
    public bool LoggedIntoGame()
    {
        return ((_profile != null) && (_requestManager != null || mockedComms));
    }

    /// <summary>
    /// Records the error in the static fields for the login flow and then goes to login, which
    /// closes the connection.
    /// </summary>
    public virtual void RestartDueToError(string errorstring, bool major, ErrorCodeDetails code)
    {
        Logger.Info("RestartDueToError: " + errorstring);
        lastErrorMajor = major;
        lastErrorCode = code;
        GotoLogin();
    }

    private void OnErrorDialogClose(bool clickedok)
    {
        if (!clickedok)
        {
            dontShowErrorAgain = true;
            RootUI.ClearAllPanels();
        }
    }

    /// <summary>
    /// Audits are flushed and waited on before `CloseConnection`, because closing stops polling and
    /// drops the audit manager along with any unsent changes.
    /// </summary>
    public void Shutdown()
    {
        Logger.DebugCh("Initilizer", "Shutdown");
        if (_auditChangeManager != null)
        {
            _auditChangeManager.FlushAndBlockUntilAuditsComplete();
        }

        Analytics.FlushSession();
        Analytics.EndSession();
        Logger.EndSession();

        GetCoroutineHelper().StopAllCoroutines();

        Triggers.Reset();

        CloseConnection();
        SceneTranistion.StartTransition(SceneDestination.Quit);
    }

    /// <summary>
    /// Stops all coroutines and resets triggers before closing the connection, so nothing scheduled
    /// runs against a torn-down connection during the scene change.
    /// </summary>
    public virtual void GotoLogin()
    {
        NewsFeedHandler.GetInstance().Invalidate();

        majorActivity = true;
        GetCoroutineHelper().StopAllCoroutines();

        Triggers.Reset();

        AppInitializer.TransitionManager.TransitionOut();
        CloseConnection();
        SceneTranistion.StartTransition(SceneDestination.Login);
    }

    /// <summary>
    /// Stops the audit manager before disposing of the request manager it sends through. Both are
    /// nulled, so `LoggedIntoGame` turns false and the next `getRequestManager` builds a fresh
    /// connection.
    /// </summary>
    public void CloseConnection()
    {
        if (_auditChangeManager != null)
        {
            _auditChangeManager.StopPolling();
            _auditChangeManager = null;
        }

        if (_requestManager != null)
        {
            Logger.DebugCh("Comms_HiResolution", "Destroying request manager.");
            _requestManager.Dispose();
            _requestManager = null;
        }
    }

    /// <summary>
    /// Keeps the screen awake while in the home world; `OnUserInactive` restores the system sleep
    /// setting.
    /// </summary>
    public void GotoHomeWorld(TransitionType transition = TransitionType.Bamboo, Action onNavigationComplete = null)
    {
        majorActivity = true;
        ScreenNoSleep();
        loadHomeWorld();
        SceneTranistion.StartTransition(SceneDestination.TileWorld, onNavigationComplete, transition);
    }

    /// <summary>
    /// Creates an empty canvas world the first time a profile has none. Requires `profile` to be
    /// set.
    /// </summary>
    private void loadHomeWorld()
    {
        if (profile.world == null)
        {
            profile.world = new GameWorld(new WorldSetup(TileWorldMode.Canvas));
        }

        activeWorld = profile.world;
    }

    public void GotoWorldMap(NodeTemplate node = null, TransitionType transition = TransitionType.Cloud)
    {
        majorActivity = true;
        loadHomeWorld();
        // Stored for the map scene to read after the transition.
        instance.worldMapNode = node;
        SceneTranistion.StartTransition(SceneDestination.Map, null, transition);
    }

    public void GotoTerritoryMap()
    {
        majorActivity = true;
        loadHomeWorld();
        SceneTranistion.StartTransition(SceneDestination.TerritoryMap);
    }

    /// <summary>
    /// Replaces the player's own world and username with the village's, so the editor runs on the
    /// profile's canvas. The village name is saved to PlayerPrefs.
    /// </summary>
    public virtual void StartVillageEditor(Village village)
    {
        majorActivity = true;

        PlayerPrefs.SetString("pref.villageEditorVillage", village.name);

        activeWorld = new GameWorld(WorldSetup.FromVillage(village, TileWorldMode.Canvas));
        profile.world = activeWorld;
        activeWorld.ownersProfile = profile;

        profile.username = village.name;
        village.PopulateWorld(activeWorld);

        var loading = LoadingPanel.CreateAndAddToRoot();
        Dictionary<string, string> fillInData = new Dictionary<string, string>();
        fillInData["villagename"] = village.name;
        loading.SetText(Lang.GetString("LoadingVillageLoadingScreenText", fillInData));
        SceneTranistion.StartTransition(SceneDestination.TileWorld);
    }

    /// <summary>
    /// Asynchronous: the transition screen is shown first, and the visit starts only when the
    /// profile fetch succeeds. On error the transition is undone and `onFail` runs if given.
    /// </summary>
    public virtual void startVisit(string clide, Action onFail = null)
    {
        majorActivity = true;
        AppInitializer.TransitionManager.ToBamboo();

        var command = new GetProfileCommand(clide);
        command.onSuccess = delegate(BaseResp baseResponse)
        {
            RespGetProfile response = baseResponse.respGetProfile;
            startVisit(response.playerState);
        };
        command.onError = delegate
        {
            AppInitializer.TransitionManager.TransitionOut();
            if (onFail != null)
                onFail();
        };
        command.execute();
    }

    /// <summary>
    /// Builds a read-only visiting world from the fetched player state; no collection id is forced.
    /// </summary>
    private void startVisit(PlayerStateTO playerState)
    {
        majorActivity = true;

        activeWorld = new GameWorld(WorldSetup.FromTransferObject(playerState, TileWorldMode.Visiting));
        activeWorld.forcedCollectionId = null;
        activeWorld.PopulateFromTransferObject(playerState);
        SceneTranistion.StartTransition(SceneDestination.TileWorld);
    }

    //returnToCanvas: whether the user should return to their own canvas after the battle
    public virtual void startBattle(BattleNode node, Village village, bool returnToCanvas = false)
    {
        majorActivity = true;
        AppInitializer.TransitionManager.ToBamboo();
        activeWorld = new GameWorld(WorldSetup.FromVillage(village, TileWorldMode.Battle));
        activeWorld.forcedCollectionId = null;
        activeWorld.returnToCanvas = returnToCanvas;
        activeWorld.ownersProfile = new UserProfile();
        activeWorld.ownersProfile.ProfileType = UserProfile.UserProfileType.BattleNode;
        if (node != null)
        {
            activeWorld.ownersProfile.username = NodeTemplateHelper.GetVillageName(node.nodeTemplate);
        }
        else
        {
            activeWorld.ownersProfile.username = village.name;
        }
        activeWorld.battleNode = node;
        village.PopulateWorld(activeWorld);
        activeWorld.ownersProfile.world = activeWorld;
        if (activeWorld.battleNode != null)
        {
            activeWorld.battleNode.GiveResources(activeWorld.ownersProfile);
            activeWorld.battleNode.GiveDefensiveTroops(activeWorld.ownersProfile);
        }

        activeWorld.attackerProfile = instance.profile;
        activeWorld.CalculateStealableAmounts(true);
        SceneTranistion.StartTransition(SceneDestination.TileWorld);
    }

    /// <summary>
    /// Attacks a copy of the player's own world. The fixed reward and power values, and the
    /// territory node id, are only filled in with mocked comms; otherwise they keep the defaults of
    /// `StartBattleData`.
    /// </summary>
    public virtual void StartBattleSelf(string territoryNodeId = null)
    {
        PlayerStateTO state = new PlayerStateTO();
        profile.world.PopulateToTransferObject(state);
        StartBattleData startData = new StartBattleData(state, profile.CreateTO());

        if (mockedComms)
        {
            startData.warPointsGain = 123;
            startData.warPointsLoss = -45;
            startData.ltCushion = 0.9f;
            startData.ltRatio = 0.05f;
            startData.defencePower = 100;
            startData.attackPower = 100;
            startData.territoryNodeId = territoryNodeId;
        }

        startBattle(startData);
    }

    /// <summary>
    /// Previews the player's own world in visiting mode from a fresh snapshot of it.
    /// </summary>
    public virtual void StartVisitSelf()
    {
        PlayerStateTO state = new PlayerStateTO();
        profile.world.PopulateToTransferObject(state);
        startVisit(state);
    }

    /// <summary>
    /// Builds the defender world from server data, copies the reward and validation fields onto it
    /// and creates separate defender and attacker profiles from their transfer objects. The
    /// transition callback ends the "Perf.PlayerToAttack" timer once the scene is reached.
    /// </summary>
    public virtual void startBattle(StartBattleData startData)
    {
        majorActivity = true;
        AppInitializer.TransitionManager.ToBamboo();
        Analytics.TrackEvent("SearchedForBattle");

        activeWorld = new GameWorld(WorldSetup.FromTransferObject(startData.defender, TileWorldMode.Battle));
        activeWorld.forcedCollectionId = startData.collectionId;
        activeWorld.forcedTerritoryNodeId = startData.territoryNodeId;
        activeWorld.PopulateFromTransferObject(startData.defender, startData.isSnapshot);
        activeWorld.honourGain = startData.honourGain;
        activeWorld.honourLoss = startData.honourLoss;
        activeWorld.warPointsGain = startData.warPointsGain;
        activeWorld.warPointsBonus = startData.warPointsBonus;
        activeWorld.warPointsLoss = startData.warPointsLoss;
        activeWorld.attackerMaximumSkillXpGain = startData.attackerMaximumSkillXpGain;
        // With the mocked values from `StartBattleSelf` this reads "Ratio:0.05 [Cushion:0.9]" then
        // a newline and "100 vs 100".
        activeWorld.battleDebugInfo = "Ratio:" + startData.ltRatio + " [Cushion:" + startData.ltCushion + "]\n" +
                                      startData.attackPower + " vs " + startData.defencePower;
        activeWorld.validation = startData.validation;
        activeWorld.ghost = startData.isGhost;

        var defender = new UserProfile();
        defender.PopulateFromTransferObject(startData.defender, true);
        activeWorld.ownersProfile = defender;

        if (instance.gameConfig.FeatureEnabled(FeatureFlags.ValidateDefensiveMapBuildings))
        {
            ValidateBuildingsForProfile(defender, activeWorld);
        }

        var attacker = new UserProfile();
        attacker.PopulateFromTransferObject(startData.attacker, true);
        activeWorld.attackerProfile = attacker;

        activeWorld.CalculateStealableAmounts(false);
        SceneTranistion.StartTransition(SceneDestination.TileWorld, () => AnalyticsTimer.End("Perf.PlayerToAttack"));
    }

    /// <summary>
    /// Only logs one error with the count of misplaced buildings; the buildings stay in the world
    /// and the battle continues.
    /// </summary>
    private void ValidateBuildingsForProfile(UserProfile profile, GameWorld world)
    {
        if (profile != null && world != null)
        {
            var invalidBuildings = new List<TileEntity>();
            var canvasSize = CanvasSizeUtils.GetCanvasSize(profile.canvasSizeId);
            world.tilemap.ForEachEntity(entity =>
            {
                if (entity.IsBuildingType)
                {
                    var buildingPositionValidationResult = BuildingPositionValidator.Validate(entity.GetTilePos(), entity.template.id, canvasSize, BuildingPositionValidator.LoggingType.Warning);
                    if (buildingPositionValidationResult == BuildingPositionValidator.ValidationResult.Invalid)
                    {
                        invalidBuildings.Add(entity);
                    }
                }
            });
            if (invalidBuildings.Count > 0)
            {
                Logger.ErrorCh("map", ErrorCode.ATTACKING_MAAP_WITH_INVALID_BUILDING_POSITIONS, "Defending player username: '" + profile.username + "', clide: '" + profile.clide + "' has a village which contains " + invalidBuildings.Count + " invalid buildings.");
            }
        }
    }

    /// <summary>
    /// The outcome is stored in `replay` first, because both the direct path and the fetch callback
    /// read replay data from that field. When replay input is missing it is fetched, and a missing
    /// replay or a fetch error undoes the transition and shows a dialog.
    /// </summary>
    public void StartReplay(BattleOutcome outcome, bool shareable, bool snapshot, bool isRecovery = false, BattleNode node = null)
    {
        AppInitializer.TransitionManager.ToBamboo();
        majorActivity = true;
        replay = outcome;

        if (outcome.inputReplay != null)
        {
            StartReplay(shareable, snapshot, isRecovery, node);
        }
        else
        {
            var command = new GetBattleReplay(outcome.replayId);
            command.onSuccess = delegate(BaseResp response)
            {
                if (response.respGetBattleReplay.replay != null)
                {
                    replay.PopulateReplayFromTO(response.respGetBattleReplay.replay);
                    // The node is passed along on the fetched path too, so a PvE replay fetched
                    // from the server is built from the node's village like a preloaded one.
                    StartReplay(shareable, snapshot, isRecovery, node);
                } else
                {
                    HandleReplayError();
                }
            };
            command.onError = response => { HandleReplayError(); };
            command.execute();
        }
    }

    private void HandleReplayError()
    {
        AppInitializer.TransitionManager.TransitionOut();
        BasicDialog.Show(Lang.GetString("ReplayNotAvailableDialogText"));
    }

    /// <summary>
    /// Builds a fresh outcome whose result is marked unknown and uses the given content time, then
    /// starts it as a snapshot replay that cannot be shared and has no node.
    /// </summary>
    public void StartRepayFromId(string replayId, long contentTime)
    {
        AppInitializer.TransitionManager.ToBamboo();
        var command = new GetBattleReplay(replayId);
        command.onSuccess = delegate(BaseResp response)
        {
            if (response.respGetBattleReplay.replay != null)
            {
                replay = new BattleOutcome();
                replay.outcomeKnown = false;
                replay.PopulateReplayFromTO(response.respGetBattleReplay.replay);
                replay.contentTime = contentTime;
                StartReplay(false, true);
            }
            else
            {
                AppInitializer.TransitionManager.TransitionOut();
                BasicDialog.Show(Lang.GetString("ReplayNotAvailableDialogText"));
            }
        };
        command.onError = delegate
        {
            AppInitializer.TransitionManager.TransitionOut();
            BasicDialog.Show(Lang.GetString("ReplayNotAvailableDialogText"));
        };
        command.execute();
    }

    /// <summary>
    /// Without a node the world is rebuilt from the replay's recorded defence state. With a node
    /// its in-memory village is used instead. When the village is not found the code falls back to
    /// the recorded state and logs an error. Exactly one `InitReplay` call is made on each path.
    /// </summary>
    private void StartReplay(bool shareable, bool snapshot, bool isRecovery = false, BattleNode node = null)
    {
        if (node == null)
        {
            var world = new GameWorld(WorldSetup.FromTransferObject(replay.inputReplay.initialDefenseState,
                TileWorldMode.Replay));
            world.PopulateFromTransferObject(replay.inputReplay.initialDefenseState, snapshot);
            InitReplay(world, shareable, isRecovery, node);
        }
        else
        {
            GameWorld world = null;
            if (node.nodeTemplate != null && !String.IsNullOrEmpty(node.nodeTemplate.battleVillageId))
            {
                var village =
                    VillageManager.GetInstance().GetVillageInMemory(node.nodeTemplate.battleVillageId);
                if (village != null)
                {
                    world = new GameWorld(WorldSetup.FromVillage(village, TileWorldMode.Replay));
                    village.PopulateWorld(world);
                    world.ownersProfile = new UserProfile();
                    world.ownersProfile.username = NodeTemplateHelper.GetVillageName(node.nodeTemplate);
                    InitReplay(world, shareable, isRecovery, node);
                }
            }
            if (world == null)
            {
                world = new GameWorld(WorldSetup.FromTransferObject(replay.inputReplay.initialDefenseState,
                TileWorldMode.Replay));
                Logger.ErrorCh("world", ErrorCode.PVE_NODE_NOT_FOUND,
                    "Node did not have an associated village when loading replay: " + node);
                world.PopulateFromTransferObject(replay.inputReplay.initialDefenseState, snapshot);
                InitReplay(world, shareable, isRecovery, node);
            }
        }
    }

    /// <summary>
    /// The territory node is taken from the replay outcome when present. After the transition
    /// starts, content is switched to the replay's recorded content time;
    /// `RestoreFromTemporaryGameConfigDiff` switches it back.
    /// </summary>
    private void InitReplay(GameWorld world, bool shareable, bool isRecovery, BattleNode node)
    {
        world.replayIsShareable = shareable;
        world.isRecoveryReplay = isRecovery;
        world.battleNode = node;

        if (replay != null && replay.TerritoryNode != null)
        {
            world.forcedTerritoryNodeId = replay.TerritoryNode.Template.id;
        }

        activeWorld = world;
        var attacker = new UserProfile();
        attacker.PopulateFromTransferObject(replay.inputReplay.initialAttackState, true);
        world.attackerProfile = attacker;
        world.CalculateStealableAmounts(replay.isPve);

        SceneTranistion.StartTransition(SceneDestination.TileWorld);
        TemporarySetGameConfigDiff(replay.contentTime);
    }

    public void checkErrors()
    {
        checkForNetworkErrors();
    }

    /// <summary>
    /// Called on every `Update`, so a fatal network error leads to a restart on the next frame.
    /// </summary>
    private void checkForNetworkErrors()
    {
        if (_requestManager != null)
        {
            if (_requestManager.hasFatalNetworkError())
            {
                RestartDueToDisconnect();
            }
        }
    }

    private void RestartDueToDisconnect()
    {
        RestartDueToError("Disconnected", false, ErrorCodeDetails.CreateDetails(ErrorCode.DISCONNECT));
    }

    /// <summary>
    /// Waits for pending audits to be sent before pausing the request manager, because a paused
    /// connection could not deliver them.
    /// </summary>
    public void OnUserPaused()
    {
        if (_auditChangeManager != null)
        {
            _auditChangeManager.FlushAndBlockUntilAuditsComplete();
        }

        if (_requestManager != null)
        {
            _requestManager.Pause();
        }
    }

    public void OnUserResumed()
    {
        if (_requestManager != null)
        {
            _requestManager.Resume();
        }
    }

    /// <summary>
    /// No-op with mocked comms. After a device sleep the error state is cleared; otherwise an
    /// INACTIVITY error is recorded for the login flow before leaving.
    /// </summary>
    public void OnUserInactive(bool wasasleep = false)
    {
        if (!mockedComms)
        {
            if (wasasleep)
            {
                ClearLastErrors();
            }
            else
            {
                lastErrorMajor = false;
                lastErrorCode = ErrorCodeDetails.CreateDetails(ErrorCode.INACTIVITY);
            }
            ScreenSleep();
            GotoLogin();
        }
    }

    /// <summary>
    /// Creates the connection on demand from the socket settings and app version. With mocked comms
    /// none is created, so null can be returned.
    /// </summary>
    public RequestManager getRequestManager()
    {
        if (_requestManager == null && !mockedComms)
        {
            var socketConfiguration = GetSocketConfiguration();

            Logger.DebugCh("Comms_HiResolution", "Creating new request manager for socket '" + socketConfiguration.host + ":" + socketConfiguration.port + "'.");
            setRequestManager(new RequestManager(socketConfiguration, versionInfo.version));
        }
        return _requestManager;
    }

    #region Audit change manager accessors

    public AuditChangeManager AuditChangeManager
    {
        get { return _auditChangeManager; }
    }

    public void SendCachedAuditChanges()
    {
        if (_auditChangeManager != null)
        {
            _auditChangeManager.SendCachedAuditChanges(null, null);
        }
    }

    /// <summary>
    /// Any existing connection and audit manager are closed first, and a new audit manager is built
    /// over the new request manager with the CMS timing values applied.
    /// </summary>
    public void setRequestManager(RequestManager reManager)
    {
        CloseConnection();

        _requestManager = reManager;

        AuditChangeConfiguration auditChangeConfig = new AuditChangeConfiguration();
        ApplyCommsCmsConfig(auditChangeConfig);

        _auditChangeManager = new AuditChangeManager(_requestManager, auditChangeConfig, _notificationsManager);
        // Binds to the config object present now; a later `SetGameConfig` does not update this
        // delegate until a new request manager is set.
        _auditChangeManager.onContentVersion = _gameConfig.getVersion;
        _auditChangeManager.OnAuditError = OnAuditError;
    }

    /// <summary>
    /// Without a config nothing changes. Audit frame times are only overridden by positive values.
    /// The socket settings are written into the object `GetSocketConfiguration` returns.
    /// `commsRetryEnabled` of 1 gives 3 retries, any other value 0. The RPC timeout has a floor of
    /// 4000: 2500 becomes 4000, 6000 stays 6000.
    /// </summary>
    private void ApplyCommsCmsConfig(AuditChangeConfiguration auditConfig)
    {
        if (gameConfig != null)
        {
            if (gameConfig.globalSettings.commsUpdateActivitySeconds > 0)
            {
                auditConfig.updateActivityFrameSeconds = gameConfig.globalSettings.commsUpdateActivitySeconds;
            }

            if (gameConfig.globalSettings.commsAuditFrameSeconds > 0)
            {
                auditConfig.auditTimeFrameSecs = gameConfig.globalSettings.commsAuditFrameSeconds;
            }

            var socketConfig = GetSocketConfiguration();
            var globalConfig = gameConfig.globalSettings;
            socketConfig.retryCount = globalConfig.commsRetryEnabled == 1 ? 3 : 0;
            socketConfig.commandTimeout = globalConfig.commsCommandTimeout;
            socketConfig.auditCommandTimeout = globalConfig.commsAuditCommandTimeout;
            socketConfig.rpcTimeout = Math.Max(4000, globalConfig.commsRPCTimeout);
            socketConfig.autoRetryInterval = globalConfig.commsWaitTime;
        }
    }

    #endregion

    /// <summary>
    /// Triggers only run while logged in; the error and upgrade checks run every frame regardless.
    /// </summary>
    public void Update()
    {
        if (LoggedIntoGame())
        {
            Triggers.Update();
        }
        checkErrors();
        checkNewVersion();
        if (_auditChangeManager != null)
        {
            _auditChangeManager.Update();
        }
    }

    /// <summary>
    /// Clearing the singleton means the next `instance` access builds and initializes a new
    /// GameManager.
    /// </summary>
    public void OnDestroy()
    {
        CloseConnection();
        _instance = null;
        Logger.Info("Game manager is destroyed");
    }

    /// <summary>
    /// Unlike `SaveStateToDisk`, this does not also write the live world through
    /// `world.PopulateToTransferObject`.
    /// </summary>
    public PlayerStateTO populateToTO()
    {
        PlayerStateTO state = new PlayerStateTO();
        state.world = _worldRepository.CreateTransferObjectFromWorld(profile.world);
        ProfileTO profileTo = new ProfileTO();
        state.profile = profileTo;
        instance.profile.PopulateToTransferObject(state);
        return state;
    }

    /// <summary>
    /// Returns null when comms are mocked, no request manager is available, or the connection has a
    /// fatal error. In that last case the request is dropped after a log line and nothing is
    /// retried.
    /// </summary>
    public INetworkCall sendRpcRequest(BaseReq rpcReq, ServerCommand listener)
    {
        INetworkCall networkCall = null;
        if (mockedComms) return networkCall;
        RequestManager rm = getRequestManager();
        if (rm != null)
        {
            if (!rm.hasFatalNetworkError())
            {
                rpcReq.authenticationTicket = _requestManager.getAuthenticationToken();

                if (_auditChangeManager != null)
                {
                    _auditChangeManager.SendCachedAuditChanges(null, null); // be sure to send the audits ahead of time, so the game-state is consistent on the server
                }

                networkCall = rm.send(rpcReq, listener);
            }
            else
            {
                Logger.DebugCh("comms", "SendRpcRequest while network has fatal error, swallowed request.");
            }
            return networkCall;
        }
        return networkCall;
    }

    public void simulateDC()
    {
        CloseConnection();
    }

    /// <summary>
    /// Stamps the change with the current server time before queueing it. A missing audit manager
    /// outside mocked mode sends the player back to login with AUDITS_OFFLINE.
    /// </summary>
    public bool sendAuditChange(BaseAuditChange auditChange)
    {
        if (mockedComms) return false;

        if (_auditChangeManager != null)
        {
            auditChange.auditChangeTime = ServerTime.GetInstance().GetCurrentTimeLong();
            _auditChangeManager.addAuditChange(auditChange);
            return true;
        }

        RestartDueToError("Audit changes not available", false, ErrorCodeDetails.CreateDetails(ErrorCode.AUDITS_OFFLINE));
        return false;
    }

    /// <summary>
    /// Audit failures count as major errors and keep the server's error code.
    /// </summary>
    private void OnAuditError(BaseResp response)
    {
        RestartDueToError("Audit change error: " + response.errorMessage, true, ErrorCodeDetails.CreateDetails(response.errorCode));
    }

    /// <summary>
    /// Creates the request manager first if none exists yet.
    /// </summary>
    public void updateAuthenticationToken(string token)
    {
        RequestManager rm = getRequestManager();
        rm.setAuthenticationToken(token);
    }

    /// <summary>
    /// The file name is suffixed into a fixed pattern under the persistent data path: "1" gives
    /// `save_state1.dat`. An existing file is overwritten.
    /// </summary>
    public void SaveStateToDisk(string filename)
    {
        Logger.Log("Saving " + filename);
        PlayerStateTO state = new PlayerStateTO();

        state.world = _worldRepository.CreateTransferObjectFromWorld(profile.world);
        ProfileTO profileTo = new ProfileTO();
        state.profile = profileTo;
        instance.profile.PopulateToTransferObject(state);
        instance.profile.world.PopulateToTransferObject(state);

        string dir = Application.persistentDataPath;
        var filepath = Path.Combine(dir, "save_state" + filename + ".dat");
        using (var file = File.Create(filepath))
        {
            var serializer = new PersistenceSerializer();
            serializer.Serialize(file, state);
            Logger.Debug(file.ToString());
        }
    }

    /// <summary>
    /// A missing file, or one that does not deserialize to `PlayerStateTO`, falls back to an empty
    /// world with a fixed offline profile. Either way a new profile replaces the current one and
    /// the player is sent home.
    /// </summary>
    public void LoadStateFromDisk(string filename)
    {
        Logger.Log("Loading " + filename);
        string dir = Application.persistentDataPath;
        var filepath = Path.Combine(dir, "save_state" + filename + ".dat");
        PlayerStateTO state = null;
        PersistenceSerializer serializer = new PersistenceSerializer();
        if (File.Exists(filepath))
        {
            using (var file = File.OpenRead(filepath))
            {
                state = serializer.Deserialize(file, null, typeof(PlayerStateTO)) as PlayerStateTO;
            }
        }
        if (state == null)
        {
            ProfileTO profileTo = new ProfileTO();
            profileTo.username = "offlineuser";
            profileTo.clide = "offlineuserclide";
            state = new PlayerStateTO();
            state.world = new WorldTO();
            state.profile = profileTo;
        }
        profile = new UserProfile();
        profile.PopulateFromTransferObject(state, true);
        profile.world.PopulateFromTransferObject(state);
        var loading = LoadingPanel.CreateAndAddToRoot();
        loading.SetText(Lang.GetString("LoadingScreenLoadingText"));
        GotoHomeWorld(TransitionType.Bamboo);
    }

    /// <summary>
    /// Polled from `Update`; a forced upgrade from the server sends the player to login once per
    /// instance.
    /// </summary>
    public void checkNewVersion()
    {
        if ((remoteVersionInfo != null) && (!shownUpgrade) && (remoteVersionInfo.forcedUpgrade))
        {
            shownUpgrade = true;
            GotoLogin();
        }
    }

    public void ShowWorldMap(NodeTemplate node)
    {
        if (showWorldMapDelegate != null)
        {
            showWorldMapDelegate(node);
        }
    }

    /// <summary>
    /// Holds only one listener; each call replaces the previous one.
    /// </summary>
    public void RegisterToShowWorldMap(ShowWorldMapCallback listener)
    {
        showWorldMapDelegate = listener;
    }

    public void AnnounceLanguageChanged()
    {
        if (OnLanguageChanged != null)
        {
            OnLanguageChanged();
        }
    }

    /// <summary>
    /// Feeds the notification through the live-feed path, so it is likewise dropped when no profile
    /// is loaded.
    /// </summary>
    public void TriggerFakedNotification(NotificationsTO notifications)
    {
        OnNotificationsManagerOnFeeds(notifications);
    }

    /// <summary>
    /// A loaded profile decides; the `debugUser` field is used only when there is none.
    /// </summary>
    public bool IsDebugUser()
    {
        if (profile != null)
        {
            return profile.IsDebugUser();
        }

        return debugUser;
    }

    /// <summary>
    /// Reads the same field as `IsDebugUser`, so both return the same result.
    /// </summary>
    public bool IsDebugUserNoCreateProfile()
    {
        if (profileDoNotCreate != null)
        {
            return profileDoNotCreate.IsDebugUser();
        }
        return debugUser;
    }

    public void SetDebugUser(bool val)
    {
        debugUser = val;
    }

    public bool ShouldLogEverythingToLogstash()
    {
        if (profile != null)
        {
            return profile.IsLoggingUser();
        }
        return false;
    }

    public bool IsChristmasDay()
    {
        return gameConfig.isSeasonActive("xmasDay");
    }

    public void ApplySettings(ProfileSettingsTO settings)
    {
        SoundEngine.ApplySettings(settings);
        AppInitializer.ApplySettings(settings);
    }

    /// <summary>
    /// Keeps the greatest chat id seen by `String.Compare` order, so an id that compares lower and
    /// arrives later does not replace a newer one.
    /// </summary>
    private void CheckLastGlobalChatId(BaseFeedItem feedItem)
    {
        if (feedItem != null && feedItem is FeedGlobalChatMessageItem)
        {
            var chatItem = feedItem as FeedGlobalChatMessageItem;
            if (String.Compare(_lastGlobalChatId, chatItem.Chat.id) < 0)
            {
                Logger.InfoCh("comms", "Setting last global chat id from " + _lastGlobalChatId + " to " + chatItem.Chat.id);
                _lastGlobalChatId = chatItem.Chat.id;
            }
        }
    }

    public string GetLastGlobalChatId()
    {
        return _lastGlobalChatId;
    }

    /// <summary>
    /// Requires both the feature flag and the player's setting; `profile` must be loaded.
    /// </summary>
    public bool IsCampSplittingActive()
    {
        return gameConfig.FeatureEnabled(FeatureFlags.CampSplitting) && profile.Settings.campSplitting;
    }
}
