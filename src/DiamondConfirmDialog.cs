/*
 * Shows a confirmation dialog with the premium cost before a diamond spend and reports the
 * player's choice to callbacks. The two skip helpers compare the spend with a threshold from
 * global settings and either open the dialog or run the action at once. ShowDiamondDialog loads
 * the panel, gives it the amount, message and a closure that runs the action on OK or the cancel
 * callback otherwise. Both buttons destroy the panel before reporting the choice.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DiamondConfirmDialog : GameUiPanel
{
    public UILabel messageLabel;
    public BasicDialogClosedHandle OnClose;
    public CurrencyButtonSymbol okButton;


    public void OnOkClicked()
    {
        // Unity destroys the object at the end of the frame, so the callback below still runs.
        Destroy(gameObject);

        if (OnClose != null)
            OnClose(true);
    }

    public void OnCancelClicked()
    {
        Destroy(gameObject);

        if (OnClose != null)
            OnClose(false);
    }

    /// <summary>
    /// Only marks the close request as handled; the panel is not destroyed and no callback runs.
    /// </summary>
    public void CloseFromBackground(CloseResult close)
    {
        close.done = true;
    }

    /// <summary>
    /// Closing counts as a cancel and reports false.
    /// </summary>
    public void Close()
    {
        OnCancelClicked();
    }

    private void SetupBasics(int amount, string message, BasicDialogClosedHandle onClose)
    {
        // A null or empty message keeps the label's existing text.
        if (messageLabel && !String.IsNullOrEmpty(message))
        {
            messageLabel.text = message;
        }

        OnClose = onClose;

        if (okButton)
        {
            okButton.SetCost(new Cost(amount, ResourceTypes.Premium));
        }
    }

    public static void ShowDiamondDialogForBuildingSkip(int spendAmount, Action action, string customMessage = null)
    {
        // With a threshold of 10, a spend of 10 opens the dialog and a spend of 9 runs the action
        // straight away; the troop helper works the same with its own threshold.
        if (spendAmount >= GameManager.instance.gameConfig.globalSettings.showDiamondConfirm)
        {
            ShowDiamondDialog(spendAmount, action, customMessage);
        }
        else
        {
            action();
        }
    }

    public static void ShowDiamondDialogForTroopSkip(int spendAmount, Action action, string customMessage = null)
    {
        if (spendAmount >= GameManager.instance.gameConfig.globalSettings.troopSkipDiamondConfirmThreshold)
        {
            ShowDiamondDialog(spendAmount, action, customMessage);
        }
        else
        {
            action();
        }
    }

    public static void ShowDiamondDialog(int spendAmount, Action action, string customMessage = null, Action cancelled = null)
    {
        if (customMessage == null)
        {
            // The default text fills the amount into the localized "DiamondConfirmText" string.
            customMessage = Lang.GetString("DiamondConfirmText", new Dictionary<string, string> { { "amount", string.Empty + spendAmount } });
        }

        var panel = RootUI.AddPanelToTopOfRoot("UI/DiamondConfirm");
        var dialog = panel as DiamondConfirmDialog;

        dialog.SetupBasics(spendAmount, customMessage,
            (ok) =>
            {
                if (ok)
                {
                    if (action != null)
                        action();
                }
                else
                {
                    if (cancelled != null)
                        cancelled();
                }
            });
    }
}
