using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// The players of the player's personal tournament room, ranked, with a separator row listing the
/// rewards wherever the reward band changes.
/// </summary>
public class RoomLeaderboard : MonoBehaviour
{
	public UITable leaderboardTable;
	public GameObject loadingSpinner;
	public GameObject leaderboardLoadError;

	private GameObject itemPrefab;
	private GameObject separatorPrefab;

	private ActivePersonalContest contest;

	void Awake()
	{
		UIUtils.SetActiveIfExists(leaderboardLoadError, false);
		itemPrefab = Resources.Load("UI/RoomLeaderboardItem") as GameObject;
		separatorPrefab = Resources.Load("UI/RoomLeaderboardSeparator") as GameObject;
	}

	public void LoadMyContestRoom(ActivePersonalContest contest)
	{
		this.contest = contest;
		UIUtils.SetActiveIfExists(loadingSpinner, true);
		contest.GetRoomEntries(OnRoomLoaded, OnRoomFailed);
	}

	private void OnRoomFailed()
	{
		// The reply may come after the leaderboard was destroyed.
		if (this)
		{
			UIUtils.SetActiveIfExists(loadingSpinner, false);
			UIUtils.SetActiveIfExists(leaderboardLoadError, true);
		}
	}

	/// <summary>
	/// The entries come sorted by score, so the list position is the rank.
	/// </summary>
	private void OnRoomLoaded(List<UserProfile> players)
	{
		if (!this)
		{
			return;
		}

		UIUtils.RemoveAllChildren(leaderboardTable.gameObject, false);

		int goIndex = 0;
		string previousBand = null;
		for (int i = 0; i < players.Count; i++)
		{
			int rank = i + 1;
			List<ContestRewardTemplate> rewards = contest.helper.GetRewardsForRank(rank);
			string band = string.Join(",", rewards.ConvertAll(r => r.id).ToArray());
			if (band != previousBand && rewards.Count > 0)
			{
				GameObject separator = NGUITools.AddChild(leaderboardTable.gameObject, separatorPrefab);
				// Zero-padded names keep the table's name order equal to the order added.
				separator.name = (goIndex++).ToString("D9");
				separator.GetComponent<RoomLeaderboardSeparator>().SetRewards(rewards);
			}
			previousBand = band;

			UserProfile profile = players[i];
			GameObject row = NGUITools.AddChild(leaderboardTable.gameObject, itemPrefab);
			row.name = (goIndex++).ToString("D9");
			CellBackgroundAlternater alternater = row.GetComponent<CellBackgroundAlternater>();
			if (alternater != null)
			{
				alternater.SetListIndex(i);
			}
			bool isPlayer = profile.clide == GameManager.instance.profile.clide;
			row.GetComponent<LeaderboardItem>().SetProfile(profile, rank, profile.GetClanName(), isPlayer);
		}

		leaderboardTable.Reposition();
		UIUtils.SetActiveIfExists(loadingSpinner, false);
	}
}
