/*
 * Fetches the game config JSON from a fixed URL and installs it with GameManager.SetGameConfig.
 * execute downloads through WWW in a coroutine and reports through onSuccess or onFail.
 * executeSync blocks the calling thread with WebClient and invokes neither callback.
 */
using System;
using UnityEngine;

public class ReloadConfigCommand
{
    public Action onSuccess = null;
    public Action onFail = null;

    public ReloadConfigCommand()
    {
        
    }

    public void execute()
    {
        string url = "https://content.example/gamecontent/int/Current-Config.json";
        var www = new WWW(url);
        GameManager.instance.GetCoroutineHelper().StartCoroutine(WaitForRequest(www));
    }

    public void executeSync()
    {
        var client = new System.Net.WebClient();

        // A failed download throws from DownloadData and is not caught here.
        byte[] data = client.DownloadData("https://content.example/gamecontent/int/Current-Config.json");
        
        var config = JsonWrapper.Deserialize<GameConfig>(System.Text.Encoding.UTF8.GetString(data), true);
        GameManager.instance.SetGameConfig(config);
    }

    private System.Collections.IEnumerator WaitForRequest(WWW www)
    {
        // Waits with no timeout. An exception from Deserialize ends the coroutine before either
        // callback runs.
        yield return www;

        // check for errors
        if (www.error == null)
        {            
            Debug.Log("WWW Ok!: " + www.text);
            var config = JsonWrapper.Deserialize<GameConfig>(www.text,true);
            GameManager.instance.SetGameConfig(config);
            Logger.InfoCh("comms", "game config " + config.getVersion() +" is loaded.");
            if (onSuccess != null)
            {
                onSuccess();
            }
        }
        else
        {
            Logger.Error(ErrorCode.WWW_ERROR, "WWW Error: " + www.error);
            if (onFail != null)
            {
                onFail();
            }
        }
    }
}
