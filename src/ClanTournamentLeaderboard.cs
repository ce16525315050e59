/*
 * Shows a paged leaderboard of clans for one clan tournament, with separator rows marking the
 * reward tiers. Start first resolves the tournament and fills the header, then sets up the
 * paginator. The paginator calls PopulatePlayers to fetch pages by RPC and uses CreatePlayerRow
 * and CreateRewardRow to build or reuse rows. The tournament is chosen by an id set through
 * SetClanTournamentId, or is the last tournament when no id is set. Close cancels the most recent
 * RPC before destroying the object.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ClanTournamentLeaderboard : MonoBehaviour
{
    #region Editor

    public UILabel TournamentDesc;
    public UIImageWithPathSymbol TournamentImage;
    public UILabel TimeRemainingLabel;
    public CountdownLabel TimeRemainingCountdown;

    public UILabel leaderboardMessage;
    public GameObject loadingSpinner;
    public SimpleButtonSymbol InfoButton;

    #endregion

    #region members

    private GameObject roomItemPrefab = null;
    private GameObject separatorPrefab = null;
    private com.torvinex.panda.proto.ClanTournamentTemplate clanTournament = null;
    private com.torvinex.panda.proto.ContestTemplate aveTemplate = null;

    private List<com.torvinex.panda.proto.ClanLeaderboardTO> clans = null;

    /// <summary>
    /// Assigned in the editor. With no paginator, no leaderboard rows are loaded.
    /// </summary>
    public DragPanelPaginatorWithSeperators paginator = null;
    private RpcCommand rpcCommand = null;
    private bool drawn = false;
    private string clanTournamentId = null;

    /// <summary>
    /// Passed to paginator.Initialise as its page size, fetch size and overall limit, in that
    /// order.
    /// </summary>
    private const int ITEMS_PER_PAGE = 20;
    private const int ITEMS_PER_PULL = 30;
    private const int MAX_ALLIANCES = 500;


    #endregion

    #region UnityFunctions

    // Use this for initialization
    void Awake()
    {
        
        // The message label stays hidden until a load error shows it.
        if (leaderboardMessage)
        {
            leaderboardMessage.gameObject.SetActive(false);
        }

        if (roomItemPrefab == null)
        {
            roomItemPrefab = Resources.Load("UI/ContestTieredLeaderboardItem") as GameObject;
        }

        if (separatorPrefab == null)
        {
            separatorPrefab = Resources.Load("UI/ContestTieredLeaderboardSeperator") as GameObject;
        }

        if (paginator != null)
        {
            paginator.OnShow();
        }

    }

    // Use this for initialization
    void Start()
    {
        // Order matters: LoadLeaderboard does nothing unless PopulateLeagueDetails has already
        // resolved clanTournament.
        PopulateLeagueDetails();
        LoadLeaderboard();
    }

    // Update is called once per frame
    void Update()
    {

    }
    #endregion

    #region PaginatorMethods

    //this should load the leaderboard of the alliance tournament but we have to add in the separators to split the prize positions up
    public void LoadLeaderboard()
    {
        if (paginator != null && clanTournament != null)
        {
            // Reward-tier separators must be registered before Initialise, which starts requesting
            // player pages.
            List<com.torvinex.panda.proto.ClanTournamentRewardTemplate> rewards = ClanTournamentHelper.GetRewardsForClanTournamentId(clanTournament.id);
            paginator.SetUpRewardsSeperators(rewards, CreateRewardRow);

            paginator.Initialise(PopulatePlayers, CreatePlayerRow, ITEMS_PER_PAGE, ITEMS_PER_PULL, MAX_ALLIANCES, loadingSpinner);
        }
    }

    public void Close()
    {
        if (rpcCommand != null)
        {
            rpcCommand.Cancel();
        }
        Destroy(gameObject);
    }

    private void ShowErrorMessage(string langId)
    {
        if (leaderboardMessage != null)
        {
            leaderboardMessage.text = Lang.GetString(langId);
            leaderboardMessage.gameObject.SetActive(true);
        }
    }

    #endregion

    #region Data Loading

    private void PopulateLeagueDetails()
    {
        // finished stays false unless the tournament is resolved here and the current server time
        // is past its endTime.
        bool finished = false;
        bool hasTrackedAVE = false;

        if(clanTournament == null)
        {
            if (String.IsNullOrEmpty(clanTournamentId))
            {
                clanTournament = ClanTournamentHelper.GetLastClanTournament();
            }
            else
            {
                clanTournament = ClanTournamentHelper.GetClanTournamentById(clanTournamentId);
            }
            long currentTime = ServerTime.GetInstance().GetCurrentTimeLong();
            finished = clanTournament != null && currentTime > clanTournament.endTime;
        }

        if (clanTournament != null)
        {
            // The info button is shown when the tournament tracks no AVE, or when the tracked AVE
            // template is found. It is hidden when the lookup fails or no tournament was resolved.
            if(!String.IsNullOrEmpty(clanTournament.trackedAveId))
            {
                aveTemplate = ClanTournamentHelper.GetAVETemplate(GameManager.instance.profile, clanTournament.trackedAveId);
                hasTrackedAVE = aveTemplate != null;
            }
            else
            {
                hasTrackedAVE = true;
            }

            if (TournamentDesc != null)
            {
                TournamentDesc.text = Lang.GetString(clanTournament.descKey);
            }
            if (TournamentImage != null)
            {
                TournamentImage.SetPath(clanTournament.sideImage);
            }

            // A finished tournament shows its name in place of the time label and hides the
            // countdown. A running one counts down to endTime, which is converted from a Unix
            // timestamp.
            if (finished)
            {
                if (TimeRemainingLabel != null)
                {
                    TimeRemainingLabel.text = Lang.GetString(clanTournament.nameKey);
                }
                if (TimeRemainingCountdown != null)
                {
                    TimeRemainingCountdown.gameObject.SetActive(false);
                }
            }
            else
            {
                if (TimeRemainingLabel != null)
                {
                    TimeRemainingLabel.text = Lang.GetString("LeagueTimeRemaining");
                }
                if (TimeRemainingCountdown != null)
                {
                    TimeRemainingCountdown.gameObject.SetActive(true);
                    TimeRemainingCountdown.SetEndTime(DateUtils.UnixTimeStampToDateTime(clanTournament.endTime));
                }
            }
        }

        UIUtils.SetActiveIfExists(InfoButton, hasTrackedAVE);
    }

    /// <summary>
    /// Has an effect only if it is called before Start, because the tournament is resolved there
    /// once.
    /// </summary>
    public void SetClanTournamentId(String tournamentId)
    {
        clanTournamentId = tournamentId;
    }

    private void PopulatePlayers(int count, int startindex, PopulatedMoreCallback callback, Action done)
    {
        // With the feature off, the spinner is hidden and neither callback nor done is called.
        if (!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ClanTournamentLeaderboards))
        {
            UIUtils.SetActiveIfExists(loadingSpinner, false);
            return;
        }

        // Requests use the resolved tournament's id, including when it was picked as the last one.
        var command = new GetClanTournamentLeaderboardCommand(clanTournament != null ? clanTournament.id : clanTournamentId, startindex, count);

        command.onSuccess = (response) =>
        {
            com.torvinex.panda.proto.RespGetClanTournamentLeaderboard clanTournamentLeaderboard = response.respGetClanTournamentLeaderboard;
            // Ranks are 1-based: a request with startindex 0 gives its first clan index 1. Each
            // row is keyed by clan id.
            int index = startindex + 1;
            var outgoing = new List<PagedDragPanelContents>();
            var top = clanTournamentLeaderboard.topClans;
            foreach (var clan in top)
            {
                var entry = new PagedDragPanelContents();
                entry.index = index;
                entry.key = clan.id;
                entry.data = clan;
                outgoing.Add(entry);
                index++;
            }

            callback(outgoing);
            done();
        };

        // On error only the message is shown; callback and done are not called.
        command.onError = (response) =>
        {
            ShowErrorMessage("RoomLeaderboardFailure");
        };

        command.execute();
        // Only the latest command is kept, so Close can cancel only that one.
        rpcCommand = command;
    }
    #endregion

    #region Display Logic
    UnityEngine.GameObject CreatePlayerRow(UIGrid table, PagedDragPanelContents data, GameObject go)
    {
        if (!table)
        {
            return go;
        }


        Clan myClan = GameManager.instance.profile.GetClan();
        // With no clan the player's id is an empty string, which a clan id must equal for its row
        // to be highlighted.
        string clanID = (myClan != null) ? myClan.GetId() : string.Empty;
        com.torvinex.panda.proto.ClanLeaderboardTO clan = data.data as com.torvinex.panda.proto.ClanLeaderboardTO;

        // If the page entry is not a ClanLeaderboardTO, the passed row (possibly null) is returned
        // unchanged.
        if (clan != null)
        {
            bool isPlayer = clan.id == clanID;

            // Reuses the row the paginator passes in, and creates one from the prefab only when
            // none is given.
            if (go == null)
            {
                go = NGUITools.AddChild(table.gameObject, roomItemPrefab);
            }

            var subItem = go.GetComponent<ClanTournamentLeaderboardItem>();
            subItem.SetClan(clan, data.index, isPlayer);
        }

        return go;
    }

    UnityEngine.GameObject CreateRewardRow(UIGrid table, com.torvinex.panda.proto.ClanTournamentRewardTemplate reward, GameObject go)
    {
        if (!table)
        {
            return go;
        }

        if (go == null)
        {
            go = NGUITools.AddChild(table.gameObject, separatorPrefab);
        }

        var subItem = go.GetComponent<ClanTournamentLeaderboardSeparator>();
        // A null reward marks the unranked tier. The name override is applied after
        // SetReward(null), so the label shows the unranked text.
        if(reward != null)
        {
            subItem.SetReward(reward);
        }
        else
        {
            subItem.SetReward(null);
            subItem.SetNameOverride(Lang.GetString("leagueFinishedUnrankedSeparator"));
        }
        

        return go;
    }

    #endregion

    private void OnInfoClicked()
    {
        // With no tracked AVE template a generic prompt is shown; otherwise the news feed entry
        // the template references.
        if(aveTemplate == null)
        {
            GameManager.instance.Triggers.ShowPrompt("legendsOfWarSlide", null);
        }
        else
        {
            NewsFeedHandler.GetInstance().ShowNewsFeedPanelWithRefId(aveTemplate.newsFeedRef);
        }
    }
}
