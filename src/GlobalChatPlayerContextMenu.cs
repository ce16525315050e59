/*
 * Context menu for a global chat message's sender, with at most one open through the static
 * instance. AddToRootUI closes any open menu, spawns a new one at the given offset kept within the
 * screen, and stores the message. Each button closes with the callback argument true and then acts
 * on the sender; any other close passes false.
 */
using UnityEngine;

public class GlobalChatPlayerContextMenu : GameUiPanel
{
    private static GlobalChatPlayerContextMenu instance;
    private com.torvinex.panda.proto.GlobalChatTO chatMessage;
    public GlobalChatPlayerContextClosed OnClosed;

    public SimpleButtonSymbol profileButton;
    public SimpleButtonSymbol visitButton;
    public SimpleButtonSymbol allianceButton;
    public SimpleButtonSymbol reportButton;
    public SimpleButtonSymbol muteButton;

    public UILabel PlayerName;
    public UISprite Arrow;

    void Start()
    {

    }

    #region Public Static Methods

    public static void RemoveInstance()
    {
        if (instance != null)
        {
            instance.close();
            instance = null;
        }
    }

    public static GlobalChatPlayerContextMenu AddToRootUI(Vector3 screenPosition, com.torvinex.panda.proto.GlobalChatTO chatMessage, GlobalChatPlayerContextClosed onClosed = null)
    {
        // only one at a time
        if (instance != null)
        {
            instance.close();
        }

        // With a null message nothing is created, and because instance was cleared above, null is
        // returned.
        if (chatMessage != null)
        {
            GameObject menuGo = RootUI.AddGameObjectToRoot("UI/GlobalChatContextMenuRight").gameObject;

            // screenPosition is added to the menu's spawn position, and the arrow later marks this
            // point.
            Vector3 pos = menuGo.transform.position + screenPosition;
            pos.z -= 2;
            Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(menuGo.transform.parent, menuGo.transform);

            // Expects the menu's parent to carry a UICamera with a Camera on the same object.
            UICamera uICamera = menuGo.transform.parent.GetComponent<UICamera>();
            Camera cam = uICamera.GetComponent<Camera>();

            Vector3 min = new Vector3(bounds.center.x - bounds.extents.x, bounds.center.y - bounds.extents.y, bounds.center.z);
            Vector3 max = new Vector3(bounds.center.x + bounds.extents.x, bounds.center.y + bounds.extents.y, bounds.center.z);

            Vector3 minWorld = menuGo.transform.parent.TransformPoint(min);
            Vector3 maxWorld = menuGo.transform.parent.TransformPoint(max);

            // A quarter of the menu's world width and height serves as the viewport margin: a
            // width of 0.8 world units gives xClamp 0.2, keeping the viewport x between 0.2 and
            // 0.8.
            float xClamp = (maxWorld.x - minWorld.x) / 4.0f;
            float yClamp = (maxWorld.y - minWorld.y) / 4.0f;

            Vector3 viewPos = cam.WorldToViewportPoint(pos);

            viewPos.x = Mathf.Clamp(viewPos.x, xClamp, 1.0f - xClamp);
            viewPos.y = Mathf.Clamp(viewPos.y, yClamp, 1.0f - yClamp);

            Vector3 finalWorld = cam.ViewportToWorldPoint(viewPos);

            menuGo.transform.position = finalWorld;

            instance = menuGo.GetComponent<GlobalChatPlayerContextMenu>();
            instance.SetChatMessage(chatMessage);
            instance.OnClosed = onClosed;

            if (instance.Arrow != null)
            {
                // The arrow keeps the unclamped point, so it still marks the requested spot after
                // the menu body is clamped.
                instance.Arrow.transform.position = pos;
            }
        }

        return instance;
    }

    #endregion

    #region private methods

    /// <summary>
    /// Runs the callback before destroying, then clears instance so the next AddToRootUI or
    /// RemoveInstance does not close this menu again.
    /// </summary>
    private void closeAndCallback(bool shouldClose)
    {
        if (OnClosed != null)
        {
            OnClosed(shouldClose);
        }

        Destroy(gameObject);

        instance = null;
    }

    private void close()
    {
        closeAndCallback(false);
    }

    #endregion

    #region UI events

    /// <summary>
    /// chatMessage is read after closeAndCallback; the C# object and its fields remain usable after
    /// Destroy.
    /// </summary>
    private void ViewProfileClicked()
    {
        closeAndCallback(true);
        ProfilePanelWithLoad.Show(chatMessage.senderClide);
    }

    private void VisitClicked()
    {
        closeAndCallback(true);
        GameManager.instance.startVisit(chatMessage.senderClide, null);
    }

    private void ViewAllianceClicked()
    {
        closeAndCallback(true);
        ClanDetails.AddToRootUIWithClan(new Clan { clanId = chatMessage.clanId, clanName = chatMessage.clanName }, ClanJoinType.Profile);
    }

    private void ReportClicked()
    {
        closeAndCallback(true);
        GlobalChatReportConfirmPanel.Create(chatMessage);
    }

    private void MuteClicked()
    {
        closeAndCallback(true);
        GameManager.instance.profile.MuteClide(chatMessage.senderClide);
    }

    #endregion

    #region public methods

    public void SetChatMessage(com.torvinex.panda.proto.GlobalChatTO chatMessage)
    {
        this.chatMessage = chatMessage;

        if (PlayerName != null)
        {
            PlayerName.text = chatMessage.senderName;
        }

        if (allianceButton != null)
        {
            // The alliance button is enabled only when the message carries a clan id.
            allianceButton.SetEnabled(!string.IsNullOrEmpty(chatMessage.clanId));
        }
    }

    #endregion
}
