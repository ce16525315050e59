/*
 * Runs the main village HUD. It sets up the currency bars, the side menu, the contest and war
 * countdown, and the buttons that change with what is selected on the map, and it sends button
 * clicks on to panels, dialogs and commands. Start subscribes to profile, editor, feed and contest
 * events, then starts two coroutines: one that refreshes the config diff and a Loop that restarts
 * itself about every 0.1 s on a shared coroutine helper. A selection change only sets
 * selectionDetailInvalidated, and Loop rebuilds the action buttons on its next pass. Most click
 * handlers first go through TryPressButton and act on the first selected entity. OnDestroy removes
 * the subscriptions that Start made.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using UnityEngine;
using com.torvinex.panda.proto;

public class CanvasHUD : BaseWorldComponent
{
	/// <summary>
	/// Key for the earthquake action in the inactivity detector. OnDestroy removes the action by
	/// this same key, so the add and the remove must use one value.
	/// </summary>
	private const string EARTHQUAKE_SHAKE_ID = "eq_shake";
	/// <summary>
	/// Key for the firework action in the inactivity detector. OnFireworksClicked adds and removes
	/// it, and OnDestroy removes it only while fireworksActive is true.
	/// </summary>
	private const string FIREWORK_EFFECT_ID = "fw_effect";

	/// <summary>
	/// Cached in Start. CanBuildCurrentSelection, TryRepeatBuildingCurrentSelection and
	/// CreateBuildMoreAction read it, so it is null before Start runs.
	/// </summary>
	private GameConfig gameConfig;

	/// <summary>
	/// When true, action buttons animate from and back to the selection label's position. It is
	/// checked before ActionTweenFromBottom, so it wins when both are set.
	/// </summary>
	public bool ActionTweenFromCenter;
	public UIPanel DynamicPanel;

	/// <summary>
	/// Loop pops queued canvas dialogs from this collection, but only while no panel is open, the
	/// world view can scroll and no scene transition is running.
	/// </summary>
	private FeedCollection feedCollection;

	/// <summary>
	/// Its enabled flag tells whether a structure is selected. UpdateSelectionLabel sets it, and
	/// while it is true Loop rewrites the description text on every pass.
	/// </summary>
	public UILabel selectionInfoLabel;

	public CurrencyBarSymbol CoinBar;
	public CurrencyBarSymbol EssenceBar;
	public CurrencyBarSymbol DiamondBar;
	public CurrencyBarSymbol OnyxBar;
	public CurrencyBarSymbol GoldBar;
	public CurrencyBarSymbol CarpenterBar;
	public PlayerLevelSymbol LevelSymbol;
	public CurrencyBarSymbol ClanXPBar;
	public CurrencyBarSymbol HonorBar;
	/// <summary>
	/// UpdateShieldLabel reads ShieldBars.Count with no null check, so this list has to be assigned
	/// in the scene even if it is empty.
	/// </summary>
	public List<CurrencyBarSymbol> ShieldBars;

	private UserProfile userProfile;
	/// <summary>
	/// Cached result of CanLevelUp. Loop levels up only when this flag and a fresh CanLevelUp check
	/// are both true, then clears the flag. LevelOnOnXpLevelChanged sets it again.
	/// </summary>
	private bool canLevelUp;

	public GameObject TournamentInfo;

	public GameObject ActionButtonsHolder;

	/// <summary>
	/// Fixed layout slots. One button uses index 0, two use 1 and 2, three use 3 to 5, and four use
	/// 6 to 9. The list therefore needs at least ten entries.
	/// </summary>
	public List<Transform> ActionButtonPositions;

	/// <summary>
	/// Cache of loaded button prefabs, keyed by resource path. CreateActionButton creates it if
	/// needed and fills it, so each path is loaded from ResourcesCache at most once.
	/// </summary>
	public Dictionary<string,GameObject> ActionButtonPrefabs;

	public float ActionTweenTime = 0.15f;

	/// <summary>
	/// Buttons scale between this fraction of full size and full size. They tween in from it and
	/// shrink back to it when hidden.
	/// </summary>
	public float ActionTweenInitialScale = 0.2f;

	/// <summary>
	/// Not read by any code in this class.
	/// </summary>
	public bool ActionTweenEvenIfVisible = true;

	public bool ActionTweenFromBottom = true;

	/// <summary>
	/// The handlers for a single selection act on element 0 through selectedTileEntity.
	/// Multi-selection handlers walk the whole list.
	/// </summary>
	private List<TileEntity> selectedTileEntities = new List<TileEntity>();

	/// <summary>
	/// we cache the action items and refresh everytime the selected tiles change
	/// </summary>
	private List<CurrencyButtonSymbol> actionButtons = new List<CurrencyButtonSymbol>();

	/// <summary>
	/// Starts true so that Loop's first pass builds the HUD state for an empty selection. Setting
	/// it again only schedules a rebuild, so several changes in one pass cause one rebuild.
	/// </summary>
	private bool selectionDetailInvalidated = true;

	public UILabel networkIndicator;

	public SimpleButtonSymbol BattleLogButton;
	public SimpleButtonSymbol InboxButton;
	public SimpleButtonSymbol MenuButton;
	public UIPanelAlpha MenuBottomSlide;

	public List<GameObject> ButtonsHiddenOnProd;

	private GameObject sideBar;
	private bool sideMenuShown;
	/// <summary>
	/// Makes Loop's first pass hide the side menu at once and work out the contest or war
	/// countdown, after Start has run.
	/// </summary>
	private bool firstUpdate = true;

	public UILabel PlayerNameLabel;

	public GameObject FeedbackButton;

	/// <summary>
	/// Starts at zero, so the shield, clan and level-up checks in Loop run on the first pass. After
	/// that they run again each time the timer counts down through LabelUpdateDelay.
	/// </summary>
	private float labelUpdateRemaining;
	private const float LabelUpdateDelay = 1;

	/// <summary>
	/// Starts at zero, so UpdateContestButton runs on Loop's first pass and then again after
	/// ContestUpdateDelay has run out.
	/// </summary>
	private float contestUpdateRemaining;
	private const float ContestUpdateDelay = 10;

	public SimpleButtonSymbol troopButton;
	public SimpleButtonSymbol battleButton;
	public SimpleButtonSymbol achievementButton;

	/// <summary>
	/// Cleared at the start of every rebuild. CreateAction2 may set it to show info, open a
	/// production panel, show the army or open collections, and a double-click calls it.
	/// </summary>
	private Action doubleClickCallback;
	/// <summary>
	/// Counts down inside Loop. At zero it resets to QUEUED_PURCHASE_TIME and retries queued
	/// premium-currency validations.
	/// </summary>
	private float queuedPurchaseTimer = 5f;
	private const float QUEUED_PURCHASE_TIME = 5f;

	/// <summary>
	/// Looked up from BattleLogButton the first time it is needed, then refreshed on each label
	/// tick.
	/// </summary>
	private ButtonPathSymbol _battleLogButtonPath;
	/// <summary>
	/// Cleared at the start of every rebuild. Whichever of CreateAction1 or
	/// CreateSkipCampCooldownAction builds the camp skip button first sets it, so only one such
	/// button is made.
	/// </summary>
	private bool isShowingCampCooldownButton = false;

	public GameObject TopHolder;
	public UILabel ContestName;
	public CountdownLabel ContestTime;
	public SimpleButtonSymbol ContestButton;
	public StarterPackUIManager specialOfferButton;

	/// <summary>
	/// True while the firework inactivity action is registered. It also picks the on or off label
	/// of the firework button.
	/// </summary>
	private bool fireworksActive = false;

	public EditModeHud EditHud;
	public GameObject EditModeContainer;
	public GameObject NormalContainer;

	public SimpleButtonSymbol EditButton;
	public GameObject EditButtonBg;
	public GameObject NonEditBg;

	/// <summary>
	/// While true, selection changes and double-clicks from the world editor are ignored unless
	/// DoSelectionChange is called with force.
	/// </summary>
	private bool editMode;

	/// <summary>
	/// Static, so it outlives one HUD instance. Only the rally confirmation sets it.
	/// </summary>
	private static bool haveSentRallyOnce;

	public SimpleButtonSymbol LeagueButton;
	
	// recording last button press
	private long lastButtonPressTime = 0;

	// game duration in ms for inhibiting nother button press
	private const long INHIBIT_BUTTON_PRESS_DURATION_IN_MS = 500;

	/// <summary>
	/// Per-instance guard, so a deep-link macro runs at most once for this HUD.
	/// </summary>
	private bool deepLinkTriggered = false;

	public NewsUIManager newsManager;

	/// <summary>
	/// Shared buffer for the UI raycast in ProcessSideMenuOutsideHit.
	/// </summary>
	private static RaycastHit hit;

	private static BasicDialogClosedHandle apk;

	void Awake()
	{

	}

	// Use this for initialization
	void Start()
	{
		// Must run first. It clears the selection with force, shows the normal containers and sets
		// the main navigation context. It calls getWorld() and WorldView.current.Editor, so the
		// world view has to exist before Start.
		SetEditMode(false);
		UpdateEditButton();
		DoPlatformSpecificButtons();

		// These cached references are used by the event handlers subscribed below and by Loop.
		gameConfig = GameManager.instance.gameConfig;
		userProfile = GameManager.instance.profile;
		feedCollection = GameManager.instance.FeedCollection;

		sideBar = SideBarBase.Create(DynamicPanel.gameObject).gameObject;
		selectionInfoLabel.enabled = false;

		// Seed the flag before subscribing to level changes, so a level-up that is already pending
		// is found on Loop's first label tick.
		canLevelUp = userProfile.Level.CanLevelUp();
		userProfile.Level.OnXPLevelChanged += LevelOnOnXpLevelChanged;
		userProfile.OnUserNameChanged += OnUserNameChanged;
		userProfile.OnTroopsChanged += OnTroopsChanged;
		userProfile.OnLeagueChanged += UpdateLeagueButton;

		// The editor events are hooked only if a world view exists. OnDestroy unhooks them under
		// the same check.
		if (WorldView.current != null)
		{
			WorldView.current.Editor.OnSelectionChange += HandleWorldViewcurrentonSelectionChange;
			WorldView.current.Editor.OnDoubleClicked += HandleWorldViewOnDoubleClicked;
		}

		GameManager.instance.FeedCollection.OnNewFeedItem += OnWarStartedOrFinishedNotification;

		UpdateTrophies();

		SoundEngine.SwitchLocation( SoundEngine.Locations.Canvas );
		SoundEngine.StartMusic( "Canvas" );

		GameManager.instance.navigation.SetContext( StateContext.CONTEXT_MAIN, null );
		UpdateUserLevel(true);

		GameManager.instance.RegisterToShowWorldMap(ShowWorldMap);

		SetupCurrencyBar(CoinBar);
		SetupCurrencyBar(EssenceBar);
		SetupCurrencyBar(DiamondBar);

		// The gold bar is set up only when its feature is on. Otherwise it is hidden. A missing
		// GoldBar reference is skipped.
		if (GoldBar)
		{
			if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.GoldCurrency))
			{
				SetupCurrencyBar(GoldBar);

				UIAtlas.Sprite sprite = GoldBar._Icon ? GoldBar._Icon.GetAtlasSprite() : null;
				if (sprite != null)
				{
					// Sizes the gold icon to its atlas sprite's outer width and height, with z set
					// to 1.
					GoldBar._Icon.transform.localScale = new Vector3(sprite.outer.width, sprite.outer.height, 1f);
				}
			}
			else
			{
				GoldBar.gameObject.SetActive(false);
			}
		}
		SetUpOnyxBar();
			
		// The feedback button is shown when the global setting is non-zero.
		UIUtils.SetActiveIfExists(FeedbackButton, gameConfig.globalSettings.feedbackEnabled != 0);

		// The editor build hides the player-economy widgets and keeps the battle log button
		// visible.
		if (GameManager.instance.editorMode)
		{
			UIUtils.SetActiveIfExists(CarpenterBar, false);
			UIUtils.SetActiveIfExists(LevelSymbol, false);
			UIUtils.SetActiveIfExists(ClanXPBar, false);

			if (ShieldBars != null)
			{
				for (int i = 0; i < ShieldBars.Count; i++)
				{
					CurrencyBarSymbol shield = ShieldBars[i];
					UIUtils.SetActiveIfExists(shield, false);
				}
			}

			UIUtils.SetActiveIfExists(HonorBar, false);
			UIUtils.SetActiveIfExists(BattleLogButton, true);
			UIUtils.SetActiveIfExists(CoinBar, false);
			UIUtils.SetActiveIfExists(EssenceBar, false);
			UIUtils.SetActiveIfExists(DiamondBar, false);
			UIUtils.SetActiveIfExists(sideBar, false);
			UIUtils.SetActiveIfExists(InboxButton, false);
			UIUtils.SetActiveIfExists(FeedbackButton, false);
		}

		if (networkIndicator != null)
		{
			networkIndicator.gameObject.SetActive(false);
		}

		UpdateRoosters();
		OnUserNameChanged();

		// The listed objects become active only when IsDebugUser returns true and are hidden
		// otherwise. The try/catch makes a missing list or a bad entry only log an error.
		bool inProd = GameManager.instance.IsDebugUser();

		try {
			for (int i = 0; i < ButtonsHiddenOnProd.Count; i++)
			{
				GameObject obj = ButtonsHiddenOnProd[i];
				if (obj != null)
				{
					obj.SetActive(inProd);
				}
			}
		}
		catch (Exception e)
		{
			Logger.ErrorCh("UI", ErrorCode.UI_ERROR, "Error hiding dev buttons: " + e);
		}

		// Opening the sidebar hides the bottom slide menu at once through SideBarOpened.
		if (sideBar != null)
		{
			SideBarBase sidebarComponent = sideBar.GetComponent<SideBarBase>();
			if (sidebarComponent != null)
			{
				sidebarComponent.OnOpened += SideBarOpened;
			}
		}

		// Retries queued premium purchase validations. It then asks BattleRecoverer to recover an
		// unfinished battle, and any recovered outcome comes back to OnOutcomeReceived.
		BuyPremiumCurrencyHelper.GetInstance().DoQueuedValidations();
		BattleRecoverer.GetInstance().RecoverBattle(OnOutcomeReceived);

		// Asks the server to close any clan war, personal contest or league whose time has passed.
		// Each call is made only when that object exists.
		if (userProfile.GetClan() != null)
		{
			userProfile.GetClan().NudgeServerToFinishWarOrContestIfRequired();
		}
		if (userProfile.activePersonalContest != null)
		{
			userProfile.activePersonalContest.NudgeServerToFinishContestIfRequired();
		}
		if (userProfile.activeLeague != null)
		{
			userProfile.activeLeague.NudgeServerToFinishLeagueIfRequired();
		}

		UpdateTroopButtonShines();

		UpdateContestButton();

		UpdateShieldArea();

		// Runs on this component, so Unity stops it when the HUD is destroyed, unlike Loop, which
		// runs on the helper.
		StartCoroutine(ContentDiffRefresher());

		// Because CalculateContestOrWarTime needs Profile to have been already loaded (which doesn't happen  
		// in WorldViewControlWorld) will need to check every time if a Clan War schedule is received
		ContestHelper.OnStatusUpdate += CalculateContestOrWarTime;
		// Both static events call the same method. OnDestroy must remove them, or the static
		// events keep a reference to the destroyed HUD.
		ClanTournamentHelper.OnStatusUpdate += CalculateContestOrWarTime;

		// Ambient effects. Each checks its own feature flag and may decide by a random roll.
		ConsiderStartingEarthquakeInactivity();
		ConsiderStartingFootballGame();
		ConsiderSpawningGhost();

		// If the bundle id check fails, the error is always logged. The game restarts with an
		// error only when the ban feature flag is on.
		if (!AntiHackUtils.IsBundleIdValid())
		{
			Logger.ErrorCh("comms", ErrorCode.HACKED_APP_DETECTED, "Invalid app detected with bundle id " + AntiHackUtils.GetBundleId());
			
			if(GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.BanPlayersWithInvalidApp))
			{
				GameManager.instance.RestartDueToError(Lang.GetString("HackerError"), false, ErrorCodeDetails.CreateDetails(ErrorCode.HACKED_APP_DETECTED));
			}
		}

		UpdateLeagueButton();

		ConsiderDeepLink();
		
		// If a background asset bundle finished loading, the player is told, and the selected
		// language is reloaded after the dialog closes.
		if (AssetBundleManager.Instance.GetAndClearIfBackgroundAssetBundleLoaded())
		{
			BasicDialog.Show(
					Lang.GetString("Text_AssetBundleLangageSwitchMessage")
							, Lang.GetString("Text_AssetBundleLangageSwitchButton")
							, delegate(bool clickedOK) {
								Lang.SetAndLoadLanguageByKey(Lang.GetSelectedLocaleKey(), null);
							}
							, true);
		}

		// Loop runs on a shared helper, not on this component. It schedules itself again after
		// each pass.
		CoroutineHelperManager.GetCoroutineHelper().StartCoroutine(Loop());
	}
		
	/// <summary>
	/// Sets up the onyx bar and shows it per the VisibleOnyx flag. When the plus-button feature is
	/// on and a diamond bar exists, it moves the onyx bar to the diamond bar's x position and keeps
	/// its own y and z.
	/// </summary>
	private void SetUpOnyxBar()
	{
		if (OnyxBar != null)
		{
			SetupCurrencyBar(OnyxBar);
			UIUtils.SetActiveIfExists(OnyxBar, GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.VisibleOnyx));
			if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.OnyxPlusButton) && DiamondBar != null)
			{
				OnyxBar.SetShowButton(true);
				Vector3 onyxBarPosition = OnyxBar.gameObject.transform.localPosition;
				float diamondBarxPosition = DiamondBar.gameObject.transform.localPosition.x;
				onyxBarPosition.x = diamondBarxPosition;
				OnyxBar.gameObject.transform.localPosition = onyxBarPosition;
			}
		}
	}

	/// <summary>
	/// May spawn a ghost in the world. All four conditions must hold, and then a debug user always
	/// gets the ghost while other users pass a RandomBool(0.02f) roll.
	/// </summary>
	private void ConsiderSpawningGhost()
	{
		// Cannot use Psdk.RandomFloat here since it is NOT initialized on Start()
		if 
		(
			    GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.CanvasGhost) 
			 && !PandaDevice.IsLowPerformance 
			 && WorldView.current != null 
			 && WorldView.current.world != null
		   )
		{
			if (GameManager.instance.debugUser || NonBattleRandomGenerator.GetInstance().RandomBool(0.02f))
			{
				WorldView.current.world.SpawnGhost();
			}
		}
	}

	/// <summary>
	/// Updates the league button either enabling or disabling it
	/// depending upon whether the user is in a league or not.
	/// </summary>
	void UpdateLeagueButton()
	{
		if (LeagueButton != null)
		{
			// The button is shown if any one holds: the user is in a league, enrolling is enabled,
			// or the league-disabled popup is enabled. ShowLeagueDialog then chooses what to show.
			if (GameManager.instance.profile.IsInLeague() ||
				GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.LeagueEnrolling) ||
				GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.LeagueDisabledPopup))
			{
				LeagueButton.gameObject.SetActive(true);
			}
			else
			{
				LeagueButton.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Binds a bar to the profile so it updates itself, and tags its plus-button click for
	/// analytics. A null bar is skipped, so scene slots can be left empty.
	/// </summary>
	private void SetupCurrencyBar(CurrencyBarSymbol currencyBar)
	{
		if (currencyBar != null)
		{
			currencyBar.AutoUpdateForProfile(userProfile);
			currencyBar.SetAnalyticEventName(Analytics.PLUS_RESOURCE_CLICKED);

		}
	}

	/// <summary>
	/// Walks profile, world and tilemap, and returns quietly if any is missing.
	/// </summary>
	private void ConsiderStartingFootballGame()
	{
		UserProfile
			userProfile = GameManager.instance.profile;
		if (userProfile != null)
		{
			GameWorld world = userProfile.world;
			if (world != null)
			{
				TileMap tilemap = world.tilemap;
				if (tilemap != null)
				{
					if (!PandaDevice.IsLowPerformance
						&& GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.VillageFootball)
						// Cannot use Psdk.RandomFloat here since it is NOT initialized on Start()
						&& NonBattleRandomGenerator.GetInstance().RandomBool(0.1f))
					{
						// Make sure to end match in case it's already started
						tilemap.EndFootballMatch();

						// Start match
						tilemap.StartFootballMatch();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Registers the earthquake with the inactivity detector under EARTHQUAKE_SHAKE_ID with an
	/// 8-second interval. The detector checks ShouldShowEarthquakeShake before calling
	/// DoEarthquakeShake.
	/// </summary>
	private void ConsiderStartingEarthquakeInactivity ()
	{
		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.CanvasEarthquake) && InactivityDetectionComponent.Current != null)
		{
			InactivityDetectionComponent.Current.AddInactivityAction(EARTHQUAKE_SHAKE_ID, 8f, DoEarthquakeShake, ShouldShowEarthquakeShake);
		}
	}
		
	/// <summary>
	/// The shake, the villagers falling over and the sound all need a current world view. The shake
	/// is skipped when there is no shaker, and the villagers when there is no profile.
	/// </summary>
	private void DoEarthquakeShake ()
	{
		if (WorldView.current != null)
		{
			ScreenShakeViewComponent shaker = WorldView.current.ScreenShaker;
			if (shaker != null)
			{
				shaker.Shake(0.3f, 2f);
			}
			if (GameManager.instance.profile != null)
			{
				GameManager.instance.profile.TellVillagersToFallOver();
			}
			SoundEngine.PostEvent("earthquake_deploy");
		}
	}

	/// <summary>
	/// Gate the detector checks before each shake. Accounts below command center level 4 never
	/// shake. Others pass a RandomBool(0.2f) roll, and the result is false if the HUD has been
	/// destroyed.
	/// </summary>
	bool ShouldShowEarthquakeShake ()
	{
		// Cannot use Psdk.RandomFloat here since it is NOT initialized on Start()
		if (GameManager.instance.profile != null && GameManager.instance.profile.GetCommandCenterLevel() < 4)
		{
			// Not eligible during early user flow
			return false;
		}
		
		if (NonBattleRandomGenerator.GetInstance().RandomBool(0.2f))
		{
			// Unity's overloaded equality makes a destroyed component compare equal to null, so
			// this returns false once the HUD is gone.
			return this != null;
		}
		return false;
	}

	/// <summary>
	/// Refreshes the game config diff forever at the configured interval. A setting of zero or less
	/// becomes 1, so 0 gives 60 seconds and 5 gives 300 seconds between refreshes.
	/// </summary>
	IEnumerator ContentDiffRefresher()
	{
		while (true)
		{
			int mins = GameManager.instance.gameConfig.globalSettings.contentDiffCheckMins;
			if (mins <= 0)
			{
				mins = 1;
			}
			yield return new WaitForSeconds(mins * 60);
			GameManager.instance.RefreshGameConfigDiff(true);
		}
	}

	/// <summary>
	/// Sets the achievement button's icon name when the button exists.
	/// </summary>
	void DoPlatformSpecificButtons()
	{
		if (achievementButton)
		{
			achievementButton.SetIconName("IconAwardsGoogle");
		}
	}

	/// <summary>
	/// The entity that single-selection actions use, the first selected one. It is null when
	/// nothing is selected.
	/// </summary>
	private TileEntity selectedTileEntity 
	{
		get
		{ 
			return selectedTileEntities.Count >0?selectedTileEntities[0]:null;
		}
	}

	/// <summary>
	/// Builds the battle-recovery dialog from a recovered outcome. If the attack is newer than
	/// forceReplayMinutes, the replay is forced with one OK button. For example, an attack 90 000
	/// ms ago is 1.5 minutes old, and with a setting of 2 it is forced.
	/// </summary>
	void OnOutcomeReceived(BattleOutcome outcome)
	{
		long ageMS = ServerTime.GetInstance().GetCurrentTimeLong() - outcome.attackTime;

		float ageMin = (((ageMS / 1000f) / 60f));
		bool forceReplay = ageMin < GameManager.instance.gameConfig.globalSettings.forceReplayMinutes;
		// Debug users are never forced to watch the replay.
		if (GameManager.instance.IsDebugUser())
		{
			forceReplay = false;
		}

		Dictionary<string, string> args = new Dictionary<string, string>();
		args["opponent"] = outcome.inputReplay.initialDefenseState.profile.username;
		args["stars"] = "" + outcome.stars;
		args["liquid"] = "" +outcome.GetTotalResourceStolen(ResourceTypes.Liquid);
		args["solid"] = "" +outcome.GetTotalResourceStolen(ResourceTypes.Solid);
		int honour = outcome.attackTrophiesEarned;
		// The sign of the trophy count chooses the win or loss text key, and the absolute value
		// fills the number, so a loss of -12 shows as 12.
		args["honour"] = "" + Math.Abs(honour);

		string key = honour > 0 ? "BattleRecoveryDescWin" : "BattleRecoveryDescLoss";

		string message = Lang.GetString(key, args);
		string ok = Lang.GetString("BattleRecoveryOk");

		if (forceReplay)
		{
			BasicDialog.Show(message, ok,delegate(bool success){
				GameManager.instance.StartReplay(outcome, false, true, true);	
			},true);
		}
		else
		{
			// Only on the optional path is the result saved to the server right away. The player
			// may then choose whether to watch the replay.
			BattleRecoverer.SaveCompletedBattleResultToServer(outcome);
			
			string cancel = Lang.GetString("BattleRecoveryCancel");
			BasicDialog.Show(message, ok, cancel, delegate(bool success)
			{
				OnRecoverDialogClosed(success, outcome);
			},true);
		}
		// Honor may have changed with the recovered battle, so the honor bar is refreshed.
		UpdateTrophies();
	}

	/// <summary>
	/// Starts the replay only when the player chose OK in the optional recovery dialog.
	/// </summary>
	void OnRecoverDialogClosed(bool success, BattleOutcome outcome)
	{
		if (success)
		{
			GameManager.instance.StartReplay(outcome,false, true);
		}
	}

	void SideBarOpened()
	{
		HideSideMenu(true);
	}

	/// <summary>
	/// Both show and hide only set sideMenuShown and call UpdateSideMenuPosition, which also
	/// refreshes the edit button.
	/// </summary>
	public void ShowSideMenu(bool instant = false)
	{
		sideMenuShown = true;
		UpdateSideMenuPosition(instant);
    }

	public void HideSideMenu(bool instant = false)
	{
		sideMenuShown = false;
		UpdateSideMenuPosition(instant);
	}

	/// <summary>
	/// Toggles the bottom menu. Presses inside the debounce window or while a panel is open are
	/// ignored.
	/// </summary>
	public void OnSideMenuButtonClicked()
	{
		if (TryPressButton())
		{
			if(sideMenuShown)
			{
				HideSideMenu();
			}
			else
			{
				ShowSideMenu();
			}
		}
	}

	/// <summary>
	/// Called by Loop only while the menu is shown. On a press, it walks up the parents of the hit
	/// transform. A press that is not on the menu or on the menu button hides the menu, and so does
	/// a press that hits no UI.
	/// </summary>
	private void ProcessSideMenuOutsideHit()
	{
		if (Input.GetMouseButtonDown(0))
		{
			bool hitMenuItemInsteadOfGround = false;
			if (UICamera.Raycast(Input.mousePosition, out hit))
			{
				Transform trans = hit.transform;
				Transform menuTransform = MenuBottomSlide.transform;
				Transform menuButtonTransform = MenuButton.transform;
				for (;trans; trans = trans.parent)
				{
					if (trans == menuTransform || trans == menuButtonTransform)
					{
						hitMenuItemInsteadOfGround = true;
						break;
					}
				}
			}
			if (!hitMenuItemInsteadOfGround)
			{
				HideSideMenu();
			}
		}
	}

	public void OnSettingsClicked()
	{
		HideSideMenu();
		SettingsDialog.Show();
	}

	/// <summary>
	/// Shown means scale 1 and alpha 1. Hidden means x and y scale 0.25, z kept at 1, and alpha
	/// 0.1. Running tweens on the menu are killed first, so a quick reverse starts from the current
	/// state and two tweens do not fight.
	/// </summary>
	private void UpdateSideMenuPosition(bool instant)
	{
		UpdateEditButton();

		Vector3 scale = Vector3.one;
		float alpha = 1;
		if (!sideMenuShown)
		{
			alpha = 0.1f;
			scale *= 0.25f;
		}
		scale.z = 1f;

		HOTween.Kill(MenuBottomSlide.transform);
		HOTween.Kill(MenuBottomSlide);

		if (instant)
		{
			MenuBottomSlide.transform.localScale = scale;
			MenuBottomSlide.alpha = alpha;
			MenuBottomSlide.gameObject.SetActive(sideMenuShown);
		}
		else
		{
			// The menu is activated before it animates, so it is visible while hiding. It is
			// deactivated only in the scale tween's OnComplete.
			MenuBottomSlide.gameObject.SetActive(true);

			EaseType easeType = sideMenuShown ? EaseType.EaseOutQuad : EaseType.EaseInQuad;

			TweenParms parms = new TweenParms();
			parms.Prop("localScale",scale);
			parms.Ease(easeType);
			if (!sideMenuShown)
			{
				parms.OnComplete(data => MenuBottomSlide.gameObject.SetActive(false));
			}
			HOTween.To(MenuBottomSlide.transform, 0.25f, parms);

			parms = new TweenParms();
			parms.Prop("alpha",alpha);
			parms.Ease(easeType);
			HOTween.To(MenuBottomSlide, 0.25f, parms);
		}
	}

	/// <summary>
	/// The edit button and its background are shown only when the EditMode feature is on. The other
	/// background is shown when it is off.
	/// </summary>
	private void UpdateEditButton()
	{
		bool enabled = IsEditFeatureEnabled();

		if (EditButton != null)
		{
			EditButton.gameObject.SetActive(enabled);
		}
		if (EditButtonBg != null)
		{
			EditButtonBg.gameObject.SetActive(enabled);
		}
		if (NonEditBg != null)
		{
			NonEditBg.gameObject.SetActive(!enabled);
		}
	}

	/// <summary>
	/// The battle log badge counts defended battles with an attack time after the last time the log
	/// was viewed, plus valid unclaimed rewards. For example, 2 new defenses and 1 reward show "3".
	/// A total of zero shows an empty string, and any error is only logged.
	/// </summary>
	public void UpdateRoosters()
	{
		try
		{
			UserProfile userProfile = GameManager.instance.profile;

			DateTime battleLogTime = userProfile.RoosterTimes.GetRoosterTime(RoosterType.BattleLog);
			long battleLogTimeMs = DateUtils.DateTimeToUnixMSTimestamp(battleLogTime);
			int battlesSeen = 0;

			if( userProfile.defendedBattles != null)
			{
				for (int i = 0; i < userProfile.defendedBattles.Count; i++)
				{
					BattleOutcome outcome = userProfile.defendedBattles[i];
					if (outcome.attackTime > battleLogTimeMs)
					{
						battlesSeen++;
					}
				}
			}

			battlesSeen += userProfile.GetValidUnclaimedRewards();

			BattleLogButton.SetRooster(battlesSeen > 0 ? battlesSeen.ToString() : "");
		}
		catch (Exception)
		{
			Logger.Error(ErrorCode.UI_ERROR, "Error Updating Roosters");
		}
	}

	/// <summary>
	/// A placeholder selection is a building that has not been placed yet. Clearing the selection
	/// cancels it before a panel opens.
	/// </summary>
	private void CancelBuildInProgress()
	{
		if (selectedTileEntity != null)
		{
			if (selectedTileEntity.IsPlaceholder())
			{
				WorldView.current.Editor.SetSelection(null);
			}
		}
	}

	/// <summary>
	/// Opens the shop on category select after dropping any unplaced building.
	/// </summary>
	public void OnNewBuilding()
	{
		if (TryPressButton())
		{
			CancelBuildInProgress();
			ShopPanel.CreateAndQueueToUI(ShopLocation.CreateForCategorySelect());
		}
	}

	/// <summary>
	/// Starts placing another copy of the selected building. This uses the level-1 template of the
	/// same type and mode, except obstacles and TroopGen, which reuse the exact template. Placement
	/// starts only after RequirementNotMetDialog lets the operation through.
	/// </summary>
	private void TryRepeatBuildingCurrentSelection()
	{
		if (selectedTileEntity != null)
		{
			BuildingTemplate bt = selectedTileEntity.template as BuildingTemplate;
			if (bt != null)
			{
				BuildingTemplate templateToBuildNext = gameConfig.FindBuildingTemplateByTypeAndLevelAndMode(bt.type, 1, bt.modeIndex);
				if(bt.category == "Obstacle" || bt.category == "TroopGen")
				{
					templateToBuildNext = bt;
				}

				if (templateToBuildNext != null)
				{
					RequirementNotMetDialog.TryOperation(
						() => RequirementChecker.CanBuyBuilding(GameManager.instance.profile, templateToBuildNext),
						null,
						null,
						delegate() {
					                                         	UserProfile userProfile = this.userProfile;
					                                         	EntityPlacementHelper.StartBuyingBuilding(templateToBuildNext, selectedTileEntity, userProfile);
					}
					);
				}
			}
		}
	}
	
	/// <summary>
	/// True for a real, non-placeholder selection in editor mode. Otherwise it needs a level-1
	/// template that is shown in the shop, on an entity that is not an obstacle, and the purchase
	/// check must pass. With allowBlockedByCost, a failure whose reason is cost-related also
	/// counts.
	/// </summary>
	private bool CanBuildCurrentSelection(bool allowBlockedByCost = false)
	{
		if (selectedTileEntity != null)
		{
			if (!selectedTileEntity.IsPlaceholder())
			{
				if (GameManager.instance.editorMode)
				{
					return true;
				}
				
				BuildingTemplate bt = selectedTileEntity.template as BuildingTemplate;
				BuildingTemplate templateToBuildNext = gameConfig.FindBuildingTemplateByTypeAndLevelAndMode(bt.type, 1, bt.modeIndex);
				
				if (templateToBuildNext != null && templateToBuildNext.hideInShop == 0 && selectedTileEntity.entityType != EntityType.EntityType_Obstacle)
				{
					RequirementResult req = RequirementChecker.CanBuyBuilding(userProfile, templateToBuildNext);
					return req.success || (allowBlockedByCost && req.reason != null && req.reason.IsCostRelated());
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Only war-scheduled and war-finished feed items recalculate the countdown. Every other
	/// notification is ignored.
	/// </summary>
	private void OnWarStartedOrFinishedNotification(BaseFeedItem feedItem)
	{
		if (feedItem.notificationType == NotificationType.NOTIFICATIONTYPE_WAR_SCHEDULED
		    || feedItem.notificationType == NotificationType.NOTIFICATIONTYPE_WAR_FINISHED)
		{
			CalculateContestOrWarTime();
		}
	}
    
	/// <summary>
	/// Undoes each subscription made in Start. The profile events are removed only if the profile
	/// was cached. The earthquake action is removed under the same feature check that added it.
	/// </summary>
	void OnDestroy()
	{
		if (userProfile != null)
		{
			userProfile.Level.OnXPLevelChanged -= LevelOnOnXpLevelChanged;
			userProfile.OnUserNameChanged -= OnUserNameChanged;
			userProfile.OnTroopsChanged -= OnTroopsChanged;
			userProfile.OnLeagueChanged -= UpdateLeagueButton;
		}

		GameManager.instance.FeedCollection.OnNewFeedItem -= OnWarStartedOrFinishedNotification;

		// Clears the world-map callback registered in Start, so nothing is left calling
		// ShowWorldMap on this destroyed HUD.
		GameManager.instance.RegisterToShowWorldMap(null);

		if (WorldView.current != null)
		{
			WorldView.current.Editor.OnSelectionChange -= HandleWorldViewcurrentonSelectionChange;
			WorldView.current.Editor.OnDoubleClicked -= HandleWorldViewOnDoubleClicked;
		}

		ContestHelper.OnStatusUpdate -= CalculateContestOrWarTime;
		ClanTournamentHelper.OnStatusUpdate -= CalculateContestOrWarTime;

		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.CanvasEarthquake) && InactivityDetectionComponent.Current != null)
		{
			InactivityDetectionComponent.Current.RemoveInactivityAction(EARTHQUAKE_SHAKE_ID);
		}

		if (fireworksActive)
		{
			if (InactivityDetectionComponent.Current != null)
			{
				InactivityDetectionComponent.Current.RemoveInactivityAction(FIREWORK_EFFECT_ID);
			}
		}
	}

	/// <summary>
	/// Writes the user name, with any anniversary colouring, into the name label. It is skipped
	/// when the label is not assigned.
	/// </summary>
	void OnUserNameChanged()
	{
		if (PlayerNameLabel != null)
		{
			PlayerNameLabel.text = PlayerAniversaryUtils.GetUserNameWithAniversaryColours(userProfile);
		}
	}

	/// <summary>
	/// Plays level_up when a level-up is now possible and xp_up otherwise. It re-caches canLevelUp
	/// so Loop can run the level-up command on its next label tick.
	/// </summary>
	void LevelOnOnXpLevelChanged()
	{
		canLevelUp = userProfile.Level.CanLevelUp();
		if (canLevelUp)
		{
			SoundEngine.PostEvent("level_up");
		}
		else
		{
			SoundEngine.PostEvent("xp_up");
		}
		
		UpdateUserLevel(false);
	}

	/// <summary>
	/// Pushes the current XP level into the level symbol. The firstTime argument is not used.
	/// </summary>
	private void UpdateUserLevel(bool firstTime)
	{
		if (LevelSymbol != null)
		{
			UserXPLevel userLevel = userProfile.Level;
			LevelSymbol.SetXpLevel(userLevel.Level);
		}
	}

	/// <summary>
	/// LOOP
	/// </summary>
	private IEnumerator Loop()
	{
		// The purchase-validation retry timer runs on every pass, even before the profile is
		// ready.
		queuedPurchaseTimer -= Time.deltaTime;
		if (queuedPurchaseTimer <= 0)
		{
			queuedPurchaseTimer = QUEUED_PURCHASE_TIME;
			BuyPremiumCurrencyHelper.GetInstance().DoQueuedValidations();
		}

		if (firstUpdate)
		{
			HideSideMenu(true);
			firstUpdate = false;

			CalculateContestOrWarTime();
		}

		// If no profile is cached yet, wait and schedule the next pass without doing the rest of
		// the work.
		if (userProfile == null)
		{
			yield return new WaitForSeconds(0.1f);
			if (this)
			{
				CoroutineHelperManager.GetCoroutineHelper().StartCoroutine(Loop());
			}
			yield break;
		}

		if (selectionDetailInvalidated)
		{
			UpdateSelectionDetails();
		}

		if (sideMenuShown)
		{
			ProcessSideMenuOutsideHit();
		}

		labelUpdateRemaining -= Time.deltaTime;
		if (labelUpdateRemaining <= 0)
		{
			labelUpdateRemaining = LabelUpdateDelay;

			UpdateShieldArea();
			UpdateClanLabel();

			if (canLevelUp)
			{
				if (userProfile.Level.CanLevelUp())
				{
					// Cleared before the command runs, so the next tick cannot level up twice.
					canLevelUp = false;
					
					LevelUpCommand command = new LevelUpCommand(userProfile);
					command.execute();

					int level = userProfile.Level.Level;
					if(GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.NewBadgePopup))
					{
						LevelUpPanel.ShowForLevel(level);
					}
					// Tell villagers to sing
					if (userProfile != null && userProfile.world != null && userProfile.world.tilemap != null)
					{
						// The conga line size grows with the new level. For example, level 10
						// gives 20 + 10 × 5 = 70.
						userProfile.world.tilemap.SendVillagersToCongaLine(20 + level * 5);
					}
				}
			}
			UpdateHistoryButton();
		}

		// Refreshed on every pass, so timers in the description stay current while something is
		// selected.
		if (selectionInfoLabel.enabled)
		{
			StructureTileEntityComponent structure = getStructureComponentOfSelection ();
			UpdateSelectionLabel (structure);
		}

		if (!RootUI.HasPanels && WorldView.current != null && WorldView.current.Scrollable && !SceneTranistion.IsInProgess())
		{
			feedCollection.PopQueuedCanvasDialog();
		}

		// UpdateContestButton runs at most once per ContestUpdateDelay.
		contestUpdateRemaining -= Time.deltaTime;
		if (contestUpdateRemaining <= 0)
		{
			UpdateContestButton();
			contestUpdateRemaining = ContestUpdateDelay;
		}
		
		// If we're not loading a level, keep looping
		yield return new WaitForSeconds(0.1f);
		
		// We must check if this gameobject is destroyed before trying to start a coroutine on it.
		// When this gameobject is destroyed, the static instance of CoroutineHelper fetched in the  Loop method above will be destroyed
		// and trying to start a coroutine on do destroyed gameobject will crash
		if (this)
		{
			CoroutineHelperManager.GetCoroutineHelper().StartCoroutine(Loop());
		}
	}

	/// <summary>
	/// Gets the button path component on first use and then refreshes its macro on every label
	/// tick.
	/// </summary>
	private void UpdateHistoryButton()
	{
		if (_battleLogButtonPath == null && BattleLogButton != null)
		{
			_battleLogButtonPath = BattleLogButton.gameObject.GetComponent<ButtonPathSymbol>();
		}
		if (_battleLogButtonPath != null)
		{
			_battleLogButtonPath.RefreshMacro();
		}
	}

	private void UpdateVillageEditorControls()
	{
	}

	void OnTroopsChanged()
	{
		UpdateTroopButtonShines();
	}

	/// <summary>
	/// The battle button shines when GetTroopSpaceAvailable is 0. The troop button shines while the
	/// units queued across all dojos are fewer than that capacity. For example, capacity 20 with 15
	/// queued makes it shine.
	/// </summary>
	private void UpdateTroopButtonShines()
	{
		UserProfile userProfile = GameManager.instance.profile;
		if (userProfile != null)
		{
			int totalQueued = 0;

			List<TroopProductionComponent> dojons = GameManager.instance.profile.FindAllDojos();
			for (int i = 0; i < dojons.Count; i++)
			{
				TroopProductionComponent dojo = dojons[i];
				totalQueued += dojo.TotalQueuedUnitSize();
			}
			int troopCapacity = userProfile.GetTroopSpaceAvailable();

			if (battleButton != null)
			{
				if (troopCapacity == 0)
				{
					battleButton.AddShine();
				}
				else
				{
					battleButton.StopShine();
				}
			}
			if (troopButton != null)
			{
				if (totalQueued < troopCapacity)
				{
					troopButton.AddShine();
				}
				else
				{
					troopButton.StopShine();
				}
			}
		}
	}

	/// <summary>
	/// Shows the clan name, or the no-alliance text, on the clan bar. The icon label shows the clan
	/// level when it is known and is empty otherwise. ClanXPBar must be assigned because Loop calls
	/// this every label tick.
	/// </summary>
	void UpdateClanLabel()
	{
		Clan clan = userProfile.GetClan();
		string clanName = clan == null ? Lang.GetString("CanvasHUDNoAlliance") : clan.GetName();

		ClanXPBar.SetTextDirectly(clanName);
		if (clan != null && clan.ClanLevel != null)
		{
			ClanXPBar.SetIconLabel(clan.ClanLevel.level.ToString());
		}
		else
		{
			ClanXPBar.SetIconLabel("");
		}
	}

	void UpdateShieldArea()
	{
		UpdateShieldLabel();
	}

	/// <summary>
	/// Fills the top countdown. Checks run in this order: ongoing war if the user is eligible, then
	/// scheduled war, then an active contest enrollment, then a contest in its pre-event or enroll
	/// phase, then a clan tournament. TournamentInfo is shown only when one of them set hasContest.
	/// ContestTime.onComplete calls this again when a war timer runs out.
	/// </summary>
	void CalculateContestOrWarTime()
	{
		bool hasContest = false;	

		ClanWar war = null;

		UserProfile userProfile = GameManager.instance.profile;

		Clan clan = userProfile.GetClan();
		if (clan != null)
		{
			war = clan.ClanWar;
		}

		if (war != null && war.Status == ClanWarStatusTO.CLAN_WAR_STATUS_ONGOING)
		{
			if (userProfile.IsInEligibleClanWar)
			{
				// The war counts only while its end time is still ahead. If it has passed, the
				// completion callback is cleared and the info box stays hidden.
				if (clan.ClanWar.EndTime > ServerTime.GetInstance().GetCurrentTime())
				{
					ContestTime.onComplete += CalculateContestOrWarTime;
					ContestTime.SetEndTime(clan.ClanWar.EndTime);
					hasContest = true;
				}
				else
				{
					ContestTime.onComplete = null;
				}
				
				if(ContestName)
				{
					if(clan.ClanWar.IsTerritoryWar())
					{
						ContestName.text = Lang.GetString("ConquestTopHUD");
					}
					else
					{
						ContestName.text = Lang.GetString("WarTopHUD");
					}
				}
			}
		}
		else if (war != null && war.Status == ClanWarStatusTO.CLAN_WAR_STATUS_SCHEDULED)
		{
			// A scheduled war shows its title with no timer text, because the completion text is
			// set to empty.
			hasContest = true;
			if(ContestName)
			{
				if(clan.ClanWar.IsTerritoryWar())
				{
					ContestName.text = Lang.GetString("TerritoryWarDeclaredTopHUD");
				}
				else
				{
					ContestName.text = Lang.GetString("WarDeclaredTopHUD");
				}
			}
			ContestTime.SetTextOnComplete("");
		}
		else
		{
			ActiveContest activeContestEnrollment = ActiveContest.GetActiveEnrollment();
			if (activeContestEnrollment != null)
			{
				DateTime endTimeObj = activeContestEnrollment.GetEndTimeForMe();
				// DateTime.MinValue means there is no end time for this user, so nothing is shown
				// for the enrollment.
				if (endTimeObj != DateTime.MinValue)
				{
					ContestTime.SetEndTime(endTimeObj);
					hasContest = true;
					string contestName = activeContestEnrollment.helper.GetContestShortName();
					if(ContestName)
					{
						ContestName.text = contestName;
					}			
				}
			}
			else
			{
				ContestHelper contestHelper = ContestHelper.GetActive();
				if (contestHelper != null)
				{
					if (contestHelper.IsInPreEventPhase())
					{
						// Contests that need a clan are shown only when the user is in one.
						if (!contestHelper.DoesContestRequireClan() || clan != null)
						{
							hasContest = true;
							ContestTime.SetEndTime(contestHelper.GetRegistrationStartTime());
							if(ContestName)
							{
								if(!string.IsNullOrEmpty(contestHelper.template.preContestHudCountdownText))
								{
									ContestName.text = Lang.GetString(contestHelper.template.preContestHudCountdownText).ToUpper();
								}
								else
								{
									ContestName.text = Lang.GetString(contestHelper.template.name);
								}
							}
						}
					}
					else if (contestHelper.IsInEnrollPhase())
					{
						if (!contestHelper.DoesContestRequireClan() || clan != null)
						{
							hasContest = true;
							ContestTime.SetEndTime(contestHelper.GetRegistrationEndTime());
							if(ContestName)
							{
								if(!string.IsNullOrEmpty(contestHelper.template.enrollContestHudCountdownText))
								{
									ContestName.text = Lang.GetString(contestHelper.template.enrollContestHudCountdownText).ToUpper();
								}
								else
								{
									ContestName.text = Lang.GetString(contestHelper.template.name);
								}
							}
						}
					}
				}

				// This check runs after the contest helper branch, so an eligible tournament
				// replaces any contest name set above and also turns the box on.
				ClanTournamentTemplate ctt = null;
				if (ClanTournamentHelper.UserIsElligibleForTournament(userProfile))
				{
					if (ClanTournamentHelper.HasActiveLegendsOfWarTournament())
					{
						ctt = ClanTournamentHelper.GetActiveClanTournment();
						
						if(ContestName)
						{
							ContestName.text = Lang.GetString(ctt.nameKey).ToUpper();
						}
						hasContest = true;
					}
				}
			}
		}

		if (TournamentInfo != null)
		{
			// Changes the active state only when it differs from hasContest.
			if (UIUtils.GetActiveIfExists(TournamentInfo) != hasContest)
			{
				UIUtils.SetActiveIfExists(TournamentInfo, hasContest);
			}
		}
	}
	
	/// <summary>
	/// A negative remaining shield time shows the no-shield text and hides every shield bar. Zero
	/// or more shows a friendly duration, and the bars are shown only when the profile's
	/// ShouldShowShieldInfo agrees.
	/// </summary>
	void UpdateShieldLabel()
	{
		System.TimeSpan shieldRemaining = userProfile.GetShieldRemaining();
		string label = "";
		bool showExpiredShieldMessage = false;
		if (shieldRemaining.CompareTo(System.TimeSpan.Zero) < 0) {
			label = Lang.GetString("CanvasHUDNoShield");
			showExpiredShieldMessage = true;
		} else {
			label = Lang.GetString("CanvasHUDShieldTime", new Dictionary<string, string>{{"shieldTime", DateUtils.CreateFriendlyTimeSpanString(shieldRemaining)}});
		}
		bool isShieldControlled = (!showExpiredShieldMessage && userProfile.ShouldShowShieldInfo());

		for (int i = 0; i < ShieldBars.Count; i++)
		{
			CurrencyBarSymbol comp = ShieldBars[i];

			comp.SetTextDirectly(label);

			// The bar is activated or deactivated only when its current state differs from the
			// wanted one.
			if (comp != null  && comp.gameObject != null && comp.gameObject.activeSelf != isShieldControlled)
			{
				UIUtils.SetActiveIfExists(comp, isShieldControlled);
			}
		}
	}

	/// <summary>
	/// Only marks the details stale. Loop rebuilds them on its next pass.
	/// </summary>
	private void InvalidateSelectionDetails()
	{
		selectionDetailInvalidated = true;
	}

	/// <summary>
	/// Rebuilds the action buttons. It clears the per-selection state, hides the old buttons, then
	/// adds buttons for one or more selected entities in priority order, places them in the layout
	/// slots and tweens them in. It also updates the description label.
	/// </summary>
	private void UpdateSelectionDetails()
	{
		doubleClickCallback = null;
		isShowingCampCooldownButton = false;
		selectionDetailInvalidated = false;
		HideActionButtons();

		StructureTileEntityComponent structure = getStructureComponentOfSelection();
		if (selectedTileEntities.Count == 1)
		{
			// These four are tried whatever the count, so they can fill all four slots. Info is
			// added last among them, so its slot comes after the others.
			RegisterActionButtonIfExists(CreateAction1(structure));

			RegisterActionButtonIfExists(CreateAction2(structure));

			RegisterActionButtonIfExists(CreateAction4(structure));

			RegisterActionButtonIfExists(CreateAction3(structure));


			// if 4 buttons already exist then we wont be showing any more buttons since we have no more room.
			if (actionButtons.Count < 4)
			{
				RegisterActionButtonIfExists(CreateBoostAction(structure));
			}

			if (actionButtons.Count < 4)
			{
				RegisterActionButtonIfExists(CreateDonateWarchestAction(structure));
			}

			if (actionButtons.Count < 4)
			{
				RegisterActionButtonIfExists(CreateFireworkAction(structure));
			}

			if (actionButtons.Count < 4)
			{
				RegisterActionButtonIfExists(CreateGatherAction(structure));
			}

			if (actionButtons.Count < 4)
			{
				RegisterActionButtonIfExists(CreateConvertAction(structure));
			}

			if (actionButtons.Count < 4)
			{
				RegisterActionButtonIfExists(CreateBuildMoreAction(structure));
			}

			if (actionButtons.Count < 4)
			{
				RegisterActionButtonIfExists(CreateSkipCampCooldownAction(structure));
			}
		}
		else if (selectedTileEntities.Count > 1)
		{
			RegisterMultiSelectedButtons();
		}
		// Each count uses its own group of slots. For example, three buttons go to positions 3, 4
		// and 5. A fifth button would never be placed, which is why the optional builders stop at
		// four.
		if (actionButtons.Count == 1)
		{
			actionButtons[0].transform.position = ActionButtonPositions[0].position;
		}
		else if (actionButtons.Count == 2)
		{
			actionButtons[0].transform.position = ActionButtonPositions[1].position;
			actionButtons[1].transform.position = ActionButtonPositions[2].position;
		}
		else if (actionButtons.Count == 3)
		{
			actionButtons[0].transform.position = ActionButtonPositions[3].position;
			actionButtons[1].transform.position = ActionButtonPositions[4].position;
			actionButtons[2].transform.position = ActionButtonPositions[5].position;
		}
		else if (actionButtons.Count == 4)
		{
			actionButtons[0].transform.position = ActionButtonPositions[6].position;
			actionButtons[1].transform.position = ActionButtonPositions[7].position;
			actionButtons[2].transform.position = ActionButtonPositions[8].position;
			actionButtons[3].transform.position = ActionButtonPositions[9].position;
		}
		
		for (int i = 0; i < actionButtons.Count; i++)
		{
			CurrencyButtonSymbol comp = actionButtons[i];

			// HOTween.From starts each button at the small scale, and maybe at an offset position,
			// and animates it to its placed state.
			TweenParms parms = new TweenParms().Prop("localScale", Vector3.one * ActionTweenInitialScale);

			if (ActionTweenFromCenter)
			{
				parms.Prop("position", selectionInfoLabel.transform.position);
			}
			else if (ActionTweenFromBottom)
			{
				Vector3 from = selectionInfoLabel.transform.position;
				from.x = comp.transform.position.x;
				from.z = comp.transform.position.z;
				// The start point lies on the line from the label through the button, five times
				// the vertical gap from the label. For example, with the label at y 1 and the
				// button at y 3, it starts at y 11.
				from.y += 5f * (comp.transform.position.y - from.y);
				
				parms.Prop("position", from);
			}

			HOTween.From(comp.transform, ActionTweenTime, parms);
		}

		UpdateSelectionLabel(structure);
	}

	/// <summary>
	/// Adds an action button to our internal list of managed action buttons if it is not
	/// null.
	/// </summary>
	/// <param name='action'>
	/// Action.
	/// </param>
	private void RegisterActionButtonIfExists (CurrencyButtonSymbol action)
	{
		if (action)
		{
			actionButtons.Add(action);
		}
	}

	/// <summary>
	/// animates all current action buttons off screen and destroys them.
	/// </summary>
	private void HideActionButtons ()
	{
		// go in reverse as the list gets cleared each frame.
		for (int i = actionButtons.Count-1; i >= 0; i--)
		{
			CurrencyButtonSymbol button = actionButtons[i];

			// don't interrupt existing tweens, instead destroy it to avoid conflicts.
			if (HOTween.IsTweening(button.transform))
			{
				// A button that is still tweening in is destroyed at once, not shrunk.
				HOTween.Kill(button.transform);
				Destroy(button.gameObject);
			}
			else
			{
				TweenParms parms = new TweenParms().Prop("localScale", Vector3.one * ActionTweenInitialScale).OnComplete(
						() => {
								Destroy(button.gameObject);
							}
					);

				if(ActionTweenFromCenter)
				{
					parms.Prop("position", selectionInfoLabel.transform.position);
				}

				HOTween.To(button.transform, ActionTweenTime, parms);
			}
		}
		// The list is cleared now while the old buttons animate out on their own, so the new set
		// can be registered in the same call.
		actionButtons.Clear();
	}

	/// <summary>
	/// Creates a button from a cached prefab under ActionButtonsHolder, and sets its text, icon,
	/// click handler and cost. A highlight path is set only if a key is given. The returned symbol
	/// is never null-checked here, so the prefab must carry a CurrencyButtonSymbol.
	/// </summary>
	private CurrencyButtonSymbol CreateActionButton (string title, string icon, Action onclick, string actionHighlightKey = null, Cost actionCost = null, string prefabName = "UI/Symbols/HUDButtonCostSymb")
	{
		if (ActionButtonPrefabs == null)
		{
			ActionButtonPrefabs = new Dictionary<string,GameObject>();
		}
		GameObject prefabComponent = null;
		ActionButtonPrefabs.TryGetValue(prefabName, out prefabComponent);
		if (prefabComponent == null)
		{
			prefabComponent = ResourcesCache.Load(prefabName) as GameObject;
			ActionButtonPrefabs[prefabName] = prefabComponent;
		}
		GameObject go = NGUITools.AddChild(ActionButtonsHolder, prefabComponent);
		CurrencyButtonSymbol symb = go.GetComponent<CurrencyButtonSymbol>() as CurrencyButtonSymbol;
		symb.SetText(title);
		symb.SetIconName(icon);
		symb.OnClick += onclick;
		symb.SetCostUnchecked(actionCost);

		if(!string.IsNullOrEmpty(actionHighlightKey))
		{
			UIUtils.SetHighlightPath(symb, actionHighlightKey);
		}

		return symb;
	}

	/// <summary>
	/// For a multi-selection, shows upgrade for the lowest-level upgradable group with its total
	/// cost, select-more when the editor allows, and always rotate.
	/// </summary>
	private void RegisterMultiSelectedButtons()
	{
		// find all upgradable entities...check the prev level button
		List<TileEntity> tilesToUpgrade = GetMultiUpgradableList();

		if (tilesToUpgrade.Count > 0)
		{
			Cost cost = IsoUtils.GetTotalUpgradeCost(tilesToUpgrade);
			RegisterActionButtonIfExists(CreateActionButton (Lang.GetString("CanvasHUDUpgrade"), "upgradebuilding", DoUpgrade, "upgrade", cost));
		}

		if (WorldView.current.Editor.CanSelectMore())
		{
			RegisterActionButtonIfExists(CreateActionButton (Lang.GetString("SelectMore"), "IconSelectMore", DoSelectMore, "more"));
		}

		RegisterActionButtonIfExists(CreateActionButton (Lang.GetString("Rotate"), "restartIcon", DoRotate, "rotate"));
	}

	/// <summary>
	/// Gets the multi upgradable tile entities.
	/// </summary>
	/// <returns>
	/// list of tilentities that can be upgraded.
	/// </returns>
	private List<TileEntity> GetMultiUpgradableList()
	{
		int levelfound = int.MaxValue;
		List<TileEntity> tiles = new List<TileEntity>();
		for (int i = 0; i < selectedTileEntities.Count; i++)
		{
			TileEntity tile = selectedTileEntities[i];
			// Each selected entity is expected to have a structure component. It is read here with
			// no null check.
			StructureTileEntityComponent structure = tile.FindComponentType<StructureTileEntityComponent>();

			if (structure.ShouldShowUpgradeButton())
			{
				int structlevel = structure.template.level;
				if (structlevel < levelfound)
				{
					levelfound = structlevel;
					tiles.Clear();
					tiles.Add(structure.GetParent());
				}
				else if (structlevel == levelfound)
				{
					tiles.Add(structure.GetParent());
				}
			}
		}
		return tiles;
	}

	/// <summary>
	/// True when the parent's production component is a troop upgrade component and is producing.
	/// </summary>
	private static bool IsStructureBusyProducingTroopUpgrades (StructureTileEntityComponent structure)
	{
		return structure.GetParent().GetProductionComponent() is TroopUpgradeComponent && structure.GetParent().GetProductionComponent().IsProducing();
	}
	
	/// <summary>
	/// True only when the parent has a conversion component whose state is in progress.
	/// </summary>
	private bool IsStructureConvertingResources (StructureTileEntityComponent structure)
	{
		if (structure.GetParent() != null)
		{
			ConversionBuildingComponent conv = structure.GetParent().FindComponentType<ConversionBuildingComponent>();
			if (conv != null)
			{
				return conv.GetConversionState() == ConversionState.conversionInProgress;
			}
		}
		return false;
	}
	
	/// <summary>
	/// A camp counts as in cooldown when it is not available. Entities without a camp are never in
	/// cooldown.
	/// </summary>
	private bool IsStructureTroopCampInCooldown (StructureTileEntityComponent structure)
	{
		if (structure.GetParent() != null)
		{
			TroopCampComponent troopCamp = structure.GetParent().FindComponentType<TroopCampComponent>();
			if (troopCamp != null)
			{
				return !troopCamp.IsCampAvailable();
			}
		}
		return false;
	}
	
	/// <summary>
	/// Builds the main button. It checks in this order: finish upgrade, finish troop upgrade, skip
	/// conversion, upgrade or repair, hero skip or upgrade, then camp cooldown skip. Each skip cost
	/// is priced in premium currency or comes from the component. Placeholders get nothing.
	/// </summary>
	private CurrencyButtonSymbol CreateAction1 (StructureTileEntityComponent structure)
	{
		if (structure != null)
		{
			if (!structure.GetParent().IsPlaceholder())
			{
				if (structure.IsUpgrading)
				{
					CurrencyButtonSymbol button = CreateActionButton (Lang.GetString("CanvasHUDFinishNow"), "skip", DoSkip);
					UIUtils.SetHighlightPath(button.gameObject, "skip");
					button.SetCostUnchecked(new Cost (structure.GetCostToSkipUpgrade (), ResourceTypes.Premium));
					return button;
				}
				else if (IsStructureBusyProducingTroopUpgrades (structure))
				{
					CurrencyButtonSymbol button = CreateActionButton (Lang.GetString("CanvasHUDFinishNow"), "skip", DoSkip);
					UIUtils.SetHighlightPath(button.gameObject, "skip");
					button.SetCostUnchecked(new Cost (structure.GetParent().GetProductionComponent().GetCostToSkip (), ResourceTypes.Premium));
					return button;
				}
				else if (IsStructureConvertingResources (structure))
				{
					TileEntity structureParent = structure.GetParent();
					if (structureParent != null)
					{
						ConversionBuildingComponent conv = structureParent.FindComponentType<ConversionBuildingComponent>();
						// A conversion in progress gets a skip button only while its feature flag
						// is on. Otherwise this slot stays empty.
						if (conv != null && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.PayToSkipOnyxConversion))
						{
							CurrencyButtonSymbol button = CreateActionButton (Lang.GetString("ConversionSkipNow"), "skip", DoConversionSkip);
							button.SetCostUnchecked(conv.GetCostToSkip());
							return button;
						}
					}
				}
				else if (structure.ShouldShowUpgradeButton())
				{
					// A template at level 0 shows the repair text, and any other level shows
					// upgrade.
					string text = structure.template.level == 0 ? Lang.GetString("CanvasHUDRepair") : Lang.GetString("CanvasHUDUpgrade");
					
					CurrencyButtonSymbol button = CreateActionButton (text, "upgradebuilding", DoUpgrade);
					
					BuildingTemplate nextLevel = structure.GetParent().FindNextLevelTemplate();
					Cost nextCost = nextLevel.purchaseCost;
					
					button.SetCostUnchecked(nextCost);
					UIUtils.SetHighlightPath(button.gameObject, "upgrade");
					return button;
				}
				else if (structure.template.HasTag(EntityTemplateTags.heroBuilding))
				{
					OwnedHero hero = GetHeroFromStructure(structure);
					if (hero != null)
					{
						if (hero.IsCurrentlyUpgrading())
						{
							CurrencyButtonSymbol button = CreateActionButton(Lang.GetString("UpgradeHeroSkipButtonText"), "skip", DoHeroUpgradeSkip, "hero");
							UIUtils.SetHighlightPath(button.gameObject, "skip");
							button.SetCostUnchecked(hero.GetCostToSkipUpgrade());
							return button;
						}
						else if (hero.CanUpgrade())
						{
							return CreateActionButton(Lang.GetString("UpgradeHeroButtonText"), "upgradetroops", DoHeroUpgrade, "hero");
						}
					}
				}
				else if (IsStructureTroopCampInCooldown (structure))
				{
					TileEntity structureParent = structure.GetParent();
					if (structureParent != null)
					{
						TroopCampComponent troopCamp = structureParent.FindComponentType<TroopCampComponent>();
						if (troopCamp != null)
						{
							CurrencyButtonSymbol button = CreateActionButton (Lang.GetString("CampCooldownSkipNow"), "skip", SkipCampCooldown);
							button.SetCostUnchecked(troopCamp.GetCostForTimeSkipCooldown());
							// Marking the flag here stops CreateSkipCampCooldownAction from adding
							// a second copy of this button in the optional rounds.
							isShowingCampCooldownButton = true;
							return button;
						}
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Builds the second button from the first branch that matches. The branches are remove
	/// obstacle, sell, select more for walls, and hero switch, and otherwise a production, request,
	/// mode, army, trap refill, castle collections or variant action. The kami tree check after the
	/// branches replaces any of these.
	/// </summary>
	private CurrencyButtonSymbol CreateAction2 (StructureTileEntityComponent structure)
	{
		string mode = string.Empty;
		string icon = string.Empty;
		string highlightPath = string.Empty;
		Cost cost = null;
		Action onclick = null;
		bool cappedCost = true;
		
		if (structure != null)
		{
			if (!structure.IsUpgrading)
			{
				TileEntity structureParent = structure.GetParent();
				if (structureParent.IsPlaceholder())
				{

				}
				else if (structureParent.entityType == EntityType.EntityType_Obstacle && !structure.IsRemovingObstacle)
				{
					mode = Lang.GetString("RemoveObstacle");
					icon = "restartIcon";
					highlightPath = "skip";
					cost = structure.GetParent().template.purchaseCost;
					onclick = DoRemoveObstacle;
				}
				else if (structure.template.CanBeSold())
				{
					mode = Lang.GetString("SellBuilding");
					icon = "_IconCross";
					highlightPath = "sell";
					cost = structure.template.sellCost;
					onclick = DoSellBuilding;
					
					// Sell prices go through SetCost, while every other branch here uses
					// SetCostUnchecked.
					cappedCost = false;
				}
				else if (structureParent.entityType == EntityType.EntityType_Wall && WorldView.current.Editor.CanSelectMore())
				{
					mode = Lang.GetString("SelectMore");
					icon = "IconSelectMore";
					highlightPath = "more";
					onclick = DoSelectMore;
				}
				else if (structure.template.HasTag(EntityTemplateTags.heroBuilding))
				{
					UserProfile profile = GameManager.instance.profile;
					if (profile != null)
					{
						OwnedHero swapHero = profile.FindOwnedHeroThatIsAvailableAndNotSelected();
						if (swapHero != null)
						{
							return CreateActionButton (Lang.GetString("HeroSwitchButtonText"), "_iconhomeland", OnSelectHeroClicked, "hero");
						}
					}
				}
				else
				{
					// In the general branch, a double-click shows info unless a later sub-branch
					// replaces it with its own action.
					doubleClickCallback = new Action(this.DoShowInfo);

					ProductionComponent productopn = GetProductionComponentOfSelected();
					if (productopn != null)
					{
						icon = productopn is TroopUpgradeComponent ? "upgradetroops" : "addtroops";
						highlightPath = productopn is TroopUpgradeComponent ? "research" : "train";
						onclick = this.ShowUIForProductionComponent;
						doubleClickCallback = onclick;
					}
					else if (GetGuildHallComponentOfSelected() != null)
					{
						mode = Lang.GetString("action_request");
						onclick = MakeTroopRequest;
						icon = "clan";
						highlightPath = "request";
					}
					else if (structure.IsModeSwitchable && !structure.template.HasTag(EntityTemplateTags.fakeLionStatue))
					{
						icon = "_IconSwitch";
						highlightPath = "mode";
						onclick = this.DoModeSwitch;
					}
					else if (structure.template.campSpaceGiven > 0 && !structure.template.HasTag(EntityTemplateTags.xmastree))
					{
						icon = "addtroops";
						highlightPath = "train";
						onclick = this.ShowMyArmy;
						doubleClickCallback = onclick;
					}
					else if (structure.GetParent() != null && structure.GetParent().NeedsTrapRefill())
					{
						cost = structure.GetParent().GetCostToRefillTrap();
						highlightPath = "refill";
						icon = "restartIcon";
						onclick = this.DoTrapRefill;
					}
					else if (structure.template.type == "castle")
					{
						// The castle gets the collections button only at level 4 or higher. Below
						// that this slot stays empty.
						if (structure.template.level >= 4)
						{
							icon = "loot";
							highlightPath = "loot";
							onclick = this.OnCollectionsClicked;
							doubleClickCallback = onclick;
						}
					}
					else if (structure.ShouldShowVariantButton())
					{
						mode = Lang.GetString("action_variant");
						icon = "_IconSwitch";
						highlightPath = "mode";
						onclick = this.DoSwitchVariant;
					}
				}
			}
		}

		// Checked after the branches, so a built kami tree always gets its button here and this
		// method's other choices are dropped.
		if (structure != null && !structure.isBeingConstructed && !structure.GetParent().IsPlaceholder() && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AllowSpendingSkillPoints)
			&& structure.template.HasTag(EntityTemplateTags.kamiTree))
		{
			return CreateActionButton (Lang.GetString("CanvasHUDKamiTree"), "Skills", OnKamiTreeClicked, "kamitree");
		}

		if (onclick != null)
		{
			if(string.IsNullOrEmpty(mode))
			{
				// With no explicit label, the template's own action text is used.
				mode = structure.template.GetActionTextString();
			}
			
			CurrencyButtonSymbol symbol = CreateActionButton (mode, icon, onclick);
			if (cappedCost)
			{
				symbol.SetCostUnchecked(cost);
			}
			else
			{
				symbol.SetCost(cost);
			}
			UIUtils.SetHighlightPath(symbol, highlightPath);
			return symbol;
		}
		
		return null;
	}

	// info
	private CurrencyButtonSymbol CreateAction3 (StructureTileEntityComponent structure)
	{
		if (structure != null && structure.GetParent() != null && structure.GetParent().entityType != EntityType.EntityType_Obstacle)
		{
			CurrencyButtonSymbol button = CreateActionButton (Lang.GetString("CanvasHUDInfo"), "info", DoShowInfo);
			button.SetCostUnchecked(null);
			UIUtils.SetHighlightPath(button, "info");
			return button;
		}
		return null;
	}
	
	/// <summary>
	/// Builds the fourth button from the first rule that matches: castle homeland choice when more
	/// than one is eligible, kami tree reset once points are spent, mode switch for the fake lion
	/// statue, variant switch on a trap that needs a refill, then hero heal or defence toggle. It
	/// reads structure without a null check.
	/// </summary>
	private CurrencyButtonSymbol CreateAction4 (StructureTileEntityComponent structure)
	{
		if (structure.template.type == "castle")
		{
			int availableHomeland = HomelandConfigHelper.FindNumberOfEligibleHomelands(GameManager.instance.profile);
			if (availableHomeland > 1)
			{
				return CreateActionButton (Lang.GetString("CanvasHUDHomeland"), "_iconhomeland", OnHomelandClicked, "homeland");
			}
		}
		if(!structure.isBeingConstructed && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AllowSkillPointResets)
				&& structure.template.HasTag(EntityTemplateTags.kamiTree)
				&& GameManager.instance.profile.SkillPoints.SkillPointsSpent > 0)
		{
			CurrencyButtonSymbol button = CreateActionButton (Lang.GetString("KamiTreeResetSkill"), "restartIcon", OnKamiTreeResetClicked);
			button.SetCostUnchecked(PersonalPerkUtils.GetCostToResetAllPerks(userProfile));
			return button;
		}
		if (structure.IsModeSwitchable && structure.template.HasTag(EntityTemplateTags.fakeLionStatue))
		{
			string mode = structure.template.GetActionTextString();
			string icon = "_IconSwitch";
			string highlightPath = "mode";
			Action onclick = this.DoModeSwitch;
			Cost cost = null;
			bool cappedCost = true;
			
			
			CurrencyButtonSymbol symbol = CreateActionButton (mode, icon, onclick);
			if (cappedCost)
			{
				symbol.SetCostUnchecked(cost);
			}
			else
			{
				symbol.SetCost(cost);
			}
			UIUtils.SetHighlightPath(symbol, highlightPath);
			return symbol;
		}
		
		// CreateAction2 picks the refill button for such traps and reaches variant only in a later
		// else branch, so the variant is offered here when both apply.
		if (structure.GetParent() != null && structure.GetParent().NeedsTrapRefill() && structure.ShouldShowVariantButton())
		{
			string mode = string.Empty;
			string icon = string.Empty;
			string highlightPath = string.Empty;
			Cost cost = null;
			Action onclick = null;
			bool cappedCost = true;
			mode = Lang.GetString("action_variant");
			icon = "_IconSwitch";
			highlightPath = "mode";
			onclick = this.DoSwitchVariant;
			
			if(string.IsNullOrEmpty(mode))
			{
				mode = structure.template.GetActionTextString();
			}
			
			CurrencyButtonSymbol symbol = CreateActionButton (mode, icon, onclick);
			if (cappedCost)
			{
				symbol.SetCostUnchecked(cost);
			}
			else
			{
				symbol.SetCost(cost);
			}
			UIUtils.SetHighlightPath(symbol, highlightPath);
			return symbol;
		}

		if (structure.template.HasTag(EntityTemplateTags.heroBuilding) && structure.GetParent() != null)
		{
			HeroBuildingComponent heroBuilding = structure.GetParent().FindComponentType<HeroBuildingComponent>();
			if (heroBuilding != null)
			{
				if (GameManager.instance.profile != null)
				{
					OwnedHero hero = GameManager.instance.profile.GetOwnedHero(heroBuilding.GetSelectedHeroType());
					if (hero != null && !hero.IsCurrentlyUpgrading())
					{
						// A hero that is not fully charged gets the heal skip button. Only a full
						// hero gets the defence on or off toggle, chosen by the building's current
						// setting.
						if (!hero.IsFullyCharged())
						{
							CurrencyButtonSymbol button = CreateActionButton(Lang.GetString("HeroHealButtonText"), "Icon_HeroHealth", SkipHeroHeal, "hero");
							UIUtils.SetHighlightPath(button.gameObject, "skip");
							button.SetCostUnchecked(hero.GetCostToSkipHeal());
							return button;
						}
						if (heroBuilding.IsDefenceEnabled())
						{
							return CreateActionButton(Lang.GetString("HeroTurnDefenceOffButtonText"), "Icon_HeroDefenseOff", DoDefenceOff, "hero");
						}
						
						return CreateActionButton(Lang.GetString("HeroTurnDefenceOnButtonText"), "Icon_HeroDefenseOn", DoDefenceOn, "hero");
					}
				}
			}
		}
		
		return null;
	}

	/// <summary>
	/// Checks that the heal skip cost can be paid, asks for confirmation, then heals and rebuilds
	/// the buttons, so the heal button turns into the defence toggle.
	/// </summary>
	void SkipHeroHeal()
	{
		if (selectedTileEntity != null)
		{
			HeroBuildingComponent heroBuilding = selectedTileEntity.FindComponentType<HeroBuildingComponent>();
			if (heroBuilding != null)
			{
				OwnedHero hero = heroBuilding.GetOwnedHero();
				if (hero != null)
				{
					Cost cost = hero.GetCostToSkipHeal();
					RequirementNotMetDialog.TryOperation(
						() => RequirementChecker.CanPayCost(GameManager.instance.profile, cost),
						null,
						null,
						delegate() {
							DiamondConfirmDialog.ShowDiamondDialog(cost.amount, delegate() {
								hero.PayToSkipHeal();
								UpdateSelectionDetails();
							});
						}
					);
				}
			}
		}
	}

	/// <summary>
	/// The feature flag chooses between trying to recharge every camp at once and skipping only
	/// this camp. Either way the selected camp must still be in cooldown.
	/// </summary>
	void SkipCampCooldown()
	{
		if (TryPressButton() && selectedTileEntity != null)
		{
			TroopCampComponent troopCamp = selectedTileEntity.FindComponentType<TroopCampComponent>();
			if (troopCamp != null && !troopCamp.IsCampAvailable())
			{
				if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.OfferSkipAllCampCooldowns))
				{
					DoSkipAllCampCooldownLogic();
				}
				else
				{
					DoRegularSkipCampCooldownLogic();
				}
			}
		}
	}

	/// <summary>
	/// Shows a boost button only for a finished building that is not upgrading and can boost, while
	/// the feature is on. If a boost is already running, the variant has no label or cost, a
	/// disabled prefab, the icon name with "Disabled" added, and the time left in its lower label.
	/// </summary>
	private CurrencyButtonSymbol CreateBoostAction (StructureTileEntityComponent structure)
	{
		if (structure != null && structure.template != null && !structure.isBeingConstructed && !structure.IsUpgrading && structure.template.CanBoost() && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.BuildingBoosts))
		{
			bool disabled = structure.HasActiveCanvasBoost();
			string prefabName = "UI/Symbols/HUDButtonBoost";
			string icon = string.Empty;
			BuildingBoostTemplate bbt = structure.template.BoostTemplate;
			if (bbt != null)
			{
				icon = bbt.boostIcon;
			}
			string boostLabel = Lang.GetString("action_boost");
			string highlightPath = "boost";
			Cost cost = structure.template.BoostCost;
			Action onCLick = DoBuildingBoost;
			if (disabled)
			{
				boostLabel = string.Empty;
				cost = null;
				icon += "Disabled";
				prefabName = "UI/Symbols/HUDButtonBoostDisabled";
				onCLick = DoBuildingBoostNotEnabled;
			}
			CurrencyButtonSymbol symbol = CreateActionButton (boostLabel, icon, onCLick, highlightPath, cost, prefabName);
			if (symbol)
			{
				UILabel topLabel = symbol.SecondaryLabelTop;
				UILabel bottomLabel = symbol.SecondaryLabelBottom;
				if (disabled)
				{
					if (topLabel)
					{
						topLabel.text = Lang.GetString("action_boostAlreadyActive");
					}
					if (bottomLabel)
					{
						bottomLabel.text = DateUtils.CreateFriendlyTimeSpanString(structure.GetActiveBoostRemaining());
					}
				}
				else
				{
					if (topLabel)
					{
						topLabel.text = string.Empty;
					}
					if (bottomLabel)
					{
						bottomLabel.text = string.Empty;
					}
				}
			}
			return symbol;
		}
		return null;
	}

	/// <summary>
	/// The firework toggle appears on the player or clan flag when the feature is on and the
	/// required reward token is owned. Its label follows fireworksActive.
	/// </summary>
	private CurrencyButtonSymbol CreateFireworkAction (StructureTileEntityComponent structure)
	{
		if (structure != null && CanSpawnFireworks())
		{
			if (structure.template.type == Constants.FlagBuildingName || structure.template.type == Constants.ClanFlagBuildingName)
			{
				if (fireworksActive)
				{
					return CreateActionButton(Lang.GetString("FW_Canvas_Off"), "_IconFireworks", OnFireworksClicked, "fireworks");
				}
				else
				{
					return CreateActionButton(Lang.GetString("FW_Canvas_On"), "_IconFireworks", OnFireworksClicked, "fireworks");
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Registers or removes the firework spawner with the inactivity detector, then rebuilds so the
	/// button label flips.
	/// </summary>
	void OnFireworksClicked()
	{
		if (TryPressButton())
		{
			if (fireworksActive)
			{
				fireworksActive = false;
				InactivityDetectionComponent.Current.RemoveInactivityAction(FIREWORK_EFFECT_ID);
			}
			else
			{
				fireworksActive = true;
				InactivityDetectionComponent.Current.AddInactivityAction(FIREWORK_EFFECT_ID, FireworksUtil.GetSecondsPerSpawn(), SpawnFirework, ShouldSpawnFirework);
			}
			UpdateSelectionDetails();
		}
	}

	bool ShouldSpawnFirework()
	{
		return NonBattleRandomGenerator.GetInstance().RandomBool(FireworksUtil.GetChanceOfSpawn());
	}

	/// <summary>
	/// The firework object is placed at a random x and z between 0 and 40 at height 30, then turned
	/// to face the world camera.
	/// </summary>
	void SpawnFirework()
	{
		GameObject fireworkPrefab = FireworksUtil.GetFireworkObject();
		if (fireworkPrefab != null)
		{
			// NOTE: Cannot use Psdk.RandomFloat here since it is NOT initialized on Start()
			fireworkPrefab.transform.position = new Vector3(NonBattleRandomGenerator.GetInstance().Range(0, 40), 30f, NonBattleRandomGenerator.GetInstance().Range(0, 40));
			TileViewUtils.FaceToWorldCamera(fireworkPrefab.transform);
		}
	}

	bool CanSpawnFireworks ()
	{
		if (GameManager.HasInstance() && GameManager.instance.profile != null && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.Fireworks))
		{
			return GameManager.instance.profile.HasRewardToken(FireworksUtil.GetTokenRequired());
		}
		return false;
	}

	/// <summary>
	/// The war chest button appears only on a guild hall, for a profile in a clan that
	/// CanDonateToWarChest allows.
	/// </summary>
	private CurrencyButtonSymbol CreateDonateWarchestAction (StructureTileEntityComponent structure)
	{
		if (structure != null && CanDonateToWarchest ())
		{
			UserProfile profile = GameManager.instance.profile;
			if (profile != null)
			{
				Clan clan = profile.GetClan();
				if (clan != null)
				{
					if (GetGuildHallComponentOfSelected() != null)
					{
						return CreateActionButton(Lang.GetString("WCD_Canvas"), "WarChestIcon_HUD", OnDonateWarChestClicked, "warchest");
					}
				}
			}
		}
		return null;
	}

	void OnDonateWarChestClicked()
	{
		if (TryPressButton())
		{
			UserProfile profile = GameManager.instance.profile;
			if (profile != null)
			{
				Clan clan = profile.GetClan();
				if (clan != null)
				{
					DonateWarChestPanel.Show(clan);
				}
			}
		}
	}

	bool CanDonateToWarchest ()
	{
		return GameManager.instance.profile.CanDonateToWarChest();
	}

	/// <summary>
	/// Opens the boost panel, which calls UpdateSelectionDetails when it is done so the button
	/// switches to its active-boost form.
	/// </summary>
	void DoBuildingBoost()
	{
		if (selectedTileEntity != null)
		{
			BuildingTemplate bt = selectedTileEntity.template as BuildingTemplate;
			if (bt != null && bt.CanBoost())
			{
				BuildingBoostPanel.Show(selectedTileEntity, UpdateSelectionDetails);
			}
		}
	}

	/// <summary>
	/// The disabled boost button explains, in a dialog, how much boost time is left on the selected
	/// building.
	/// </summary>
	void DoBuildingBoostNotEnabled ()
	{
		if (TryPressButton() && selectedTileEntity != null)
		{
			StructureTileEntityComponent structure = selectedTileEntity.FindComponentType<StructureTileEntityComponent>();
			if (structure != null)
			{
				string text = "BuildingAlreadyBoostedCanvasDialog";
				Dictionary<string, string> args = new Dictionary<string, string>();
				args.Add("time", DateUtils.CreateFriendlyTimeSpanString(structure.GetActiveBoostRemaining()));
				args.Add("building", selectedTileEntity.template.GetLocalName());
				text = Lang.GetString(text, args);
				BasicDialog.Show(text);
			}
		}
	}

	void OnRallyButtonClicked()
	{
		if (TryPressButton())
		{
			BasicDialog.Show(Lang.GetString("rallyClanConfirm"),
			                 Lang.GetString("DialogOKButton"),
			                 Lang.GetString("DialogCancelButton"),
			                 delegate(bool clickedOK) {
					// Sends the rally only on OK. It schedules a rebuild and sets the static
					// haveSentRallyOnce flag.
					if (clickedOK)
					{
						InvalidateSelectionDetails();
						haveSentRallyOnce = true;
						new RallyClanCommand().execute();
						AlertToast.AddToRootUI(Lang.GetString("RallyNotificationSent"));
					}
				}
				, true);
		}
	}

	void ShowMyArmy()
	{
		TroopCampPanel.AddToRootUI();
	}

	/// <summary>
	/// Upgrading buildings go through the checked pay-to-skip command. Busy troop upgraders open
	/// the busy panel. Both callbacks mark the details stale.
	/// </summary>
	void DoSkip()
	{
		if (TryPressButton())
		{
			StructureTileEntityComponent structure = getStructureComponentOfSelection();
			if (structure != null)
			{
				if (structure.IsUpgrading)
				{
					PayToSkipBuildingCommand.PayToSkipWithChecks(userProfile, structure, OnSkipUpgrading);
				}
				else if (IsStructureBusyProducingTroopUpgrades (structure))
				{
					TroopUpgradeComponent comp = structure.GetParent ().GetProductionComponent () as TroopUpgradeComponent;
					UpgradeBusyPanel.CreateForTroopUpgrade (comp, OnSkipProducing);
				}
			}
		}
	}

	private void OnSkipUpgrading ()
	{
		InvalidateSelectionDetails();
	}

	private void OnSkipProducing ()
	{
		InvalidateSelectionDetails();
	}

	void MakeTroopRequest()
	{
		if (TryPressButton())
		{
			userProfile.TryRequestTroops();
		}
	}

	void BuildAnother()
	{
		if (TryPressButton())
		{
			TryRepeatBuildingCurrentSelection();
		}
	}

	/// <summary>
	/// Needs a next-level template for the first selected entity. With more than one entity
	/// selected, the panel gets only the lowest-level upgradable group.
	/// </summary>
	void DoUpgrade()
	{
		if (TryPressButton())
		{
			if (selectedTileEntities.Count > 0 && (selectedTileEntity.FindNextLevelTemplate() != null))
			{
				if(selectedTileEntities.Count >1)
				{
					UpgradeBuildingPanel.Create(GetMultiUpgradableList());
				}
				else
				{
					UpgradeBuildingPanel.Create(selectedTileEntity);
				}
			}
		}
	}

	/// <summary>
	/// Cancels any move in progress before opening info, so the building is not left half moved.
	/// </summary>
	void DoShowInfo()
	{
		if (TryPressButton())
		{
			if (selectedTileEntity != null)
			{
				if (WorldView.current != null && WorldView.current.Editor != null)
				{
					WorldView.current.Editor.CancelMoveInProgress(true);
				}
				ShowInfoPanel(selectedTileEntity);
			}
		}
	}

	/// <summary>
	/// Update the selectiong label to describe what the user has selected.
	/// If non structure is passed for 'structure'.. then we will hide the label.
	/// 
	/// </summary>
	/// <param name='structure'>
	/// Structure.
	/// </param>
	private void UpdateSelectionLabel (StructureTileEntityComponent structure)
	{
		if(selectionInfoLabel != null)
		{
			if (structure != null)
			{
				selectionInfoLabel.enabled = true;
				selectionInfoLabel.text = structure.GetDescriptionText();
			}
			else
			{
				selectionInfoLabel.enabled = false;
			}
		}
	}

	/// <summary>
	/// In edit mode double-clicks are ignored. Otherwise the callback picked during the last
	/// rebuild runs.
	/// </summary>
	void HandleWorldViewOnDoubleClicked (SelectableComponent selection)
	{
		if (editMode)
		{
			return;
		}
		
		if (doubleClickCallback != null)
		{
			doubleClickCallback();
		}
	}

	void HandleWorldViewcurrentonSelectionChange (List<SelectableComponent> selections)
	{
		DoSelectionChange(selections);
	}

	/// <summary>
	/// Replaces the selection. It unsubscribes from the old first structure's state changes, copies
	/// the new entities, subscribes to the new first structure, and marks the details stale. Only
	/// the first structure is ever watched. In edit mode it returns early unless force is set.
	/// </summary>
	void DoSelectionChange (List<SelectableComponent> selections, bool force=false)
	{
		// This early return also stops a null list, passed by SetEditMode after it sets editMode,
		// from being iterated.
		if (editMode && !force)
		{
			return;
		}
		
		if (selectedTileEntity != null)
		{
			StructureTileEntityComponent structure = getStructureComponentOfSelection();
			if (structure != null)
			{
				structure.onAnyStateChange -= InvalidateSelectionDetails;
			}
		}
		selectedTileEntities.Clear();
		for (int i = 0; i < selections.Count; i++)
		{
			SelectableComponent selectable = selections[i];
			selectedTileEntities.Add(selectable.TileEntity);
		}


		if (selections.Count > 0)
		{
			InvalidateSelectionDetails();
		}

		if (selectedTileEntity != null)
		{
			StructureTileEntityComponent structure = getStructureComponentOfSelection();
			if (structure != null)
			{
				structure.onAnyStateChange += InvalidateSelectionDetails;
			}
		}
		InvalidateSelectionDetails();
	}

	void ShowUIForProductionComponent()
	{
		if (TryPressButton())
		{ 
			ProductionComponent productopn = GetProductionComponentOfSelected();
			if (productopn != null)
			{
				ShowPanelForProduction(productopn);
			}
		}
	}

	/// <summary>
	/// For a troop upgrader with an owned troop named by subtype, it opens that troop's info and
	/// finds a smith of the right type. Without one, it opens the smith panel. A troop producer
	/// opens TroopPanel on the top of the root UI.
	/// </summary>
	public static void ShowPanelForProduction(ProductionComponent component, string subtype = null)
	{
		if (component is TroopUpgradeComponent)
		{
			bool smithTroopFound = false;
			if (subtype != null)
			{
				OwnedTroop troop = GameManager.instance.profile.GetOwnedTroopByType(subtype);
				if (troop != null)
				{
					smithTroopFound = true;
					TroopInfoPanel.Create(troop.GetTemplate(), component.parent, TroopInfoPanel.TroopInfoSmithBehavior.FindSmithOfRequiredType);
				}
			}
			if (!smithTroopFound)
			{
				SmithPanel.Create(component.parent);
			}
		}
		else if (component is TroopProductionComponent)
		{
			GameObject go = RootUI.AddPanelToTopOfRoot("UI/TroopPanel").gameObject;
			TroopPanel panel = go.GetComponent<TroopPanel>() as TroopPanel;
			panel.SetProductionComponent(component as TroopProductionComponent);
		}
	}

	/// <summary>
	/// Shows the profile's honour on the honor bar, passing -1 as the second value.
	/// </summary>
	void UpdateTrophies()
	{
		if (userProfile != null)
		{
			HonorBar.SetValue(userProfile.honour, -1);
		}
	}

	/// <summary>
	/// Switches mode only if a mode-switch template exists and the upgrade check passes. It then
	/// plays the sound and runs a mode upgrade command on the selected entity.
	/// </summary>
	public void DoModeSwitch()
	{
		if (TryPressButton())
		{
			if (selectedTileEntity != null)
			{
				BuildingTemplate temp = selectedTileEntity.FindModeSwitchTemplate();
				if (temp != null)
				{
					RequirementNotMetDialog.TryOperation(
						() => RequirementChecker.CanUpgradeToBuilding(GameManager.instance.profile, temp),
						null,
						null,
						delegate() {
							SoundEngine.PostEvent("cannon_change");
							
							UpgradeBuildingCommand command =
								new UpgradeBuildingCommand(GameManager.instance.profile, selectedTileEntity, UpgradeType.UPGRADETYPE_MODE, null);
							command.execute();
						}
					);
				}
			}
		}
	}

	public void DoSwitchVariant()
	{
		if (TryPressButton())
		{
			StructureTileEntityComponent structure = getStructureComponentOfSelection();
			
			if (structure != null)
			{
				BuildingVariantPanel.Show(selectedTileEntity);
			}
		}
	}

	/// <summary>
	/// The selected entity must be an obstacle. The delegate checks it again before running, since
	/// the dialog can finish after the state has changed.
	/// </summary>
	public void DoRemoveObstacle()
	{
		if (TryPressButton())
		{
			if (selectedTileEntity != null && selectedTileEntity.entityType == EntityType.EntityType_Obstacle)
			{
				TileEntity obs = selectedTileEntity;
				BuildingTemplate temp = (obs.template as BuildingTemplate);
				if (temp != null)
				{
					RequirementNotMetDialog.TryOperation(
						() => RequirementChecker.CanRemoveObstacle(GameManager.instance.profile, temp),
						null,
						null,
						delegate() {
							if (obs != null && obs.entityType == EntityType.EntityType_Obstacle)
							{
								StartRemovingObstacleCommand command = new StartRemovingObstacleCommand(obs);
								command.execute();
							}
						}
					);
				}
			}
		}
	}

	/// <summary>
	/// Asks for confirmation, naming the building's local name. The sale itself is handled in
	/// DoSellBuildingConfirmed.
	/// </summary>
	public void DoSellBuilding()
	{
		if (TryPressButton())
		{
			StructureTileEntityComponent structure = getStructureComponentOfSelection();
			
			if (structure != null && structure.template.CanBeSold())
			{
				string text = "SellBuildingConfirm";
				Dictionary<string, string> args = new Dictionary<string, string>();
				args.Add("item", structure.GetParent().Parameters.GetLocalName());
				text = Lang.GetString(text, args);
				BasicDialog.Show(
					text,
					Lang.GetString("SellBuildingYes"),
					Lang.GetString("SellBuildingNo"),
					DoSellBuildingConfirmed,
					true
				);
			}
		}
	}

	/// <summary>
	/// Reads the selection again when the dialog closes, clears it, then sells, so no action
	/// buttons stay on a building that is gone.
	/// </summary>
	void DoSellBuildingConfirmed(bool clickedOK)
	{
		StructureTileEntityComponent structure = getStructureComponentOfSelection();
		
		if (clickedOK)
		{
			if (structure != null && structure.template.CanBeSold())
			{
				WorldView.current.Editor.SetSelection(null);
				
				SellBuildingCommand command = new SellBuildingCommand(GameManager.instance.profile, structure.GetParent());
				command.execute();
			}
		}
	}

	void DoSelectMore()
	{
		WorldView.current.Editor.SelectMore(selectedTileEntity);
	}

	void DoRotate()
	{
		WorldView.current.Editor.RotateSelection();
	}

	public void ShowCarpenterUI()
	{
		CarpenterPanel.AddToRootUI();
	}

	/// <summary>
	/// Only a trap that needs a refill is handled. The feature flag chooses between refilling every
	/// trap together and this trap alone.
	/// </summary>
	public void DoTrapRefill()
	{
		if (TryPressButton())
		{
			if (selectedTileEntity != null)
			{
				if (selectedTileEntity.NeedsTrapRefill())
				{
					if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.RefillAllTraps))
					{
						DoRefillAllTrapsLogic();
					}
					else
					{
						DoRegularRefillTrapLogic();
					}
				}
			}
		}
	}

	/// <summary>
	/// Refills the selected trap after the requirement check, then rebuilds the buttons.
	/// </summary>
	void DoRegularRefillTrapLogic()
	{
		RequirementNotMetDialog.TryOperation(
			() => RequirementChecker.CanRefillTrap(userProfile, selectedTileEntity),
			null,
			null,
			delegate() {
				RefillTrapCommand command = new RefillTrapCommand(userProfile, selectedTileEntity);
				command.execute();
				UpdateSelectionDetails();
			}
		);
	}
	/// <summary>
	/// Pays for this camp's cooldown skip after the cost check and the diamond confirmation, then
	/// rebuilds.
	/// </summary>
	void DoRegularSkipCampCooldownLogic()
	{
		if (selectedTileEntity != null)
		{
			TroopCampComponent troopCamp = selectedTileEntity.FindComponentType<TroopCampComponent>();
			if (troopCamp != null)
			{
				Cost cost = troopCamp.GetCostForTimeSkipCooldown();
				RequirementNotMetDialog.TryOperation(
					() => RequirementChecker.CanPayCost(GameManager.instance.profile, cost),
					null,
					null,
					delegate() {
						DiamondConfirmDialog.ShowDiamondDialog(cost.amount, () => {
							troopCamp.SkipCooldown();
							UpdateSelectionDetails();
						});
					}
				);
			}
		}
	}

	/// <summary>
	/// Adds up the premium cost of every bonus camp whose skip cost is positive. The recharge-all
	/// panel opens only when more than one camp qualifies and the total can be paid. Otherwise this
	/// camp alone is skipped. For example, three camps at 10, 0 and 15 give two camps and a total
	/// of 25.
	/// </summary>
	void DoSkipAllCampCooldownLogic()
	{
		bool doneRegularSkipCampCooldown = false;
		// Check what happens if you can buy all the same camps
		UserProfile profile = GameManager.instance.profile;
		if(profile != null && profile.world != null && profile.world.tilemap != null)
		{
			TileEntity clickedCamp = selectedTileEntity;
			List<TileEntity> camps = profile.world.tilemap.FindAllBonusTroopCamps();
			Cost totalCost = new Cost(0, ResourceTypes.Premium);
			List<TileEntity> campsToSkip = new List<TileEntity>();
			if (clickedCamp != null && camps.Count > 1) {
				for (int i = 0; i < camps.Count; i++)
				{
					TileEntity campTileEntity = camps[i];
					TroopCampComponent troopCamp = campTileEntity.FindComponentType<TroopCampComponent>();
					if (troopCamp != null)
					{
						Cost cost = troopCamp.GetCostForTimeSkipCooldown ();
						if (cost.resource == ResourceTypes.Premium && cost.amount > 0)
						{
							totalCost.amount += cost.amount;
							campsToSkip.Add (campTileEntity);
						}
					}
				}

				if (campsToSkip.Count > 1)
				{
					RequirementResult reqRes = RequirementChecker.CanPayCost (profile, totalCost);					
					if (reqRes.success)
					{
						RechargeCampsPanel.Show (campsToSkip, clickedCamp, UpdateSelectionDetails);
						doneRegularSkipCampCooldown = true;
					}
				}
			}
		}

		if (!doneRegularSkipCampCooldown)
		{
			DoRegularSkipCampCooldownLogic();
		}
	}
	
	/// <summary>
	/// Totals the solid and liquid refill costs separately over every trap that needs refilling.
	/// Traps in other resources are left out. The refill-all panel opens only if more than one trap
	/// is kept and both totals can be paid, and otherwise only the clicked trap is refilled.
	/// </summary>
	void DoRefillAllTrapsLogic()
	{
		bool doneRegularTrapRefill = false;
		// Check what happens if you can buy all the same traps
		UserProfile profile = GameManager.instance.profile;
		if(profile != null && profile.world != null && profile.world.tilemap != null)
		{
			TileEntity clickedTrap = selectedTileEntity;
			List<TileEntity> traps = profile.world.tilemap.FindAllTrapsThatNeedRefilling();
			Cost totalLiquidCost = new Cost(0, ResourceTypes.Liquid);
			Cost totalSolidCost = new Cost(0, ResourceTypes.Solid);
			List<TileEntity> trapsToFill = new List<TileEntity>();
			if (traps.Count > 1 && clickedTrap != null) {
				for (int i = 0; i < traps.Count; i++)
				{
					TileEntity trapTileEntity = traps[i];
					Cost cost = trapTileEntity.GetCostToRefillTrap();
					if (cost.resource == ResourceTypes.Solid)
					{
						totalSolidCost.amount += cost.amount;
						trapsToFill.Add (trapTileEntity);
					}
					else if (cost.resource == ResourceTypes.Liquid)
					{
						totalLiquidCost.amount += cost.amount;
						trapsToFill.Add (trapTileEntity);
					}

				}

				if (trapsToFill.Count > 1)
				{
					RequirementResult liquidReqRes = RequirementChecker.CanPayCost (profile, totalLiquidCost);
					RequirementResult solidReqResr = RequirementChecker.CanPayCost (profile, totalSolidCost);
					if (liquidReqRes.success && solidReqResr.success)
					{
						RefillTrapsPanel.Show (trapsToFill, clickedTrap, UpdateSelectionDetails);
						doneRegularTrapRefill = true;
					}
				}
			}
		}
		if (!doneRegularTrapRefill)
		{
			DoRegularRefillTrapLogic();
		}
	}

	public void OnClanClicked()
	{
	}

	void OnCollectionsClicked()
	{
		if (TryPressButton())
		{
			CancelBuildInProgress();
			HideSideMenu();
			CollectionsPanel.AddToRootUI();
		}
	}

	void OnHomelandClicked()
	{
		if (TryPressButton())
		{
			CancelBuildInProgress();
			HideSideMenu();
			HomelandPanel.Create(0);
		}
	}

	void OnKamiTreeClicked()
	{
		if (TryPressButton())
		{
			CancelBuildInProgress();
			HideSideMenu();
			// The perk tree panel calls back when it closes, so spending points is shown on the
			// buttons.
			PerkTreeDialogPanel.Create(() => {
				UpdateSelectionDetails();
			});
		}
	}

	/// <summary>
	/// Shows the reset cost and asks for confirmation. On yes, it hides the buttons at once, then
	/// rebuilds them only when the clear-perks command reports success.
	/// </summary>
	void OnKamiTreeResetClicked()
	{
		if (TryPressButton())
		{
			CancelBuildInProgress();
			HideSideMenu();
			Cost costToReset = PersonalPerkUtils.GetCostToResetAllPerks(userProfile);

			BasicDialogClosedHandle sure = delegate (bool yes) {
				if (yes)
				{
					HideActionButtons();
					int beforeResetCoins = userProfile.GetPremiumResourceAmount();
					ClearPersonalPerksCommand command = new ClearPersonalPerksCommand(costToReset, userProfile);
					command.onSuccess = delegate(BaseResp response) {
						UpdateSelectionDetails();
					};
					command.execute();
				}
			};

			string text = "KamiTreeResetCost";
			Dictionary<string, string> args = new Dictionary<string, string>();
			args.Add("amount", costToReset.amount.ToString());
			text = Lang.GetString(text, args);
			string ok = Lang.GetString("DialogOKButton");
			string cancel = Lang.GetString("DialogCancelButton");

			BasicDialog.Show(text, ok, cancel, sure);
		}
	}

	/// <summary>
	/// Opening the log sets the battle log time to now and clears the badge, so UpdateRoosters
	/// counts from this moment.
	/// </summary>
	void OnBattleLogClicked()
	{
		if (TryPressButton())
		{
			CancelBuildInProgress();
			HistoryHUD.AddToRootUI(null);
			GameManager.instance.profile.RoosterTimes.SetRoosterTimeToNow(RoosterType.BattleLog);
			BattleLogButton.SetRooster ("");
		}
	}

	void OnTroopHubClicked()
	{
		if (TryPressButton())
		{
			CancelBuildInProgress();
			ShowMyArmy();
		}
	}

	/// <summary>
	/// Determines if we pres a canvas button for being pressed.
	/// This now contained rules about allowing or disallowing the button press.  This was caused by a bug
	/// in Unity whereby on OS Version 4 and below, in combination with Unity 4, when two button presses happened,
	/// with intervening low-framerate frame <i>rendering</i> operations, the first GUI button press was erroneously intercepted
	/// by ANOTHER GUI button.  This was simulated reliably in a test jig, and the only resolution was this disabling.
	/// </summary>
	/// <returns>
	/// if the button press is allowed or not.
	/// </returns>
	bool TryPressButton()
	{
		// is button press allowed?
		bool result = true;
		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.CanvasHudSimultaniousButtonPressDefence))
		{
			result = ServerTime.GetInstance().GetCurrentTimeLong() >= lastButtonPressTime + INHIBIT_BUTTON_PRESS_DURATION_IN_MS;
			if (result)
			{
				Logger.Debug("Allowed to try pressing canvas button at time: " + ServerTime.GetInstance().GetCurrentTimeLong());
				// The press time is stored before the panel check, so a press blocked only by an
				// open panel still starts a new 500 ms window.
				lastButtonPressTime = ServerTime.GetInstance().GetCurrentTimeLong();
			}
			else
			{
				Logger.Debug("Disallowed to try pressing canvas button at time: " + ServerTime.GetInstance().GetCurrentTimeLong());
			}
		}
		else
		{
			Logger.Debug("Feature for controlling pressing canvas buttons is disabled.");
		}

		// also, can't press buttons if there's a panel in the stack..
		if (result && RootUI.HasPanels)
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// When the config diff refresh returns true, the map transition is skipped for this click.
	/// </summary>
	void OnFindBattleClicked()
	{
		if (TryPressButton())
		{
			if (GameManager.instance.RefreshGameConfigDiff(true))
			{
				return;
			}
			CancelBuildInProgress();
			ShowWorldMap(null);
		}
	}

	/// <summary>
	/// Stores the target node and starts the automatic transition from the village to the map.
	/// Start registers this as the world-map callback.
	/// </summary>
	void ShowWorldMap(NodeTemplate node)
	{
		GameManager.instance.worldMapNode = node;
		SceneTranistion.StartTransition(SceneDestination.TileWorldToMap, null, TransitionType.Auto);
	}

	void OnBattleSelfClicked()
	{
		if (TryPressButton())
		{
			GameManager.instance.StartBattleSelf(null);
		}
	}

	void OnVisitSelfClicked()
	{
		if (TryPressButton())
		{
			GameManager.instance.StartVisitSelf();
		}
	}

	void OnLeaderboardClicked()
	{
		if (TryPressButton())
		{
			HideSideMenu();
			LeaderboardPanel.Show(null, LeaderboardSelection.Players);
		}
	}

	void LeagueClicked()
	{
		Analytics.TrackEvent("indiv_league.clicked");
		ShowLeagueDialog();
	}

	/// <summary>
	/// The disabled popup wins over league membership. Members see their league leaderboard if it
	/// has a template, and non-members see the enrol message only when enrolling is enabled.
	/// </summary>
	public static void ShowLeagueDialog()
	{
		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.LeagueDisabledPopup))
		{
			BasicDialog.Show(Lang.GetString("LeaguesCurrentlyDisabled"));
		}
		else if (GameManager.instance.profile.IsInLeague())
		{
			LeagueTemplate league = GameManager.instance.profile.GetLeagueTemplate();
			if (league != null)
			{
				LeagueLeaderboard.Show(league);
			}
		}
		else if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.LeagueEnrolling))
		{
			BasicDialog.Show(Lang.GetString("LeagueEnrollOnBattle"));
		}
	}

	public static void ShowRankingDialog(string tabId)
	{
		LeaderboardPanel.Show(null, LeaderboardPanel.TextToLeaderboardSelection(tabId));
	}

	private StructureTileEntityComponent getStructureComponentOfSelection()
	{
		if (selectedTileEntity != null)
		{
			return selectedTileEntity.StructureComponent;
		}
		return null;
	}
	private ProductionComponent GetProductionComponentOfSelected()
	{
		if (selectedTileEntity != null) {
			return selectedTileEntity.GetProductionComponent();
		}
		return null;
	}

	private GuildHallTileEntityComponent GetGuildHallComponentOfSelected()
	{
		if (selectedTileEntity != null) {
			return selectedTileEntity.FindComponentType<GuildHallTileEntityComponent>();
		}
		return null;
	}

	/// <summary>
	/// Finds a free defence tile near the selected entity, or near the ground point under the
	/// screen centre when nothing is selected.
	/// </summary>
	TilePosition findFreeTilePosition(EntityTemplate entity)
	{
		if (selectedTileEntity != null)
		{
			return EntityPlacementHelper.FindFreeTilePosition(entity, selectedTileEntity, getWorld().tilemap, OwnerType.Owner_Defence);
		}
		return findScreenCenteredFreeTilePosition(entity);
	}

	TilePosition findScreenCenteredFreeTilePosition(EntityTemplate entity)
	{
		Vector3 screenCenter = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0);
		screenCenter = TileViewUtils.GetWorldGroundPositionFromScreenPoint(screenCenter, Camera.main);

		// The world ground point is cut down to integer tile coordinates, using x for the column
		// and z for the row.
		TilePosition pos = EntityPlacementHelper.FindFreeTilePosition(entity, new TilePosition((int)screenCenter.x, (int)screenCenter.z), 
		                                                              getWorld().tilemap, OwnerType.Owner_Defence);
		return pos;
	}

	void OnBuyCarpenterClick()
	{
		if (TryPressButton())
		{
			CarpenterPanel.AddToRootUI();
		}
	}

	/// <summary>
	/// The carpenter opens its own panel. Hero and gacha buildings open their special panels when
	/// their data resolves, and both may open. The generic building info opens only if neither did.
	/// </summary>
	void ShowInfoPanel(TileEntity entity)
	{
		if (entity.template.type == "carpenter")
		{
			CarpenterPanel.AddToRootUI();
		}
		else
		{
			bool infoPanelOpened = false;
			if (entity.template.HasTag(EntityTemplateTags.heroBuilding))
			{
				HeroBuildingComponent heroBuilding = entity.FindComponentType<HeroBuildingComponent>();
				if (heroBuilding != null)
				{
					OwnedHero hero = heroBuilding.GetOwnedHero();
					if (hero != null)
					{
						HeroInfoPanel.Create(hero);
						infoPanelOpened = true;
					}
				}
			}
			
			if (entity.template.HasTag(EntityTemplateTags.gachaBuilding))
			{
				GachaComponent gachaComponent = entity.FindComponentType<GachaComponent>();
				if (gachaComponent != null)
				{
					com.torvinex.panda.proto.GachaTemplate gachaTemplate = gachaComponent.GetGacha();
					if (gachaTemplate != null)
					{
						GachaBuildingInfoPanel.Create(gachaTemplate);
						infoPanelOpened = true;
					}
				}
			}
			
			if (!infoPanelOpened)
			{
				BuildingInfoPanel.Create(entity);
			}
		}
	}

	public void OnRequestCountRefresh(int count)
	{
		// Writes the pending request count into the network indicator. It is hidden in Start, and
		// this does not show it again.
		networkIndicator.text = "" + count + "";
	}

	public void OnHallOfFameClicked()
	{
		if (TryPressButton())
		{
			HideSideMenu();
			HallOfFamePanel.Show(null, HallOfFameSelection.All);
		}
	}

	public void OnAchievementsClicked()
	{
		if (TryPressButton())
		{
			HideSideMenu();
			Achievements.ShowAchievementsUI();
		}
	}

	public void FeedbackClicked()
	{
		if(TryPressButton())
		{
			FeedbackScreen.Show();
		}
	}

	/// <summary>
	/// Opens the buy flow only while the resource is below its cap. When it is full, the click does
	/// nothing.
	/// </summary>
	void ShowBuyResourceUI(ResourceTypes resource)
	{
		UserProfile userProfile = GameManager.instance.profile;
		if (userProfile.GetResourceCap(resource) > userProfile.GetResource(resource))
		{
			BuyResourceHelper helper = new BuyResourceHelper();
			helper.ShowBuyResourceUI(userProfile, resource, PurchaseAnalyticContext.BuyResource, "100_percent");
		}
	}
	public void AddEssenceClicked()
	{
		if (TryPressButton())
		{
			ShowBuyResourceUI(ResourceTypes.Liquid);
		}
	}

	public void AddCoinsClicked()
	{
		if (TryPressButton())
		{
			ShowBuyResourceUI(ResourceTypes.Solid);
		}
	}

	public void NewsFeedClicked()
	{
		if(newsManager != null)
		{
			if(TryPressButton())
			{
				newsManager.NewsFeedClicked(false);
			}
		}
	}

	public void NewsEventClicked()
	{
		if(newsManager != null)
		{
			if(TryPressButton())
			{
				newsManager.NewsFeedClicked(true);
			}
		}
	}

	public void AdvertButtonClicked()
	{
		GameManager.instance.videoGacha.DisplayDialog();
	}

	/// <summary>
	/// Chooses the contest button. It shows an enrollable contest with a HUD button during its
	/// enroll phase, otherwise an eligible active territory war, otherwise an active personal
	/// contest between pre and post. An enrollable contest with a HUD button that is not enrolling
	/// hides the button and does not fall through.
	/// </summary>
	public void UpdateContestButton()
	{
		string icon = "Icon_PersonalTournament";
		string text = string.Empty;
		bool show = false;

		UserProfile profile = GameManager.instance.profile;
		ContestHelper helper = ContestHelper.GetEnrollable(profile);
		if (helper != null && helper.ShouldHaveHudButton())
		{
			if (helper.IsInEnrollPhase())
			{
				show = true;
				text = helper.GetHudButtonText();
			}
		}
		else if (profile.IsInActiveTerritoryWar() && profile.IsInEligibleClanWar)
		{
			show = true;
			text = Lang.GetString("TW_HudButton");
			icon = "_IconConquest"; 
		}
		else
		{
			ActivePersonalContest activeContest = profile.activePersonalContest;
			if(activeContest != null)
			{
				helper = activeContest.PersonalContestHelper;
				if (helper != null && helper.ShouldHaveHudButton())
				{
					if (helper.IsBetweenPreAndPost())
					{
						show = true;
						text = helper.GetHudButtonText();
					}
				}
			}
		}
		
		if(ContestButton)
		{
			ContestButton.gameObject.SetActive(show);
			ContestButton.SetText(text);
			ContestButton.SetIconName(icon);
		}
	}

	public void ContestClicked()
	{
		if (TryPressButton())
		{

			ShowContestDialog();
		}
	}

	/// <summary>
	/// An active personal enrollment opens its room leaderboard. Otherwise it shows a personal
	/// contest intro, or the territory map during an active territory war, or the leaderboard of an
	/// active personal contest in progress.
	/// </summary>
	public static void ShowContestDialog()
	{
		ActiveContest activeContestEnrollment = ActiveContest.GetActiveEnrollment();
		if (activeContestEnrollment != null)
		{
			ActivePersonalContest personalContest = activeContestEnrollment as ActivePersonalContest;
			if (personalContest != null)
			{
				RoomLeaderboardPanel.Show(personalContest);
			}
		}
		else
		{
			UserProfile profile = GameManager.instance.profile;
			ContestHelper helper = ContestHelper.GetEnrolledOrEnrollable(profile);
			if (helper != null && helper.IsPersonalContest())
			{
				ContestIntroPopup.Show(helper);
			}
			else if (profile.IsInActiveTerritoryWar())
			{
				SceneTranistion.StartTransition(SceneDestination.TileWorldToTerritoryMap, null, TransitionType.Auto);
			}
			else
			{
				ActivePersonalContest activeContest = profile.activePersonalContest;
				if (activeContest != null)
				{
					ContestHelper activeHelper = activeContest.PersonalContestHelper;
					if (activeHelper != null && activeHelper.IsBetweenPreAndPost())
					{
						RoomLeaderboardPanel.Show(activeContest);
					}
				}
			}
		}
	}

	public void OnContestCountdownClicked()
	{
		ContestClicked();
	}

	public void SpecialOfferClicked()
	{
		if (specialOfferButton != null)
		{
			if (TryPressButton())
			{
				specialOfferButton.SpecialOfferClicked();
			}
		}
	}

	void EnterEditMode()
	{
		SetEditMode(true);
	}

	void ExitEditMode()
	{
		SetEditMode(false);
	}

	/// <summary>
	/// Clears the selection with force before the flag changes, so no action buttons carry across
	/// modes. It switches the containers, world and editor edit state, sets up or tears down the
	/// edit HUD, and sets the matching navigation context.
	/// </summary>
	public void SetEditMode(bool edit)
	{
		DoSelectionChange(new List<SelectableComponent>(), true);

		editMode = edit;

		if (EditModeContainer != null)
		{
			EditModeContainer.SetActive(editMode);
		}

		if (NormalContainer != null)
		{
			NormalContainer.SetActive(!editMode);
		}

		getWorld().SetEditMode(editMode);
		WorldView.current.Editor.IsEditMode = editMode;

		if (editMode)
		{
			// editMode is already true here, so DoSelectionChange returns before it reads the null
			// list.
			HandleWorldViewcurrentonSelectionChange(null);
			EditHud.Initialise(getWorld(), ExitEditMode);
		}
		else
		{
			EditHud.Deinitialise();
		}

		if (editMode)
		{
			GameManager.instance.navigation.SetContext( StateContext.CONTEXT_MAIN_EDIT, null );
		}
		else
		{
			GameManager.instance.navigation.SetContext( StateContext.CONTEXT_MAIN, null );
		}
	}

	bool IsEditFeatureEnabled()
	{
		return GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.EditMode);
	}

	void ProfileClick()
	{
	    ProfilePanel.Show(GameManager.instance.profile);
	}

	/// <summary>
	/// Returns the owned hero of the type selected in the hero building. It returns null when the
	/// parent, the building component, the profile or the owned hero is missing.
	/// </summary>
	private OwnedHero GetHeroFromStructure(StructureTileEntityComponent structure)
	{
		if (structure.GetParent() != null)
		{
			HeroBuildingComponent heroBuilding = structure.GetParent().FindComponentType<HeroBuildingComponent>();
			if (heroBuilding != null)
			{
				if (GameManager.instance.profile != null)
				{
					OwnedHero hero = GameManager.instance.profile.GetOwnedHero(heroBuilding.GetSelectedHeroType());
					if (hero != null)
					{
						return hero;
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Opens the upgrade panel only for a hero plinth whose hero can upgrade and is not already
	/// upgrading.
	/// </summary>
	void DoHeroUpgrade()
	{
		if (TryPressButton())
		{
			StructureTileEntityComponent structure = getStructureComponentOfSelection();
			if (structure != null && structure.template.type == "heroPlinth")
			{
				OwnedHero hero = GetHeroFromStructure(structure);
				if (hero != null && !hero.IsCurrentlyUpgrading() && hero.CanUpgrade())
				{
					UpgradeHeroPanel.Create(hero);
				}
			}
		}
	}

	/// <summary>
	/// Pays for the hero upgrade skip after the cost check and the confirmation, then rebuilds so
	/// the button shows the hero's next action.
	/// </summary>
	void DoHeroUpgradeSkip()
	{
		if (selectedTileEntity != null)
		{
			HeroBuildingComponent heroBuilding = selectedTileEntity.FindComponentType<HeroBuildingComponent>();
			if (heroBuilding != null)
			{
				OwnedHero hero = heroBuilding.GetOwnedHero();
				if (hero != null && hero.IsCurrentlyUpgrading())
				{
					Cost cost = hero.GetCostToSkipUpgrade();
					RequirementNotMetDialog.TryOperation(
						() => RequirementChecker.CanPayCost(GameManager.instance.profile, cost),
						null,
						null,
						delegate() {
							DiamondConfirmDialog.ShowDiamondDialog(cost.amount, delegate() {
								hero.PayToSkipUpgrade();
								UpdateSelectionDetails();
							});
						}
					);
				}
			}
		}
	}

	void DoDefenceOn()
	{
		DoDefence(true);
	}

	void DoDefenceOff()
	{
		DoDefence(false);
	}

	/// <summary>
	/// Sets the plinth's defence flag without rebuilding at once. The button text changes on the
	/// next rebuild.
	/// </summary>
	void DoDefence(bool state)
	{
		if (TryPressButton())
		{
			StructureTileEntityComponent structure = getStructureComponentOfSelection();
			if (structure != null && structure.template.type == "heroPlinth" && structure.GetParent() != null)
			{
				HeroBuildingComponent heroBuilding = structure.GetParent().FindComponentType<HeroBuildingComponent>();
				if (heroBuilding != null)
				{
					heroBuilding.SetDefenceEnabled(state);
				}
			}
		}
	}

	/// <summary>
	/// Shown when the feature is on, the selected building has a GatherResourceComponent, and at
	/// least one other mine's view currently shows its gather icon. The selected building itself
	/// does not count.
	/// </summary>
	private CurrencyButtonSymbol CreateGatherAction (StructureTileEntityComponent structure)
	{
		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.GatherAllResources) && structure != null)
		{
			bool shouldShowGatherAll = false;

			TileEntity structureParent = structure.GetParent();
			if (structureParent != null)
			{
				if (structureParent.resourceComponents != null)
				{
					for (int i = 0; i < structureParent.resourceComponents.Length; i++)
					{
						ResourceComponent resourceComponent = structureParent.resourceComponents[i];
						if (resourceComponent is GatherResourceComponent)
						{
							shouldShowGatherAll = true;
						}
					}
				}
			}
				
			if (shouldShowGatherAll)
			{
				shouldShowGatherAll = false;

				if (WorldView.current.world != null)
				{
					List<TileEntity> allMines = WorldView.current.world.GetAllMines();
					if (allMines != null)
					{
						for (int i = 0; i < allMines.Count; i++)
						{
							TileEntity mineTileEntity = allMines[i];
					
							TileEntityViewComponent mineTileEntityView = WorldView.current.FindViewForEntity(mineTileEntity);
							if (mineTileEntity != selectedTileEntity && mineTileEntityView != null && mineTileEntityView.gameObject != null)
							{
								GatherableComponent mineTileEntityViewGatherable = mineTileEntityView.gameObject.GetComponent<GatherableComponent>();
								if (mineTileEntityViewGatherable != null && mineTileEntityViewGatherable.ShouldShowIcon())
								{
									shouldShowGatherAll = true;
								}
							}
						}
					}
				}
			}

			if (shouldShowGatherAll)
			{
				return CreateActionButton(Lang.GetString("GatherAllResources"), "Icon_Add", OnGatherAllClicked, "fireworks");
			}
		}
		return null;
	}

	/// <summary>
	/// Sends a press message to every mine view that has a gatherable component, which collects
	/// them as if each had been tapped, then rebuilds the buttons.
	/// </summary>
	void OnGatherAllClicked()
	{
		if (WorldView.current.world != null)
		{
			List<TileEntity> allMines = WorldView.current.world.GetAllMines();
			if (allMines != null)
			{
				for (int i = 0; i < allMines.Count; i++)
				{
					TileEntity mineTileEntity = allMines[i];
					
					TileEntityViewComponent mineTileEntityView = WorldView.current.FindViewForEntity(mineTileEntity);
					if (mineTileEntityView != null && mineTileEntityView.gameObject != null)
					{
						GatherableComponent mineTileEntityViewGatherable = mineTileEntityView.gameObject.GetComponent<GatherableComponent>();
						if (mineTileEntityViewGatherable != null)
						{    // hack; should call virtual function

							mineTileEntityViewGatherable.gameObject.SendMessage("OnUIPress", false, SendMessageOptions.DontRequireReceiver);
						}
					}
				}
			}
		}
		
		UpdateSelectionDetails();
	}

	/// <summary>
	/// Reads a pending deep-link macro, logs what it finds, and runs it once, counting the launch
	/// in analytics.
	/// </summary>
	void ConsiderDeepLink()
	{
		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.DeepLinking))
		{
			string linkMacro = null;
			
			linkMacro = DeepLinkingAndroid.GetInstance().GetDeepLink();

            Logger.LogCh("DeepLinking", "Trying Deep Link Macro: "
					+ (String.IsNullOrEmpty(linkMacro) ? "No Deep Link Found" : linkMacro));

			if (!String.IsNullOrEmpty(linkMacro) && !deepLinkTriggered)
			{
				Analytics.TrackEvent("DeepLinkLaunch");
				GameManager.instance.Triggers.RunMacroFromDeepLink(linkMacro);
				deepLinkTriggered = true;
			}
		}
	}

	/// <summary>
	/// Skips and claims the conversion in one confirmed step, after checking the skip cost can be
	/// paid.
	/// </summary>
	void DoConversionSkip()
	{
		if (TryPressButton())
		{
			if (selectedTileEntities.Count == 1)
			{
				TileEntity selectedTileEntity = selectedTileEntities[0];
				if (selectedTileEntity != null)
				{
					ConversionBuildingComponent conv = selectedTileEntity.FindComponentType<ConversionBuildingComponent>();
					if (conv != null)
					{
						Cost cost = conv.GetCostToSkip();
						RequirementNotMetDialog.TryOperation(
							() => RequirementChecker.CanPayCost(GameManager.instance.profile, cost),
							null,
							null,
							delegate() {
								DiamondConfirmDialog.ShowDiamondDialog(cost.amount, delegate() {
									conv.SkipConversion();
									conv.ClaimConversion();
									UpdateSelectionDetails();
								});
							}
						);
					}
				}
			}
		}
	}

	/// <summary>
	/// A fallback camp skip button for the optional rounds. It is added only if CreateAction1 has
	/// not already made one in this rebuild.
	/// </summary>
	private CurrencyButtonSymbol CreateSkipCampCooldownAction (StructureTileEntityComponent structure)
	{
		if (structure != null
			&& IsStructureTroopCampInCooldown(structure)
			&& !isShowingCampCooldownButton)
		{
			TileEntity structureParent = structure.GetParent();
			if (structureParent != null)
			{
				TroopCampComponent troopCamp = structureParent.FindComponentType<TroopCampComponent>();
				if (troopCamp != null)
				{
					CurrencyButtonSymbol button = CreateActionButton (Lang.GetString("CampCooldownSkipNow"), "skip", SkipCampCooldown);
					button.SetCostUnchecked(troopCamp.GetCostForTimeSkipCooldown());
					isShowingCampCooldownButton = true;
					return button;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// For an idle converter on a finished building, it offers start converting with the claim
	/// amount shown. If the building will be destroyed before the conversion would finish, a
	/// disabled unable-to-convert button is shown. For example, a 3600 s conversion with 1800 s
	/// left is unable.
	/// </summary>
	private CurrencyButtonSymbol CreateConvertAction (StructureTileEntityComponent structure)
	{
		if (structure != null && !structure.isBeingConstructed && !structure.IsUpgrading)
		{
			TileEntity structureParent = structure.GetParent();
			if (structureParent != null)
			{
				ConversionBuildingComponent conv = structureParent.FindComponentType<ConversionBuildingComponent>();
				if (conv != null)
				{
					bool convertingState = conv.GetConversionState () == ConversionState.notConverting;
					bool converterWillBeDestroyed = false;
					if (convertingState && structure.HasDestroyTime && conv.GetTimeToConvert () > structure.GetTimeRemainingToDestroy())
					{
						converterWillBeDestroyed = true;
					}
					
					if (converterWillBeDestroyed)
					{
						CurrencyButtonSymbol button = CreateActionButton (Lang.GetString("UnableToConvert"), "ConvertIcon", ConversionUnavailable, null, null, "UI/Symbols/HUDButtonBoostDisabled");
						if (button != null)
						{
							Cost cost = conv.GetClaimAmount();
							if (cost != null)
							{
								// Both converter buttons show the icon of the resource to be
								// claimed, not the generic convert icon.
								button.SetIconName(ResourceTypesUtil.GetIconName(cost.resource));
							}
							UILabel topLabel = button.SecondaryLabelTop;
							if(topLabel != null)
							{
								topLabel.text = string.Empty;
							}
							UILabel bottomLabel = button.SecondaryLabelBottom;
							if(bottomLabel != null)
							{
								bottomLabel.text = string.Empty;
							}
						}
						return button;
					}
					else if (convertingState)
					{
						Cost cost = conv.GetCostToStartConverting();
						CurrencyButtonSymbol button = CreateActionButton(Lang.GetString("StartConverting"), "ConvertIcon", StartConversionClicked, null, cost, "UI/Symbols/HUDButtonConvertSymbol");
						if (button)
						{
							UILabel topLabel = button.SecondaryLabelTop;
							if(topLabel != null)
							{
								topLabel.text = "" + conv.GetClaimAmount().amount;
							}
							Cost claimCost = conv.GetClaimAmount();
							button.SetIconName(ResourceTypesUtil.GetIconName(claimCost.resource));
						}
						return button;
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Uses allowBlockedByCost, so build-more still shows when the player cannot afford it. The
	/// button shows the price of the level-1 template.
	/// </summary>
	private CurrencyButtonSymbol CreateBuildMoreAction(StructureTileEntityComponent structure)
	{
		if (CanBuildCurrentSelection(true))
		{
			CurrencyButtonSymbol button = CreateActionButton(Lang.GetString("CanvasHUDBuildMore"), "addbuilding", new System.Action(BuildAnother), null, null, "UI/Symbols/HUDButtonCostSymb");
			button.Enabled = true;
			UIUtils.SetHighlightPath(button, "buildMore");

			BuildingTemplate bt = selectedTileEntity.template as BuildingTemplate;
			BuildingTemplate templateToBuildNext = gameConfig.FindBuildingTemplateByTypeAndLevelAndMode(bt.type, 1, bt.modeIndex);

			button.SetCostUnchecked(templateToBuildNext.purchaseCost);

			return button;
		}
		return null;
	}

	/// <summary>
	/// Starts conversion after the cost check, with no diamond confirmation, then rebuilds so the
	/// start button goes away.
	/// </summary>
	void StartConversionClicked()
	{
		if (TryPressButton())
		{
			if (selectedTileEntities.Count == 1)
			{
				TileEntity selectedTileEntity = selectedTileEntities[0];
				if (selectedTileEntity != null)
				{
					ConversionBuildingComponent conv = selectedTileEntity.FindComponentType<ConversionBuildingComponent>();
					if (conv != null)
					{
						Cost cost = conv.GetCostToStartConverting();
						RequirementNotMetDialog.TryOperation(
							() => RequirementChecker.CanPayCost(GameManager.instance.profile, cost),
							null,
							null,
							delegate() {
								conv.StartConversion();
								UpdateSelectionDetails();
							}
						);
					}
				}
			}
		}
	}

	/// <summary>
	/// Lets the hero building pick its default hero, then rebuilds so the hero buttons match the
	/// new hero.
	/// </summary>
	void OnSelectHeroClicked()
	{
		if (TryPressButton())
		{
			if (selectedTileEntities.Count == 1)
			{
				TileEntity selectedTileEntity = selectedTileEntities[0];
				if (selectedTileEntity != null)
				{
					HeroBuildingComponent conv = selectedTileEntity.FindComponentType<HeroBuildingComponent>();
					if (conv != null)
					{
						conv.TrySelectingDefaultHero();
						UpdateSelectionDetails();
					}
				}
			}
		}
	}

	public void RefreshContestTimers()
	{
		if (newsManager != null)
		{
			newsManager.UpdateOnEnroll();
		}
	}

	/// <summary>
	/// Explains in a dialog why conversion cannot start on the selected building.
	/// </summary>
	void ConversionUnavailable()
	{
		if (TryPressButton())
		{
			if (selectedTileEntity != null)
			{
				StructureTileEntityComponent structure = selectedTileEntity.FindComponentType<StructureTileEntityComponent>();
				if (structure != null)
				{
					string text = Lang.GetString("UnableToConvertDialog");
					BasicDialog.Show(text);
				}
			}
		}
	}

}
