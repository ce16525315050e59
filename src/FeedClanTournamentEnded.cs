/*
 * Handles the end of an alliance tournament. Process logs the result, runs the base processing and
 * sends a Contest.End analytics event with rank, score and tournament id, adding start and end
 * times when the template is found. As a queued notification it exposes the sequenced timestamp
 * and the confirm audit type, and does nothing locally. The getters supply the end panel with the
 * template, reward template, position and clan name, falling back to null, 0 or empty when data is
 * missing.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using com.torvinex.panda.proto;

public class FeedClanTournamentEnded : BaseFeedItem, QueuedNotification
{
	ClanTournamentEndNotificationTO clanTournamentEndTo;
	NotificationTO notification;

	public override bool Process(bool isHistoric)
	{
		if (clanTournamentEndTo != null)
		{
			Logger.DebugCh("Leagues", "Ended Clan Tournament 'id: " + clanTournamentEndTo.clanTournamentId
										+ ", position:" + clanTournamentEndTo.position
										+ ", rewardId:" + clanTournamentEndTo.rewardId);
		}

		base.Process(isHistoric);

		if (clanTournamentEndTo != null)
		{
			Dictionary<string, object> props = new Dictionary<string, object>();
			props["pv_contest_rank"] = clanTournamentEndTo.position.ToString();
			props["pv_contest_score"] = clanTournamentEndTo.score.ToString();
			props["pv_league_level"] = clanTournamentEndTo.clanTournamentId;

			ClanTournamentTemplate clanTournamentTemplate = GetClanTournamentTemplate();
			if (clanTournamentTemplate != null)
			{
				props["pv_contest_start_ts"] = DateUtils.UnixTimeStampToDateTime(clanTournamentTemplate.startTime);
				props["pv_contest_end_ts"] = DateUtils.UnixTimeStampToDateTime(clanTournamentTemplate.endTime);
			}

			Analytics.TrackEvent("Contest.End", props);
		}

		return true;
	}

	/// <summary>
	/// Returns true even for historic items, unlike the other end-of-contest items here, so the end
	/// panel is queued on replay as well.
	/// </summary>
	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		return true;
	}

	public override void ShowCanvasDialog()
	{
		ClanTournamentEndPanel.AddToRootUI(this);
	}

	public static BaseFeedItem CreateFromNotification(NotificationTO notification) {
		return new FeedClanTournamentEnded { clanTournamentEndTo = notification.clanTournamentEnd, notification = notification };
	}

	/// <summary>
	/// Returns an empty string when the item was built without a notification.
	/// </summary>
	public string getSequencedTimestamp()
	{
		if (notification != null)
		{
			return notification.sequencedTimestamp;
		}
		return string.Empty;
	}

	public AuditChangeType getAuditChangeType()
	{
		return AuditChangeType.CONFIRM_CLAN_TOURNAMENT_END_RESULT;
	}

	public void processLocally(ProcessQueuedNotificationAuditChange audit)
	{
		//do nothing
	}

	public ClanTournamentTemplate GetClanTournamentTemplate()
	{
		if (clanTournamentEndTo != null)
		{
			return ClanTournamentHelper.GetClanTournamentById(clanTournamentEndTo.clanTournamentId);
		}

		return null;
	}

	public ClanTournamentRewardTemplate GetClanTournamentRewardTemplate()
	{
		if (clanTournamentEndTo != null)
		{
			return ClanTournamentHelper.GetClanTournamentRewardById(clanTournamentEndTo.rewardId);
		}

		return null;
	}

	/// <summary>
	/// Returns 0 when there is no end data.
	/// </summary>
	public int GetClanTournamentPosition()
	{
		if (clanTournamentEndTo != null)
		{
			return clanTournamentEndTo.position;
		}
		return 0;
	}

	public string GetClanName()
	{
		Clan clan = Profile.GetClan();
		return clan != null ? clan.clanName : string.Empty;
	}
}
