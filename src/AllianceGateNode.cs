/*
 * Gates a map node on alliance level. The node completes only when the player has a clan whose
 * level reaches the template's clanLevelRequired. Otherwise, starting it shows a dialog naming the
 * required level, and its OK button opens the clan-finding panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AllianceGateNode : Node
{
    public AllianceGateNode(com.torvinex.panda.proto.NodeTemplate template) : base(template)
    {
    }

    // ONLY ALLOW ALLIANCE GATE NODES TO BE ACTIVATED ONCE BECAUSE JOINING
    // AN ALLIANCE FIRST TIME PLAYER WILL CAUSE REQUIREMENTS TO BE MET ON AN ALREADY
    // UNLOCKED NODE.
    public override Boolean CanStart(UserProfile profile)
    {
        return base.CanStart(profile) && !HaveCompletedOnce(profile);
    }

    public override bool TryToAutoComplete(UserProfile profile)
    {
        // Unlike StartNode, auto-completion also requires CanStart, so a node that is already
        // completed, or whose predecessor is not done, is left alone.
        if (CanStart(profile) && PassesCriteria(profile))
        {
            CompleteNode(profile).execute();
            return true;
        }

        return false;
    }

    public override void StartNode(UserProfile profile, bool returnToCanvas = false)
    {
        // StartNode does not consult CanStart, so a player who meets the level completes the node
        // directly.
        if (PassesCriteria(profile))
        {
            CompleteNode(profile).execute();
            return;
        }
        else
        {
            String msg = "AllianceGateNodeReqText";
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // The level becomes the allianceLevel placeholder of the localized text; for example,
            // clanLevelRequired 5 gives "5".
            dict.Add("allianceLevel", "" + nodeTemplate.clanLevelRequired);
            String text = Lang.GetString(msg, dict);

            BasicDialog.Show(text, Lang.GetString("AllianceGateNodeReqOk"), Lang.GetString("AllianceGateNodeReqCancel"), OnClose);
        }
    }

    private void OnClose(bool clickedOk)
    {
        if (clickedOk)
        {
            FindClanPanel3.AddToRootUI();
        }
    }

    private Boolean PassesCriteria(UserProfile profile)
    {
        Clan playerClan = profile.GetClan();
        // Having no clan fails the check whatever the required level, even when clanLevelRequired
        // is 0.
        if (playerClan != null && playerClan.Level >= nodeTemplate.clanLevelRequired)
        {
            return true;
        }
        return false;
    }

    public override GameObject CreateAndAttachNodeInfoUI(GameObject parentUI)
    {
        GameObject uiComponent = NGUITools.AddChild(parentUI, ResourcesCache.Load("UI/map/AllianceGateNode") as GameObject);
        AllianceGateNodeInfoView infoView = uiComponent.GetComponent<AllianceGateNodeInfoView>();
        infoView.SetNode(this);
        return uiComponent;
    }

}
