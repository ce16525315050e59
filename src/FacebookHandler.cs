// Stand-in for the Facebook SDK behind the game's door to Facebook (the SDK can't be had): nobody is signed in to
// Facebook, so profile and friend look-ups answer with a not-signed-in error or no friends, and dialogs and invites
// go nowhere.
using System;
using System.Collections.Generic;

/// <summary>
/// The game's single door to Facebook.
/// </summary>
public class FacebookHandler
{
    private const string NOT_SIGNED_IN = "Not signed in to Facebook";

    private static FacebookHandler instance;

    public static FacebookHandler GetInstance()
    {
        if (instance == null)
        {
            instance = new FacebookHandler();
        }
        return instance;
    }

    public void Me(Action<string, Dictionary<string, object>> callback)
    {
        callback(NOT_SIGNED_IN, null);
    }

    public void GetFriendsWithInstall(Action<string, Dictionary<string, object>> callback)
    {
        callback(NOT_SIGNED_IN, null);
    }

    public void GetFriendProfiles(FriendProfilesReceivedHandler handler, bool refresh)
    {
        handler(new List<CombinedProfile>());
    }

    public void RefreshFriendProgress()
    {
    }

    public void showDialog(string method, Dictionary<string, string> args)
    {
    }

    public void SendAppInvite(string title, string message, string[] facebookIds)
    {
    }

    public void Logout()
    {
    }
}
