/*
 * Lets the player choose a village name through an input field and a confirm button, then saves it
 * to the server. Update cleans and trims the on-screen keyboard text as the player types and
 * enables the button only when the text passes the length check. OnDone locks the input and sends
 * the save command. OnSuccess or OnFailure then either unlocks the input for another try or stores
 * the name, runs the OnFinished callback and removes the panel.
 */
using System;
using UnityEngine;

public class EnterVillageName : MonoBehaviour {
    /// <summary>
    /// Set this from inspector.
    /// </summary>
    public UIInput input;
    public UIButton Button;

    public Action OnFinished;

    public int maxLengthOfVillageName;
    private string username;

    /// <summary>
    /// Holds the last cleaned keyboard text, so the cleanup runs only on frames where the keyboard
    /// text has actually changed.
    /// </summary>
    private string prevChatInput = string.Empty;

    private void Start() {
        // Needs gameConfig to be loaded before this panel starts, because the limit is read from
        // it with no null check.
        maxLengthOfVillageName = GameManager.instance.gameConfig.globalSettings.maxLengthOfVillageName;
        if (input != null) {
            input.maxChars = maxLengthOfVillageName;
        }
    }

    void Update() {
        if (input != null && input.mKeyboard != null) {
            if (input.mKeyboard.active) {
                string keyboardText = input.mKeyboard.text;
                if (keyboardText != null && keyboardText != prevChatInput) {
                    prevChatInput = CharUtil.CleanUpForName(input.mKeyboard.text);
                    // If the limit is 10 and the cleaned text has 12 characters, only the first 10
                    // are kept.
                    if (prevChatInput.Length > maxLengthOfVillageName) {
                        prevChatInput = prevChatInput.Substring(0, maxLengthOfVillageName);
                    }
                    // Writes the text back only when cleanup or trimming changed it, so the next
                    // frame sees matching text and does nothing.
                    if (keyboardText != prevChatInput) {
                        input.mKeyboard.text = prevChatInput;
                    }
                    Button.isEnabled = CharUtil.StringMeetsLength(input.text, 2, 3);
                    Button.GetComponent<UIImageButtonWithDisable>().UpdateState();
                }
            }
        }
    }

    public void OnSubmit() {
        // Do nothing.
    }

    public void OnDone() {
        if (CharUtil.StringMeetsLength(input.text, 2, 3)) {
            // Input stays locked until OnSuccess or OnFailure unlocks it, which prevents a second
            // submit while the request is pending.
            InputEnabled(false);
            // The name is kept here because OnSuccess copies it into the profile only once the
            // server has accepted it.
            username = input.text;
            SaveFullnameCommand command = new SaveFullnameCommand(username);
            command.onSuccess = OnSuccess;
            command.onError = OnFailure;
            command.execute();
        }
    }

    public void OnSuccess(com.torvinex.panda.proto.BaseResp resp) {
        // We're back from server update
        if (resp.respSaveFullName.hasInappropriateName) {
            if (input) {
                input.text = string.Empty;
            }
            InputEnabled(true);
            BasicDialog.Show(Lang.GetString("Text_PlayerNameInappropriate"), Lang.GetString("PlayerNameInappropriateOK"));
        } else {
            GameManager.instance.profile.username = username;

            if (OnFinished != null) {
                OnFinished();
            }

            // Uses Unity's destroyed-object check, since the OnFinished callback may already have
            // removed this panel.
            if (this) {
                Destroy(gameObject);
            }
        }
    }

    public void OnFailure(com.torvinex.panda.proto.BaseResp response) {
        BasicDialog.Show(Lang.GetString("Text_SavePlayerNameFailed"));
        Logger.Error(response.status, "SavePlayerName Failed: " + response.errorMessage);
        InputEnabled(true);
    }

    private void InputEnabled(bool enabled) {
        // SUBMIT does nothing (at this time), DONE does everything
        if (input) {
            input.enabled = enabled;
        }
        if (Button) {
            Button.isEnabled = enabled;
        }
    }

    public void Close() {
        // do NOT allow user to close without entering a name.
    }

    public static void Show(Action callback = null) {
        GameUiPanel ui = RootUI.AddPanelToTopOfRoot("UI/EnterVillageName");
        EnterVillageName dialog = ui.GetComponent<EnterVillageName>();
        // The callback is attached after the panel has been created, and OnSuccess reads it later.
        dialog.OnFinished = callback;
    }
}
