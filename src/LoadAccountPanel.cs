/*
 * Prompt panel that offers to switch to another account and shows that account's castle level next
 * to the current one. AddToRootUI creates the panel, and SetFields must be called next: it stores
 * the login mode, host and both levels, fills the text and logs the prompt. Keeping the current
 * account logs the choice and destroys the panel. Swapping logs the choice, hides the running game
 * and calls LoadUsingOtherAccount with the stored mode and host.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class LoadAccountPanel : MonoBehaviour
{
	public UILabel descriptionLabel;

	LoginMode loginMode;
	string host;
	int otherCastle;
	int thisCastle;

	public static LoadAccountPanel AddToRootUI()
	{
		GameObject newGUI = RootUI.AddPanelToTopOfRoot("UI/LoadAccountPanel").gameObject;
		return newGUI.GetComponent<LoadAccountPanel>();
	}

	public void Start()
	{
		GameManager.instance.Triggers.ClearQueuedTrigger();
		GameManager.instance.Triggers.RemoveActivePrompt();
	}

	public void SetFields(int thisCastleLevel, int otherCastleLevel, LoginMode loginmode, string host)
	{
		this.loginMode = loginmode;
		this.host = host;
		thisCastle = thisCastleLevel;
		otherCastle = otherCastleLevel;
		// The other level is supplied under two keys for the localized text.
		descriptionLabel.text = Lang.GetString("LoadProfileHaveAnotherCastle", new Dictionary<string, string>{
			{"otherCastleLevel", otherCastleLevel.ToString()},
			{"currentCastleLevel", thisCastleLevel.ToString()},
			{"otherCastlelevelTwo", otherCastleLevel.ToString()}
		});

		Analytics.TrackEvent(Analytics.OTHER_GC_PROMPT, GetAnalyticParams());
	}

	/// <summary>
	/// Reads the levels stored by SetFields; both are 0 if it has not run yet.
	/// </summary>
	Dictionary<string, object>  GetAnalyticParams()
	{
		Dictionary<string, object> analyticParams =  new Dictionary<string, object>();
		analyticParams.Add("otherCastleLevel", otherCastle);
		analyticParams.Add("currentCastleLevel", thisCastle);
		return analyticParams;
	}
	
	public void OnCancel()
	{
		Analytics.TrackEvent(Analytics.OTHER_GC_KEEP, GetAnalyticParams());
		Destroy(gameObject);
	}
	
	public void Close()
	{ }
	
	public void OnLoadOtherAccount()
	{
		Analytics.TrackEvent(Analytics.OTHER_GC_SWAP, GetAnalyticParams());
		// Both checks use Unity's object truthiness, so a missing view or runner is skipped.
		if (WorldView.current && WorldView.current.GameRunner)
		{
			WorldView.current.GameRunner.gameObject.SetActive(false);
		}
		// The panel is not destroyed here; the new login process takes over.
		LoginProcess.LoadUsingOtherAccount(loginMode, host);
	}

	private void onLoginFailure(BaseResp response)
	{
		GameManager.instance.GotoLogin();
	}
}
