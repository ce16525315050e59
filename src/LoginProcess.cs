/*
 * Runs the client login. Each entry point (username, device token or Game Center) resets session
 * and connection state, makes sure a server host is known and sends a login request. On success it
 * stores credentials, may show an update dialog, syncs the profile, rebuilds config and world, and
 * loads the home world. After sync it compares the Game Center and device identities; if they
 * belong to a different account, that account is fetched and LoadAccountPanel is queued. Login
 * failures end in onFailure, which sets an error code and calls onLoginFailure.
 */
using System;
using UnityEngine;
using System.Collections;
using Assets.Scripts.Utils;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using com.torvinex.network;
using UnityEngine.SocialPlatforms;

public delegate void BasicCallback();

public class LoginProcess
{
	private string 	deviceToken;
	private string  host;

	/// <summary>
	/// Set when Game Center authentication succeeds in either the login or the comparison path;
	/// this enables the device-id lookup after sync and the attach branches in OnGotIdByForCompare.
	/// </summary>
	private Boolean haveSignedInGameCenter = false;
	/// <summary>
	/// Set by the Game Center login and by the comparison attempt, so comparison authentication
	/// runs at most once per instance and never after a Game Center login.
	/// </summary>
	private Boolean haveTriedSigningInGameCenter = false;
	private Boolean isGameCenterEnabled = false;
	/// <summary>
	/// Cinta read at the start of each login, before onLoginSuccess replaces it with the server's
	/// value; the device-id lookup sends this earlier value.
	/// </summary>
	private String  cintaBeforeLogin = null;

	/// <summary>
	/// Set by StartSharedLogin to the entry point in use; OnGotIdByForCompare uses it to choose
	/// which side to attach, and it is handed to LoadAccountPanel.
	/// </summary>
	public LoginMode LoginMode;

	public delegate void onErrorDelegate(BaseResp response);
	public onErrorDelegate onLoginFailure;
	public BasicCallback OnLoginSuccess;

	/// <summary>
	/// A null or empty host makes QueryHost resolve one. GameManager's envConfig must already be
	/// loaded, because gameCenterEnabled is read from it here.
	/// </summary>
	public LoginProcess (string host = null)
	{
		this.host = host;
		isGameCenterEnabled = GameManager.instance.envConfig.gameCenterEnabled;
	}

	public void LoginToServerViaUsername (string username)
	{
		Logger.DebugCh("comms", "Login With username " + username);
		StartSharedLogin(LoginMode.Username);

		// A true result means an asynchronous host lookup started, so this call stops. The lambda
		// then re-enters with the same username once the host is stored.
		if (QueryHost(() =>  {
			LoginToServerViaUsername(username);
		})) {
			return;
		}

		ResetConnection();

		UsernameLoginCommand command = new UsernameLoginCommand(username, UniqueDevice.GetCinta(), true, SystemInfo.deviceModel, SystemInfo.deviceName, SystemInfo.operatingSystem);
		command.onError = onFailure;
		command.onSuccess = onLoginSuccess;
		command.execute();

		// Asset warm-up starts right after the request is sent and does not wait for the reply.
		GameManager.instance.GetCoroutineHelper().StartCoroutine(LoadAssets());
	}

	public void LoginToServerViaDeviceToken()
	{
		LoginToServerViaDeviceToken(UniqueDevice.Id);
	}

	public void LoginToServerViaDeviceToken(string deviceT)
	{
		Logger.DebugCh("comms", "Login With DeviceToken");
		StartSharedLogin(LoginMode.DeviceToken);
		deviceToken = deviceT;

		if (QueryHost(() =>  {
			LoginToServerViaDeviceToken(deviceT);
		})) {
			return;
		}	

		ResetConnection();

		DeviceTokenLoginCommand command = new DeviceTokenLoginCommand(deviceToken, UniqueDevice.GetCinta(), true, SystemInfo.deviceModel, SystemInfo.deviceName, SystemInfo.operatingSystem);

		EnvConfig config = GameManager.instance.envConfig;
		// When a code is required, the saved validation code goes with the login. If none is
		// saved, normal login mode is set and the game returns to the login screen without sending
		// the command.
		if (config.codeRequired) {
			string codeString = PlayerPrefs.GetString("pref.validationCode", null);

			if (codeString == null) {
				LoginSequence.SetNormalLoginMode();
				GameManager.instance.GotoLogin();
				return;
			} else {
				command.code = codeString;
			}
		}

		command.onError = onFailure;
		command.onSuccess = onLoginSuccess;
		command.execute();

		GameManager.instance.GetCoroutineHelper().StartCoroutine(LoadAssets());
	}

