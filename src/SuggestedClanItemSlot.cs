/*
 * Row for the recommended clan list. Its join type is Recruiting when the clan has a non-empty
 * recruitment message, and Recommended otherwise, including when there is no clan.
 */
using UnityEngine;

public class SuggestedClanItemSlot : ClanInfoItem
{
	public static SuggestedClanItemSlot CreateForParent(GameObject parent)
	{
		GameObject prefab = ResourcesCache.Load("UI/SuggestedClanItem") as GameObject;
		GameObject go = NGUITools.AddChild(parent, prefab);
		return go.GetComponent<SuggestedClanItemSlot>();
	}

	public override ClanJoinType GetJoinType()
	{
		if (clan != null && clan.ClanRecruitment != null && !string.IsNullOrEmpty(clan.ClanRecruitment.message))
		{
			return ClanJoinType.Recruiting;
		}
		return ClanJoinType.Recommended;
	}
}
