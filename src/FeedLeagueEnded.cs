/*
 * Represents the end of an individual league: processing logs the result, sends analytics with the
 * score and rank, and keeps the item, which is always queued to show LeagueFinishedPanel, historic
 * or not. It also answers the QueuedNotification queries with the source notification's sequenced
 * timestamp and a league-loss audit type.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class FeedLeagueEnded : BaseFeedItem, QueuedNotification {

	private LeagueEndNotificationTO leagueEndTo;
	private NotificationTO notification;

	public FeedLeagueEnded() : base() {}

	public override bool Process(bool isHistoric) {
		// leagueEndTo is logged only when present; a missing leagueEnd skips this log line.
		if (leagueEndTo != null) {
			Logger.DebugCh("Leagues", "Ending League 'id: " + leagueEndTo.leagueId + ", roomId:" + leagueEndTo.leagueRoomId + ", rewardId:"+leagueEndTo.rewardId);
		}

		// Base processing runs between the log line and the analytics, and its result is ignored;
		// this Process always returns true.
		base.Process(isHistoric);

		if (leagueEndTo != null) {
			var leagueAnalyticParams = LeagueHelper.GetStandardLeagueAnalyticParams ();
			leagueAnalyticParams ["pv_contest_score"] = leagueEndTo.score;
			leagueAnalyticParams ["pv_contest_rank"] = leagueEndTo.position;

			Analytics.TrackEvent ("indiv_league.end", leagueAnalyticParams);
			LeagueHelper.PostAnalyticEventForRewardId (leagueEndTo.rewardId, leagueEndTo.score, leagueEndTo.position);
		}

		return true;
	}

	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		// Queued even for historic items, unlike FeedLeagueStarted.
		return true;
	}

	public override void ShowCanvasDialog() {
		LeagueFinishedPanel.AddToRootUI(this);
	}

	public static new BaseFeedItem CreateFromNotification(NotificationTO notification) {
		return new FeedLeagueEnded {
			leagueEndTo = notification.leagueEnd,
			notification = notification
		};
	}

	public string getSequencedTimestamp() {
		if (notification != null) {
			return notification.sequencedTimestamp;
		}
		// Without a source notification the timestamp is an empty string.
		return string.Empty;
	}

	public AuditChangeType getAuditChangeType() {
		return AuditChangeType.AUDIT_REWARD_LEAGUE_LOSE;
	}

	public void processLocally(ProcessQueuedNotificationAuditChange audit){
		// Any local post process we would need
	}

	public string GetLeagueId() {
		return leagueEndTo.leagueId;
	}

	public string GetRoomId() {
		return leagueEndTo.leagueRoomId;
	}

	public string GetRewardId() {
		return leagueEndTo.rewardId;
	}

	public int GetPosition() {
		return leagueEndTo.position;
	}

	public int GetScore() {
		return leagueEndTo.score;
	}

}
