/*
 * Handles a league-start notification: live ones update the profile's league enrolment, send a
 * start analytics event and may reset the league streak, while historic ones are only logged. Both
 * paths start a claim and keep the item, and only live ones queue a dialog.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class FeedLeagueStarted : BaseMessageNotificationItem {

	private LeagueStartNotificationTO leagueStart;

	public FeedLeagueStarted() : base() {}

	/// <summary>
	/// Both log lines are skipped when leagueStart is missing, so the later null check guards
	/// against a missing leagueStart.
	/// </summary>
	public override bool Process(bool isHistoric) {
		if (!isHistoric) {
			if (leagueStart != null)
				Logger.DebugCh ("Leagues", "Starting League 'id: " + leagueStart.leagueId + ", roomId:" + leagueStart.leagueRoomId + ", startTime:" + DateUtils.UnixTimeStampToDateTime (leagueStart.leagueStartTime)+", isHistoric:"+ isHistoric);

			// Hook to Get Game state up to date for leagues
			GameManager.instance.profile.OnEnrollLeagueNotification ( leagueStart );

			var leagueAnalyticParams = LeagueHelper.GetStandardLeagueAnalyticParams ();
			Analytics.TrackEvent ("indiv_league.start", leagueAnalyticParams);

			if (leagueStart != null) {
				// gets a league template by Id
				string receivedLeagueBaseId = leagueStart.leagueId; 
				LeagueTemplate currentLeagueTemplate = null;
				// No break, so if several templates share the id the last one wins; no match
				// leaves the streak untouched.
				foreach(LeagueTemplate template in GameManager.instance.gameConfig.leagues)  {
					if (template.id == receivedLeagueBaseId) {
						currentLeagueTemplate = template;
					}
				}

				// Reset happens only for a known template flagged as not contributing; a streak of
				// 4, for example, becomes 0.
				if (currentLeagueTemplate != null && currentLeagueTemplate.contributesToStreak == false) {
					GameManager.instance.profile.LeagueStreak = 0;
				}
			}
		} else {
			if (leagueStart != null)
				Logger.DebugCh("Leagues", "Skipping historic start League 'id: " + leagueStart.leagueId + ", roomId:" + leagueStart.leagueRoomId + ", startTime:" + DateUtils.UnixTimeStampToDateTime(leagueStart.leagueStartTime) + ", isHistoric:" + isHistoric);
		}

		// Runs for live and historic items alike.
		StartClaim();

		return true;
	}

	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		return !isHistoric;
	}

	public static new BaseFeedItem CreateFromNotification(NotificationTO notification) {
		return new FeedLeagueStarted {
			leagueStart = notification.leagueStart
		};
	}
}
