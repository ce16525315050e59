/*
 * Shows one context menu for a leaderboard player, placed at a screen offset, with visit and
 * report actions. The static instance field tracks the open menu. Opening a new menu or calling
 * RemoveInstance closes the previous one through closeAndCallback, which tells the listener
 * whether the close came from a visit and then destroys the menu.
 */
using System;
using UnityEngine;

public class LeaderboardPlayerContextMenu : GameUiPanel
{
    private static LeaderboardPlayerContextMenu instance;

    public LeaderboardPlayerContextClosed OnClosed;

    public string clide;
    public string username;

    public SimpleButtonSymbol visitButton;

    // Use this for initialization
    void Start()
    {
    }

    public static void RemoveInstance()
    {
        if (instance != null)
        {
            instance.close();
            instance = null;
        }
    }

    /// <summary>
    /// includeReport chooses the prefab first, then rightAlign. A null clide only closes the
    /// existing menu and returns null.
    /// </summary>
    public static LeaderboardPlayerContextMenu AddToRootUI(Vector3 screenPosition,
        string clide, string username, LeaderboardPlayerContextClosed onClosed,
        bool includeReport, bool rightAlign = false)
    {
        if (instance != null)
        {
            instance.close();
        }

        if (clide != null)
        {
            GameObject panelGo;
            if (includeReport)
            {
                panelGo = RootUI.AddGameObjectToRoot("UI/PlayerContextMenu").gameObject;
            }
            else if (rightAlign)
            {
                panelGo = RootUI.AddGameObjectToRoot("UI/LeaderboardPlayerContextMenuRight").gameObject;
            }
            else
            {
                panelGo = RootUI.AddGameObjectToRoot("UI/LeaderboardPlayerContextMenu").gameObject;
            }

            // The screen offset is added to the prefab's own position instead of replacing it.
            Vector3 pos = panelGo.transform.position + screenPosition;
            pos.z -= 2.0f;
            panelGo.transform.position = pos;

            instance = panelGo.GetComponent<LeaderboardPlayerContextMenu>();
            instance.clide = clide;
            instance.username = username;
            instance.OnClosed = onClosed;
        }

        return instance;
    }

    /// <summary>
    /// OnClosed receives true only from VisitClicked; close and report pass false. Clearing
    /// instance here means RemoveInstance and AddToRootUI find no open menu afterwards.
    /// </summary>
    private void closeAndCallback(bool shouldClose)
    {
        if (OnClosed != null)
        {
            OnClosed(shouldClose);
        }

        UnityEngine.Object.Destroy(gameObject);
        instance = null;
    }

    private void close()
    {
        closeAndCallback(false);
    }

    /// <summary>
    /// The menu closes first, then the visit starts with the stored clide, which can still be read
    /// because Destroy takes effect later in the frame.
    /// </summary>
    private void VisitClicked()
    {
        closeAndCallback(true);

        GameManager.instance.startVisit(clide, null);
    }

    private void ReportClicked()
    {
        closeAndCallback(false);

        ReportScreen.Show(clide, username, false, -1L);
    }
}
