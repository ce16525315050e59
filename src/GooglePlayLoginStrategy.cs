/*
 * Signs in through PlayGamesPlatform.Instance and adds the Play Games user id and name to the
 * login request; the constructor itself registers the instance as
 * GameManager.instance.googlePlayLogin. Prompted login succeeds at once if already authenticated;
 * otherwise it stores both callbacks in fields and calls Authenticate, whose result routes to the
 * private success or failure handler. Silent login is the base-class check, using the isLoggedIn
 * override that asks the platform.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using com.torvinex.panda.proto;

public class GooglePlayLoginStrategy : LoginStrategy
{
	/// <summary>
	/// Hold the callbacks from the latest StartPromptedLogin; a new call overwrites them, so only
	/// the latest pair is invoked when Authenticate reports.
	/// </summary>
	private System.Action authenticationFail;
	private System.Action authenticationSuccess;

	public GooglePlayLoginStrategy ()
	{
		GameManager.instance.googlePlayLogin = this;
		Logger.DebugCh(LogChannels.Login, "GooglePlayLoginStrategy");
	}

	public override bool isLoggedIn ()
	{
		try {
			bool result = PlayGamesPlatform.Instance.IsAuthenticated();
			Logger.DebugCh(LogChannels.Login, " Google Play isLoggedIn: " + result);
			return result;
		} catch (System.Exception e) {
			// Any exception from the platform query is logged and treated as not signed in.
			Logger.WarnCh(LogChannels.Login, ErrorCode.GOOGLE_PLAY_SIGN_IN_ERROR, "Error checking if signed in to google play: " + e);
		}
		return false;
	}

	public override bool isEnabled ()
	{
		bool result = GameManager.instance.envConfig.googlePlayEnabled;
		Logger.DebugCh(LogChannels.Login, "googlePlayEnabled: " + result);
		return result;
	}

	public override bool hasInteractiveLogin ()
	{
		return true;
	}

	public override LookupKeyType getLookupKeyType ()
	{
		return  LookupKeyType.GooglePlayId;
	}

	public override string getLoggedInName ()
	{
		string result = null;
		ILocalUser playGamesLocalUser = PlayGamesPlatform.Instance.localUser;

		if (playGamesLocalUser != null) {
			result = playGamesLocalUser.userName;
		}
		return result;
	}

	public override string getLoggedInKey ()
	{
		string result = null;
		ILocalUser playGamesLocalUser = PlayGamesPlatform.Instance.localUser;

		if (playGamesLocalUser != null) {
			result = playGamesLocalUser.id;
		}
		return result;
	}

	public override void StartPromptedLogin (System.Action success, System.Action fail)
	{
		Logger.DebugCh(LogChannels.Login, "Google Play StartPromptedLogin");

		bool isAuthenticated = PlayGamesPlatform.Instance.IsAuthenticated ();
		if (isAuthenticated) {
			Logger.DebugCh(LogChannels.Login, "Google Play already signed in");
			// This path skips onAuthenticationSuccess, so Achievements.OnLoggedIn is not called
			// here.
			success.Invoke ();
		} else {
			Logger.DebugCh(LogChannels.Login, "Starting Google Play login");
			authenticationSuccess = success;
			authenticationFail = fail;
			PlayGamesPlatform.Instance.Authenticate((bool login, string error) => {
				if (login) {
					onAuthenticationSuccess();
				} else {
					onAuthenticationFail(error);
				}
			});
		}
	}

	public override void addToLoginRequest (ReqAllInOneLogin loginReq)
	{
		// Null when the platform has no local user.
		loginReq.googlePlayId = getLoggedInKey ();
		string name = getLoggedInName ();
		if (name != null) {
			loginReq.name = name;
		}
	}

	private void onAuthenticationSuccess ()
	{
		Logger.InfoCh(LogChannels.Login, "Login to Google Play success:  name=" + getLoggedInName ());
		authenticationSuccess.Invoke ();
		// Runs after the stored success callback has returned.
		Achievements.OnLoggedIn ();
	}

	private void onAuthenticationFail (string errorMaybe)
	{
		Logger.WarnCh(LogChannels.Login, "Login to Google Play failed: " + errorMaybe);
		authenticationFail.Invoke ();
	}

	public override void Logout (System.Action done)
	{
		PlayGamesPlatform.Instance.SignOut();
		done.Invoke ();
	}
}
