using System;
using UnityEngine;

// Token: 0x02000567 RID: 1383
public class SmallLoginPrompt : MonoBehaviour
{
    // Token: 0x170004DC RID: 1244
    // (get) Token: 0x06002F40 RID: 12096 RVA: 0x00165BFC File Offset: 0x00163DFC
    private static GooglePlayLoginStrategy googlePlayLogin
    {
        // Both strategies are read from GameManager on every call and may be null on a platform
        // without them.
        get
        {
            return GameManager.instance.googlePlayLogin;
        }
    }

    // Token: 0x170004DD RID: 1245
    // (get) Token: 0x06002F41 RID: 12097 RVA: 0x00165C18 File Offset: 0x00163E18
    private static GameCenterLoginStrategy gameCenterLogin
    {
        get
        {
            return GameManager.instance.gameCenterLogin;
        }
    }

    // Token: 0x06002F42 RID: 12098 RVA: 0x0002F6BF File Offset: 0x0002D8BF
    private void Start()
    {
        // The button text is always the LoginGP string, whichever platform handles the click.
        this.LoginButton.SetText(Lang.GetString("LoginGP", null, true), false);
    }

    // Token: 0x06002F43 RID: 12099 RVA: 0x00165C34 File Offset: 0x00163E34
    public void LoginButtonClicked()
    {
        // Google Play is tried first; Game Center is used only when Google Play is disabled, and
        // with neither the click does nothing.
        if (SmallLoginPrompt.googlePlayLogin.isEnabled())
        {
            // A successful sign-in moves to the login flow; failure is ignored.
            GameManager.instance.googlePlayLogin.StartPromptedLogin(new System.Action(GameManager.instance.GotoLogin), delegate()
            {
            });
        }
        else if (SmallLoginPrompt.gameCenterLogin.isEnabled())
        {
            GameManager.instance.gameCenterLogin.StartPromptedLogin(new System.Action(GameManager.instance.GotoLogin), delegate()
            {
            });
        }
    }

    // Token: 0x06002F44 RID: 12100 RVA: 0x00165CF0 File Offset: 0x00163EF0
    public static void ShowIfValid()
    {
        bool canShow = SmallLoginPrompt.CanShow();
        Logger.InfoCh("UI", new object[]
        {
            "SmallLoginPrompt canShow: " + canShow + ". prev instance: " + SmallLoginPrompt.sharedInstance
        });
        // At most one prompt exists; the Unity null check also catches an instance that was
        // destroyed elsewhere.
        if (canShow && !SmallLoginPrompt.sharedInstance)
        {
            SmallLoginPrompt.sharedInstance = RootUI.AddGameObjectToRoot("UI/SmallLoginPrompt").GetComponent<SmallLoginPrompt>();
        }
    }

    // Token: 0x06002F45 RID: 12101 RVA: 0x00165D60 File Offset: 0x00163F60
    public static bool CanShow()
    {
        bool available = false;
        bool loggedIn = false;
        // Only the first strategy that exists is asked; when the Google Play one exists, Game
        // Center is never checked.
        if (SmallLoginPrompt.googlePlayLogin != null)
        {
            available |= SmallLoginPrompt.googlePlayLogin.isEnabled();
            loggedIn |= SmallLoginPrompt.googlePlayLogin.isLoggedIn();
        }
        else if (SmallLoginPrompt.gameCenterLogin != null)
        {
            available |= SmallLoginPrompt.gameCenterLogin.isEnabled();
            loggedIn |= SmallLoginPrompt.gameCenterLogin.isLoggedIn();
        }

        // The prompt is offered only when sign-in is available and the player is not already
        // signed in.
        return available && !loggedIn;
    }

    // Token: 0x06002F46 RID: 12102 RVA: 0x0002F6DB File Offset: 0x0002D8DB
    public static void Hide()
    {
        if (SmallLoginPrompt.sharedInstance)
        {
            UnityEngine.Object.Destroy(SmallLoginPrompt.sharedInstance.gameObject);
            // The field is cleared so the next ShowIfValid can create a new prompt.
            SmallLoginPrompt.sharedInstance = null;
        }
    }

    // Token: 0x04002785 RID: 10117
    public SimpleButtonSymbol LoginButton;

    // Token: 0x04002786 RID: 10118
    private static SmallLoginPrompt sharedInstance;
}