	public void LoginToServerViaGameCenter ()
	{
		Logger.DebugCh("comms", "Login Via GC");
		StartSharedLogin(LoginMode.GameCenter);

		if (QueryHost(() =>  {
			LoginToServerViaGameCenter();
		})) {
			return;
		}

		Analytics.TrackEvent(Analytics.GAMECENTRE_LOGIN, true);

		ResetConnection();
		haveTriedSigningInGameCenter = true;

		// The callback acts only on its first invocation; later invocations just notify
		// Achievements.
		bool authenticated = false;
		// If GameManager hands out a different request manager by the time authentication answers,
		// no Game Center login command is sent.
		RequestManager launchManager = GameManager.instance.getRequestManager();
		Social.localUser.Authenticate ((bool success) => {
			if(!authenticated){
				if(success){
					haveSignedInGameCenter = true;
					if (launchManager == GameManager.instance.getRequestManager ()) {
						GameCenterLoginCommand command = new GameCenterLoginCommand(Social.localUser.id, UniqueDevice.GetCinta(), false, SystemInfo.deviceModel, SystemInfo.deviceName, SystemInfo.operatingSystem, Social.localUser.userName);
						command.onError = onGameCenterLoginError;
						command.onSuccess = onLoginSuccess;
						command.execute();

						GameManager.instance.GetCoroutineHelper().StartCoroutine(LoadAssets());
					}
				} else {
					// Failed authentication falls back to device-token login on this instance,
					// which runs StartSharedLogin again and sets LoginMode to DeviceToken.
					LoginToServerViaDeviceToken();
				}

				authenticated = true;
			}
			Achievements.OnLoggedIn();
		});
	}

	private void StartSharedLogin(LoginMode mode)
	{
		GameManager.instance.CloseConnection();

		AnalyticsTimer.Start("Perf.LoadProfile");

		cintaBeforeLogin = UniqueDevice.GetCinta();
		Logger.DebugCh("comms", "Start Shared Login");

		SetLoadingMessage(Lang.GetString("LoggingIn"));
		
		GameManager.instance.ResetSession();
		LoginMode = mode;
	}

	/// <summary>
	/// Resolves the host in this order: the constructor value, then the cached host (copied into
	/// host even when empty), then a host config request run as a coroutine. Only the last case
	/// returns true. Its success callback re-runs the login when a non-empty host comes back; an
	/// empty result or an error goes to onLoadHostConfigError.
	/// </summary>
	private bool QueryHost(BasicCallback callback)
	{
		// LoginProcess was already constructed with a host
		if (!String.IsNullOrEmpty(host)) {
			return false;
		}

		// There is an overriden host, no need to request the config.
		host = LoadHostConfigCommand.GetCachedHost();
		if (!String.IsNullOrEmpty(host)) {
			return false;
		}

		LoadHostConfigCommand cmd = new LoadHostConfigCommand();

		cmd.onSuccess = delegate {
			if (cmd.Result != null && !String.IsNullOrEmpty(cmd.Result.host)) {
				host = cmd.Result.host;
				Logger.LogCh("comms", "Loaded host config. host = " + host);
				callback();
			} else {
				onLoadHostConfigError(cmd.ErrorMessage);
			}
		};

		cmd.onError = delegate() {
			onLoadHostConfigError(cmd.ErrorMessage);
		};

		GameManager.instance.GetCoroutineHelper().StartCoroutine(cmd.ExecuteCoroutine());

		return true;
	}

	/// <summary>
	/// Both branches store HOST_CONFIG_ERROR, with the server's text as override when present, and
	/// only the textless case marks the error major. Because lastErrorCode is set first, onFailure
	/// keeps it and does not read the null response.
	/// </summary>
	private void onLoadHostConfigError(String error)
	{
		Logger.LogCh("comms", "Host config load error: " + error);

		if(String.IsNullOrEmpty(error)){
			GameManager.lastErrorMajor = true;
			GameManager.lastErrorCode = ErrorCodeDetails.CreateDetails(ErrorCode.HOST_CONFIG_ERROR);;
		}
		else{
			ErrorCodeDetails hostConfigErr = ErrorCodeDetails.CreateDetails(ErrorCode.HOST_CONFIG_ERROR);;
			hostConfigErr.SetOverrideText(error);
			GameManager.lastErrorCode = hostConfigErr;
		}

		onFailure(null);
	}


