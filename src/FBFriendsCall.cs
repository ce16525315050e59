/*
 * Requests the player's Facebook friends through FacebookHandler and turns the reply into a
 * dictionary of profiles keyed by Facebook id, keeping only friends whose installed flag is true.
 * Call starts the request and OnFriendsRespReceived handles the reply. On an error it logs out and
 * forwards the error to OnErrorReceived. On success it builds the capped dictionary and passes it
 * to OnFriendsReceived.
 */
using System.Collections.Generic;
using UnityEngine;

public class FBFriendsCall : FacebookCall
{
    public delegate void OnFriendsReceivedType(Dictionary<string, FacebookProfile> friends);

    public OnFriendsReceivedType OnFriendsReceived;

    public FBFriendsCall()
    {
    }

    public override void Call()
    {
        FacebookHandler.GetInstance().GetFriendsWithInstall(OnFriendsRespReceived);
    }

    private void FakeResponse()
    {
    }

    private void OnFriendsRespReceived(string error, Dictionary<string, object> result)
    {
        Logger.DebugCh("Facebook", "Recieved facebook friends.");

        // The configured cap bounds how many installed friends are kept. With a cap of 5, the loop
        // stops once the fifth installed friend is added.
        int fbFriendsCap = GameManager.instance.gameConfig.globalSettings.fbFriendsCap;

        if (!string.IsNullOrEmpty(error))
        {
            Logger.WarnCh("Facebook", "Failed to get facebook friends. Error: " + error + ", Response: " + result);
            // Logout and error forwarding happen only when an error handler is subscribed;
            // otherwise the error is just logged.
            if (OnErrorReceived != null)
            {
                FacebookHandler.GetInstance().Logout();
                OnErrorReceived(error);
            }
        }
        else
        {
            // A null result with no error ends the call without invoking either callback.
            if (result != null)
            {
                // The reply must hold a "data" list whose entries are dictionaries; each one is
                // parsed by FacebookProfile.
                List<object> rawFriendsList = (List<object>)result["data"];
                Dictionary<string, FacebookProfile> friendsWithAppInstalled = new Dictionary<string, FacebookProfile>();
                foreach (object friend in rawFriendsList)
                {
                    var friendDict = friend as Dictionary<string, object>;
                    FacebookProfile friendFacebookProfile = new FacebookProfile(friendDict);
                    if (friendFacebookProfile.installed == true)
                    {
                        friendsWithAppInstalled.Add(friendFacebookProfile.id, friendFacebookProfile);
                    }
                    if (friendsWithAppInstalled.Count >= fbFriendsCap)
                    {
                        break;
                    }
                }
                if (OnFriendsReceived != null)
                {
                    OnFriendsReceived(friendsWithAppInstalled);
                }
            }
        }
    }
}
