using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One panel of the side bar (SideBarBase). The side bar tells it when it slides open or shut; the
/// panel keeps a rooster of the feed items that arrived since the player last looked at it.
/// </summary>
public abstract class SideBarPanel : MonoBehaviour
{
	public SideBarState State;

	public SimpleLabelSymbol Rooster;

	private bool isOpen;

	public bool IsOpen()
	{
		return isOpen;
	}

	public virtual void OnOpenedBySlider()
	{
		isOpen = true;
	}

	public virtual void OnClosedBySlider()
	{
		isOpen = false;
	}

	public abstract void RemoveTabContent();

	/// <summary>
	/// How many of the items count towards the rooster, given when the panel was last looked at.
	/// </summary>
	protected abstract int GetRoosterCount(List<BaseFeedItem> items, DateTime lastOpened);

	/// <summary>
	/// The last-looked time is kept per panel in PlayerPrefs, as server-time milliseconds.
	/// </summary>
	private string RoosterPrefKey
	{
		get { return "pref.sideBarRooster." + State; }
	}

	protected void SetRoosterTimeToNow()
	{
		PlayerPrefs.SetString(RoosterPrefKey, DateUtils.DateTimeToUnixMSTimestamp(ServerTime.GetInstance().GetCurrentTime()).ToString());
		UpdateRooster();
	}

	protected void UpdateRooster()
	{
		if (Rooster == null || GameManager.instance == null || GameManager.instance.FeedCollection == null)
		{
			return;
		}

		long lastOpenedMs;
		long.TryParse(PlayerPrefs.GetString(RoosterPrefKey, "0"), out lastOpenedMs);
		int count = GetRoosterCount(GameManager.instance.FeedCollection.FeedItems, DateUtils.UnixTimeStampToDateTime(lastOpenedMs));
		Rooster.SetText(count > 0 ? count.ToString() : string.Empty);
	}
}
