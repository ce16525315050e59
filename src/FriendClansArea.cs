/*
 * Finds the clans that the player's Facebook friends belong to and lists them in a grid, one item
 * per clan. FindFriendsClan passes a Facebook requirement check and then requests the friend list.
 * OnFriendsReceived stores the friends and asks the server for the clides of their Facebook ids.
 * OnGotClides builds a clide-to-Facebook-id map and requests the friends' clans. OnGotFriendClans
 * then joins each clan back to friend profiles through both maps, so those maps must be filled by
 * the earlier steps first. An empty result at any step hides image and shows noFriendClans
 * instead.
 */
using System;
using System.Collections.Generic;

using com.torvinex.panda.proto;

public class FriendClansArea : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Placeholder that is hidden once results arrive; it is toggled through SetActiveIfExists, so
	/// it may be left unassigned.
	/// </summary>
	public UnityEngine.GameObject image;
	public UIGrid grid;
	/// <summary>
	/// Shown whenever a step of the lookup chain comes back empty.
	/// </summary>
	public UnityEngine.GameObject noFriendClans;
    
    #region IMPLEMENTATION
    
    /// <summary>
    /// Shows loading text while friends are fetched, gets its label back on error and is hidden
    /// once friends arrive.
    /// </summary>
    public SimpleButtonSymbol friendClanBtn;
    /// <summary>
    /// Handed to every created FriendClanItem as its OnJoined callback.
    /// </summary>
    public Action OnClose;
    
    /// <summary>
    /// Friend profiles keyed by Facebook id; filled in OnFriendsReceived and read in
    /// OnGotFriendClans to turn ids into profiles.
    /// </summary>
    private Dictionary<string, FacebookProfile> facebookFriends;
    /// <summary>
    /// Rebuilt on every OnGotClides response; when two entries share a clide, the later Facebook id
    /// overwrites the earlier one.
    /// </summary>
    private Dictionary<string, string> clideFBIdMap; //key: clide, value: fbId
    
    #endregion
    
	// Use this for initialization
	void Start () 
	{
		// Stays hidden until a lookup returns nothing.
		noFriendClans.SetActive(false);
    }

    public void FindFriendsClan()
    {
        UnityEngine.Debug.Log("on find clan");
        // The last delegate holds the work to run once the Facebook check passes; what happens
        // when the check fails is left to TryOperation.
        RequirementNotMetDialog.TryOperation(delegate { return RequirementChecker.CanInteractWithFacebook(); },
                                             null, null,
                                             delegate() {
                                                friendClanBtn.SetText(Lang.GetString("LoadingScreenLoadingText", null, true), false);

                                                FBFriendsCall fbCall = new FBFriendsCall()
                                                {
                                                    OnFriendsReceived = OnFriendsReceived,
                                                    OnErrorReceived = OnErrorReceived,
                                                };
                                                fbCall.Call();
                                             });
    }

    private void OnFriendsReceived(Dictionary<string, FacebookProfile> friends)
    {
        // Unity's object truth test, so this is false when the button is unassigned or destroyed.
        if (friendClanBtn)
        {
            friendClanBtn.gameObject.SetActive(false);    
        }
        
        // May be null; fbIds then stays empty and the empty-result branch runs.
        facebookFriends = friends;
        
        List<string> fbIds = new List<string>();
        if (friends != null)
        {
            foreach (string fbId in friends.Keys)
            {
                fbIds.Add(fbId);
            }
        }
        
        // With zero or null friends no server command is sent and the empty message shows at once.
        if (fbIds.Count > 0)
        {
            GetClidesByFacebookIdCommand command = new GetClidesByFacebookIdCommand(fbIds);
            command.onSuccess = OnGotClides;
            command.execute();
        }
        else
        {
            UIUtils.SetActiveIfExists(image, false);
            noFriendClans.SetActive(true);
        }
        
    }
    
    private void OnErrorReceived(string error)
    {
        // Puts back the label that was replaced by loading text before the call.
        friendClanBtn.SetText(Lang.GetString("JCFindFriendsClansBtn", null, true), false);
        BasicDialog.Show(Lang.GetString("UnableToGetFriendsDialog", null, true));
    }
    
    private void OnGotClides(BaseResp baseResponse)
    {
        UnityEngine.Debug.Log("Got clides ");
            
        // A fresh map each time, so entries from an earlier response cannot linger.
        clideFBIdMap = new Dictionary<string, string>();
        List<string> clides = new List<string>();
        foreach (FacebookClideTO pair in baseResponse.respGetClidesByFacebook.clides)
        {
            clideFBIdMap[pair.clide] = pair.facebookId;
            // Linear check that sends each clide only once; pairs (a,x) and (a,y) yield one "a" in
            // the list, mapped to y.
            if (!clides.Contains(pair.clide))
            {
                clides.Add(pair.clide);
            }
        }
                
        if (clides.Count > 0)
        {
            GetFriendClansCommand command = new GetFriendClansCommand(clides);
            command.onSuccess = OnGotFriendClans;
            command.execute();
        }
        else
        {
            UIUtils.SetActiveIfExists(image, false);
            noFriendClans.SetActive(true);
        }
    }
    
    private void OnGotFriendClans(BaseResp baseResponse)
    {
        UnityEngine.Debug.Log("Got friends");
            
        List<FriendClanTO> clans = baseResponse.respGetFriendClans.clans;

        // Without a grid nothing is built and the placeholder image stays visible.
        if (grid != null)
        {
            UIUtils.SetActiveIfExists(image, false);
            
            if (clans.Count > 0)
            {
                foreach (FriendClanTO clanTO in clans)
                {
                    // Reuses a clan already known to ClanHandler instead of always creating a new
                    // one.
                    Clan clan = ClanHandler.GetInstance().FindOrCreateClan(clanTO.clan);
                    
                    ClanWithFriends clanWithFriends = new ClanWithFriends();
                    clanWithFriends.Clan = clan;
                    
                    foreach (string clide in clanTO.friendClides)
                    {
                        // Each friend clide goes back to a Facebook id and then to the stored
                        // profile, so both maps must hold the key.
                        string fbId = clideFBIdMap[clide];        
                        clanWithFriends.friends.Add(facebookFriends[fbId]);
                    }
                    
                    // Items become children of the grid; one Reposition after the loop lays them
                    // all out.
                    FriendClanItem item = FriendClanItem.CreateForParent(grid.gameObject);
                    item.SetFriendClan(clanWithFriends);
                    item.OnJoined = OnClose;
                }

                // resort
                grid.Reposition();
            }
            else
            {
                noFriendClans.SetActive(true);
            }
        }
    }

	/// <summary>
	/// Lays out the grid again when one is assigned; it does nothing otherwise.
	/// </summary>
	public void SetActive()
	{
		if (grid)
		{
			grid.Reposition();
		}
	}
}
