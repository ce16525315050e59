using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The global chat panel of the side bar (SideBarState.GlobalChat): the global chat feed items, newest
/// first, and an input that sends a message to everyone.
/// </summary>
public class GlobalChatSidePanel : SideBarPanel
{
	public GameObject table;
	public UIInput input;

	void Start()
	{
		GameManager.instance.FeedCollection.OnNewFeedItem += OnNewFeedItem;
	}

	void OnDestroy()
	{
		if (GameManager.instance != null && GameManager.instance.FeedCollection != null)
		{
			GameManager.instance.FeedCollection.OnNewFeedItem -= OnNewFeedItem;
		}
	}

	private void OnNewFeedItem(BaseFeedItem feedItem)
	{
		if (!(feedItem is FeedGlobalChatMessageItem))
		{
			return;
		}
		if (IsOpen())
		{
			RefreshContents();
		}
		else
		{
			UpdateRooster();
		}
	}

	public override void OnOpenedBySlider()
	{
		base.OnOpenedBySlider();
		RefreshContents();
		SetRoosterTimeToNow();
	}

	public override void RemoveTabContent()
	{
		UIUtils.RemoveAllChildren(table, false);
	}

	public void RefreshContents()
	{
		RemoveTabContent();
		List<BaseFeedItem> items = GameManager.instance.FeedCollection.FeedItems.FindAll(item => item is FeedGlobalChatMessageItem);
		items.Sort((a, b) => b.TimestampMs.CompareTo(a.TimestampMs));
		int count = Mathf.Min(items.Count, GameManager.instance.gameConfig.globalSettings.maxGlobalChatFeedItemCount);
		for (int i = 0; i < count; i++)
		{
			GameObject view = items[i].CreateSideBarUi(table);
			if (view != null)
			{
				view.name = i.ToString("D6");
			}
		}
		UITable tableComp = table.GetComponent<UITable>();
		if (tableComp != null)
		{
			tableComp.Reposition();
		}
	}

	/// <summary>
	/// Button message: sends the typed text to the global chat and clears the input.
	/// </summary>
	public void OnSendClicked()
	{
		if (input == null || string.IsNullOrEmpty(input.text) || string.IsNullOrEmpty(input.text.Trim()))
		{
			return;
		}
		new SendGlobalChatCommand(input.text).execute();
		input.text = string.Empty;
		RefreshContents();
	}

	protected override int GetRoosterCount(List<BaseFeedItem> items, System.DateTime lastOpened)
	{
		return items == null ? 0 : items.FindAll(item => item is FeedGlobalChatMessageItem && item.Timestamp > lastOpened && item.CountsTowardsRooster()).Count;
	}
}
