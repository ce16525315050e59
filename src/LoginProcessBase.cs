/*
 * Runs the client side of login once a subclass's login command has succeeded. OnStartLogin clears
 * the previous session, OnLoggedIn stores the returned cinta and then either loads the profile or
 * first offers an optional upgrade, and LoadProfile sends a profile sync. The sync reply rebuilds
 * the game config, locale, world and profile, then starts a coroutine that can repair invalid
 * building positions before moving to the home world. Every failure path ends in onFailure, which
 * settles GameManager.lastErrorCode, closes the connection and raises onLoginFailure. Host and
 * useSsl, set by subclasses, are applied whenever the connection is reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Assets.Scripts.Utils;
using com.torvinex.network;
using com.torvinex.network.proto;
using com.torvinex.panda.proto;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

public abstract class LoginProcessBase
{
	/// <summary>
	/// Raised from onFailure with the failing response, which is null when no response arrived.
	/// </summary>
	public RpcCommand.onErrorDelegate onLoginFailure;

	/// <summary>
	/// Invoked from OnLoggedIn before the profile sync is sent, so listeners run before any profile
	/// exists.
	/// </summary>
	public Action onLoginSuccess;

	protected string host;

	/// <summary>
	/// Nullable so a subclass can leave the socket's current SSL setting untouched; only a value is
	/// applied, both in ResetConnection and after login.
	/// </summary>
	protected bool? useSsl;

	protected bool loadConfigFailed;

	protected LoginProcessBase()
	{
	}

	/// <summary>
	/// Called when a login attempt starts, so no session state from an earlier attempt carries
	/// over; the config diff is refreshed with handleRestart false.
	/// </summary>
	protected void OnStartLogin()
	{
		GameManager.instance.ResetSession();
		GameManager.instance.RefreshGameConfigDiff(handleRestart: false);
	}

	protected void OnLoggedIn(string cinta)
	{
		AddLoadingProgress(0.1f);
		UniqueDevice.SetCinta(cinta);
		Analytics.OnLoggedIn();
		Achievements.OnLoggedIn();
		if (onLoginSuccess != null)
		{
			onLoginSuccess();
		}
		// With version info present, the load timer is cancelled. A soft upgrade hides the loading
		// panel and runs LoadProfile only if the player declines the dialog. A forced upgrade
		// loads nothing here. Without version info the profile loads at once.
		if (GameManager.instance.remoteVersionInfo != null)
		{
			AnalyticsTimer.Cancel("Perf.LoadProfile");
			if (!GameManager.instance.remoteVersionInfo.forcedUpgrade)
			{
				RemoveLoadingPanel();
				ShowSoftUpdatePanel(LoadProfile);
			}
		}
		else
		{
			LoadProfile();
		}
	}

	protected void LoadProfile()
	{
		Analytics.TrackEvent(Analytics.PROFILE_LOGIN);
		SetLoadingMessage(Lang.GetString("LoadingProfile"));
		string selectedLocaleKey = Lang.GetSelectedLocaleKey();
		string selectedLocaleVersion = Lang.GetSelectedLocaleVersion();
		SyncProfileCommand syncProfileCommand = new SyncProfileCommand(selectedLocaleKey, selectedLocaleVersion);
		// When CommsTestUnderAttack is set, even a successful sync goes to the failure handler, so
		// the under-attack path runs.
		syncProfileCommand.onSuccess = ((!Constants.CommsTestUnderAttack) ? new RpcCommand.onSuccessDelegate(onSyncProfile) : new RpcCommand.onSuccessDelegate(onSyncProfileFailure));
		syncProfileCommand.onError = onSyncProfileFailure;
		syncProfileCommand.execute();
	}

	private void onSyncProfileFailure(BaseResp response)
	{
		// A positive waitingTime in the sync reply is handled as the server being under attack;
		// any other failure is logged as a plain login failure.
		if (Constants.CommsTestUnderAttack || (response.respSyncProfile != null && response.respSyncProfile.waitingTime > 0))
		{
			if (Constants.CommsTestUnderAttack)
			{
				response.respSyncProfile.waitingTime = 65000L;
			}
			Analytics.TrackEvent(Analytics.UNDER_ATTACK_EVENT);
			// waitingTime is in milliseconds: the test value 65000 becomes 65 seconds for the
			// friendly time-span text.
			string timeSpan = DateUtils.CreateFriendlyTimeSpanString(new TimeSpan(0, 0, (int)(response.respSyncProfile.waitingTime / 1000)));
			string @string = Lang.GetString("UnderAttack", new Dictionary<string, string>
			{
				{ "timeleft", timeSpan }
			}, null, true);
			ErrorCodeDetails errorCodeDetails = ErrorCodeDetails.CreateDetails(ErrorCode.UNDER_ATTACK);
			errorCodeDetails.SetOverrideText(@string);
			GameManager.lastErrorCode = errorCodeDetails;
			// Error code 1004 is what onFailure checks to log this case as info rather than as an
			// error; lastErrorCode is already set, so onFailure keeps this message.
			response.errorCode = 1004;
			response.errorMessage = @string;
			onFailure(response);
		}
		else
		{
			Analytics.TrackEvent(Analytics.LOGIN_FAIL_EVENT);
			onFailure(response);
		}
	}

	private void onSyncProfile(BaseResp baseResponse)
	{
		AddLoadingProgress(0.2f);
		// Server time is set before anything else reads it. Feeds and claimed notifications are
		// cleared here and refilled from this reply near the end.
		RespSyncProfile respSyncProfile = baseResponse.respSyncProfile;
		ServerTime.GetInstance().SetCurrentTime(respSyncProfile.serverTime);
		FeedCollection feedCollection = GameManager.instance.FeedCollection;
		feedCollection.Clear();
		BaseMessageNotificationItem.ClearClaimedNotificationList();
		Logger.DebugCh("comms", "onSyncProfile waiting time " + respSyncProfile.waitingTime);
		Analytics.TrackEvent(Analytics.CONFIG_LOGIN);
		PlayerStateTO playerState = respSyncProfile.playerState;
		// The config comes as base64 of compressed protobuf bytes, which are parsed, applied and
		// cached locally. Without it, the config already held by GameManager stays in use.
		if (respSyncProfile.gameContent != null)
		{
			Logger.DebugCh("comms", "Reloading config");
			DateTime now = DateTime.Now;
			byte[] array = Compression.Decompress(Convert.FromBase64String(respSyncProfile.gameContent.rawGameConfig));
			GameConfigTo config = new ProtobufExternalizer(new PersistenceSerializer()).Parse<GameConfigTo>(array);
			GameConfig config2 = new GameConfig(config);
			GameManager.instance.SetGameConfig(config2);
			GameManager.instance.CacheGameConfigToLocal(array);
			DateTime now2 = DateTime.Now;
			Logger.DebugCh("comms", "Reloading config took", now2.Millisecond - now.Millisecond);
		}
		else
		{
			Logger.DebugCh("comms", "Config missing");
		}
		// This follows the reload so the flag is read from the config just applied.
		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.UseLegacyLogstash))
		{
			Logger.SwapToOldLogstash();
		}
		PurchaseUtil.GetInstance().Init();
		string localeKey = playerState.profile.localeKey;
		Logger.DebugCh("lang", "respSyncProfile.locale " + respSyncProfile.locale);
		Logger.DebugCh("lang", "selected local ", Lang.GetSelectedLocaleKey(), "loaded local ", localeKey);
		// A locale sent by the server wins. Otherwise, only when the profile's locale key is
		// non-empty and differs from the selected one, just the key is switched.
		if (respSyncProfile.locale != null)
		{
			Logger.LogCh("lang", "Got new locale from server. " + respSyncProfile.locale.localeKey + " " + respSyncProfile.locale.lang.Count);
			Lang.SetLanguageUsingLocale(respSyncProfile.locale);
		}
		else if (!string.IsNullOrEmpty(localeKey) && Lang.GetSelectedLocaleKey() != localeKey)
		{
			Logger.DebugCh("lang", "Server and local Locale did not match and server didn't send the localeTo. Something is not right... ");
			Lang.SoftSetLanguageKey(localeKey);
		}
		// The world is built from the player state, and its owner profile becomes
		// GameManager.profile. Settings are applied and its clide is cached in PlayerPrefs.
		GameWorld gameWorld = new GameWorld(WorldSetup.FromTransferObject(respSyncProfile.playerState, TileWorldMode.Canvas));
		gameWorld.PopulateFromTransferObject(respSyncProfile.playerState);
		UserProfile ownersProfile = gameWorld.ownersProfile;
		GameManager.instance.profile = ownersProfile;
		GameManager.instance.ApplySettings(ownersProfile.Settings);
		PlayerPrefs.SetString(Constants.PREF_CACHED_CLIDE, ownersProfile.clide);
		BattleRecoverer.GetInstance().ProcessSyncedProfile(respSyncProfile.playerState);
		Analytics.FirstTimeUserAnalytics();
		Analytics.TrackEvent(Analytics.TUTORIAL_ABGROUP_PREFIX + ownersProfile.tutorialABGroup);
		Analytics.TrackEvent(Analytics.NODE_ABGROUP_PREFIX + ownersProfile.nodeABGroup);
		if (ownersProfile.IsAdmin())
		{
			JBConsoleLogger.StartConsole();
		}
		GlobalSettings globalSettings = GameManager.instance.gameConfig.globalSettings;
		// The clide is passed to the streaming loader only when clideInStreamDownload is positive;
		// zero or below passes null.
		StreamingContentLoader.Init((globalSettings.clideInStreamDownload <= 0) ? null : ownersProfile.clide);
		ContestHelper.PreloadNearbyContestImages();
		// Only starts the world-map coroutine, so the steps below run before village validation
		// and the home-world transition.
		ProfileLoadedNotNeedNaming();
		GameManager.instance.profile.synchronizeDefendedBattles(playerState.battleResults);
		Analytics.TrackRetention();
		Analytics.TrackLogin(ownersProfile);
		Notifications.Invalidate();
		syncProfileLoaded();
		feedCollection.AddHistoryFeed(respSyncProfile.historicNotifications, isLoginPhase: true);
		feedCollection.AddLiveFeed(baseResponse.notifications, isLoginPhase: true);
		GameManager.instance.AuditChangeManager.StartPolling();
		SyncMissingTokenRewards();
		Logger.DebugCh("Tapjoy", "Initialising Game Systems (From Login)");
		InitializeGameServiceStartupStep.InitializeGameSystems();
		ownersProfile.OnClientUserProfileLoaded();
	}

	/// <summary>
	/// With no invalid building, onSuccess runs at once. Otherwise the count is logged, and a
	/// warning dialog starts relayout from its OK button; onSuccess then runs only if a relayout
	/// pass places every building.
	/// </summary>
	private void EnsureValidVillageLayout(Action onSuccess)
	{
		List<TileEntity> list = FindInvalidBuildings();
		if (list.Count == 0)
		{
			if (onSuccess != null)
			{
				onSuccess();
			}
			return;
		}
		Logger.ErrorCh("map", ErrorCode.BUILDINGS_INVALID_ON_STARTUP_ERROR, new object[]
		{
			"Found " + list.Count + " invalid buildings. Relaying out village."
		});
		BasicDialog basicDialog = BasicDialog.ShowOnTop(Lang.GetString("CanvasLoadInvalidBuildingWarningMessage", null, true), Lang.GetString("OK", null, true), delegate
		{
			RelayoutBuildingsAndSellDecorationsIfRequired(onSuccess);
		});
		if (basicDialog != null)
		{
			Vector3 vector = basicDialog.gameObject.transform.localPosition;
			vector.z = -300f;
			basicDialog.gameObject.transform.localPosition = vector;
		}
	}

	/// <summary>
	/// First tries a plain relayout. On failure, if SellDecorativeBuildingsIfCannotRelayout is off,
	/// it logs a fatal error listing the unplaced buildings. If the flag is on, it sells
	/// shop-visible decorations and tries once more, logging fatal if that also fails.
	/// </summary>
	private static void RelayoutBuildingsAndSellDecorationsIfRequired(Action onSuccess)
	{
		Logger.WarnCh("map", "Attempting to layout buildings.");
		RelayoutAllBuildings(onSuccess, delegate(string failedBuildingsFirstPass)
		{
			Logger.WarnCh("map", "Failed to layout canvas.");
			if (!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.SellDecorativeBuildingsIfCannotRelayout))
			{
				Logger.WarnCh("map", "Not selling decorative buildings as feature disabled.");
				Logger.FatalCh("map", ErrorCode.CANNOT_AUTOMATICALLY_LAYOUT_CANVAS, "Cannot fit all buildings out on the canvas. Remaining buildings:\n" + failedBuildingsFirstPass);
			}
			else
			{
				SellRebuyableDecorativeBuildings();
				Logger.WarnCh("map", "Attempting to re-layout again.");
				RelayoutAllBuildings(onSuccess, delegate(string failedBuildingsSecondPass)
				{
					Logger.FatalCh("map", ErrorCode.CANNOT_AUTOMATICALLY_LAYOUT_CANVAS, "Cannot fit all buildings out on the canvas. Remaining buildings:\n" + failedBuildingsSecondPass);
				});
			}
		});
	}

	private static List<TileEntity> FindInvalidBuildings()
	{
		List<TileEntity> invalidBuildings = new List<TileEntity>();
		// When the profile, world or tilemap is missing the list stays empty, so
		// EnsureValidVillageLayout treats the layout as valid.
		if (GameManager.instance.profile != null && GameManager.instance.profile.world != null && GameManager.instance.profile.world.tilemap != null)
		{
			CanvasSizeTemplate canvasSize = CanvasSizeUtils.GetCanvasSize(GameManager.instance.profile.canvasSizeId);
			GameManager.instance.profile.world.tilemap.ForEachEntity(delegate(TileEntity entity)
			{
				// Only building-type entities are checked, each against the profile's canvas size;
				// results other than Invalid are kept.
				if (entity.IsBuildingType)
				{
					BuildingPositionValidator.ValidationResult validationResult = BuildingPositionValidator.Validate(entity.GetTilePos(), entity.template.id, canvasSize, BuildingPositionValidator.LoggingType.Warning);
					if (validationResult == BuildingPositionValidator.ValidationResult.Invalid)
					{
						invalidBuildings.Add(entity);
					}
				}
			});
		}
		return invalidBuildings;
	}

	private static void SellRebuyableDecorativeBuildings()
	{
		Logger.WarnCh("map", "Selling decorative buildings.");
		if (GameManager.instance.profile != null && GameManager.instance.profile.world != null && GameManager.instance.profile.world.tilemap != null)
		{
			GameManager.instance.profile.world.tilemap.ForEachEntity(delegate(TileEntity entity)
			{
				// Only decorations with hideInShop equal to 0 are sold; hidden-from-shop
				// decorations stay.
				if (entity.entityType == EntityType.EntityType_Decoration && entity.template.hideInShop == 0)
				{
					Logger.WarnCh("map", "Sell: " + entity.template.id);
					new SellBuildingCommand(GameManager.instance.profile, entity).execute();
				}
			});
			GameManager.instance.profile.world.tilemap.PreBattleUpdate(0f);
		}
	}

	/// <summary>
	/// Records every building's start position, moves all to the holding area and places them back
	/// grouped by template id. The first failed placement resets every building to its start and
	/// passes lines like "id xN" for what stayed unplaced. Only a full placement commits. With no
	/// profile, world or tilemap, neither callback runs.
	/// </summary>
	private static void RelayoutAllBuildings(Action onSuccess, Action<string> onFailedToLayOutBuildings)
	{
		if (GameManager.instance.profile != null && GameManager.instance.profile.world != null && GameManager.instance.profile.world.tilemap != null)
		{
			GameManager.instance.profile.world.tilemap.RecordStartPositionOfAllBuildings();
			GameManager.instance.profile.world.tilemap.MoveAllBuildingsToHoldingArea();
			Dictionary<string, List<TileEntity>> holdingArea = GameManager.instance.profile.world.tilemap.GetHoldingArea();
			List<string> list = new List<string>(holdingArea.Keys);
			// Descending footprint: for a = 2x2 (4) and b = 3x3 (9) the comparator returns 9 − 4 =
			// 5, so the 3x3 template is placed first.
			list.Sort(delegate(string a, string b)
			{
				BuildingTemplate buildingTemplate = GameManager.instance.gameConfig.getBuildingTemplate(a, true);
				int areaA = buildingTemplate.tileWidth * buildingTemplate.tileHeight;
				BuildingTemplate buildingTemplate2 = GameManager.instance.gameConfig.getBuildingTemplate(b, true);
				int areaB = buildingTemplate2.tileWidth * buildingTemplate2.tileHeight;
				return areaB - areaA;
			});
			CanvasSizeTemplate canvasSize = CanvasSizeUtils.GetCanvasSize(GameManager.instance.profile.canvasSizeId);
			// Each search starts at the canvas centre with integer division: a 41x40 canvas gives
			// (20, 20).
			TilePosition startSearchPosition = new TilePosition(canvasSize.width / 2, canvasSize.height / 2);
			// The canvas area and total building area are computed only for the debug log below.
			int num = canvasSize.width * canvasSize.height;
			int num2 = 0;
			foreach (string key2 in holdingArea.Keys)
			{
				foreach (TileEntity item in holdingArea[key2])
				{
					num2 += item.template.tileWidth * item.template.tileHeight;
				}
			}
			Logger.DebugCh("map", "CanvasArea: " + num + ", TotalBuildingArea: " + num2);
			foreach (string key in list)
			{
				// The loop always takes index 0 and never removes from the list itself. It ends
				// only when placement shrinks holdingArea[key] or a placement returns null.
				while (holdingArea[key].Count > 0)
				{
					TileEntity tileEntity = holdingArea[key][0];
					TilePosition pos = EntityPlacementHelper.FindFreeTilePosition(tileEntity.template, startSearchPosition, GameManager.instance.profile.world.tilemap, OwnerType.Owner_Defence);
					if (GameManager.instance.profile.world.tilemap.PlaceBuldingFromHoldingArea(tileEntity.template.id, pos) == null)
					{
						StringBuilder stringBuilder = new StringBuilder();
						foreach (string key3 in holdingArea.Keys)
						{
							if (holdingArea[key3].Count > 0)
							{
								stringBuilder.AppendLine(key3 + " x" + holdingArea[key3].Count);
							}
						}
						GameManager.instance.profile.world.tilemap.ResetAllBuildingsToStartOfEdit();
						if (onFailedToLayOutBuildings != null)
						{
							onFailedToLayOutBuildings(stringBuilder.ToString());
						}
						return;
					}
				}
			}
			GameManager.instance.profile.world.tilemap.CommitEditModeChanges();
			if (onSuccess != null)
			{
				onSuccess();
			}
		}
	}

	/// <summary>
	/// Subclass hook, called inside onSyncProfile after notifications are invalidated and before
	/// the history and live feeds are added.
	/// </summary>
	protected virtual void syncProfileLoaded()
	{
	}

	private void SyncMissingTokenRewards()
	{
		UserProfile profile = GameManager.instance.profile;
		// Skips nodes not yet completed. For a completed node whose reward token is set but not
		// held, adds the token locally and sends RefreshNodeRewardCommand.
		foreach (NodeTemplate node in GameManager.instance.gameConfig.nodes)
		{
			bool flag = profile.NodeProgression.HasCompletedNode(node.id);
			if (!flag)
			{
				continue;
			}
			string rewardTokenId = node.rewardTokenId;
			if (!string.IsNullOrEmpty(rewardTokenId) && !profile.HasRewardToken(rewardTokenId))
			{
				profile.AddRewardToken(rewardTokenId);
				new RefreshNodeRewardCommand(node.id).execute();
			}
		}
	}

	private void ProfileLoadedNotNeedNaming()
	{
		GameManager.instance.GetCoroutineHelper().StartCoroutine(LoadWorldMap());
	}

	private IEnumerator LoadWorldMap()
	{
		// With FixBuildingsOnLoad on, the coroutine yields frame by frame until the layout
		// callback fires. If both relayout passes fail, that callback never comes and the
		// coroutine keeps waiting.
		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.FixBuildingsOnLoad))
		{
			bool villageValidated = false;
			EnsureValidVillageLayout(delegate
			{
				villageValidated = true;
			});
			while (!villageValidated)
			{
				yield return null;
			}
		}
		SetLoadingMessage(Lang.GetString("LoadingHomeworld"));
		AddLoadingProgress(0.2f);
		yield return new WaitForSeconds(0.1f);
		// The home-world transition is handed to NewUserGDPR as a callback.
		NewUserGDPR.AddToRootUI(HomeWorld);
	}

	private void HomeWorld()
	{
		// The timer started at login ends only when the home-world transition completes.
		GameManager.instance.GotoHomeWorld(TransitionType.Instant, delegate
		{
			AnalyticsTimer.End("Perf.LoadProfile");
		});
	}

	protected void StartLoadAssets()
	{
		GameManager.instance.GetCoroutineHelper().StartCoroutine(LoadAssets());
	}

	/// <summary>
	/// Each step is separated by a frame and followed by 0.1 progress, 0.4 in all. With 0.1 at
	/// login start, 0.1 in OnLoggedIn, 0.2 after sync and 0.2 before the home world, the username
	/// path totals 1.0.
	/// </summary>
	private IEnumerator LoadAssets()
	{
		AddLoadingProgress(0.1f);
		yield return null;
		SoundEngine.EnsureInitialized();
		AddLoadingProgress(0.1f);
		yield return null;
		SpritesLibrary.PreloadSpriteCollection();
		AddLoadingProgress(0.1f);
		yield return null;
		SoundEngine.PreloadShared();
		AddLoadingProgress(0.1f);
	}

	protected void ResetConnection()
	{
		GameManager.instance.CloseConnection();
		// The host and useSsl overrides reach the socket configuration only when host is set.
		if (host != null)
		{
			SocketConfiguration socketConfiguration = GameManager.instance.GetSocketConfiguration();
			socketConfiguration.host = host;
			if (useSsl.HasValue)
			{
				socketConfiguration.useSsl = useSsl.Value;
			}
		}
		RequestManager requestManager = GameManager.instance.getRequestManager();
		// Reconnection and clearing the authentication token both happen only when a request
		// manager exists.
		if (requestManager != null)
		{
			requestManager.reconnect();
			GameManager.instance.updateAuthenticationToken(null);
		}
	}

	protected void onFailure(BaseResp baseResponse)
	{
		RemoveLoadingPanel();
		// Code 1004, the under-attack case, is logged as info, and other responses as login
		// errors. A null response is logged only when no lastErrorCode was set earlier.
		if (baseResponse != null)
		{
			if (baseResponse.errorCode != 1004)
			{
				Logger.ErrorCh("comms", ErrorCode.RPC_ERROR_LOGIN, "Log in error response with error code: " + baseResponse.errorCode + " " + baseResponse.errorMessage + " and status: " + baseResponse.status);
			}
			else
			{
				Logger.InfoCh("comms", "Under attack: " + baseResponse.errorMessage);
			}
		}
		else if (GameManager.lastErrorCode == null)
		{
			Logger.ErrorCh("comms", ErrorCode.RPC_ERROR_LOGIN_NO_RESPONSE, "Log in failed with no response and no lastErrorCode.");
		}
		// An error code set earlier, such as the under-attack one, is kept. Otherwise status 404
		// gives NOT_FOUND, then any nonzero errorCode is used as is, and RPC_ERROR_LOGIN is the
		// fallback.
		if (GameManager.lastErrorCode == null)
		{
			if (baseResponse != null && (int)baseResponse.status == 404)
			{
				Logger.ErrorCh("comms", ErrorCode.NOT_FOUND, "User Identity Not Found");
				GameManager.lastErrorCode = ErrorCodeDetails.CreateDetails(ErrorCode.NOT_FOUND);
			}
			else if (baseResponse != null && baseResponse.errorCode != 0)
			{
				GameManager.lastErrorCode = ErrorCodeDetails.CreateDetails(baseResponse.errorCode);
			}
			else
			{
				GameManager.lastErrorCode = ErrorCodeDetails.CreateDetails(ErrorCode.RPC_ERROR_LOGIN);
			}
		}
		GameManager.instance.CloseConnection();
		if (onLoginFailure != null)
		{
			onLoginFailure(baseResponse);
		}
	}

	protected void SetLoadingMessage(string text)
	{
		LoadingPanel.Show(text);
	}

	protected void RemoveLoadingPanel()
	{
		LoadingPanel.Hide();
	}

	protected void AddLoadingProgress(float value)
	{
		LoadingPanel.AddProgress(value);
	}

	/// <summary>
	/// Confirming opens the upgrade URL and quits. Declining runs onCancel, which OnLoggedIn passes
	/// as LoadProfile.
	/// </summary>
	public static void ShowSoftUpdatePanel(Action onCancel)
	{
		GameBlockedDialog.ShowUpgradeDialog(isForcedUpgrade: false, delegate(bool ok)
		{
			if (ok)
			{
				GoToUpgradeURL();
			}
			else if (onCancel != null)
			{
				onCancel();
			}
		});
	}

	public static void ShowForceUpgrade()
	{
		// Either answer shows the dialog again before going to the upgrade URL.
		GameBlockedDialog.ShowUpgradeDialog(isForcedUpgrade: true, delegate
		{
			ShowForceUpgrade();
			GoToUpgradeURL();
		});
	}

	/// <summary>
	/// Opens androidUpgradeUrl only when version info exists, and quits the application in both
	/// cases.
	/// </summary>
	public static void GoToUpgradeURL()
	{
		VersionInfoTO remoteVersionInfo = GameManager.instance.remoteVersionInfo;
		if (remoteVersionInfo != null)
		{
			Logger.Info("androidUpgradeUrl = " + remoteVersionInfo.androidUpgradeUrl);
			Application.OpenURL(remoteVersionInfo.androidUpgradeUrl);
		}
		Application.Quit();
	}
}
