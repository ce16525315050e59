/*
 * Shows the game-upgrade dialog. ShowUpgradeDialog builds a message from the installed and latest
 * versions and opens a one-button BasicDialog from the UpgradeGameDialog prefab. If that prefab
 * carries this component, it then switches between the forced-upgrade and optional-upgrade
 * holders.
 */
using UnityEngine;

public class GameBlockedDialog : MonoBehaviour
{
    public GameObject ForcedUpgradeHolder;
    public GameObject OptionalUpgradeHolder;

    public bool IsUnderAttackDialog = false;
    public UILabel Text;

    public void Start()
    {
    }

    public void GotoForums()
    {
        Application.OpenURL(Lang.GetString("forumFeedbackLink"));
    }

    /// <summary>
    /// Each holder is optional; of those present, the forced one is active only for a forced
    /// upgrade and the optional one only otherwise.
    /// </summary>
    private void SetUpUpgradeDialog(bool isForcedUpgrade)
    {
        if (ForcedUpgradeHolder)
            ForcedUpgradeHolder.SetActive(isForcedUpgrade);
        if (OptionalUpgradeHolder)
            OptionalUpgradeHolder.SetActive(!isForcedUpgrade);
    }

    public static void ShowUpgradeDialog(bool isForcedUpgrade, BasicDialogClosedHandle onClose)
    {
        var currentVersion = GameManager.instance.versionInfo.version;
        // "???" stands in the message when the remote latest version is unknown.
        var latestVersion = GameManager.instance.remoteVersionInfo.latestVersion != null ?
            GameManager.instance.remoteVersionInfo.latestVersion : "???";

        var args = new System.Collections.Generic.Dictionary<string, string>();
        args["version"] = latestVersion;
        args["oldVersion"] = currentVersion;

        Logger.Info("ShowUpgradeDialog version=" + latestVersion + " oldVersion=" + currentVersion);
        var text = Lang.GetString("MustUpgradeMessage", args);

        // Debug users get a plain, unlocalized text instead.
        if (GameManager.instance.IsDebugUser())
        {
            text = "Debug User: Your version is " + currentVersion + " and the new version is " + latestVersion;
        }

        BasicDialog panel = BasicDialog.Custom1Btn("UI/UpgradeGameDialog", text,
             Lang.GetString("UpgradeDialogButtonText"), onClose);
        if (panel)
        {
            GameBlockedDialog gameBlocked = panel.GetComponent<GameBlockedDialog>();

            if (gameBlocked)
            {
                gameBlocked.SetUpUpgradeDialog(isForcedUpgrade);
            }
        }
    }
}