	/// <summary>
	/// NOT_FOUND means no account exists for this Game Center id, so login falls back to the device
	/// token; any other status is treated as a failure.
	/// </summary>
	private void onGameCenterLoginError(BaseResp baseResponse)
	{
		if (baseResponse.status == ReqRepStatus.NOT_FOUND) {
			Logger.DebugCh("comms", "GC Not Found");
			LoginToServerViaDeviceToken();
		} else {
			Logger.DebugCh("comms", "GC Error");
			onFailure(baseResponse);
		}
	}

	/// <summary>
	/// Stores the clide, the ticket, the host used and the server's cinta, then calls
	/// OnLoginSuccess. If remote version info exists, the load timer is cancelled. A non-forced
	/// upgrade then loads the profile only if the player ignores the soft update dialog, and a
	/// forced upgrade loads nothing here.
	/// </summary>
	private void onLoginSuccess(BaseResp baseResponse){
		Logger.DebugCh("comms", "onLoginSuccess");

		RespLogin loginRes = baseResponse.respLogin;
		GameManager.instance.clide = loginRes.clide;
		GameManager.instance.updateAuthenticationToken(loginRes.authenticationTicket);
		GameManager.instance.envConfig.socket.host = host;

		UniqueDevice.SetCinta(loginRes.cinta);
		Analytics.OnLoggedIn();

		if (this.OnLoginSuccess != null) {
			this.OnLoginSuccess();
		}

		if (GameManager.instance.remoteVersionInfo != null) {
			AnalyticsTimer.Cancel("Perf.LoadProfile");

			if (!GameManager.instance.remoteVersionInfo.forcedUpgrade) {
				RemoveLoadingPanel();
				ShowSoftUpdatePanel(delegate()
				                    {
					LoadProfile();
				});
			}
		} else {
			LoadProfile();
		}
		
	}

	
	private void LoadProfile(){
		Analytics.TrackEvent(Analytics.PROFILE_LOGIN, true);

		SetLoadingMessage(Lang.GetString("LoadingProfile"));
		SyncProfileCommand command = new SyncProfileCommand();
		command.onSuccess = onSyncProfile;
		command.onError = onSyncProfileFailure;
		command.execute();
	}

	private void onSyncProfileFailure(BaseResp response){
		// waitingTime is in milliseconds and is truncated to whole seconds: 90500 becomes a
		// 90-second span for the UnderAttack text. That text is used both as the error override
		// and as the response's errorMessage.
		if (response.respSyncProfile != null && response.respSyncProfile.waitingTime>0) {
			Analytics.TrackEvent(Analytics.UNDER_ATTACK_EVENT);

			string timeLeftMessage = DateUtils.CreateFriendlyTimeSpanString(new TimeSpan(0,0,(int)(response.respSyncProfile.waitingTime / 1000)), false);
			string translated = Lang.GetString("UnderAttack", new Dictionary<string, string>{ {"timeleft", timeLeftMessage} });
			ErrorCodeDetails underAttackError = ErrorCodeDetails.CreateDetails(ErrorCode.UNDER_ATTACK);
			underAttackError.SetOverrideText(translated);
			GameManager.lastErrorCode = underAttackError;
			response.errorMessage = translated;
			onFailure(response);
		} else {
			Analytics.TrackEvent(Analytics.LOGIN_FAIL_EVENT);
			onFailure(response);
		}
	}

