using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The HUD's news buttons: the news feed, with the number of unread stories, and the event button,
/// shown while a contest with a news story runs, with the time left.
/// </summary>
public class NewsUIManager : MonoBehaviour
{
	public NewsUIButton NewsButton;
	public NewsUIButton EventButton;

	void Start()
	{
		NewsFeedHandler.GetInstance().GetNewsFeed(OnNewsFeedFetched, null);
		UpdateOnEnroll();
	}

	private void OnNewsFeedFetched(List<NewsFeedStory> stories)
	{
		if (this && NewsButton != null && NewsButton.label != null)
		{
			int unread = NewsFeedHandler.GetInstance().GetNumberOfUnreadStories();
			NewsButton.label.text = unread > 0 ? unread.ToString() : string.Empty;
		}
	}

	/// <summary>
	/// isEvent opens the current event's story; otherwise the whole feed.
	/// </summary>
	public void NewsFeedClicked(bool isEvent)
	{
		if (isEvent)
		{
			ContestHelper contest = GetEventContest();
			if (contest != null)
			{
				NewsFeedHandler.GetInstance().ShowNewsFeedPanelWithRefId(contest.template.newsFeedRef);
			}
			return;
		}

		NewsFeedHandler.GetInstance().GetNewsFeed(delegate(List<NewsFeedStory> stories)
		{
			NewsFeedPanel.Show().Populate(stories);
			OnNewsFeedFetched(stories);
		}, null);
	}

	/// <summary>
	/// Shows or hides the event button, and its countdown, for the contest the player is enrolled in or
	/// can enroll in.
	/// </summary>
	public void UpdateOnEnroll()
	{
		if (EventButton == null)
		{
			return;
		}

		ContestHelper contest = GetEventContest();
		EventButton.gameObject.SetActive(contest != null);
		if (contest != null && EventButton.countdown != null)
		{
			EventButton.countdown.SetEndTime(contest.GetEndTime());
		}
	}

	private ContestHelper GetEventContest()
	{
		ContestHelper contest = ContestHelper.GetEnrolledOrEnrollable(GameManager.instance.profile);
		if (contest != null && !string.IsNullOrEmpty(contest.template.newsFeedRef))
		{
			return contest;
		}
		return null;
	}
}
