/*
 * Opens a player context menu for a name shown in the UI, choosing the menu by where the player is
 * found. A click counts only if the pointer moved less than 40 pixels since the press. Nothing
 * opens when memberClide is empty or equals the local profile's clide, and each menu kind needs
 * its own feature flag. Global chat entries get the chat menu. Otherwise the player's own clan is
 * searched first, then the selected clan, and finally a menu is built from the stored username.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class UserContextPopupHandle: MonoBehaviour
{
    public string memberClide = null;
    public Clan selectedClan = null;
    public GlobalChatTO globalChat { get; set; }

    public bool leftAligned = false;
    public bool centreAligned = false;

    public string username = null;

    /// <summary>
    /// Passed only to the own-clan member menu; -1 is its value when left unset.
    /// </summary>
    public long chatTime = -1;

    /// <summary>
    /// Pointer position at press time, compared in OnClick with the position at release.
    /// </summary>
    Vector3 touchPosition;

    public void OpenUserContextPopup()
    {
        bool accessToUserContextPopupMenus = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AccessToUserContextPopupMenus);
        if (!accessToUserContextPopupMenus)
        {
            return;
        }
        if (string.IsNullOrEmpty(memberClide) || GameManager.instance.profile.clide == memberClide)
        {
            // no clide, can't find the player
            return;
        }
        Vector3 pos = CalculatPositionFromAllignment();

        // A set globalChat takes priority and skips the clan searches, even when its flag is off
        // and nothing opens.
        if (globalChat != null)
        {
            bool accessToGlobalChatContextMenu = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AccessToGlobalChatContextMenu);
            if (accessToGlobalChatContextMenu)
            {
                GlobalChatPlayerContextMenu.AddToRootUI(pos, globalChat);
            }
        }
        else
        {
            // find in clan
            bool foundInClan = false;
            Clan myClan = GameManager.instance.profile.GetClan();
            if (myClan != null)
            {
                ClanMember mem = myClan.FindMember(memberClide);
                if (mem != null)
                {
                    bool accessToAlianceContextMenu = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AccessToAllianceContextMenu);
                    if (accessToAlianceContextMenu)
                    {
                        ClanMemberContextMenu.AddToRootUI(pos, mem, myClan, null, chatTime, leftAligned);
                    }
                    // Marked as found even when the flag hides the menu, so the later lookups
                    // don't open a different menu for the same player.
                    foundInClan = true;
                }
            }
            // find in selected clan
            if (!foundInClan && selectedClan != null)
            {
                ClanMember mem = selectedClan.FindMember(memberClide);
                if (mem != null)
                {
                    bool accessToAlianceProfileContextMenu = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AccessToAllianceProfileContextMenu);
                    if (accessToAlianceProfileContextMenu)
                    {
                        // The alignment flag is passed inverted here, while the own-clan menu
                        // receives leftAligned directly.
                        LeaderboardPlayerContextMenu.AddToRootUI(pos, memberClide, mem.username, null, false, !leftAligned);
                    }
                    foundInClan = true;
                }
            }
            // build from information available
            if (!foundInClan && !string.IsNullOrEmpty(memberClide) && !string.IsNullOrEmpty(username))
            {
                bool accessToContextMenuSyCouldNotFind = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AccessToContextMenuSyCouldNotFind);
                if (accessToContextMenuSyCouldNotFind)
                {
                    LeaderboardPlayerContextMenu.AddToRootUI(pos, memberClide, username, null, false, !leftAligned);
                }
            }
        }
    }

    private Vector3 CalculatPositionFromAllignment()
    {
        Vector3 pos = gameObject.transform.position;
        // Anchors that are not left-aligned move to the right edge by the parent's widget bounds
        // width. For example, x 100 with a parent 300 wide gives 400.
        if (!leftAligned)
        {
            Vector3 size = NGUIMath.CalculateAbsoluteWidgetBounds(this.transform.parent).size;
            pos = new Vector3(pos.x + size.x, pos.y, pos.z);
        }
        if (centreAligned)
        {
            Vector3 size = NGUIMath.CalculateAbsoluteWidgetBounds(this.transform).size;
            // Centre alignment moves the anchor down by half of this widget's own height.
            pos = new Vector3(pos.x, pos.y - 0.5f * size.y, pos.z);
        }
        return pos;
    }

    void OnPress (bool isPressed)
	{
        if (isPressed)
        {
            touchPosition = Input.mousePosition;
        }
    }
	
	void OnClick()
	{
        // Screen-pixel distance between press and release; 40 or more counts as a drag and is
        // ignored.
        if (Vector3.Distance(Input.mousePosition, touchPosition) < 40)
        {
            OpenUserContextPopup();
        }
    }
}