	private void onSyncProfile(BaseResp baseResponse){
		RespSyncProfile sync = baseResponse.respSyncProfile;

		ServerTime.GetInstance().SetCurrentTime(sync.serverTime);
		FeedCollection feedCollection = GameManager.instance.FeedCollection;
		// The feed is emptied here and refilled from the history and live notifications at the end
		// of this method.
		feedCollection.Clear();

		Logger.DebugCh("comms", "onSyncProfile waiting time " + sync.waitingTime);
		
		Analytics.TrackEvent(Analytics.CONFIG_LOGIN, true);
		
		PlayerStateTO playerStateTO = sync.playerState;

		
		// A shipped config is base64 text of compressed protobuf. It is decoded, decompressed,
		// parsed and installed, and the decompressed bytes are cached locally; without it,
		// GameManager's current config is left as is.
		if (sync.gameContent != null) {
			Logger.DebugCh("comms", "Reloading config");

			DateTime dateB = System.DateTime.Now;

			byte[] compressedConfig = Convert.FromBase64String (sync.gameContent.rawGameConfig);
			byte[] decompressed = Compression.Decompress (compressedConfig);

			ProtobufExternalizer externalizer = new ProtobufExternalizer ();
			GameConfigTo gameconfigTO = externalizer.Parse<GameConfigTo>(decompressed);

			GameConfig gameconfig = new GameConfig (gameconfigTO);
			GameManager.instance.SetGameConfig(gameconfig);

			GameManager.instance.CacheGameConfigToLocal(decompressed);

			DateTime dateA = System.DateTime.Now;
			Logger.DebugCh("comms", "Reloading config took" , (int)(dateA - dateB).TotalMilliseconds);
		} else {
			Logger.DebugCh("comms", "Config missing");
		}
		
		// The synced player state builds a canvas-mode world whose owner profile becomes the
		// game's profile; its clide is also saved to PlayerPrefs.
		GameWorld w = new GameWorld (WorldSetup.FromTransferObject (sync.playerState, TileWorldMode.Canvas));
		w.PopulateFromTransferObject (sync.playerState);
		
		UserProfile profile = w.ownersProfile;

		GameManager.instance.profile = profile;

		PlayerPrefs.SetString(Constants.PREF_CACHED_CLIDE, profile.clide);


		BattleRecoverer.GetInstance ().ProcessSyncedProfile (sync.playerState);
		
		Analytics.FirstTimeUserAnalytics();
		
		Analytics.TrackEvent(Analytics.TUTORIAL_ABGROUP_PREFIX + profile.tutorialABGroup, true);
		Analytics.TrackEvent(Analytics.NODE_ABGROUP_PREFIX + profile.nodeABGroup, true);
		
		if (profile.IsAdmin ()) {
			JBConsoleLogger.StartConsole();
		}
		
		GlobalSettings settings = GameManager.instance.gameConfig.globalSettings;
		// The loader receives the player's clide only when clideInStreamDownload is positive;
		// otherwise it receives null.
		StreamingContentLoader.Init(settings.clideInStreamDownload > 0 ? profile.clide : null);
		
		// The world map coroutine shows its message and then yields a frame, so every step below
		// runs before the home-world transition starts.
		ProfileLoadedNotNeedNaming();
		
		GameManager.instance.profile.synchronizeDefendedBattles(playerStateTO.battleResults);
		Analytics.TrackRetention();
		Analytics.TrackEvent("LoggedIn");
		Notifications.Invalidate();
		
		// Comparison authentication runs only when Game Center is enabled and has not yet been
		// tried. The device-id lookup runs only if Game Center is already signed in by now. Both
		// answers go to OnGotIdByForCompare.
		TryLoginToGameCenterForComparisonIfRequired();
		LoadDeviceIdForComparisonIfRequired();
		feedCollection.AddHistoryFeed(sync.historicNotifications, true);
		feedCollection.AddLiveFeed(baseResponse.notifications, true);

		GameManager.instance.AuditChangeManager.StartPolling();
		FacebookHandler.GetInstance().RefreshFriendProgress();
		SyncMissingTokenRewards();
	}

	private void SyncMissingTokenRewards() {

		// This is a work around to fix a missing token reward bug

		UserProfile profile = GameManager.instance.profile;
		// A completed node whose reward token is set but missing from the profile gets the token
		// added locally and a refresh command for that node.
		foreach (NodeTemplate template in GameManager.instance.gameConfig.nodes) {
			bool completed = profile.NodeProgression.HasCompletedNode(template.id);
			
			if (completed) {
				string rewardToken = template.rewardTokenId;
				if (!String.IsNullOrEmpty(rewardToken) && !profile.HasRewardToken(rewardToken)) {
					profile.AddRewardToken(rewardToken);
					new RefreshNodeRewardCommand(template.id).execute();
				}
			}
		}
	}
	
	private void ProfileLoadedNotNeedNaming(){
		GameManager.instance.GetCoroutineHelper().StartCoroutine(LoadWorldMap());
	}
	
