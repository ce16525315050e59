using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Leaderboard tab of the alliance side bar: the clan's members ranked by honour, highest first.
/// </summary>
public class ClanLeaderboardTab : MonoBehaviour, ISideBarTabContents
{
	public GameObject table;

	public UIDraggablePanel draggablePanel;
	public UIDragPanelContents dragArea;

	private Clan clan;
	private GameObject itemPrefab;

	/// <summary>
	/// Setting the clan fills the list.
	/// </summary>
	public Clan Clan
	{
		get { return clan; }
		set
		{
			clan = value;
			RefreshContents();
		}
	}

	public void RefreshContents()
	{
		UIUtils.RemoveAllChildren(table, false);
		if (clan == null)
		{
			return;
		}

		if (itemPrefab == null)
		{
			itemPrefab = ResourcesCache.Load("UI/ClanDetailsItem") as GameObject;
		}

		List<ClanMember> members = new List<ClanMember>(clan.GetMembers());
		members.Sort((ClanMember a, ClanMember b) => -a.honourPoints.CompareTo(b.honourPoints));
		int rank = 1;
		foreach (ClanMember member in members)
		{
			GameObject go = NGUITools.AddChild(table, itemPrefab);
			ClanDetailsMemberItem item = go.GetComponent<ClanDetailsMemberItem>();
			item.Populate(rank, member, clan, OnMemberAction);
			item.SetListIndex(rank);
			rank++;
		}

		UIGrid grid = table.GetComponent<UIGrid>();
		if (grid != null)
		{
			grid.sorted = true;
			grid.Reposition();
		}
	}

	/// <summary>
	/// Actions that change membership or roles rebuild the list.
	/// </summary>
	private void OnMemberAction(ClanMemberContextAction actionTaken, ClanMember member)
	{
		if (actionTaken == ClanMemberContextAction.Promote || actionTaken == ClanMemberContextAction.Demote || actionTaken == ClanMemberContextAction.Kick)
		{
			RefreshContents();
		}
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
