/*
 * Drives a developer login screen: Start restores the saved username and server choice, shows
 * build and device details, and fills a server popup whose names are kept index-aligned with a
 * parallel list of host paths. The host actually used comes from the editable host input when one
 * is wired up, otherwise from the popup entry, and picking an entry copies its path into that
 * input. Login saves the choices to PlayerPrefs, asks twice before a production host, then starts
 * either a device-identity login or a username login, with SSL chosen by a host pattern. A
 * separate path downloads another player's village over HTTP and shows it with comms mocked and
 * editor mode on.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using proto = com.torvinex.panda.proto;
using com.torvinex.network;
using UnityEngine;

public class DevLogin : MonoBehaviour
{
	public UILabel versionLabel;
	public UILabel messageLabel;
	public UILabel usernameLabel;
	public UIPopupList serverSelection;
	public UIButton loginButton;
	public UICheckbox DebugModeCheckbox;
	public UICheckbox OutOfSyncToleranceCheckbox;
	public UILabel tutorialLabel;
	public UILabel mapNodesLabel;
	public UIInput HostInput;  // replaces serverSelection popup in new UI

	VersionInfo versionInfo;
	/// <summary>
	/// Host paths in the same order as the popup items; GetSelectedServerHostInList looks them up
	/// by the popup index, so an entry added to one list must be added to the other at the same
	/// position.
	/// </summary>
	List<string> serverPaths;

	void Start()
	{
		// Runs first so mocked comms, disabled requirement checks and editor mode left over from
		// an earlier village view do not carry into the next login.
		ResetDebugFeatures();
		transform.localPosition += new Vector3(0, 0, 50.0f);

		// Empty when no username has been saved, and OnLoginClicked does nothing until a name is
		// typed.
		usernameLabel.text = PlayerPrefs.GetString("pref.dev.username", string.Empty);

		versionInfo = LoadVersionConfigCommand.LoadLocalVersionInfo();
		if (versionInfo.version != null)
			versionLabel.text = versionInfo.version + "[999999]" + " @ " + versionInfo.gitCommit;
		else
			versionLabel.text = "Unknown app version";

		messageLabel.text = string.Empty;

		DebugModeCheckbox.isChecked = GameManager.instance.IsDebugUser();
		OutOfSyncToleranceCheckbox.isChecked = GameManager.instance.outOfSyncTolerable;
		// The selection handler is attached after InitServerList restores the saved server, and
		// InitServerList fills the host input itself.
		InitServerList();
		serverSelection.onSelectionChange = OnSelectionChange;
		SetMessageLabelText();
	}

	void SetMessageLabelText()
	{
		string text = "";
		text += "Cinta: " + UniqueDevice.GetCinta() + "\n";
		text += "Bundle: " + AntiHackUtils.GetBundleId() + "\n";
		
		var safeEnvConfig = GameManager.safeEnvConfig;
		// The host line is added only when an environment config exists; the cinta and bundle
		// lines are always shown.
		if (safeEnvConfig != null)
		{
			text += "Host: " + safeEnvConfig.hostConfig;
		}
		
		messageLabel.text = text;
	}

	/// <summary>
	/// Turns off the three debug switches that EnterVillageViewMode and ViewPlayerVillage turn on.
	/// </summary>
	private void ResetDebugFeatures()
	{
		GameManager.instance.mockedComms = false;
		RequirementChecker.ToggleDebugDisable(false);
		GameManager.instance.editorMode = false;
	}

	void InitServerList()
	{
		var servers = new List<string>();

		serverPaths = new List<string>();

        servers.Add("Integration");
        serverPaths.Add("gw-int-panda.devservers.example");

        servers.Add("Staging");
        serverPaths.Add("gw-staging-panda.devservers.example");

        servers.Add("Bubbles");
        serverPaths.Add("gw-bubbles-panda.devservers.example");

        servers.Add("Sponge");
        serverPaths.Add("gw-sponge-panda.devservers.example");

        servers.Add("Brick");
        serverPaths.Add("gw-brick-panda.devservers.example");

        servers.Add("Review");
        serverPaths.Add("gw-review-panda.devservers.example");
		
        servers.Add("Sandbox");
        serverPaths.Add("gw-sandbox-panda.devservers.example");

		servers.Add("PreProd");
		serverPaths.Add("gw-preprod-panda.devservers.example");
        servers.Add("Production");
        serverPaths.Add("siege-socket.liveservers.example");

        serverSelection.items = servers;

        // Falls back to the first entry, Integration, when no server has been saved.
        serverSelection.selection = PlayerPrefs.GetString("pref.dev.server", servers[0]);

	    UpdateHostInputFromList();
	}

	void OnSelectionChange(string item)
	{
        UpdateHostInputFromList();
	}

    void UpdateHostInputFromList()
    {
        // HostInput is optional; without it the popup alone decides the host.
        if (HostInput)
 	    {
            // Set UI Input to actual IP
	        HostInput.text = GetSelectedServerHostInList();
 	    }
    }

	public void OnLoginClicked()
	{
        // The environment is set from the resolved host before the username check, so it changes
        // even when the click does nothing else.
        UniqueDevice.environment = GetSelectedServerHost();

		if (usernameLabel.text.Length > 0)
		{
            GameManager.instance.SetDebugUser(DebugModeCheckbox.isChecked);
            GameManager.instance.outOfSyncTolerable = OutOfSyncToleranceCheckbox.isChecked;

            PlayerPrefs.SetString("pref.dev.username", usernameLabel.text);
            // The popup name is saved, not the host input text, so a hand-typed host is replaced
            // by the list path on the next Start.
            PlayerPrefs.SetString("pref.dev.server", serverSelection.selection);
            PlayerPrefs.Save();

			// The check uses the resolved host, so a production host typed into the host input
			// also triggers both confirmations.
			if(IsSelectedServerProduction())
			{
				BasicDialog.Show("Are you sure you want to log into production?", "OK", "No", LogIntoProdSure);
			}
			else
			{
				LoginToServer();
			}
		}
	}

    private bool IsSelectedServerProduction()
    {
        return (GetSelectedServerHost() == "siege-socket.liveservers.example"
                || GetSelectedServerHost() == "prod-china-socket.devservers.example");
    }

	/// <summary>
	/// First of two confirmations; only OK opens the second, and only OK on the second reaches
	/// LoginToServer.
	/// </summary>
	private void LogIntoProdSure(bool clickedok)
	{
		if(clickedok)
		{
			BasicDialog.Show("Are you really really really sure you want to log into production?", "Definitely", "No", LogIntoProdDoubleSure);
		}
	}

	private void LogIntoProdDoubleSure(bool clickedok)
	{
		if(clickedok)
		{
			LoginToServer();
		}
	}

	void LoginToServer()
	{
		var ipaddr = GetSelectedServerHost();

		// The literal username "device" logs in with the device identity strategy instead of by
		// name.
		if (usernameLabel.text == "device")
		{
			var strategies = new List<LoginStrategy> { new CintaLoginStrategy() };
            var login = new LoginProcessAllInOne(strategies, ipaddr, ShouldUseSSL());
			login.onLoginFailure = onFailure;
			login.StartLogin();
		}
		else
		{
            var userlogin = new LoginProcessUserName(ipaddr, ShouldUseSSL());
			userlogin.onLoginFailure = onFailure;
			userlogin.Login(usernameLabel.text);
		}
	}

	/// <summary>
	/// A host matching the pattern connects without SSL and any other host uses SSL; for example
	/// "localhost" matches, so this returns false.
	/// </summary>
	bool ShouldUseSSL()
    {
		// Regular expression to identify localhost, any subdomain of the ldn or soho dev domains
		// and any IP-addresses on the form 10.0.1.* or 127.0.0.1, i.e local network I.E.
		const string pattern = @"^(localhost|.*\.ldn\.devservers\.example|.*\.soho\.devservers\.example|127.0.0.1|10.0.1.\d+|gw.bubbles-panda.devservers.example)$";
		var doNotUseSSL = Regex.IsMatch(GetSelectedServerHost(), pattern);

		var useSSL = !doNotUseSSL;

		Logger.Debug("Should use ssl? ",GetSelectedServerHost(), useSSL);
		return useSSL;
    }

	string GetSelectedServerName()
    {
        return serverSelection.selection;
    }

    // replaces serverSelection.selection
	string GetSelectedServerHost()
    {
	    // When a host input exists its text wins over the popup, even if it was edited by hand.
	    if (HostInput)
	    {
	        return HostInput.text;
	    }

	    return GetSelectedServerHostInList();
	}

    string GetSelectedServerHostInList()
    {
        // For example, selecting "Staging" gives index 1 in the items, so the second path is
        // returned.
        var itemindex = serverSelection.items.IndexOf(serverSelection.selection);

	    return serverPaths[itemindex];
    }

	void onFailure(proto.BaseResp response)
	{
		PandaErrorHandling.ShowLoginFailure(response);
	}

	void SetLoadingMessage(string text)
	{
		LoadingPanel.Show(text, null, false);
	}

	void RemoveLoadingPanel()
	{
		LoadingPanel.Hide();
	}

	/// <summary>
	/// Builds a player account URL on port 8024 from the host and username, each with one leading
	/// "v" stripped; the username "vplayer" becomes "player".
	/// </summary>
	void EnterVillageViewMode()
	{
		string hostname = GetSelectedServerHost();
		// Remove "v" in name or ip
		if (hostname.StartsWith("v"))
			hostname = hostname.Substring(1);

		string username = usernameLabel.text;
		// Remove prepended v in username
		if (username.StartsWith("v"))
			username = username.Substring(1);

		var url = "http://" + hostname + ":8024/v1/player/account/" + username;
		Debug.Log(url);
		SetLoadingMessage("Loading Homeworld");
		// Comms are mocked before the download, so the viewed base cannot send real game actions;
		// editor mode is turned on once the village has arrived.
		GameManager.instance.mockedComms = true;
		// The coroutine runs on this component and hands ViewPlayerVillage either the downloaded
		// bytes or null.
		StartCoroutine(LoadViewingAccount(url, ViewPlayerVillage));
	}

	/// <summary>
	/// Receives null when the download fails; the loading panel is then removed and view mode undone.
	/// </summary>
	void ViewPlayerVillage(byte[] data)
	{
		if (data == null)
		{
			GameManager.instance.mockedComms = false;
			RemoveLoadingPanel();
			return;
		}
		// Editor mode is switched on only here, after data arrived, so a failed download leaves it
		// off.
		GameManager.instance.gameConfig.SetEditorMode(true);
		Debug.Log("viewing village");
		// process data into game profile
		var transfer = new ProtobufExternalizer(new PersistenceSerializer()).Parse<proto.PlayerStateTO>(data);

        // Create a new active world with global settings
        GameManager.instance.activeWorld = new GameWorld(WorldSetup.FromTransferObject(transfer, TileWorldMode.Canvas));
        // A blank profile holds the world only briefly; the owner profile built by
        // PopulateFromTransferObject then replaces it as the main profile.
        GameManager.instance.profile = new UserProfile();

        // initialize it
		GameManager.instance.activeWorld.PopulateFromTransferObject(transfer, false);
		// get it
		var activeProfile = GameManager.instance.activeWorld.ownersProfile;
        // assign the world to the main profile to show it on screen
        GameManager.instance.profile.world = GameManager.instance.activeWorld;
        // revert main profile
		GameManager.instance.profile = activeProfile;
        // make sure the settings are applied to the underlying settings structure
        GameManager.instance.ApplySettings(activeProfile.Settings);
		// go to world view
        GameManager.instance.GotoHomeWorld(TransitionType.Bamboo);
	}

	/// <summary>
	/// Waits on the WWW download, then passes null on any error or the raw bytes on success; a null
	/// handler means the result is dropped.
	/// </summary>
	IEnumerator LoadViewingAccount(string url, Action<byte[]> completionHandler)
	{
		Debug.Log("start village loading");
        var www = new WWW(url);
        // Wait for download to complete
        yield return www;

        if (www.error != null)
        {
            Debug.Log("Error attempting to load village: " + www.error);
            if (completionHandler != null)
                completionHandler(null);
        }
        else
        {
			if (completionHandler != null)
				completionHandler(www.bytes);
        }
	}

	/// <summary>
	/// int.TryParse writes 0 when the text is not a number, so a non-numeric label sets the group
	/// to 0 rather than keeping its old value.
	/// </summary>
	void OverrideProfileSettings(UserProfile profile)
	{
		if (tutorialLabel != null)
		{
			Debug.Log("parsing tutorialABGroup from label: " + tutorialLabel.text);
			int.TryParse(tutorialLabel.text,out profile.tutorialABGroup);
			Debug.Log("Got " + profile.tutorialABGroup);
		}

		if (mapNodesLabel != null)
		{
			int.TryParse(mapNodesLabel.text, out profile.nodeABGroup);
		}
	}

	public void OnViewPlayerClicked()
	{
		EnterVillageViewMode();
	}

	public void OnNormalLoginClicked()
	{
		// Switches the login sequence to normal mode before leaving this screen for the regular
		// login.
		LoginSequence.SetNormalLoginMode();
		GameManager.instance.GotoLogin();
	}
}