	/// <summary>
	/// Yields one frame after setting the message before going to the home world; the timer started
	/// in StartSharedLogin ends in the transition callback.
	/// </summary>
	IEnumerator LoadWorldMap ()
	{
		SetLoadingMessage(Lang.GetString("LoadingHomeworld"));
		yield return null;
		GameManager.instance.GotoHomeWorld(TransitionType.Instant, delegate {
			AnalyticsTimer.End("Perf.LoadProfile");
		});
	}

	/// <summary>
	/// Spreads start-up work across frames: the sound engine initializes after one frame, and
	/// sprite preloading follows a frame later.
	/// </summary>
	IEnumerator LoadAssets ()
	{
		yield return null;
		//Not really assets, but does make it load here
		SoundEngine.EnsureInitialized();
		yield return null;
		SpritesLibrary.PreloadSpriteCollection();
	}

	// Logs into game centre so if different accounts registered can popup choice to user
	void TryLoginToGameCenterForComparisonIfRequired()
	{
		if( isGameCenterEnabled && !haveTriedSigningInGameCenter)
		{
			Logger.DebugCh("comms", "Try GC Login comparsion");
			haveTriedSigningInGameCenter = true;
			
			bool authencated = false;
			RequestManager launchManager = GameManager.instance.getRequestManager();
			Social.localUser.Authenticate ((bool success) => {
				// Only a first successful callback signs in and asks for the identity behind the
				// Game Center id. The flag is set on every callback, so later ones take the else
				// branch and the session continues unchanged.
				if(success && !authencated){
					Debug.Log("Game Center Authenticated: Welcome " + Social.localUser.userName);
					haveSignedInGameCenter = true;
					if (launchManager == GameManager.instance.getRequestManager()) {
						GetIdByGameCenterCommand command = new GetIdByGameCenterCommand(Social.localUser.id);
						command.onSuccess = OnGotIdByForCompare;
						command.onError = OnGetIdByGameCenterCommandError;
						command.execute();
					}
				} else {
					Debug.Log("Failed to authenticate game center. continue as normal");
				}
				
				authencated = true;
				Achievements.OnLoggedIn();
			});
		}
	}

	// Fetches server record of device id for comparison later
	private void LoadDeviceIdForComparisonIfRequired()
	{
		if(haveSignedInGameCenter)
		{
			// Sends the device id together with the cinta captured before this login replaced it.
			GetIdByDeviceTokenCommand command = new GetIdByDeviceTokenCommand(UniqueDevice.Id, cintaBeforeLogin);
			command.onSuccess = OnGotIdByForCompare;
			command.onError = OnGetIdByDeviceTokenCommandError;
			command.execute();
		}
	}

	private void OnGetIdByDeviceTokenCommandError(BaseResp response)
	{
		if (response != null) {
			Logger.WarnCh("comms", "OnGetIdByDeviceTokenCommandError [" + response.errorCode + "]  " + response.errorMessage);
		} else {
			Logger.WarnCh("comms", "OnGetIdByDeviceTokenCommandError");
		}
	}

	private void OnGetIdByGameCenterCommandError(BaseResp response)
	{
		if (response != null) {
			Logger.WarnCh("comms", "OnGetIdByGameCenterCommandError [" + response.errorCode + "]  " + response.errorMessage);
		} else {
			Logger.WarnCh("comms", "OnGetIdByGameCenterCommandError");
		}
	}

	/// <summary>
	/// Handles both identity lookups. An empty identity means that credential has no account: after
	/// a device-token login the Game Center id is attached, and after a Game Center login the
	/// device is attached. A matching clide needs nothing. A different clide loads that account,
	/// but only once per GameManager because of AlreadyCheckedOtherAccount.
	/// </summary>
	private void OnGotIdByForCompare(BaseResp baseResponse)
	{
		if (baseResponse.respGetIdentity != null){
			IdentityTO uid = baseResponse.respGetIdentity.uid;
			Logger.DebugCh("comms", "GotIDForCompare", uid);
			if(uid == null || String.IsNullOrEmpty(uid.clide)){
				if ( LoginMode == LoginMode.DeviceToken && haveSignedInGameCenter) {
					Debug.Log("attach to game center id");
					AttachGameCenterCommand attachGameCenterCommand = new AttachGameCenterCommand(Social.localUser.id, UniqueDevice.Id, UniqueDevice.GetCinta(), Social.localUser.userName);
					attachGameCenterCommand.onSuccess = OnGameCenterAccountAttached;
					attachGameCenterCommand.onError = OnAttachGameCenterCommandError;
					attachGameCenterCommand.execute();
				}else if ( LoginMode == LoginMode.GameCenter && haveSignedInGameCenter) {
					AttachDeviceGameCenter();
				}
			}
			else {
				if(uid.clide == GameManager.instance.clide){
					Debug.Log("User logged back into game.");
					// Still logged in as gc device, stay in rucent game
				}
				else if(!GameManager.instance.AlreadyCheckedOtherAccount){
					GameManager.instance.AlreadyCheckedOtherAccount = true;
					LoadOtherAccountForGC(uid.clide);
				}
			}
		} else if (LoginMode == LoginMode.GameCenter) {
			AttachDeviceGameCenter();
		}
	}
	
