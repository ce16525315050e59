/*
 * Authenticates Unity's Social local user and adds its id and name to the all-in-one login
 * request. Prompted and silent login share one coroutine that calls Authenticate and races its
 * callback against a timeout, chosen by whether UniqueDevice.GetCinta() is empty. The key is
 * withheld until a callback in this instance has reported success.
 */
using System.Collections;
using com.torvinex.panda.proto;
using UnityEngine;

public class GameCenterLoginStrategy : LoginStrategy
{
	/// <summary>
	/// Set only by a successful Authenticate callback and never cleared in this class, Logout
	/// included; while false, getLoggedInKey returns null even if the local user has an id.
	/// </summary>
	private bool hasSucceeded;

	public GameCenterLoginStrategy ()
	{
	}

	public override bool isEnabled ()
	{
		return false;
	}

	public override void OnAdded ()
	{
		base.OnAdded ();
		GameManager.instance.gameCenterLogin = this;
	}

	public override bool hasInteractiveLogin ()
	{
		return false;
	}

	public override LookupKeyType getLookupKeyType ()
	{
		return LookupKeyType.GCId;
	}

	public override string getLoggedInName ()
	{
		string result = null;
		UnityEngine.SocialPlatforms.ILocalUser localUser = UnityEngine.Social.localUser;

		if (localUser != null) {
			result = localUser.userName;
		}
		return result;
	}

	public override string getLoggedInKey ()
	{
		if (!hasSucceeded)
			return null;
        
		string result = null;
		UnityEngine.SocialPlatforms.ILocalUser localUser = UnityEngine.Social.localUser;

		// An id equal to "0" is treated like no user, so the key stays null.
		if (localUser != null && localUser.id != "0") {
			result = localUser.id;
            
		}
		return result;
	}

	public override void StartPromptedLogin (System.Action onSuccess, System.Action onFail)
	{
		// gcTimeoutWithCinta applies when GetCinta() returns text; gcTimeoutNoCinta applies when
		// it returns null or empty.
		int timeout = GameManager.instance.gameConfig.globalSettings.gcTimeoutWithCinta;
		if (string.IsNullOrEmpty (UniqueDevice.GetCinta()))
			timeout = GameManager.instance.gameConfig.globalSettings.gcTimeoutNoCinta;
		GameManager.instance.GetCoroutineHelper().StartCoroutine(LoginSequenceWithTimeout (onSuccess, onFail, timeout));
	}

	IEnumerator LoginSequenceWithTimeout (System.Action onSuccess, System.Action onFail, float timeout)
	{
		Logger.LogCh(LogChannels.Login, "Gamecentre login with timeout: " + timeout);
		AnalyticsTimer.Start("Perf.ConnectToGC");
		// gotResult is shared by the callback and the code after the wait, so only the first of
		// callback or timeout invokes onSuccess or onFail; a callback arriving after the timeout
		// only cancels the timer and logs.
		bool gotResult = false;
		UnityEngine.Social.localUser.Authenticate( // can't use method group due to Mono AOT limitations
		delegate(bool success) {
			if (!gotResult) {
				Logger.WarnCh(LogChannels.Login, "Callback result from " + this.GetType ().Name + ".StartPromptedLogin success=" + success);
				if (success) {
					this.hasSucceeded = true;
					AnalyticsTimer.End("Perf.ConnectToGC");
					onSuccess.Invoke ();
				} else {
					AnalyticsTimer.Cancel("Perf.ConnectToGC");
					onFail.Invoke ();
				}

				PlayerPrefs.Save ();
				gotResult = true;
			} else {
				AnalyticsTimer.Cancel("Perf.ConnectToGC");
				Logger.WarnCh(LogChannels.Login, "Additional callback result from " + this.GetType ().Name + ".StartPromptedLogin success=" + success);
			}
		});	
		// The wait always lasts the full timeout, even after an early callback; in that case
		// gotResult is already true and nothing more happens.
		yield return new WaitForSeconds (timeout);
		if (!gotResult) {
			AnalyticsTimer.Cancel("Perf.ConnectToGC");
			gotResult = true;	
			onFail.Invoke ();
		}
	}

	public override void StartSilentLogin (System.Action success, System.Action fail)
	{
		StartPromptedLogin (success, fail);
	}

	public override void addToLoginRequest (ReqAllInOneLogin loginReq)
	{
		loginReq.gameCenterId = getLoggedInKey ();
		string name = getLoggedInName ();
		if (name != null) {
			loginReq.name = name;
		}
	}

	public override void Logout (System.Action done)
	{
		done.Invoke ();
	}
}
