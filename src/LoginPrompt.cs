/*
 * Shows a single dialog asking the player to sign in with Google Play or Game Center, only while
 * the chosen strategy is enabled but not logged in. ShowIfValid creates it from a prefab on the UI
 * root at most once until Hide destroys it. Its button starts a prompted login and, on success,
 * sends the game to its login flow.
 */
using UnityEngine;

public class LoginPrompt : MonoBehaviour
{

	public SimpleButtonSymbol LoginButton;
	public UILabel messageLabel;
	private static LoginPrompt sharedInstance;

	// Use this for initialization
	void Start ()
	{
		LoginButton.SetText (Lang.GetString ("LoginGP"), localise: false);
	}

	public void LoginButtonClicked ()
	{
		// Google Play is tried first; both failure callbacks are empty, so a failed login changes
		// nothing here.
		if (googlePlayLogin.isEnabled ())
			GameManager.instance.googlePlayLogin.StartPromptedLogin (() => {
				GameManager.instance.GotoLogin ();
			}, () => {

			});
		else if (gameCenterLogin.isEnabled ())
			GameManager.instance.gameCenterLogin.StartPromptedLogin (() => {
				GameManager.instance.GotoLogin ();
			}, () => {

			});
	}

	public static void ShowIfValid (string message)
	{
		bool couldShow = CanShow ();
		
		Logger.InfoCh ("UI", "LoginPrompt canShow: " + couldShow + ". prev instance: " + sharedInstance);
		
		if (couldShow && !sharedInstance) {
			sharedInstance = RootUI.AddGameObjectToRoot ("UI/LoginDialog").GetComponent<LoginPrompt> ();
			sharedInstance.messageLabel.text = message;
		}
	}
	
	/// <summary>
	/// Game Center is consulted only when the Google Play strategy is null; with neither, the
	/// result is false.
	/// </summary>
	public static bool CanShow ()
	{
		bool enabled = false;
		bool loggedIn = false;

		if (googlePlayLogin != null) {
			enabled |= googlePlayLogin.isEnabled ();
			loggedIn |= googlePlayLogin.isLoggedIn ();
			Logger.InfoCh ("UI", "GooglePlay enabled:" + enabled + " logged in: " + loggedIn);
		} else if (gameCenterLogin != null) {

			enabled |= gameCenterLogin.isEnabled ();
			loggedIn |= gameCenterLogin.isLoggedIn ();
			Logger.InfoCh ("UI", "GameCenter enabled:" + enabled + " logged in: " + loggedIn);
		}
		return enabled && !loggedIn;
	}

	public static void Hide ()
	{
		if (sharedInstance) {
			GameObject.Destroy (sharedInstance.gameObject);
			sharedInstance = null;
		}
	}
	
	private static GooglePlayLoginStrategy googlePlayLogin {
		get {
			return GameManager.instance.googlePlayLogin;
		}
	}
	
	private static GameCenterLoginStrategy gameCenterLogin {
		get {
			return GameManager.instance.gameCenterLogin;
		}
	}

	public static bool Exists ()
	{
		return sharedInstance != null;
	}
}
