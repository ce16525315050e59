/*
 * Asks for confirmation while a shield is active and shows the shield's remaining time in the
 * BreakShield text. The caller sets yesClicked on the panel returned by CreateAndAddToRoot. Yes
 * runs that delegate and then destroys the panel; No only destroys it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShieldAreYouSurePanel : GameUiPanel
{
    public static string RESOURCE_NAME = "UI/ShieldAreYouSure";

    public ShieldSureClicked yesClicked;

    public UILabel ShieldLabel;

    void Start()
    {
        if (ShieldLabel)
        {
            var time = GameManager.instance.profile.GetShieldRemaining();
            ShieldLabel.text = Lang.GetString("BreakShield", new Dictionary<string, string>
            {
                {"time", DateUtils.CreateFriendlyTimeSpanString(time, false)}
            });
        }
    }

    void Update()
    {
    }

    public void Remove()
    {
        Destroy(gameObject);
    }

    public static ShieldAreYouSurePanel CreateAndAddToRoot()
    {
        GameObject go = RootUI.AddPanelToTopOfRoot(RESOURCE_NAME).gameObject;
        return go.GetComponent<ShieldAreYouSurePanel>();
    }

    public void OnYesClicked()
    {
        // With no delegate set, Yes behaves exactly like No.
        if (yesClicked != null)
        {
            yesClicked();
        }
        Remove();
    }

    public void OnNoClicked()
    {
        Remove();
    }
}
