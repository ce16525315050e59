/*
 * Fills a grid with one FriendItem per friend profile fetched through FacebookHandler, and shows a
 * placeholder label when that list is empty. Start clears leftover rows before requesting
 * profiles, and PopulateWithFriends is the callback that adds the rows and lays them out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendsPanel : BaseWorldComponent
{	
	public GameObject table;
	public Action onClosed;
	public UILabel NoFriendsLabel;
	
	void Start()
	{
		ClearTable();
		FacebookHandler.GetInstance().GetFriendProfiles(new FriendProfilesReceivedHandler(PopulateWithFriends), true);
	}
	
	public void PopulateWithFriends(List<CombinedProfile> friends)
	{
		GameObject item =  Resources.Load("UI/FriendItem") as GameObject;
		
		foreach (CombinedProfile friend in friends)
		{
			GameObject go = NGUITools.AddChild(table, item);
			FriendItem fi = go.GetComponent<FriendItem>();
			fi.UpdateFriend(friend);
		}
		if(table != null) {
			UIGrid uiGrid = table.GetComponent<UIGrid>();
			if(uiGrid != null) {
				// Reposition arranges the children added above in grid order; without it the new
				// rows keep their spawn positions.
				uiGrid.Reposition();
			}
		}

		// The label was hidden by ClearTable, so it only appears when the fetch returns zero
		// friends.
		if (NoFriendsLabel && friends.Count == 0)
		{
			NoFriendsLabel.gameObject.SetActive(true);
			NoFriendsLabel.text = Lang.GetString("FBPanel_NoFriends", "See your Facebook friends here when they start playing");
		}
		
		
	}

    public static FriendsPanel AddToRootUI()
    {
        var uiGO = RootUI.QueuePanelOnRoot("UI/FriendsPanel").gameObject;
        return uiGO.GetComponent<FriendsPanel>();
    }

	/// <summary>
	/// onClosed runs before Destroy, so listeners see the panel still alive; Close forwards here.
	/// </summary>
	void close()
	{
		if (onClosed != null)
		{
			onClosed();
		}
		Destroy(gameObject);
	}
	
	void Close()
	{
		close();
	}
	
	void ClearTable()
	{
		if (NoFriendsLabel)
		{
			NoFriendsLabel.gameObject.SetActive(false);
		}
		
		if(table != null) {
			List<GameObject> items = new List<GameObject>();
			
			foreach(Transform child in table.transform)
			{
				items.Add(child.gameObject);
			}
			
			// Children are collected first and destroyed afterwards, so no destruction happens
			// while the transform is being enumerated.
			items.ForEach(Destroy);
		}
	}
	
	void OnInviteClicked()
	{
		Dictionary<string, string> args = new Dictionary<string, string>();
		// ids stays empty here, so the apprequests dialog always receives empty suggestions.
		string ids = System.String.Empty;

		if (ids != null)
		{
			args.Add("message", Lang.GetString("FBRequestMessage"));
			args.Add("title", Lang.GetString("FBRequestTitle"));
			args.Add("suggestions", ids);
			
			FacebookHandler.GetInstance().showDialog("apprequests", args);
		}
	}	
}
