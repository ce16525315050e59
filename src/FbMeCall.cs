/*
 * Fetches the current user's Facebook profile through FacebookHandler. When started with
 * CallAndAttach, it stores the profile on GameManager, sends a fingerprint and then an
 * AttachFacebookCommand to link the account on the server. A plain Call parses nothing and drops
 * the result. On errors it logs out and reports to OnErrorReceived, but only when a handler is
 * set.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class FbMeCall : FacebookCall
{
    /// <summary>
    /// Set by CallAndAttach before Call and never cleared, so later Call invocations on the same
    /// instance also attach.
    /// </summary>
    private bool attach;

    public FbMeCall()
    {
    }

    public void CallAndAttach()
    {
        attach = true;
        Call();
    }

    public override void Call()
    {
        FacebookHandler.GetInstance().Me(OnFacebookProfileReceievd);
    }

    private void OnFacebookProfileReceievd(string error, Dictionary<string, object> result)
    {
        if (error != null && error.Length > 0)
        {
            Debug.Log("Facebook profile error: " + error);
            if (OnErrorReceived != null)
            {
                FacebookHandler.GetInstance().Logout();
                OnErrorReceived(error);
            }
        }
        else
        {
            if (result == null)
            {
                return;
            }
            if (attach)
            {
                AttachFacebook(new FacebookProfile(result));
            }
        }
    }

    public void AttachFacebook(FacebookProfile fbProfile)
    {
        Debug.Log("facebook id: " + fbProfile.id + ", name: " + fbProfile.fullname + ", email: " + fbProfile.email);
        GameManager.instance.facebookProfile = fbProfile;
        UserFingerPrintingUtils.SendFingerPrint();
        // The profile is read back from GameManager, which was just assigned. The second argument
        // is passed as null and only id and email are sent.
        AttachFacebookCommand cmd = new AttachFacebookCommand(GameManager.instance.facebookProfile.id, null, GameManager.instance.facebookProfile.email);
        cmd.onSuccess = delegate(BaseResp resp)
        {
            Debug.Log("facebook is attached");
        };
        cmd.execute();
    }
}
