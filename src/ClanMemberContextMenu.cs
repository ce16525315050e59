/*
 * Shows one popup of actions on a clan member: visit, kick, promote, demote and report.
 * AddToRootUI closes any open menu, spawns the left- or right-aligned prefab at the offset
 * position, and stores the clan, member, callback and chat timestamp. It then moves the buttons
 * down if the background would sit above the top of the screen. Start enables the buttons from the
 * member's kicked state and the local profile's rights. Each action ends in closeWithActionResult,
 * which passes the action and member to the callback, destroys the menu and clears the static
 * instance. Kick and promote-to-leader wait for a dialog first.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ClanMemberContextMenu : GameUiPanel
{
    private static ClanMemberContextMenu instance;
    public ClanMemberContextClosed OnClosed;
    private Clan clan;
    public ClanMember member;
    
    public SimpleButtonSymbol visitButton;
    public SimpleButtonSymbol kickButton;
    public SimpleButtonSymbol promoteButton;
    public SimpleButtonSymbol demoteButton;
    public SimpleButtonSymbol reportButton;

    // chat ts that this context menu was opened from. Used for logging. -1 if not opened from chat
    private long chatTimestamp;
    
    public GameObject bgSprite;
    public GameObject buttonPanel;

    void Start()
    {
        // we need the +z otherwise the backing collide area is actually behind everything else in the scene
        transform.localPosition += new Vector3(0, 0, -50.0f);
        
        if (member == null)
        {
            return;
        }
        
        // A kicked member gets no role actions; only visit and report keep their state.
        if (member.WasKicked)
        {
            kickButton.SetEnabled(false);
            promoteButton.SetEnabled(false);
            demoteButton.SetEnabled(false);
        }
        else
        {
            promoteButton.SetEnabled(GameManager.instance.profile.CanPromote(member));
            if (GameManager.instance.profile.CanDemoteOrKick(member))
            {
                kickButton.SetEnabled(true);
                // Someone with the right to demote or kick can kick a leader but can never demote
                // one.
                demoteButton.SetEnabled(member.ClanRole != com.torvinex.panda.proto.ClanRoleTO.LEADER);
            }
            else
            {
                kickButton.SetEnabled(false);
                demoteButton.SetEnabled(false);
            }
        }
    }

    public void AutoAdjustPosition()
    {
        // The background's world position is turned into screen pixels to test it against the top
        // edge, since screen y grows upward.
        Vector3 pos = UICamera.currentCamera.WorldToScreenPoint(bgSprite.transform.position);
        Debug.Log(pos.y);
        if (pos.y > Screen.height)
        {            
            Debug.Log("outside screen");
            var newPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(pos.x, Screen.height, pos.z));
            Debug.Log("new pos: " + newPos + ", old pos: " + bgSprite.transform.position);
            
            // offset is how far the background's world y lies above the screen top, and the button
            // panel, not the background, moves down by that amount. For example, a background at
            // world y 3.2 with the top edge at 3.0 moves the buttons down by 0.2.
            var offset = bgSprite.transform.position.y - newPos.y;
            var buttonPos = buttonPanel.transform.position;
            buttonPanel.transform.position = new Vector3(buttonPos.x, buttonPos.y - offset, buttonPos.z);
        }
        else
        {
            Debug.Log("screen y: " + pos + ", world y: " + bgSprite.transform.position);
        }
    }

    public static void RemoveInstance()
    {
        if (instance != null)
        {
            instance.close();
            instance = null;
        }
    }
    
    public static ClanMemberContextMenu AddToRootUI(Vector3 screenPosition, ClanMember member, Clan clan, ClanMemberContextClosed onClosed, long chatTimestamp = -1L, bool leftAligned = false)
    {
        if (instance != null)
        {
            instance.close();
        }

        string location = "UI/ClanMemberContextMenu";
        if (leftAligned)
        {
            location = "UI/ClanMemberContextMenuLeft";
        }
        var go = RootUI.AddGameObjectToRoot(location).gameObject;
        
        // adjust position towards center of the screen
        var pos = go.transform.position + screenPosition;
        go.transform.position = pos;
        
        instance = go.GetComponent<ClanMemberContextMenu>();
        instance.clan = clan;
        instance.member = member;
        instance.OnClosed = onClosed;
        instance.chatTimestamp = chatTimestamp;
        instance.AutoAdjustPosition();
        
        return instance;
    }

    private void closeWithActionResult(ClanMemberContextAction action)
    {
        if (OnClosed != null)
        {
            OnClosed(action, member);
        }
        
        // Unity's object check skips Destroy when this component or its object has already been
        // destroyed.
        if (this && this.gameObject)
        {
            Destroy(this.gameObject);
        }
        instance = null;
    }
    
    private void close()
    {
        closeWithActionResult(ClanMemberContextAction.None);
    }

    void ReportClicked()
    {
        ReportScreen.Show(member.clide, member.username, false, chatTimestamp);
        close();
    }

    void VisitClicked()
    {
        closeWithActionResult(ClanMemberContextAction.Visit);

        GameManager.instance.startVisit(member.clide);
    }

    void KickClicked()
    {
        // The menu is hidden, not destroyed, so OnKickConfirmClose can still use clan and member
        // and close the menu after the dialog answers.
        gameObject.SetActive(false);

        string contentString = Lang.GetString("KickAllianceMember", new Dictionary<string, string>{{"username", member.username}});
        BasicDialog.Show(contentString, Lang.GetString("KickAllianceMemberYes"), Lang.GetString("KickAllianceMemberNo"), OnKickConfirmClose);
    }

    void PromoteClicked()
    {
        // if promoting to a leader, this should just be a 2 step process folks
        promoteMember();
    }

    public void DemoteClicked()
    {
        demoteMember();
    }

    private void promoteMember()
    {
        // An elder's next promotion makes them leader, which needs a confirm dialog. Other
        // promotions are capped by the configured maximum number of elders per clan.
        bool promotingToLeader = member.ClanRole == com.torvinex.panda.proto.ClanRoleTO.ELDER;
        Action promoteMemberAction = delegate
        {
            ClanHandler.GetInstance().PromoteMember(clan, member);
            closeWithActionResult(ClanMemberContextAction.Promote);
        };
        
        if (promotingToLeader)
        {
            BasicDialog.Show(Lang.GetString("PromoteLeaderWarning"), Lang.GetString("PromoteLeaderYes"), Lang.GetString("PromoteLeaderNo"), clickedOK =>
            {
                if (clickedOK)
                {
                    promoteMemberAction();
                }
            }, true);
        }
        else if (clan.GetCountOfEldersOfLeaders() < GameManager.instance.gameConfig.globalSettings.maxEldersPerClan)
        {
            // Below the cap the promotion runs at once, e.g. with a cap of 3 and 2 elders or
            // leaders counted.
            promoteMemberAction();
        }
        else
        {
            // At the cap only a message is shown, and the menu stays open.
            BasicDialog.Show(Lang.GetString("MaxEldersFull", "Max elders reached."));
        }
    }
    
    private void demoteMember()
    {
        ClanHandler.GetInstance().DemoteMember(clan, member);
        closeWithActionResult(ClanMemberContextAction.Demote);
    }

    private void OnKickConfirmClose(bool clickedOk)
    {
        // When the dialog is declined nothing runs, and the hidden menu stays as the instance
        // until another menu or RemoveInstance closes it.
        if (clickedOk)
        {
            ClanHandler.GetInstance().KickMember(clan, member);
            closeWithActionResult(ClanMemberContextAction.Kick);
        }
    }
}
