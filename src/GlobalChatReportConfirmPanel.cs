/*
 * Asks the player to confirm reporting a global chat message. Create adds the panel without blur
 * or entry animation and stores the message. OnConfirm executes ReportOffensiveGlobalChatCommand,
 * closes the panel, then runs OnConfirmed.
 */
using System;
using com.torvinex.panda.proto;
using UnityEngine;

public class GlobalChatReportConfirmPanel : GameUiPanel
{
    public Action OnConfirmed;
    public GlobalChatTO offensiveMessage;

    public override bool ShouldShowBlur()
    {
        return false;
    }

    public void Start()
    {

    }

    public void OnFullyShown()
    {
        // Sets the navigation context once the panel is fully shown.
        GameManager.instance.navigation.SetContext(StateContext.GlobalChatReportConfirmation);
    }

    public void OnConfirm()
    {
        new ReportOffensiveGlobalChatCommand(offensiveMessage).execute();
        Close();

        if (OnConfirmed != null)
        {
            OnConfirmed();
        }
    }

    public void Close()
    {
        // Unity's bool conversion is false for a destroyed object, so a second Close does not
        // destroy again.
        if (this)
        {
            Destroy(gameObject);
        }
    }

    public static GlobalChatReportConfirmPanel Create(GlobalChatTO offensiveMessage)
    {
        var options = new PanelOptions(false);
        options.animateIn = false;

        GlobalChatReportConfirmPanel panel = RootUI.AddPanelToTopOfRoot("UI/GlobalChatReportConfirm", options).GetComponent<GlobalChatReportConfirmPanel>();

        panel.offensiveMessage = offensiveMessage;

        return panel;
    }
}