	private void OnAttachGameCenterCommandError(BaseResp response)
	{
		if (response != null) {
			Logger.WarnCh("comms", "OnAttachGameCenterCommandError [" + response.errorCode + "]  " + response.errorMessage);
		} else {
			Logger.WarnCh("comms", "OnAttachGameCenterCommandError");
		}
	}

	public void LoadOtherAccountForGC(string otherClide)
	{
		GetProfileCommand profile = new GetProfileCommand(otherClide);
		profile.onSuccess = OnOtherGCProfileLoadSuccess;
		profile.onError = OnOtherGCProfileLoadError;
		profile.execute();
	}

	void OnOtherGCProfileLoadError(BaseResp response)
	{
		Logger.Log("OnOtherGCProfileLoadError ", response);
	}

	/// <summary>
	/// The other account's state is built into a separate world only to read its command-center
	/// level. The prompt is deferred through RegisterCanvasCallback and receives this instance's
	/// mode and host, so a swap logs in against the same host.
	/// </summary>
	void OnOtherGCProfileLoadSuccess(BaseResp response)
	{
		PlayerStateTO remoteProfile = response.respGetProfile.playerState;

		GameWorld w = new GameWorld (WorldSetup.FromTransferObject (remoteProfile, TileWorldMode.Canvas));
		w.PopulateFromTransferObject (remoteProfile);

		int currentCastleLevel = GameManager.instance.profile.world.tilemap.GetCommandCenterLevel();
		int otherCastlelevel = w.tilemap.GetCommandCenterLevel();

		Logger.Log("Loaded other account, levels conflicting, queueing to ask user when possible.");

		GameManager.instance.profile.RegisterCanvasCallback(delegate() 
		{
			LoadAccountPanel panel = LoadAccountPanel.AddToRootUI();
			panel.SetFields(currentCastleLevel, otherCastlelevel, LoginMode, this.host);
		});
	}



	/// <summary>
	/// Starts a new login with the opposite method on the given host; any failure returns to the
	/// login screen. When switching to Game Center, OnLoginSuccess attaches the device once the
	/// login reply arrives, before the profile loads.
	/// </summary>
	public static void LoadUsingOtherAccount(LoginMode currentMode, string host)
	{
		LoginProcess loginProcess = new LoginProcess(host);
		loginProcess.onLoginFailure = delegate (BaseResp response) {
			GameManager.instance.GotoLogin();
		};

		if (currentMode == LoginMode.GameCenter) { // currently using game center, switch to device token
			loginProcess.LoginToServerViaDeviceToken();
		} else { // currently using device token, switch to game center
			loginProcess.OnLoginSuccess = OnOtherAccountGameCenterLoginSuccess;
			loginProcess.LoginToServerViaGameCenter();
		}
	}

	private static void OnOtherAccountGameCenterLoginSuccess()
	{
		AttachDeviceGameCenter();
	}

	/// <summary>
	/// Sends the current cinta, the Game Center id, the device id and device details; no callbacks
	/// are set, so the outcome is not handled here.
	/// </summary>
	private static void AttachDeviceGameCenter()
	{
		Debug.Log("attach to device to game center " + Social.localUser.id);
		AttachDeviceCintaTokenCommand attachDeviceCintaCommand = new AttachDeviceCintaTokenCommand(UniqueDevice.GetCinta(), Social.localUser.id, null, UniqueDevice.Id);
		attachDeviceCintaCommand.deviceModel = SystemInfo.deviceModel;
		attachDeviceCintaCommand.deviceName = SystemInfo.deviceName;
		attachDeviceCintaCommand.os = SystemInfo.operatingSystem;
		attachDeviceCintaCommand.execute();
	}


