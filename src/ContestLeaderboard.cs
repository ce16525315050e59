/*
 * Shows a paged list of top clans for the current leaderboard contest. Start sets up the grid and
 * paginator, looks up the contest, fills the header image and description, then shows the
 * paginator. The paginator uses PopulateContest to fetch a page of clans from ClanHandler and
 * CreateContestRow to build or reuse a row for each one. Nothing is shown when there is no
 * leaderboard contest, and a page request stops early when the contests feature is unavailable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class ContestLeaderboard : MonoBehaviour 
{
	public GameObject contestTable;
	UIGrid contestGrid;
	public GameObject contestDragArea;
	GameObject contestLeaderboardPrefab;
	public DragPanelPaginator contestPaginator;
	public GameObject contestLoader;

	public UILabel ContestDescLabel;
	public UIImageWithPathSymbol ContestHeaderImage;

	ContestHelper contest = null;

	
	void Start () 
	{
		contestPaginator.Initialise(PopulateContest, CreateContestRow, 20, 30, 500, contestLoader);
		if (contestGrid == null)
		{
			contestGrid = contestTable.GetComponent<UIGrid>();
			contestGrid.sorted = true;
			contestGrid.Reposition();
		}

		ContestHelper leaderboardEvent = ContestHelper.GetLeaderboardEvent();
		if (leaderboardEvent != null)
		{
			contest = leaderboardEvent;

		}

		if (contest != null)
		{
			contestPaginator.Initialise(PopulateContest, CreateContestRow, 20, 30, 500, contestLoader);
			
			if (ContestHeaderImage != null)
			{
				ContestHelper.SetLeaderboardImage(ContestHeaderImage, contest);
			}

			if (ContestDescLabel != null)
			{
				ContestDescLabel.text = contest.GetLeaderboardText();
			}

			contestPaginator.OnShow();
		}
	}

	private int SortLeaderboardPlayer(ProfileTO x, ProfileTO y)
	{
		return -x.trophy.CompareTo(y.trophy);
	}
	
	GameObject CreateContestRow(UIGrid table, PagedDragPanelContents data, GameObject go) 
	{
		if (!table)
		{
			return go;
		}
		
		ClanLeaderboardTO clanData = data.data as ClanLeaderboardTO;
		Clan myClan = GameManager.instance.profile.GetClan();

		bool isMyClan = false;
		// Stays false when the player has no clan.
		if (myClan != null && clanData.id == myClan.clanId)
		{
			isMyClan = true;
		}

		if (go == null)
		{
			// The prefab is loaded in PopulateContest before it requests any clans.
			go = NGUITools.AddChild(table.gameObject, contestLeaderboardPrefab);
		}
		
		LeaderboardClanItemContainer item = go.GetComponent<LeaderboardClanItemContainer>();
		item.SetClan(clanData, data.index, isMyClan, null, contest);

		return go;
	}
	
	void PopulateContest(int count, int startindex, PopulatedMoreCallback callback, Action done) 
	{
		if (!FeatureEnabledRequirment.IsAvailable(Features.FEATURE_CONTESTS))
		{
			// Hides the loading indicator because no request is made and done is not called.
			UIUtils.SetActiveIfExists(contestLoader, false);
			return;
		}

		if (contestLeaderboardPrefab == null)
		{
			contestLeaderboardPrefab = Resources.Load("UI/LeaderboardItemContest") as GameObject;
		}

		ClanHandler.GetInstance().GetTopContestClans(contest.template.id, startindex, count, delegate (List<ClanLeaderboardTO> clans) 
		{
			// Sorts each returned page by score, highest first, because rank numbers below are
			// given by position in this order.
			clans.Sort(delegate (ClanLeaderboardTO p1, ClanLeaderboardTO p2) { return -p1.score.CompareTo(p2.score); });
			List<PagedDragPanelContents> rows = new List<PagedDragPanelContents>();
			
			// Ranks are one-based and continue from the page start, so a page starting at index 20
			// numbers its rows 21, 22 and onward.
			int currentIndex = startindex + 1;
			foreach (ClanLeaderboardTO clanTo in clans)
			{
				PagedDragPanelContents leaderboardContents = new PagedDragPanelContents();
				leaderboardContents.index = currentIndex;
				leaderboardContents.key = clanTo.id;
				leaderboardContents.data = clanTo;
				rows.Add(leaderboardContents);
				currentIndex++;
			}
			
			callback(rows);
			done();
		}, false);
    }

    private void SetListIndex(GameObject go, int index)
    {
        CellBackgroundAlternater csAlt = go.GetComponent<CellBackgroundAlternater>();
        if (csAlt)
        {
            csAlt.SetListIndex(index);
        }
    }
}
