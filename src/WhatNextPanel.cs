/*
 * Shows the "what next" dialog in one of two layouts. Start picks the sign-in layout when a Google
 * Play login strategy exists, is enabled and is not logged in, and the regular layout otherwise.
 * The regular layout shows the close button and hides Skip and Sign In; the sign-in layout hides
 * the close button, shows both buttons and fills the title and four heading and text pairs from
 * localized strings. SignInClick starts a prompted Google Play login whose success callback closes
 * the prompt and moves to the login flow.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class WhatNextPanel : MonoBehaviour
{
    public DialogPaneSymbol Dialog;
    public UIButton SkipButton;
    public SimpleButtonSymbol SignInButton;
    public BasicPrompt prompt;

    public UILabel line1a;
    public UILabel line1b;

    public UILabel line2a;
    public UILabel line2b;

    public UILabel line3a;
    public UILabel line3b;

    public UILabel line4a;
    public UILabel line4b;

    public UILabel title;

    static Action avp = null;

    private void Start ()
    {
        LoginStrategy googlePlayLogin = GameManager.instance.googlePlayLogin;
        if (googlePlayLogin != null && googlePlayLogin.isEnabled() && !googlePlayLogin.isLoggedIn())
        {
            ShowSignIn();
        }
        else
        {
            ShowRegular();
        }
    }

    private void ShowRegular ()
    {
        // The close button is touched only when both the dialog and its button are assigned.
        if (this.Dialog && this.Dialog.CloseButton)
        {
            this.Dialog.CloseButton.SetActive(true);
        }

        UIUtils.SetActiveIfExists(this.SkipButton, false);
        UIUtils.SetActiveIfExists(this.SignInButton, false);
    }

    private void ShowSignIn ()
    {
        if (this.Dialog && this.Dialog.CloseButton)
        {
            this.Dialog.CloseButton.SetActive(false);
        }

        this.SkipButton.gameObject.SetActive(true);
        this.SignInButton.gameObject.SetActive(true);

        if (title != null)
        {
            title.text = Lang.GetString("GPWhatNextTitle");
        }

        // Each label is optional; unassigned ones keep whatever text the prefab gives them.
        if (line1a != null)
        {
            line1a.text = Lang.GetString("GPWhatNextHead1");
        }
        if (line1b != null)
        {
            line1b.text = Lang.GetString("GPWhatNextText1");
        }

        if (line2a != null)
        {
            line2a.text = Lang.GetString("GPWhatNextHead2");
        }
        if (line2b != null)
        {
            line2b.text = Lang.GetString("GPWhatNextText2");
        }

        if (line3a != null)
        {
            line3a.text = Lang.GetString("GPWhatNextHead3");
        }
        if (line3b != null)
        {
            line3b.text = Lang.GetString("GPWhatNextText3");
        }

        if (line4a != null)
        {
            line4a.text = Lang.GetString("GPWhatNextHead4");
        }
        if (line4b != null)
        {
            line4b.text = Lang.GetString("GPWhatNextText4");
        }
    }

	public void SignInClick()
	{
        if (GameManager.instance.googlePlayLogin != null)
        {
            // The first callback runs on success and closes the prompt before moving to login; the
            // second does nothing, so the panel stays as it is.
            GameManager.instance.googlePlayLogin.StartPromptedLogin(() => { this.prompt.Close(); GameManager.instance.GotoLogin(); }, () => { });
        }
    }
}
