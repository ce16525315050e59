/*
 * Shows a popup offering to pay a premium-resource cost to skip a troop upgrade, and runs a
 * caller-supplied action when the player confirms. Show adds the prefab to the top of the UI root.
 * setupBasics then fills in the callback, upgrade component and template before Start runs,
 * because Start reads template and component to build the message and button texts. Update
 * rewrites the button text every frame. OnOKClicked runs the callback first and then destroys the
 * popup.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SkipTroopUpgradePopup : GameUiPanel
{
    public UILabel messageLabel;
    public UILabel buttonLabel;
    public UILabel headerLabel;
    /// <summary>
    /// Run by OnOKClicked just before the popup is destroyed; nothing else happens on confirmation.
    /// </summary>
    public Action callback;
    public TroopUpgradeComponent component;
    public TroopTemplate template;

    void Start ()
    {
        if (messageLabel != null)
        {
            messageLabel.text = Lang.GetString("PayToSkipCurrentlyUpgrading", new Dictionary<string, string> { { "upgrade", template.GetLocalNameWithLevel() } });
        }
        else
        {
            Logger.Error(ErrorCode.UI_ERROR, "No message label existed for skip troop upgrade popup.");
        }
        if (buttonLabel != null)
        {
            buttonLabel.text = Lang.GetString("PayToSkipTroopUpgrade", new Dictionary<string, string> { { "cost", new Cost(component.GetCostToSkip(), ResourceTypes.Premium).GetLocalString() } });
        }
        else
        {
            Logger.Error(ErrorCode.UI_ERROR, "No button label existed for skip troop upgrade popup.");
        }
    }

    /// <summary>
    /// Rebuilt every frame so the shown price follows whatever GetCostToSkip returns while the
    /// popup is open, whereas the message label is written only once in Start.
    /// </summary>
    void Update()
    {
        if (buttonLabel != null)
        {
            buttonLabel.text = Lang.GetString("PayToSkipTroopUpgrade", new Dictionary<string, string> { { "cost", new Cost(component.GetCostToSkip(), ResourceTypes.Premium).GetLocalString() } });
        }
    }
    
    public void OnOKClicked()
    {
        callback();
        Close();
    }

    public void Close()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    public static SkipTroopUpgradePopup Show(TroopUpgradeComponent component, TroopTemplate template, Action callback)
    {
        string prefabPath = "UI/SkipTroopUpgradePopup";
        GameObject go = RootUI.AddPanelToTopOfRoot(prefabPath).gameObject;
        // Runs synchronously inside Show, so the fields are set before Unity calls Start on the
        // new popup.
        var popup = setupBasics(go, component, template, callback);

        return popup;
    }

    private static SkipTroopUpgradePopup setupBasics(GameObject go, TroopUpgradeComponent component, TroopTemplate template, Action callback)
    {
        SkipTroopUpgradePopup popup = go.GetComponent<SkipTroopUpgradePopup>();
        popup.callback = callback;
        popup.component = component;
        popup.template = template;
        
        return popup;
    }
}
