/*
 * Shows a paged tournament leaderboard. Start gives the paginator a page loader and a row builder.
 * PopulatePlayers requests one page from the server, sorts it by score and numbers the rows from
 * startindex plus one. CreatePlayerRow turns each entry into a leaderboard item, reusing a row
 * object when one is passed in. Results from the command's callback are queued in
 * awaitingActivation and run in Update, not in the callback itself.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class PersonalTournamentLeaderboard : MonoBehaviour 
{
	public GameObject playersTable;
	public GameObject playerDragArea;
	/// <summary>
	/// Loaded from Resources on Start if it is not already set.
	/// </summary>
	private GameObject leaderboardPrefab;
	public DragPanelPaginator leaderboardPaginator;
	public GameObject playerLoader;

	public PersonalTournamentContestHelper contestHelper;

	/// <summary>
	/// Filled by RunInUpdate and drained every frame in Update.
	/// </summary>
	public System.Collections.Generic.Queue<System.Action> awaitingActivation = new System.Collections.Generic.Queue<System.Action>();
	private void Start()
	{
		if(leaderboardPrefab == null){
			leaderboardPrefab = Resources.Load("UI/RoomLeaderboardItem") as GameObject;
		}
		leaderboardPaginator.Initialise(PopulatePlayers,CreatePlayerRow,20,30,500,playerLoader);
	}

	private GameObject CreatePlayerRow(UIGrid table, PagedDragPanelContents data, GameObject go)
	{
		// A missing entry or table returns the passed row object unchanged, which may be null.
		if(data == null){
			return go;
		}
		if(!table){
			return go;
		}
		// A new profile is built for each row. If the entry's data is not a PlayerTournamentTO,
		// the profile stays unpopulated.
		UserProfile profile = new UserProfile();
		com.torvinex.panda.proto.PlayerTournamentTO playerTO = data.data as com.torvinex.panda.proto.PlayerTournamentTO;
		if(playerTO != null){
			profile.PopulateFromPlayerTournamentTO(playerTO);
			if(profile.activePersonalContest != null){
				// Rank is zero-padded to at least two digits. For example, index 7 becomes "07"
				// and 123 stays "123".
				profile.activePersonalContest.rankText = data.index.ToString("D2");
			}
		}
		// Marks the row for the signed-in player by comparing clide values.
		bool isLocalPlayer = profile.clide == GameManager.instance.profile.clide;

		// A new row is created from the prefab only when the paginator passes none to reuse.
		if(go == null){
			go = NGUITools.AddChild(table.gameObject,leaderboardPrefab);
		}
		
		LeaderboardItem item = go.GetComponent<LeaderboardItem>();

        CellBackgroundAlternater alternater = go.GetComponent<CellBackgroundAlternater>();
        if (alternater != null)
        {
            // The list index lets the alternater pick the background for that row position.
            alternater.SetListIndex(data.index);
        }
        item.SetProfile(profile, data.index, profile.GetClanName(), isLocalPlayer);

		return go;
	}

    private void PopulatePlayers(int count, int startindex, PopulatedMoreCallback callback, System.Action done)
    {
        // With the feature off, the loader is hidden and neither callback nor done is called.
        if(!FeatureEnabledRequirment.IsAvailable(com.torvinex.panda.proto.Features.FRIENDS)){
            UIUtils.SetActiveIfExists(playerLoader,false);
            return;
        }
        GetTournamentLeaderboardCommand command = new GetTournamentLeaderboardCommand(contestHelper, startindex, count);
        command.onSuccess = delegate(com.torvinex.panda.proto.BaseResp response)
        {
            // Rows are numbered from startindex + 1. For example, startindex 20 gives 21, 22 and
            // so on, in sorted order.
            int indexcount = startindex + 1;
            com.torvinex.panda.proto.RespGetTournamentLeaderboard resp = response.respGetTournamentLeaderboard;
            List<PagedDragPanelContents> contents = new List<PagedDragPanelContents>();
            List<com.torvinex.panda.proto.PlayerTournamentTO> players = resp.players;
            // Sorting is applied within this page only.
            players.Sort(SortLeaderboardPlayer);
            foreach(com.torvinex.panda.proto.PlayerTournamentTO player in players)
            {
                PagedDragPanelContents data = new PagedDragPanelContents();
                data.index = indexcount;
                data.key = player.clide;
                data.data = player;
                contents.Add(data);
                indexcount ++;
            }

            // Both the paginator callback and done are deferred to Update through the queue.
            RunInUpdate(delegate()
            {
                //Ensure it is run in the update loop, not in the thread (which command runs in)                
                callback(contents);
                done();
            });



        };

        command.execute();
    }

    private void RunInUpdate(Action action)
    {
        awaitingActivation.Enqueue(action);
    }

    private int SortLeaderboardPlayer(com.torvinex.panda.proto.PlayerTournamentTO x, com.torvinex.panda.proto.PlayerTournamentTO y)
    {
        // Returns a positive value when y has the higher score, which orders players from highest
        // to lowest. For example, x = 50 and y = 80 gives 30, so y comes first.
        return y.score - x.score;
    }

    private void Update()
    {
        // Runs every queued action in the same frame, in the order they were added.
        while (awaitingActivation.Count > 0)
        {
            awaitingActivation.Dequeue()();
        }
    }
}
