/*
 * Shows one clan entry in a list, filling a fixed set of image slots with small profile pictures
 * of friends who belong to that clan.
 */
using System.Collections.Generic;
using UnityEngine;

public class FriendClanItem : ClanInfoItem
{
	public List<DynamicImageSymbol> dynamicImages;

	public FriendClanItem ()
	{
	}

	void Start () {

	}

	public void SetFriendClan (ClanWithFriends clanItem)
	{
		if (clanItem != null) {
			SetClan (clanItem.Clan);
			int index = 0;
			foreach (DynamicImageSymbol image in dynamicImages) {
				// Slots pair with friends by position; with 3 slots and 2 friends, slot 3 is
				// deactivated rather than left empty.
				if (index <= clanItem.friends.Count - 1) {
					FacebookProfile friend = clanItem.friends [index];
					string friendimageurl = "http://graph.facebook.com/" + friend.id + "/picture?type=small";
					image.UpdateImageUrl (friendimageurl);
				} else {
					image.gameObject.SetActive (false);
				}
				index++;			
			}
		} else {
			// With no clan given, every slot gets the same fixed picture URL.
			foreach (DynamicImageSymbol image in dynamicImages) {
				image.UpdateImageUrl ("http://graph.facebook.com/100000000000001/picture?type=small");
			}			
		}

	}


	public static FriendClanItem CreateForParent (GameObject parent)
	{
		// Instantiates the prefab as a child of parent and returns its FriendClanItem component.
		var frientInfoItemObj = NGUITools.AddChild (parent, ResourcesCache.Load ("UI/FriendClanItem") as GameObject);
		return frientInfoItemObj.GetComponent<FriendClanItem> ();
	}

	public override ClanJoinType GetJoinType ()
	{
		return ClanJoinType.Friend;
	}
}
