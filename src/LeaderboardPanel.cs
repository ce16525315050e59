/*
 * Builds and drives a tabbed leaderboard screen with player, clan, conquest, contest and
 * clan-tournament views. Show picks a prefab variant by feature flag, queues it on the root UI and
 * opens the requested tab, falling back to Players when ValidPanel rejects it. Every tab change
 * goes through GoToTab, which refreshes the tab buttons and then SetCorrectTableActive, where the
 * clan, conquest and contest paginators are initialised on first visit and shown or hidden. Each
 * paginator pulls pages through a Populate method that fetches rows, sorts them by trophies or
 * score and numbers them from startindex + 1, then builds rows through a matching Create method.
 * ValidPanel recomputes contestEnabled and clanTournamentEnabled each time it runs, so tab
 * validity and button state follow the latest contest data.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class LeaderboardPanel : GameUiPanel
{
    public SimpleButtonSymbol playersButton;
    public SimpleButtonSymbol clansButton;
    public SimpleButtonSymbol contestButton;
    public SimpleButtonSymbol conquestButton;

    public GameObject playersTable;
    public GameObject contestTable;
    /// <summary>
    /// Grid components are cached from their table objects by InitGrids on the first table refresh
    /// and stay null until then.
    /// </summary>
    private UIGrid contestGrid;
    public GameObject clanTable;
    private UIGrid clanGrid;

    public GameObject friendTable;
    private UIGrid friendGrid;

    public GameObject conquestTable;
    private UIGrid conquestGrid;

    public GameObject playerDragArea;
    public GameObject clanDragArea;
    public GameObject friendDragArea;
    public GameObject contestDragArea;
    public GameObject conquestDragArea;

    private GameObject leaderboardPrefab;
    private GameObject clanLeaderboardPrefab;
    private GameObject conquestLeaderboardPrefab;
    private GameObject contestLeaderboardPrefab;
    private GameObject friendPrefab;
    private GameObject selfFriendPrefab;

    public Action onClosed;

    private bool hasFriends;
    private bool requestedFriends;
    private List<CombinedProfile> queuedFriends;
    private bool shouldShowFriendsPrompt = false;

    /// <summary>
    /// Set by OnEnable and consumed by Update, which re-applies the current tab with force one
    /// frame after the panel becomes active.
    /// </summary>
    private bool selectTabNextFrame = false;

    /// <summary>
    /// Starts as None, so the first GoToTab call for any valid tab counts as a change and runs the
    /// full refresh.
    /// </summary>
    private LeaderboardSelection selectedTab = LeaderboardSelection.None;

    public DragPanelPaginator leaderboardPaginator;
    public DragPanelPaginator conquestPaginator;
    public DragPanelPaginator clanPaginator;
    public DragPanelPaginator contestPaginator;

    /// <summary>
    /// These flags guard the one-time Initialise calls for the paginators set up on first visit;
    /// the players paginator is initialised in Start and needs no flag.
    /// </summary>
    private bool hasInitedClans = false;
    private bool hasInitedConquest = false;
    private bool hasInitedContest = false;

    public GameObject clanLoader;
    public GameObject playerLoader;
    public GameObject contestLoader;
    public GameObject conquestLoader;

    public UILabel ContestDescLabel;
    public UIImageWithPathSymbol ContestHeaderImage;
    /// <summary>
    /// Assigned the first time the Contest tab is shown and reused on later visits;
    /// CreateContestRow passes it to each contest row.
    /// </summary>
    private ContestHelper contest;

    /// <summary>
    /// Holds the last player-leaderboard request so Close can cancel it; clan and contest requests
    /// go through ClanHandler and are not kept here.
    /// </summary>
    private RpcCommand rpcCommand;

    private ClanTournamentLeaderboard ClanTournamentPanel;
    private GameObject clanTournamentPanelPrefab;

    /// <summary>
    /// Recomputed by GetLastContestOrTournament on every ValidPanel call. At most one of the two
    /// can be true, since both come from a single LeaderboardSelection value.
    /// </summary>
    private bool contestEnabled;
    private bool clanTournamentEnabled;

    /// <summary>
    /// Opens on startPanel when ValidPanel accepts it, and on Players otherwise. For example, None,
    /// or Contest while no contest is running, opens Players.
    /// </summary>
    public static void Show(Action closeCallback, LeaderboardSelection startPanel)
    {
        String prefabPath = "UI/LeaderboardPanel";
        // When the ConquestLeaderboard flag is on, the conquest variant of the prefab is used.
        // Conquest references are null-checked before each use, so the panel still runs when they
        // are unassigned.
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ConquestLeaderboard))
        {
            prefabPath = "UI/LeaderboardPanelConquest";
        }

        GameObject prefab = RootUI.QueuePanelOnRoot(prefabPath, null).gameObject;
        LeaderboardPanel panel = prefab.GetComponent<LeaderboardPanel>();
        panel.onClosed = closeCallback;

        panel.GoToTab(panel.ValidPanel(startPanel) ? startPanel : LeaderboardSelection.Players);
    }

    /// <summary>
    /// If no clan tournament prefab is already set, the default one is loaded. It is then added as
    /// a child named ClanTournamentPanel, which SetTabsActive toggles with the ClanTournament tab.
    /// </summary>
    void Awake()
    {
        // if our clan tournament prefab hasn't already been set and we haven't chosen a specific one to use....
        if (clanTournamentPanelPrefab == null)
        {
            // load the active clan tournament defaults
            this.clanTournamentPanelPrefab = Resources.Load("UI/ContestTieredLeaderboard") as GameObject;
        }

        // if clan tournament prefab has been initialised, set our active leaderboard panel
        if (clanTournamentPanelPrefab != null)
        {
            GameObject newPanel = NGUITools.AddChild(gameObject, clanTournamentPanelPrefab);
            newPanel.name = "ClanTournamentPanel";
            ClanTournamentPanel = newPanel.GetComponent<ClanTournamentLeaderboard>();
        }

        // listen for contest status updates
        ContestHelper.OnStatusUpdate += SetContestButtonStatus;
    }

    /// <summary>
    /// Removes the static subscription added in Awake. Without this, the static event would keep a
    /// reference to the destroyed panel and keep calling into it.
    /// </summary>
    void OnDestroy()
    {
        ContestHelper.OnStatusUpdate -= SetContestButtonStatus;
    }

    // Use this for initialization
    void Start()
    {
        playersButton.SetText(Lang.GetString("LeaderboardPlayersButton"));
        clansButton.SetText(Lang.GetString("LeaderboardClansButton"));

        if (conquestButton != null)
        {
            conquestButton.SetText(Lang.GetString("LeaderboardConquestButton"));
        }

        // The row prefab is loaded here, before the players paginator is set up, because
        // CreatePlayerRow instantiates every player row from it.
        if (leaderboardPrefab == null)
        {
            leaderboardPrefab = Resources.Load("UI/LeaderboardItem") as GameObject;
        }

        // Unlike the clan, conquest and contest paginators, which are set up the first time their
        // tab is selected, the players paginator is initialised straight away.
        leaderboardPaginator.Initialise(
           PopulatePlayers,
           CreatePlayerRow,
           20,
           30,
           500,
           playerLoader);

        // Runs the validity check once at start. If no tab has been chosen yet, selectedTab is
        // None, which ValidPanel rejects, so Players is opened; the contest button also reflects
        // current data.
        SetContestButtonStatus();
    }

    /// <summary>
    /// Picks between the leaderboard contest and the last clan tournament by end time, using
    /// DateTime.MaxValue to mean "not available". A contest that ends later than the tournament
    /// gives Contest. A tournament alone, or one ending at or after the contest, gives
    /// ClanTournament. Neither gives None.
    /// </summary>
    public static LeaderboardSelection GetLastContestTabType()
    {
        ContestHelper contestEvent = ContestHelper.GetLeaderboardEvent();
        // A contest only counts if it supports a rankings panel. Otherwise its end time stays at
        // MaxValue and it is treated as absent.
        bool validContest = contestEvent != null && contestEvent.HasRankingsPanelSupport();
        ClanTournamentTemplate clanTournament = ClanTournamentHelper.GetLastClanTournament();
        bool validClanTournament = clanTournament != null;

        DateTime contestEndTime = DateTime.MaxValue;
        DateTime clanTournamentEndTime = DateTime.MaxValue;

        if (validContest)
        {
            contestEndTime = contestEvent.GetEndTime(false);
        }

        if (validClanTournament)
        {
            clanTournamentEndTime = DateUtils.UnixTimeStampToDateTime(clanTournament.endTime);
        }

        // if we have a contest end time but no clan tournament end time
        // OR
        // if the contest ends LATER than the clan tournament
        if (contestEndTime != DateTime.MaxValue &&
            (clanTournamentEndTime == DateTime.MaxValue || contestEndTime > clanTournamentEndTime))
        {
            // return contest ScreenMode
            return LeaderboardSelection.Contest;
        }
        else if (clanTournamentEndTime != DateTime.MaxValue) // otherwise return clan tournament ScreenMode
        {
            return LeaderboardSelection.ClanTournament;
        }
        else // neither is running
        {
            return LeaderboardSelection.None;
        }
    }

    /// <summary>
    /// Stores the chosen type as the two flags read by ValidPanel and UpdateTabButtons.
    /// </summary>
    private void GetLastContestOrTournament()
    {
        LeaderboardSelection type = GetLastContestTabType();
        contestEnabled = type == LeaderboardSelection.Contest;
        clanTournamentEnabled = type == LeaderboardSelection.ClanTournament;
    }

    /// <summary>
    /// Runs on ContestHelper.OnStatusUpdate and from Start. When contest data changes and the open
    /// tab is no longer valid, it switches to Players, then refreshes the buttons.
    /// </summary>
    private void SetContestButtonStatus()
    {
        // if we don't have the correct data required to display the current panel,
        // go back to a valid one
        if (!ValidPanel(selectedTab))
        {
            GoToTab(LeaderboardSelection.Players);
        }

        UpdateTabButtons();
    }

    /// <summary>
    /// Builds or refreshes one player row. It wraps the ProfileTO in a PlayerStateTO with an empty
    /// world so UserProfile can populate from it, and marks the row as the current user when the
    /// clide matches. When the paginator passes a row object, that object is reused instead of a
    /// new child being added.
    /// </summary>
    private GameObject CreatePlayerRow(UIGrid table,
       PagedDragPanelContents data,
       GameObject go)
    {
        // Unity's bool check is false for a missing or destroyed grid; in that case the passed
        // object is returned untouched.
        if (!table)
        {
            return go;
        }

        PlayerStateTO player = new PlayerStateTO();
        player.world = new WorldTO();

        ProfileTO profileTO = data.data as ProfileTO;
        player.profile = profileTO;
        UserProfile profile = new UserProfile();
        profile.PopulateFromTransferObject(player);

        bool isSelf = (profile.clide == GameManager.instance.profile.clide);

        if (go == null)
        {
            go = NGUITools.AddChild(table.gameObject, leaderboardPrefab);
        }

        LeaderboardItem ctn = go.GetComponent<LeaderboardItem>();
        ctn.SetProfile(profile, data.index, profileTO.clanName, isSelf);

        return go;
    }

    /// <summary>
    /// Page fetcher for the players paginator. It requests count entries starting at startindex,
    /// sorts the returned page by trophies in descending order and numbers the rows from startindex
    /// + 1, so startindex 20 gives ranks 21, 22 and so on. Ranks are assigned after the sort, so
    /// they follow the order within the page.
    /// </summary>
    private void PopulatePlayers(int count, int startindex,
       PopulatedMoreCallback callback, Action done)
    {
        // When the feature is unavailable, the loader is hidden and neither callback nor done is
        // called.
        if (!FeatureEnabledRequirment.IsAvailable(Features.FriendLeaderboards))
        {
            UIUtils.SetActiveIfExists(playerLoader, false);
            return;
        }

        GetLeaderboardCommand command = new GetLeaderboardCommand(startindex, count);
        command.onSuccess = (BaseResp response) =>
        {
            int index = startindex + 1;

            RespGetLeaderboard lb = response.respGetLeaderboard;

            List<PagedDragPanelContents> list = new List<PagedDragPanelContents>();

            List<ProfileTO> profiles = lb.topPlayers;
            profiles.Sort(new Comparison<ProfileTO>(SortLeaderboardPlayer));

            foreach (ProfileTO p in profiles)
            {
                PagedDragPanelContents contents = new PagedDragPanelContents();
                contents.index = index;
                contents.key = p.clide;
                contents.data = p;
                list.Add(contents);

                index++;
            }

            callback(list);
            done();
        };
        command.execute();

        // Only the latest request is kept, so Close cancels just this one.
        rpcCommand = command;
    }

    /// <summary>
    /// The negated comparison sorts in descending order, for example 900 trophies before 500.
    /// </summary>
    private int SortLeaderboardPlayer(ProfileTO x, ProfileTO y)
    {
        return -x.trophy.CompareTo(y.trophy);
    }

    /// <summary>
    /// The conquest and clan row factories both go through DoCreateClanRow and differ only in the
    /// conquest flag.
    /// </summary>
    private GameObject CreateConquestClanRow(UIGrid table,
        PagedDragPanelContents data,
        GameObject go)
    {
        return DoCreateClanRow(table, data, go, true);
    }

    private GameObject CreateClanRow(UIGrid table,
        PagedDragPanelContents data,
        GameObject go)
    {
        return DoCreateClanRow(table, data, go, false);
    }

    /// <summary>
    /// Marks the row as the user's own clan when the row id matches the current clan's id; without
    /// a clan, no row is marked. New rows come from the conquest prefab or the regular clan prefab,
    /// both of which DoPopClans loads before it fetches data. Each row is given Close as its close
    /// action.
    /// </summary>
    private GameObject DoCreateClanRow(UIGrid table,
        PagedDragPanelContents data,
        GameObject go, bool conquest)
    {
        if (!table)
        {
            return go;
        }

        ClanLeaderboardTO profileTO = data.data as ClanLeaderboardTO;

        Clan clan = GameManager.instance.profile.GetClan();
        bool isSelf = false;
        if (clan != null)
        {
            if (profileTO.id == clan.clanId)
            {
                isSelf = true;
            }
        }

        if (go == null)
        {
            if (conquest)
            {
                go = NGUITools.AddChild(table.gameObject, conquestLeaderboardPrefab);
            }
            else
            {
                go = NGUITools.AddChild(table.gameObject, clanLeaderboardPrefab);
            }
        }

        LeaderboardClanItemContainer ctn = go.GetComponent<LeaderboardClanItemContainer>();
        ctn.SetClan(profileTO, data.index, isSelf, Close, null, conquest);

        return go;
    }

    /// <summary>
    /// Follows the clan row path, but uses the contest prefab, passes the current contest to the
    /// row and leaves the conquest flag off.
    /// </summary>
    private GameObject CreateContestRow(UIGrid table,
        PagedDragPanelContents data,
        GameObject go)
    {
        if (!table)
        {
            return go;
        }

        ClanLeaderboardTO profileTO = data.data as ClanLeaderboardTO;

        Clan clan = GameManager.instance.profile.GetClan();
        bool isSelf = false;
        if (clan != null)
        {
            if (profileTO.id == clan.clanId)
            {
                isSelf = true;
            }
        }

        if (go == null)
        {
            go = NGUITools.AddChild(table.gameObject, contestLeaderboardPrefab);
        }

        LeaderboardClanItemContainer ctn = go.GetComponent<LeaderboardClanItemContainer>();
        ctn.SetClan(profileTO, data.index, isSelf, Close, contest, false);

        return go;
    }

    private void PopulateConquestClans(int count, int startindex,
        PopulatedMoreCallback callback, Action done)
    {
        DoPopClans(count, startindex, callback, done, true);
    }

    private void PopulateClans(int count, int startindex,
        PopulatedMoreCallback callback, Action done)
    {
        DoPopClans(count, startindex, callback, done, false);
    }

    /// <summary>
    /// Loads both clan row prefabs on first use and selects the conquest or the regular fetch
    /// delegate. In the callback it sorts clans by score in descending order and numbers them from
    /// startindex + 1, then hands them to the paginator and signals done. As with players, an
    /// unavailable feature hides the loader and returns without calling back.
    /// </summary>
    private void DoPopClans(int count, int startindex,
        PopulatedMoreCallback callback, Action done, bool conquest)
    {
        if (!FeatureEnabledRequirment.IsAvailable(Features.ClanLeaderboards))
        {
            UIUtils.SetActiveIfExists(clanLoader, false);
            return;
        }

        if (clanLeaderboardPrefab == null)
        {
            clanLeaderboardPrefab = Resources.Load("UI/LeaderboardItemClan") as GameObject;
        }

        if (conquestLeaderboardPrefab == null)
        {
            conquestLeaderboardPrefab = Resources.Load("UI/LeaderboardItemClanTW") as GameObject;
        }

        // Both handler methods share one signature, so choosing the source is a single delegate
        // swap.
        Action<int, int, ClanHandler.getClanLeaderboardDelegate, bool> getClans =
            ClanHandler.GetInstance().GetTopClans;
        if (conquest)
        {
            getClans = ClanHandler.GetInstance().GetTopConquestClans;
        }

        getClans(
            startindex,
            count,
            (List<ClanLeaderboardTO> clans) =>
            {
                clans.Sort((ClanLeaderboardTO p1, ClanLeaderboardTO p2) =>
                                 {
                                     return -p1.score.CompareTo(p2.score);
                                 });

                List<PagedDragPanelContents> list = new List<PagedDragPanelContents>();

                int index = startindex + 1;
                foreach (ClanLeaderboardTO clan in clans)
                {
                    PagedDragPanelContents contents = new PagedDragPanelContents();
                    contents.index = index;
                    contents.key = clan.id;
                    contents.data = clan;
                    list.Add(contents);

                    index++;
                }

                callback(list);
                done();
            },
            false);
    }

    /// <summary>
    /// Fetches clan rankings for the stored contest. SetCorrectTableActive only initialises this
    /// paginator after contest has been set. Sorting and numbering match DoPopClans.
    /// </summary>
    private void PopulateContest(int count, int startindex,
        PopulatedMoreCallback callback, Action done)
    {
        if (!FeatureEnabledRequirment.IsAvailable(Features.ContestLeaderboards))
        {
            UIUtils.SetActiveIfExists(contestLoader, false);
            return;
        }

        if (contestLeaderboardPrefab == null)
        {
            contestLeaderboardPrefab = Resources.Load("UI/LeaderboardItemContest") as GameObject;
        }

        ClanHandler.GetInstance().GetTopContestClans
        (
            contest.template.id,
            startindex,
            count,
            (List<ClanLeaderboardTO> clans) =>
                                 {
                                     clans.Sort((ClanLeaderboardTO p1, ClanLeaderboardTO p2) =>
                                                      {
                                                          return -p1.score.CompareTo(p2.score);
                                                      });

                                     List<PagedDragPanelContents> list = new List<PagedDragPanelContents>();

                                     int index = startindex + 1;
                                     foreach (ClanLeaderboardTO clan in clans)
                                     {
                                         PagedDragPanelContents contents = new PagedDragPanelContents();
                                         contents.index = index;
                                         contents.key = clan.id;
                                         contents.data = clan;
                                         list.Add(contents);

                                         index++;
                                     }

                                     callback(list);
                                     done();
                                 },
            false);
    }

    /// <summary>
    /// One frame after OnEnable, re-applies the selected tab with force so the active table and its
    /// paginator are shown again. This is skipped while no tab has been chosen.
    /// </summary>
    void Update()
    {
        if (selectTabNextFrame)
        {
            selectTabNextFrame = false;
            if (selectedTab != LeaderboardSelection.None)
            {
                GoToTab(selectedTab, true);
            }
        }
    }

    /// <summary>
    /// An invalid tab is ignored and the current tab stays in place. A tab equal to the current one
    /// is skipped unless force is set; Update uses force to rerun the refresh for the same tab.
    /// </summary>
    private void GoToTab(LeaderboardSelection panel, bool force = false)
    {
        if (!ValidPanel(panel))
        {
            return;
        }

        if (panel != selectedTab || force)
        {
            selectedTab = panel;
            UpdateTabButtons();
            SetCorrectTableActive();
        }
    }

    /// <summary>
    /// Grids are cached and tables toggled before any paginator is shown, and every paginator that
    /// is not selected is hidden. The ClanTournament tab has no paginator here; it is the child
    /// panel that SetTabsActive toggles.
    /// </summary>
    private void SetCorrectTableActive()
    {
        //Init any grids if we haven't
        this.InitGrids();
        this.SetTabsActive();

        //Update paginatators
        if (leaderboardPaginator != null)
        {
            if (selectedTab == LeaderboardSelection.Players)
            {
                leaderboardPaginator.OnShow();
            }
            else
            {
                leaderboardPaginator.OnHide();
            }
        }

        if (clanPaginator != null)
        {
            if (selectedTab == LeaderboardSelection.Clans)
            {
                if (!hasInitedClans)
                {
                    clanPaginator.Initialise(
                                             this.PopulateClans,
                                             this.CreateClanRow,
                                             20,
                                             30,
                                             500,
                                             clanLoader);
                    hasInitedClans = true;
                }

                clanPaginator.OnShow();
            }
            else
            {
                clanPaginator.OnHide();
            }
        }

        if (conquestPaginator != null)
        {
            if (selectedTab == LeaderboardSelection.Conquest)
            {
                if (!hasInitedConquest)
                {
                    conquestPaginator.Initialise(
                                             this.PopulateConquestClans,
                                             this.CreateConquestClanRow,
                                             20,
                                             30,
                                             500,
                                             conquestLoader);
                    hasInitedConquest = true;
                }

                conquestPaginator.OnShow();
            }
            else
            {
                conquestPaginator.OnHide();
            }
        }

        // Contest setup runs once, because hasInitedContest is set before the lookup. If no
        // contest was found on the first visit, later visits skip both setup and OnShow.
        if (selectedTab == LeaderboardSelection.Contest)
        {
            if (!hasInitedContest)
            {
                hasInitedContest = true;
                ContestHelper contestEvent = ContestHelper.GetLeaderboardEvent();
                if (contestEvent != null)
                {
                    contest = contestEvent;
                }

                if (contest != null)
                {
                    if (contestPaginator != null)
                    {
                        contestPaginator.Initialise(
                                                 this.PopulateContest,
                                                 this.CreateContestRow,
                                                 20,
                                                 30,
                                                 500,
                                                 contestLoader);
                    }

                    if (ContestHeaderImage != null)
                    {
                        ContestHelper.SetLeaderboardImage(ContestHeaderImage, contest);
                    }

                    if (ContestDescLabel != null)
                    {
                        ContestDescLabel.text = contest.GetLeaderboardText();
                    }

                    if (contestPaginator != null)
                    {
                        contestPaginator.OnShow();
                    }
                }
            }
            else if (contest != null && contestPaginator != null)
            {
                contestPaginator.OnShow();
            }
        }
        else
        {
            if (contestPaginator != null)
            {
                contestPaginator.OnHide();
            }
        }
    }

    /// <summary>
    /// Activates only the table and drag area that match selectedTab and deactivates the rest. The
    /// friend table and friend drag area are not touched here.
    /// </summary>
    private void SetTabsActive()
    {
        // if we're trying to refresh the tabs but we've destroyed
        // the game object, exit before we try doing any more work
        if (!this)
        {
            return;
        }

        UIUtils.SetActiveIfExists(playersTable,
                                  selectedTab == LeaderboardSelection.Players);

        UIUtils.SetActiveIfExists(clanTable,
                                  selectedTab == LeaderboardSelection.Clans);

        UIUtils.SetActiveIfExists(ClanTournamentPanel,
                                  selectedTab == LeaderboardSelection.ClanTournament);

        UIUtils.SetActiveIfExists(contestTable,
                                  selectedTab == LeaderboardSelection.Contest);

        if (conquestTable != null)
        {
            conquestTable.SetActive(selectedTab == LeaderboardSelection.Conquest);
        }

        UIUtils.SetActiveIfExists(playerDragArea,
                                  selectedTab == LeaderboardSelection.Players);
        UIUtils.SetActiveIfExists(clanDragArea,
                      selectedTab == LeaderboardSelection.Clans);
        UIUtils.SetActiveIfExists(contestDragArea,
                      selectedTab == LeaderboardSelection.Contest);
        if (conquestDragArea != null)
        {
            conquestDragArea.SetActive(selectedTab == LeaderboardSelection.Conquest);
        }
    }

    /// <summary>
    /// On first call, caches each UIGrid whose table exists, turns on sorting and repositions it.
    /// The null check on the cached grid limits this to one setup per grid.
    /// </summary>
    private void InitGrids()
    {
        if (clanGrid == null && clanTable != null)
        {
            clanGrid = clanTable.GetComponent<UIGrid>();
            clanGrid.sorted = true;
            clanGrid.Reposition();
        }
        if (friendGrid == null && friendTable != null)
        {
            friendGrid = friendTable.GetComponent<UIGrid>();
            friendGrid.sorted = true;
            friendGrid.Reposition();
        }
        if (contestGrid == null && contestTable != null)
        {
            contestGrid = contestTable.GetComponent<UIGrid>();
            contestGrid.sorted = true;
            contestGrid.Reposition();
        }
        if (conquestGrid == null && conquestTable != null)
        {
            conquestGrid = conquestTable.GetComponent<UIGrid>();
            conquestGrid.sorted = true;
            conquestGrid.Reposition();
        }
    }

    /// <summary>
    /// The button for the current tab is disabled so it cannot be pressed again. Contest and
    /// ClanTournament share the contest button: while either is open it shows the pressed state,
    /// and otherwise it is enabled only when one of them is running, using the flags from the
    /// latest ValidPanel call.
    /// </summary>
    private void UpdateTabButtons()
    {
        playersButton.SetEnabled(selectedTab != LeaderboardSelection.Players);
        clansButton.SetEnabled(selectedTab != LeaderboardSelection.Clans);
        if (conquestButton != null)
        {
            conquestButton.SetEnabled(selectedTab != LeaderboardSelection.Conquest);
        }
        if (selectedTab == LeaderboardSelection.Contest ||
            selectedTab == LeaderboardSelection.ClanTournament)
        {
            contestButton.DisableUsingPressedState();
        }
        else
        {
            contestButton.SetEnabled(contestEnabled || clanTournamentEnabled);
        }
    }

    /// <summary>
    /// Only the Clans tab uses the bottom button, which opens clan search.
    /// </summary>
    public void BottomButtonClicked()
    {
        if (selectedTab == LeaderboardSelection.Clans)
        {
            SearchClanPanel.AddToRootUI();
        }
    }

    /// <summary>
    /// Appends a CombinedProfile for the current user unless the list already holds that clide, and
    /// returns true only when it adds one. A null or empty list is left unchanged and returns
    /// false.
    /// </summary>
    private bool AddUserProfileToFriendsList(List<CombinedProfile> queuedFriends)
    {
        UserProfile userProfile = GameManager.instance.profile;

        CombinedProfile profile = new CombinedProfile();
        profile.clide = userProfile.clide;
        profile.honour = userProfile.honour;
        profile.level = userProfile.Level.Level;
        profile.clanName = userProfile.GetClanName();

        if (queuedFriends != null && queuedFriends.Count > 0)
        {
            bool found = false;
            foreach (CombinedProfile qprofile in queuedFriends)
            {
                if (qprofile.clide == profile.clide)
                {
                    found = true;
                }
            }

            if (!found)
            {
                queuedFriends.Add(profile);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Passes the index to a CellBackgroundAlternater when the object has one and does nothing
    /// otherwise.
    /// </summary>
    private void SetListIndex(GameObject go, int index)
    {
        CellBackgroundAlternater alt = go.GetComponent<CellBackgroundAlternater>();
        if (alt)
        {
            alt.SetListIndex(index);
        }
    }

    /// <summary>
    /// Cancels the pending players request, runs the close callback, then destroys the panel. Clan
    /// and contest rows receive this method as their close action.
    /// </summary>
    public void Close()
    {
        if (rpcCommand != null)
        {
            rpcCommand.Cancel();
        }
        if (onClosed != null)
        {
            onClosed.Invoke();
        }

        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// When CheckAndShowDialog returns true, the click is consumed and the tab stays as it is.
    /// </summary>
    public void PlayersClicked()
    {
        if (FeatureEnabledRequirment.CheckAndShowDialog(Features.FriendLeaderboards))
        {
            return;
        }
        GoToTab(LeaderboardSelection.Players);
    }

    public void ClansClicked()
    {
        if (FeatureEnabledRequirment.CheckAndShowDialog(Features.ClanLeaderboards))
        {
            return;
        }
        GoToTab(LeaderboardSelection.Clans);
    }

    /// <summary>
    /// Opens whichever of Contest or ClanTournament ends latest. GoToTab rejects None, so nothing
    /// changes when neither is running.
    /// </summary>
    public void ContestClicked()
    {
        GoToTab(GetLastContestTabType());
    }

    /// <summary>
    /// There is no feature check here, and ValidPanel accepts Conquest without conditions.
    /// </summary>
    public void ConquestClicked()
    {
        GoToTab(LeaderboardSelection.Conquest);
    }

    /// <summary>
    /// Defers the tab refresh to the next Update instead of running it during enable.
    /// </summary>
    void OnEnable()
    {
        selectTabNextFrame = true;
    }

    /// <summary>
    /// Maps string tab ids to selections; "alliances" maps to Clans. Unknown ids map to None, which
    /// Show turns into Players.
    /// </summary>
    public static LeaderboardSelection TextToLeaderboardSelection(string tabId)
    {
        LeaderboardSelection panel = LeaderboardSelection.None;
        switch (tabId)
        {
            case "players":
                panel = LeaderboardSelection.Players;
                break;
            case "alliances":
                panel = LeaderboardSelection.Clans;
                break;
            case "contest":
                panel = LeaderboardSelection.Contest;
                break;
            case "conquest":
                panel = LeaderboardSelection.Conquest;
                break;
            case "alliancetournament":
                panel = LeaderboardSelection.ClanTournament;
                break;
        }
        return panel;
    }

    /// <summary>
    /// Side effect: refreshes contestEnabled and clanTournamentEnabled before checking. Players,
    /// Clans and Conquest are always valid, Contest and ClanTournament only when they are the
    /// latest running event, and None never.
    /// </summary>
    private bool ValidPanel(LeaderboardSelection panel)
    {
        GetLastContestOrTournament();

        // if we're going to goto the Contest tab, but we don't have a contest Happening,
        // don't select it, goto players instead
        if (panel == LeaderboardSelection.Contest && !contestEnabled)
        {
            return false;
        }

        // if we're going to goto the ClanTournament tab, but we don't have a contest Happening,
        // don't select it, goto players instead
        if (panel == LeaderboardSelection.ClanTournament && !clanTournamentEnabled)
        {
            return false;
        }

        // if we're going to goto Unknown tab, select players
        if (panel == LeaderboardSelection.None)
        {
            return false;
        }

        return true;
    }
}
