/*
 * Saves the typed code to player preferences, sets normal login mode, then opens login.
 */
using UnityEngine;

public class AuthCodeLogin : MonoBehaviour
{
	public UILabel codeLable;

    private void OnLoginClicked()
    {
        PlayerPrefs.SetString("pref.validationCode", codeLable.text);
        LoginSequence.SetNormalLoginMode();
		GameManager.instance.GotoLogin();
    }
}
