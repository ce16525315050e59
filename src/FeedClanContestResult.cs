using System.Collections.Generic;
using com.torvinex.panda.proto;


class FeedClanContestResult : BaseFeedItem {
	public ContestResultTO contestResultTo;

	/// <summary>
	/// Historic results are not re-added, so ContestResults only grows from live notifications.
	/// </summary>
	public override bool Process(bool isHistoric) {
		if (!isHistoric) {
			// when the results have been reset (reconnnected or got a new one) they will have the same id. 
			// if they do, we want to remove the existing ones and show the new result set
			RemoveExistingResults();

			GameManager.instance.profile.ContestResults.Add(contestResultTo);
		}

		return true;
	}

	private void RemoveExistingResults() {
		// Matches are collected first and removed afterwards, because removing while iterating the
		// same list would throw.
		List<ContestResultTO> entriesToRemove = new List<ContestResultTO>();

		foreach (ContestResultTO c in GameManager.instance.profile.ContestResults) {
			if (c.contestId == contestResultTo.contestId) {
				entriesToRemove.Add(c);
			}
		}

		foreach (ContestResultTO c in entriesToRemove) {
			GameManager.instance.profile.ContestResults.Remove(c);
		}
	}
	
	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		return !isHistoric;
	}

	public override void ShowCanvasDialog() {
		ContestHelper helper = GameManager.instance.gameConfig.GetContestHelper(contestResultTo.contestId);

		if (helper != null) {
			helper.ShowPostContestPopup(contestResultTo);
		}
	}
	
	public static BaseFeedItem CreateFromNotification(NotificationTO notification) 
	{
		// The timestamp is the local server-time clock at creation, not a value from the
		// notification.
		return new FeedClanContestResult {
			Timestamp = ServerTime.GetInstance().GetCurrentTime(),
			contestResultTo = notification.contestResult
		};
	}
}
