using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Alliance chat tab of the side bar: the clan's feed items, newest first, and an input that sends a chat
/// message to the clan. Global chat items have a side bar panel of their own and are left out.
/// </summary>
public class SideBarChatTab : MonoBehaviour, ISideBarTabContents
{
	public GameObject table;

	public UIDraggablePanel draggablePanel;
	public UIDragPanelContents dragArea;

	public UIInput input;

	private bool subscribed;

	public static bool IsFeedApplicable(BaseFeedItem item)
	{
		return item != null && !(item is FeedGlobalChatMessageItem);
	}

	void Start()
	{
		GameManager.instance.FeedCollection.OnNewFeedItem += OnNewFeedItem;
		subscribed = true;
	}

	void OnDestroy()
	{
		if (subscribed && GameManager.instance != null && GameManager.instance.FeedCollection != null)
		{
			GameManager.instance.FeedCollection.OnNewFeedItem -= OnNewFeedItem;
		}
	}

	private void OnNewFeedItem(BaseFeedItem feedItem)
	{
		if (this && IsFeedApplicable(feedItem))
		{
			RefreshContents();
		}
	}

	/// <summary>
	/// Sent by AllianceSidePanel when the tab is created.
	/// </summary>
	public void RefreshTabContent()
	{
		RefreshContents();
	}

	public void RefreshContents()
	{
		UIUtils.RemoveAllChildren(table, false);

		List<BaseFeedItem> items = new List<BaseFeedItem>(GameManager.instance.FeedCollection.FeedItems);
		items.Sort((a, b) => b.TimestampMs.CompareTo(a.TimestampMs));

		// Zero-padded names keep the table's name order equal to the newest-first order.
		int index = 0;
		for (int i = 0; i < items.Count; i++)
		{
			if (IsFeedApplicable(items[i]))
			{
				GameObject view = items[i].CreateSideBarUi(table);
				if (view != null)
				{
					view.name = index.ToString("D6");
					index++;
				}
			}
		}

		UITable tableComp = table.GetComponent<UITable>();
		if (tableComp != null)
		{
			tableComp.Reposition();
		}
	}

	/// <summary>
	/// Button message: sends the typed text to the clan chat and clears the input.
	/// </summary>
	public void OnSendClicked()
	{
		if (input == null || string.IsNullOrEmpty(input.text) || string.IsNullOrEmpty(input.text.Trim()))
		{
			return;
		}

		new SendChatCommand(input.text).execute();
		input.text = string.Empty;
	}

	/// <summary>
	/// Sent by AllianceSidePanel: the list is clipped to the height of the content area.
	/// </summary>
	public void SetHeight(int height)
	{
		Vector4 clipRange = draggablePanel.panel.clipRange;
		clipRange.w = (int)height + (int)draggablePanel.transform.localPosition.y;
		clipRange.y = -clipRange.w * 0.5f;
		draggablePanel.panel.clipRange = clipRange;

		BoxCollider dragBg = dragArea.gameObject.GetComponent<BoxCollider>();
		dragBg.center = new Vector2(clipRange.x, clipRange.y);
		dragBg.size = new Vector2(clipRange.z, clipRange.w);
	}
}