	/// <summary>
	/// The socket host is overwritten only when a host is known. If a request manager exists, it
	/// reconnects and the stored authentication token is cleared before the login command runs.
	/// </summary>
	private void ResetConnection ()
	{
		GameManager.instance.CloseConnection();

		if (host != null) {
			SocketConfiguration config = GameManager.instance.GetSocketConfiguration();
			config.host = host;
		}

		RequestManager req = GameManager.instance.getRequestManager();
		if(req != null){
			req.reconnect();
			GameManager.instance.updateAuthenticationToken(null);
		}

	}

	/// <summary>
	/// Hides the loading panel and closes the connection before calling onLoginFailure, if it is
	/// set. With no earlier error code, NOT_FOUND maps to NOT_FOUND and any other status maps to
	/// RPC_ERROR_LOGIN.
	/// </summary>
	private void onFailure(BaseResp baseResponse)
	{
		Logger.DebugCh("comms", "error response");
		RemoveLoadingPanel();

		// Show error on error page, but don't override error code that came from server.
		if(GameManager.lastErrorCode == null) {
			if (baseResponse.status == ReqRepStatus.NOT_FOUND) {
				Logger.ErrorCh("comms", ErrorCode.NOT_FOUND, "User Identity Not Found");
				GameManager.lastErrorCode = ErrorCodeDetails.CreateDetails(ErrorCode.NOT_FOUND);
			} else {
				GameManager.lastErrorCode = ErrorCodeDetails.CreateDetails(ErrorCode.RPC_ERROR_LOGIN);
			}
		}

		GameManager.instance.CloseConnection();
		if (onLoginFailure != null)
			onLoginFailure(baseResponse);
	}
	
	private void OnGameCenterAccountAttached(BaseResp baseResponse){
		Debug.Log("game center " + Social.localUser.userName + " is attached");
	}

	private void SetLoadingMessage(string text)
	{
		LoadingPanel.Show(text);
	}
	
	private void RemoveLoadingPanel()
	{
		LoadingPanel.Hide();
	}
	
	/// <summary>
	/// One dictionary serves both messages: version first holds the remote latest version, or ???
	/// when missing, and then the installed version. Upgrade opens the upgrade URL and quits;
	/// ignoring runs onCancel when it is given.
	/// </summary>
	public static void ShowSoftUpdatePanel(BasicCallback onCancel)
	{
		string version = GameManager.instance.remoteVersionInfo.latestVersion != null ? GameManager.instance.remoteVersionInfo.latestVersion : "???";
		
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters["version"] = version;
		string newVersionMessage = Lang.GetString("NewVersionMessage", parameters);
		parameters["version"] = GameManager.instance.versionInfo.version;

		string currentVersionMessage = Lang.GetString("YourVersionMessage", parameters);
		
		BasicDialog.Show(newVersionMessage + "\n[999999]" + currentVersionMessage,
		                 Lang.GetString("UpgradeDialogButtonText"),
		                 Lang.GetString("IgnoreUpgradeDialogButtonText"),
		                 delegate(Boolean ok) {
			if (ok) {
				LoginProcess.GoToUpgradeURL();
			} else if (onCancel != null) {
				onCancel();
			}
		});
	}

	/// <summary>
	/// Only an ok result acts, opening the upgrade URL and quitting.
	/// </summary>
	public static void ShowForceUpgrade()
	{
		string version = GameManager.instance.remoteVersionInfo.latestVersion != null ? GameManager.instance.remoteVersionInfo.latestVersion : "???";
		
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters["version"] = version;

		string newVersionMessage = Lang.GetString("NewVersionMessage", parameters);
		string mustUpgradeMessage = Lang.GetString("MustUpgradeMessage", parameters);

		BasicDialog.Show(newVersionMessage + "\n[999999]" + mustUpgradeMessage,
		                 Lang.GetString("UpgradeDialogButtonText"),
		                 delegate(Boolean ok) {
			if (ok) {
				LoginProcess.GoToUpgradeURL();
			}
		});
	}


	/// <summary>
	/// Opens the Android upgrade URL only when remote version info exists, then quits in every
	/// case.
	/// </summary>
	public static void GoToUpgradeURL()
	{
		com.torvinex.network.proto.VersionInfoTO info = GameManager.instance.remoteVersionInfo;

		if (info != null) {
			Logger.Info("androidUpgradeUrl = " + info.androidUpgradeUrl);
			Application.OpenURL(info.androidUpgradeUrl);
		}

		Application.Quit();
	}
}
