/*
 * Gates a map node on honor: it completes once the profile's honour reaches the template's
 * honorRequiredToPass. Otherwise StartNode checks whether the player can pay the battle cost. If
 * so, a dialog states the honor shortfall and its fight button starts a battle search; if not, a
 * dialog shows the cost. Auto-completion also requires CanStart, which rejects nodes already
 * completed once.
 */
using System;
using System.Collections.Generic;

public class HonorGateNode : Node
{
    public HonorGateNode(com.torvinex.panda.proto.NodeTemplate template) : base(template)
    {
    }

    // ONLY ALLOW HONOR GATE NODES TO BE ACTIVATED ONCE BECAUSE GAINING
    // HONOR WILL CAUSE REQUIREMENTS TO BE MET ON AN ALREADY
    // UNLOCKED NODE.
    public override Boolean CanStart(UserProfile profile)
    {
        return base.CanStart(profile) && !HaveCompletedOnce(profile);
    }

    public override bool TryToAutoComplete(UserProfile profile)
    {
        // Both checks must pass; StartNode alone skips CanStart.
        if (CanStart(profile) && HasEnoughHonorUserProfile(profile))
        {
            CompleteNode(profile).execute();
            return true;
        }

        return false;
    }

    public override void StartNode(UserProfile profile, bool returnToCanvas = false)
    {
        if (HasEnoughHonorUserProfile(profile))
        {
            CompleteNode(profile).execute();
            return;
        }
        else
        {
            // The battle cost is computed for this profile, and the player must afford it before a
            // fight is offered.
            var battleCost = BattleCostAlgorithm.GetBattleCost(profile);

            if (profile.CanAfford(battleCost))
            {
                // This branch runs only when honour is below the requirement, so the value is
                // positive; for example, required 500 with honour 320 gives 180.
                int honorNeeded = nodeTemplate.honorRequiredToPass - profile.honour;
                var dict = new Dictionary<string, string>
                {
                    { "honorNeeded", honorNeeded.ToString() },
                    { "honorText", GameConfig.GetHonorText() }
                };                
                var text = Lang.GetString("HonorGateMoreHonorNeeded", dict) + "\n" + Lang.GetString("HonorGateWantToBattle");

                BasicDialog.Show(text, Lang.GetString("honor_node_fight"), Lang.GetString("honor_node_cancel"), OnClose);
            }
            else
            {
                var dict = new Dictionary<string, string>
                {
                    { "battleCost", battleCost.GetLocalString() }
                };
                var text = Lang.GetString("HonorGateCannotAffordBattle", dict);

                BasicDialog.Show(text);
            }
        }
    }

    private void OnClose(bool clickedOk)
    {
        if (clickedOk)
        {
            // Searches with the game manager's current profile, not the profile passed to
            // StartNode.
            BattleHelper.StartFindBattle(GameManager.instance.profile);
        }
    }

    private Boolean HasEnoughHonorUserProfile(UserProfile profile)
    {
        // An equal value counts as enough.
        return (profile.honour >= nodeTemplate.honorRequiredToPass);
    }

    public override UnityEngine.GameObject CreateAndAttachNodeInfoUI(UnityEngine.GameObject parentUI)
    {
        UnityEngine.GameObject uiComponent = NGUITools.AddChild(parentUI, ResourcesCache.Load("UI/map/HonorGateNode") as UnityEngine.GameObject);
        HonorGateInfoView infoView = uiComponent.GetComponent<HonorGateInfoView>();
        infoView.SetNode(this);
        return uiComponent;
    }

}
