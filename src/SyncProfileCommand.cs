/*
 * Loads the player's full state with a SYNC_PROFILE request that can carry the current locale key
 * and version. Offline, HandleMocked reads a saved progress.dat from persistent storage, or builds
 * an empty offline profile, and reports it as a successful response. TimeoutWebClient is a
 * WebClient that puts a timeout on each request it creates and refuses to create requests on iOS.
 */
using System;
using System.IO;
using com.torvinex.panda.proto;
using com.torvinex.network;
using UnityEngine;

public class SyncProfileCommand : RpcCommand
{
    public String clide;
    public String localeKey;
    public String localeVersion;

    /// <summary>
    /// Both values are optional; left out, the request sends null for them.
    /// </summary>
    public SyncProfileCommand(string localeKey = null, string localeVersion = null)
    {
        this.localeKey = localeKey;
        this.localeVersion = localeVersion;
    }

    public override BaseReq buildReq()
    {
        ReqSyncProfile reqSyncProfile = new ReqSyncProfile();
        reqSyncProfile.localeKey = localeKey;
        reqSyncProfile.localeVersion = localeVersion;
        return new BaseReq {type = ReqRepType.SYNC_PROFILE, reqSyncProfile = reqSyncProfile};
    }

    /// <summary>
    /// Adds nothing to the base handling; all response processing stays in RpcCommand.
    /// </summary>
    public override void onResponse(BaseResp response)
    {
        base.onResponse(response);
    }

    #region method to handle offline mode request
    protected override void HandleMocked()
    {
        // The saved state is progress.dat directly under Application.persistentDataPath.
        string path = Application.persistentDataPath;
        string filePath = Path.Combine(path, "progress.dat");

        PlayerStateTO playerState = null;

        if (File.Exists(filePath))
        {
            using (FileStream fs = File.OpenRead(filePath))
            {
                // Uses the serializer that the base class holds; if the result is not a
                // PlayerStateTO, the cast gives null and the fallback below takes over.
                playerState = serializer.Deserialize(fs, null, typeof(PlayerStateTO)) as PlayerStateTO;
            }
        }

        // create a new profile if we cannot find it
        if (playerState == null)
        {
            // The fallback is a fixed offline identity with an empty world and no other profile
            // data.
            ProfileTO profile = new ProfileTO();
            profile.username = "offlineuser";
            profile.clide = "offlineuserclide";
            playerState = new PlayerStateTO();
            playerState.world = new WorldTO();
            playerState.profile = profile;
        }

        RespSyncProfile respSyncProfile = new RespSyncProfile();
        respSyncProfile.playerState = playerState;
        BaseResp resp = new BaseResp();
        // The status is set by hand to SUCCESS and the response goes to onSuccess, not to
        // onResponseSuccess as in the language command.
        resp.status = ReqRepStatus.SUCCESS;
        resp.respSyncProfile = respSyncProfile;
        onSuccess(resp);
    }

    #endregion

    public override string analyticsTimer()
    {
        // The name of the analytics timer used for this RPC.
        return "Perf.RPC.LoadProfile";
    }
}

/// <summary>
/// Used where a WebClient needs a limit on how long a request may take; the timeout is applied when
/// each request is created.
/// </summary>
public class TimeoutWebClient : System.Net.WebClient

{
    /// <summary>
    /// In milliseconds, so 60000 is 60 seconds. It is static and writable, so changing it affects
    /// only clients built afterwards.
    /// </summary>
    public static int DefaultTimeoutInMilliseconds = 60000;

    public TimeoutWebClient() : this(DefaultTimeoutInMilliseconds) { }


    public TimeoutWebClient(int timeout)
    {
        Timeout = timeout;
    }

    public int Timeout { get; set; }


    protected override System.Net.WebRequest GetWebRequest(Uri address)
    {
        // On iOS no request is created, an error is logged and null is returned to the WebClient
        // base.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Logger.ErrorCh(LogChannels.Comms, ErrorCode.NETWORK_ERROR, "TimeoutWebClient cannot be used on iOS.");
            return null;
        }
        else
        {
            System.Net.WebRequest webRequest = null;
            var request = base.GetWebRequest(address);
            if (request != null)
            {
                // WebRequest.Timeout is in milliseconds, and is applied only when the base class
                // created a request.
                request.Timeout = Timeout;
                webRequest = request;
            }
            return webRequest;
        }
    }

}
