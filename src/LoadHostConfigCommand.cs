/*
 * Resolves the game server host from a host-config JSON URL, caches the host in PlayerPrefs keyed
 * by that URL, and can also download a bootstrap game config. ExecuteCoroutine runs as a Unity
 * coroutine: it fetches the URL and passes the text to OnConfigLoaded. OnConfigLoaded sets Result,
 * stores the host and fires onSuccess. On failure the coroutine calls OnConfigLoadFailed instead,
 * which records ErrorMessage and fires onError. GetCachedHost lets callers skip the fetch while
 * the stored URL still matches the configured one, and ClearCachedHost makes the next lookup miss.
 * A missing URL, an empty config or a 403/404 reply falls back to the environment's socket host.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Executes the load host configuration command.
/// </summary>
public class LoadHostConfigCommand
{	
	public Action onSuccess;
	public Action onError;
	
	public string ErrorMessage;

	/// <summary>
	/// Null until OnConfigLoaded produces a HostInfo; a parse exception leaves it unchanged.
	/// </summary>
	public HostInfo Result
	{
		get;
		private set;
	}

	/// <summary>
	/// Returns the env socket host when no config URL is set, the cached host when it was loaded
	/// from the same URL, and null otherwise, meaning a fetch is needed. Example: the config URL
	/// changes from A to B, pref.loadedHostConfigUrl still holds A, so null is returned.
	/// </summary>
	public static string GetCachedHost()
	{
		EnvConfig envConfig = GameManager.safeEnvConfig;

		string url = envConfig.hostConfig;
		if (string.IsNullOrEmpty(url) || ShouldSkipHostConfig())
		{
			Logger.InfoCh("HostConfig", "No host config url set up. defaulting to env host: " + envConfig.socket.host);
			return envConfig.socket.host;
		}

		if (PlayerPrefs.GetString("pref.loadedHostConfigUrl", null) == url)
		{
			return PlayerPrefs.GetString("pref.host", null);
		}

		return null;
	}

	/// <summary>
	/// Whether loading the host config should be skipped.
	/// </summary>
	/// <returns><c>true</c>, if host config was skipped, <c>false</c> otherwise.</returns>
	static bool ShouldSkipHostConfig()
	{
        return false;
	}

	public static void ClearCachedHost()
	{
		Logger.InfoCh("HostConfig", "Cleared Cached Host");
		PlayerPrefs.DeleteKey("pref.loadedHostConfigUrl");
		PlayerPrefs.DeleteKey("pref.host");
	}

	/// <summary>
	/// Blank text means "use the env host" rather than an error; only a parse exception goes to
	/// OnConfigLoadFailed, and with a null message.
	/// </summary>
	void OnConfigLoaded (string configtext)
	{
		Logger.InfoCh("HostConfig", "OnConfigLoaded ", configtext);

		try
		{
			if (!string.IsNullOrEmpty(configtext))
			{
				Result = JsonWrapper.Deserialize<HostInfo>(configtext);
			}
			else
			{
				Result = new HostInfo();
				Result.host = GameManager.safeEnvConfig.socket.host;
				Logger.InfoCh("HostConfig", "Host config is blank or not found. Will use default host: ", Result.host);
			}
		}
		catch (Exception e)
		{
            Logger.ErrorCh("HostConfig", ErrorCode.LOAD_HOST_CONFIG_FAILED, "Failed to process host config JSON: ", e);
			OnConfigLoadFailed(null);
			return;
		}
		
		// Both keys are written together only after Result is set, which lets GetCachedHost pair
		// the host with the URL it came from.
		PlayerPrefs.SetString("pref.loadedHostConfigUrl", GameManager.safeEnvConfig.hostConfig);
		PlayerPrefs.SetString("pref.host", Result.host);
		
		if(onSuccess != null) {
			onSuccess();
		}
	}

	void OnConfigLoadFailed (string error)
	{
		ErrorMessage = error;
		if (onError != null)
		{
			onError ();
		}
	}

    private static WWW CreateWWW(string url)
    {
        return new WWW(url);
    }

	string GetStatusFromWWW(TimeoutWWW www)
	{
		string status = "Unknown";

		if (www != null)
		{
			status = www.Status.ToString();
		}
		else
		{
			status = "Error: WWW was null";
		}
		
		return status;
	}
	
	/// <summary>
	/// Error text takes priority over completion, and a request with no error, not done and zero
	/// progress stays "Unknown".
	/// </summary>
	string GetStatusFromWWW(WWW www)
	{
		string status = "Unknown";
		
		if (www != null)
		{
			if(!String.IsNullOrEmpty(www.error))
			{
				status = "Error: "+www.error;
			}
			else if(www.isDone)
			{
				status = "Success";
			}
			else if(www.progress > 0)
			{
				status = "Pending";
			}
		}
		else
		{
			status = "Error: WWW was null";
		}
		
		return status;
	}

    /// <summary>
    /// Execute this instance.
    /// </summary>
	public IEnumerator ExecuteCoroutine (GameConfigRepository gcRepo = null)
	{
		Logger.Info("HostConfig", "LoadHostConfigCommand.ExecuteCoroutine");
		
		string url = GameManager.safeEnvConfig.hostConfig;
		if(String.IsNullOrEmpty(url))
		{
			Logger.InfoCh("HostConfig", "No hostConfig URL");
			OnConfigLoaded(string.Empty);
			yield break;
		}
		
		// The loop runs exactly once, so the attemptNumber >= 1 check below always holds and a
		// failure goes straight to the out-of-retries handling.
		for (int attemptNumber = 1; attemptNumber <= 1; ++attemptNumber)
		{
			Logger.InfoCh("HostConfig", "(Attempt " + attemptNumber + ") Loading host config from: ", url);
			using (WWW www = CreateWWW(url))
			{
				
				while(!www.isDone)
				{
					Logger.DebugCh("HostConfig", "(Attempt " + attemptNumber + ") Waiting for host config...");
					yield return null;
				}
				
				Logger.InfoCh("HostConfig", "(Attempt " + attemptNumber + ") Loading host config from: ", url, " finished request status: " + GetStatusFromWWW(www));
			
				// A request with no error but an empty body also falls to the else branch, where
				// it counts as a failure unless a 403/404 marker is found.
				if (www.error == null && www.text.Length > 0)
				{
					OnConfigLoaded(www.text);
					// The bootstrap download needs both a repository argument and a bootstrap URL
					// in the config; onSuccess has already fired before it starts.
					if (Result != null && !string.IsNullOrEmpty(Result.bootstrapGameConfig) && gcRepo != null)
					{
						Logger.InfoCh("HostConfig", "(Attempt " +  attemptNumber + ") Loading bootstrapGameConfig " + Result.bootstrapGameConfig);
						WWW bootstrapConfig = new WWW(Result.bootstrapGameConfig);
		                LoadingPanel.Show(string.Empty);

		                while(!bootstrapConfig.isDone)
						{
							// Bootstrap progress fills only the first tenth of the loading bar;
							// for example, half downloaded shows 0.05.
							LoadingPanel.SetProgress(bootstrapConfig.progress * 0.1f);
							yield return null;
						}

						// A failed bootstrap download is only logged; the host result and its
						// cache entries already stand.
						if (string.IsNullOrEmpty(bootstrapConfig.error) && bootstrapConfig.bytes != null && bootstrapConfig.bytes.Length > 0)
						{
							Logger.InfoCh("HostConfig", "(Attempt " +  attemptNumber + ") Downloaded bootstrapGameConfig of " + bootstrapConfig.bytes.Length + " bytes");
							gcRepo.SaveToLocalFile(bootstrapConfig.bytes);
							GameManager.SaveCurrentAppVersionToProfile();
						}
						else
						{
							Logger.WarnCh("HostConfig", "(Attempt " +  attemptNumber + ") LoadHostConfigCommand failed to download bootstrap config from ", Result.bootstrapGameConfig, " ", bootstrapConfig.error);
						}
					}

					break;
				}
				else
				{
					if (attemptNumber >= 1)
					{
						Logger.WarnCh("HostConfig", "(Attempt " +  attemptNumber + ") Out of retries for host config: " , url , ". ", www.error);

						bool isNotFound = false;

						// Any response header value or error text containing 403 or 404 counts as
						// not found, which uses the default host through OnConfigLoaded instead of
						// calling onError.
						foreach (var kv in www.responseHeaders) 
						{
							if (kv.Value.IndexOf ("403") >= 0 || kv.Value.IndexOf ("404") >= 0) 
							{
								isNotFound = true;
								break;
							}
						}

						if (www.error != null) 
						{
							if (www.error.IndexOf ("403") >= 0 ||
							    www.error.IndexOf ("404") >= 0) 
							{
								isNotFound = true;
							}
						}

						if (isNotFound)
						{
							OnConfigLoaded (string.Empty);
						}
						else
						{
							OnConfigLoadFailed (www.error);
						}
					}
					else
					{
						Logger.WarnCh("HostConfig", "(Attempt " +  attemptNumber + ") Error loading host config from: ", url, ". ", www.error);
					}
				}
			}
		}
	}
}
