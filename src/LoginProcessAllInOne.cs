/*
 * Runs the combined login: each strategy's silent login in turn, then one AllInOneLoginCommand
 * built from all strategies and the current loginBy. On success the clide, authentication ticket
 * and any useSsl value are stored, and the flow ends in OnLoggedIn(cinta) unless the server
 * reports conflicts. For conflicts, the current profile is synced and each other conflicting
 * profile fetched, then SelectVillagePanel shows them; confirming a pane sets loginBy, stops every
 * coroutine on the shared helper and reruns StartInvisibleLogins so the next request carries that
 * choice. Any load failure goes to onFailure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class LoginProcessAllInOne : LoginProcessBase
{
	private List<LoginStrategy> strategies;
	/// <summary>
	/// Stays Clide until a conflict pane is confirmed; the chosen value then persists for every
	/// later run of this instance.
	/// </summary>
	private LoginBy loginBy = LoginBy.Clide;

	public LoginProcessAllInOne(List<LoginStrategy> strategies, string host = null)
	{
		this.strategies = strategies;
		this.host = host;
	}

	public LoginProcessAllInOne(List<LoginStrategy> strategies, string host, bool useSsl)
	{
		this.strategies = strategies;
		this.host = host;
		this.useSsl = useSsl;
	}

	public void StartLogin()
	{
		Logger.DebugCh(LogChannels.Login, "LoginProcessAllInOne started with " + strategies.Count + " strategies.");
		GameManager.instance.GetCoroutineHelper().StartCoroutine(StartInvisibleLogins());
	}

	System.Collections.IEnumerator StartInvisibleLogins ()
	{
		GameManager.instance.CloseConnection();
		AnalyticsTimer.Start("Perf.LoadProfile");
		SetLoadingMessage (Lang.GetString ("LoggingIn"));
		LoadingPanel.ShowRandomTip();
		OnStartLogin ();
		// The wait sits inside the loop, so strategies run one at a time: remaining goes to 1, and
		// either callback brings it back to 0. A failed silent login therefore does not stop the
		// sequence, a callback fired synchronously skips the frame wait, and each strategy must
		// call one of its callbacks or the coroutine never moves on.
		int remaining = 0;
		foreach (LoginStrategy strategy in strategies) {
			remaining++;
			Logger.DebugCh(LogChannels.Login, strategy.GetType().Name + ".StartSilentLogin");
			strategy.StartSilentLogin (delegate {
				--remaining;
			}, delegate {
				--remaining;
			});
			while (remaining > 0) {
				yield return null;
			}
		}
		// Checked only after every silent login has finished.
		if (loadConfigFailed) {
			GameManager.instance.RestartDueToError ("Failed to get host", false,
				ErrorCodeDetails.CreateDetails(ErrorCode.LOAD_HOST_CONFIG_FAILED));
		} else {
			AddLoadingProgress (0.1f);
			ResetConnection ();
			StartLoadAssets();
			// Built from all strategies, whether or not their silent login succeeded.
			AllInOneLoginCommand allInOneLoginCommand = new AllInOneLoginCommand(strategies, loginBy);
			allInOneLoginCommand.onSuccess = new RpcCommand.onSuccessDelegate(onSuccess);
			allInOneLoginCommand.onError = new RpcCommand.onErrorDelegate(onFailure);
			allInOneLoginCommand.execute();
		}
	}

	IEnumerator PromptUserToChooseFromConflicts (List<LoginConflict> conflicts)
	{
		// Unknown while a command is in flight, True or False once its callback has run; the loops
		// below poll it each frame.
		Trigit success = Trigit.Unknown;
		BaseResp failedResponse = null;
		// keep the order in which they come in, which is most-recent-first from the server
		Dictionary<LoginBy, PlayerStateTO> profilesToDisplay = new Dictionary<LoginBy, PlayerStateTO>();
		Logger.InfoCh(LogChannels.Login, "Prompting user to choose from " + conflicts.Count + " conflicts");

		List<LoginConflict> otherAccounts = null;

		// sync to get our profile to show first
		SyncProfileCommand syncCommand = new SyncProfileCommand(null, null);

		syncCommand.onSuccess = delegate(BaseResp response) {
			// The conflict whose clide matches the current one gets the freshly synced state;
			// every other conflict is kept in otherAccounts for a separate fetch.
			otherAccounts = conflicts.FindAll (delegate(LoginConflict conflict) {
				bool isMain = conflict.clide == GameManager.instance.clide;
				Logger.InfoCh(LogChannels.Login, "Filter conflict type=" + conflict.type + " clide=" + conflict.clide + " result main=" + isMain);
				if (isMain) {
					profilesToDisplay.Add(conflict.type, response.respSyncProfile.playerState);
				}
				return !isMain;
			});
			success = Trigit.True;
		};
		syncCommand.onError = delegate(BaseResp response) {
			Logger.WarnCh (LogChannels.Login, ErrorCode.LOGIN_STATE_ERROR,"Failed to sync profile to show conflicts");
			success = Trigit.False;
			failedResponse = response;
		};
		syncCommand.execute();
		while (success == Trigit.Unknown) {
			yield return null;
		}
		if (success == Trigit.False) {
			onFailure(failedResponse);
			yield break;
		}

		// Profiles load one at a time; the first failure breaks the loop and its response goes to
		// onFailure.
		foreach (LoginConflict conflict in otherAccounts) {
			success = Trigit.Unknown;
			GetProfileCommand getProfileCommand = new GetProfileCommand(conflict.clide);
			Logger.InfoCh(LogChannels.Login, "Starting to load " + conflict.clide);
			getProfileCommand.onSuccess = delegate(BaseResp response) {
					success = Trigit.True;
					Logger.InfoCh(LogChannels.Login, "Loaded conflicted profile clide=" + conflict.clide + " type=" + conflict.type);
					profilesToDisplay.Add(conflict.type, response.respGetProfile.playerState);
				};
			getProfileCommand.onError = delegate(BaseResp response) {
					Logger.WarnCh(LogChannels.Login, "Failed to load conflicted profile clide=" + conflict.clide + " type=" + conflict.type + " code=" + response.errorCode + " message=" + response.errorMessage);
					success = Trigit.False;
					failedResponse = response;
				};
			getProfileCommand.execute();
			while (success == Trigit.Unknown) {
				yield return null;
			}
			if (success == Trigit.False) {
				break;
			}
		}
		if (success == Trigit.False) {
			onFailure(failedResponse);
			yield break;
		}

		LoadingPanel.Hide();
		GameUiPanel panelObj = RootUI.AddPanelToTopOfRoot("UI/SelectVillagePanel", null);
		SelectVillagePanel panel = panelObj.GetComponent<SelectVillagePanel>();
		// Panes and profiles are paired in dictionary order: with three panes and two profiles,
		// two panes are filled and the third is disabled; profiles beyond the pane count are only
		// logged.
		Dictionary<LoginBy, PlayerStateTO>.Enumerator profileIterator = profilesToDisplay.GetEnumerator();
		// bleh, go through the profile list as well to keep them in most-recent-first order
		foreach (VillageSelectorPaneSymbol pane in panel.panes) {
			if (profileIterator.MoveNext()) {
				pane.PopulateFromPlayerState(profileIterator.Current.Value);
				pane.SetLoginBy(profileIterator.Current.Key);
				pane.onSelectionConfirmed = delegate(LoginBy paneLoginBy) {
					Logger.DebugCh(LogChannels.Login, "Selected " + paneLoginBy);
					loginBy = paneLoginBy;
					UnityEngine.Object.Destroy(panelObj);
					LoadingPanel.Show(string.Empty, null, false);
					AnalyticsTimer.Cancel("Perf.LoadProfile");
					// This also stops the current coroutine and any other running on the helper,
					// before the whole login sequence restarts.
					GameManager.instance.GetCoroutineHelper().StopAllCoroutines();
					GameManager.instance.GetCoroutineHelper().StartCoroutine(StartInvisibleLogins());
				};
			} else {
				pane.enabled = false;
			}
		}
		if (profileIterator.MoveNext()) {
			Logger.WarnCh(LogChannels.Login, "Too many conflicted profiles to display!");
		}
	}

	private void onSuccess(BaseResp baseResponse) {
		Logger.DebugCh(LogChannels.Login, "onLoginSuccess");
		RespAllInOneLogin detailedResponse = baseResponse.respAllInOneLogin;
		GameManager.instance.clide = detailedResponse.clide;
		if (useSsl.HasValue) {
			GameManager.instance.envConfig.socket.useSsl = useSsl.Value;
		}
		GameManager.instance.updateAuthenticationToken(detailedResponse.authenticationTicket);
		// if we got a conflict, let the user choose which profile to continue with
		if (detailedResponse.conflicts != null && detailedResponse.conflicts.Count > 0) {
			// OnLoggedIn(cinta) will get called after making a choice from the conflicts
			Logger.DebugCh(LogChannels.Login, "Received " + detailedResponse.conflicts.Count + " conflicts");
			GameManager.instance.GetCoroutineHelper().StartCoroutine(PromptUserToChooseFromConflicts(detailedResponse.conflicts));
		} else {
			OnLoggedIn(detailedResponse.cinta);
		}
	}
}
