/*
 * Contest helper for personal tournaments, which need no clan and are gated by the personal
 * tournaments feature flag. All timing derives from the template: entry ends durationMinutes after
 * registrationStart, whatever the player's enrollment time. Enroll sends an enroll command to the
 * server and, on success, registers the returned room on the profile and opens its leaderboard.
 * Rewards are ordered by their leaderboard position ranges.
 */
using System;
using System.Collections.Generic;

public class PersonalTournamentContestHelper : ContestHelper
{

	public PersonalTournamentContestHelper(com.torvinex.panda.proto.ContestTemplate template) : base(template)
	{
	}

	public override bool DoesContestRequireClan() {
		return false;
	}

	/// <summary>
	/// The enrollTime argument is ignored, so every player's entry ends at registrationStart plus
	/// durationMinutes converted to milliseconds.
	/// </summary>
	public override DateTime GetEntryEndTime(long enrollTime) 
	{
		long millis = template.registrationStart + DateUtils.MinutesToMillis(template.durationMinutes);
		return DateUtils.UnixTimeStampToDateTime(millis);
	}
	
	/// <summary>
	/// Adds postContestMinutes on top of that same entry end.
	/// </summary>
	public override long GetPostContestTimeLong() {
		return template.registrationStart + DateUtils.MinutesToMillis(template.durationMinutes) + DateUtils.MinutesToMillis(template.postContestMinutes);
	}

	public override void Enroll(Action<ActiveContest> OnEnrolled = null, Action OnError = null)
	{

		if ( FeatureEnabledRequirment.CheckAndShowDialog(com.torvinex.panda.proto.Features.PERSONAL_TOURNAMENTS) ) {
			// feature is not enabled
			if (OnError != null) {
				OnError();
			}
			return;
		}

		// The loading panel shown here is hidden in both the success and the error callback.
		LoadingPanel.Show(string.Empty);
		EnrollPersonalTournamentCommand enrollCmd = new EnrollPersonalTournamentCommand(this);
		enrollCmd.onSuccess = delegate(com.torvinex.panda.proto.BaseResp response) {
			LoadingPanel.Hide();
			com.torvinex.panda.proto.RespEnrollTournament respEnrollTournament = response.respEnrollTournament;
			int status = respEnrollTournament.status;
			// A status of 0 means success: the profile records the room, the leaderboard opens,
			// the caller is notified, and then status listeners and analytics are told. Any other
			// status is handled like a transport error.
			if (status == 0)
			{
				ActivePersonalContest contest = GameManager.instance.profile.enrolledInTournamentRoom(respEnrollTournament.tournamentRoomId);
				RoomLeaderboardPanel.Show(contest);
				if (OnEnrolled != null) {
					OnEnrolled(contest);
				}

				ContestHelper.TriggerStatusUpdated();
				Analytics.TrackEvent(Analytics.PERSONAL_TOURNAMENT_JOINED_ROOM, new Dictionary<string, object> {
					{Analytics.PERSONAL_TOURNAMENT_ID_PARAM, respEnrollTournament.tournamentRoomId }
				});
			} else {
				Logger.DebugCh("Contests", "Failed to enroll, status:", respEnrollTournament.status);
				BasicDialog.Show(Lang.GetString("EnrollFail", "Failed to enroll"));
				if (OnError != null) {
					OnError();
				}
			}
		};
		enrollCmd.onError = delegate(com.torvinex.panda.proto.BaseResp response) {
			LoadingPanel.Hide();
			BasicDialog.Show(Lang.GetString("EnrollFail", "Failed to enroll"));
			if (OnError != null) {
				OnError();
			}
		};
		enrollCmd.execute();
	}

	/// <summary>
	/// Yields five moments in order: the pre-contest start (registrationStart minus
	/// preContestMinutes), registration start, registration end, entry end, and registrationEnd
	/// plus postContestMinutes.
	/// </summary>
	public override IEnumerable<DateTime> IterateEventTimes() 
	{
		yield return DateUtils.UnixTimeStampToDateTime(template.registrationStart - DateUtils.MinutesToMillis(template.preContestMinutes));
		yield return GetRegistrationStartTime();
		yield return GetRegistrationEndTime();
		yield return GetEntryEndTime(0);
		yield return DateUtils.UnixTimeStampToDateTime(template.registrationEnd + DateUtils.MinutesToMillis(template.postContestMinutes));
	}
	
	public override string GetWarTabPrefab()
	{
		return "UI/sidebar/PersonalContestTab";
	}

	/// <summary>
	/// Negating CompareTo sorts by descending min position, so ranges 1, 2-5 and 6-10 come out as
	/// 6-10, 2-5, 1.
	/// </summary>
	public override void sortRewards(System.Collections.Generic.List<com.torvinex.panda.proto.ContestRewardTemplate> items)
	{
		items.Sort((p1, p2) => {
			PositionRange range1 = ContestRewardHelper.GetPositionRange(p1);
			return -range1.min.CompareTo(ContestRewardHelper.GetPositionRange(p2).min);
		});
	}

	public override bool IsPersonalContest()
	{
		return true;
	}

	public override bool HasRankingsPanelSupport() {
		return false;
	}

	public override string GetHudButtonText() {
		return Lang.GetString("CONTEST");
	}
}
