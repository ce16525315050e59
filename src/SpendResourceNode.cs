/*
 * Gates a map node on paying a resource cost from the template. If the profile can afford it,
 * starting the node completes it, and the cost is deducted among the first-time completion
 * rewards. Otherwise, a dialog explains either that storage cannot hold the cost or how much is
 * still missing; the second case offers a battle search. Result UI does nothing beyond the
 * callback unless the profile already has completed progress for the node.
 */
using System;
using System.Collections.Generic;

public class SpendResourceNode : Node
{
    public SpendResourceNode(com.torvinex.panda.proto.NodeTemplate template)
            : base(template)
    {
    }

    // ONLY ALLOW SPEND RESOURCE NODES TO BE ACTIVATED ONCE BECAUSE SPENDING
    // RESOURCES WILL CAUSE REQUIREMENTS TO BE MET ON AN ALREADY UNLOCKED NODE.
    public override Boolean CanStart(UserProfile profile)
    {
        return base.CanStart(profile) && !HaveCompletedOnce(profile);
    }

    public override void StartNode(UserProfile profile, bool returnToCanvas = false)
    {
        Cost resourceCost = NodeTemplateHelper.GetCost(nodeTemplate);
        // Only affordability is checked here; the resources are taken later by
        // ApplyFirstTimeNodeCompletionRewards.
        if (profile.CanAfford(resourceCost))
        {
            CompleteNode(profile).execute();
        }
        else
        {
            //Check if the player can afford but does not have enough storage to hold the resources.
            int currResourceCap = profile.GetResourceCap(resourceCost.resource);

            // A cost above the storage cap cannot be reached by gathering. For example, cost 5000
            // with cap 4000 shows the storage message instead of offering a battle.
            if (resourceCost.amount > currResourceCap)
            {
                // Any exception while finding the lowest-level storage or its name falls back to
                // the same message with no values filled in.
                try
                {
                    StorageResourceComponent storageComponent = profile.FindLowestLevelStorage(resourceCost.resource);
                    string storageName = storageComponent.parentEntity.template.GetLocalName();

                    string text = Lang.GetString("SpendResourceStartNodeCantAfford", new Dictionary<string, string>
                    {
                        { "cost", resourceCost.amount.ToString() },
                        { "storage", storageName },
                        { "resource", resourceCost.GetLocalString() }
                    });
                    BasicDialog.Show(text);
                }
                catch (System.Exception)
                {
                    BasicDialog.Show(Lang.GetString("SpendResourceStartNodeCantAfford"));
                }
            }
            else
            {
                // The player needs to go battle to accrue the needed resources.
                int resourceAmount = resourceCost.amount - profile.GetResource(resourceCost.resource);
                string resource = ResourceTypesUtil.GetLocalizedResourceAmount(resourceCost.resource, resourceAmount);

                string text = Lang.GetString("SpendResourceStartNode", new Dictionary<string, string>
                {
                    { "resource", resource }
                }) + Lang.GetString("SpendResourceStartNodeWantToBattle");
                BasicDialog.Show(text, Lang.GetString("SpendResourceStartNodeOK"), Lang.GetString("SpendResourceStartNodeCancel"), OnClose);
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

    protected override void ApplyFirstTimeNodeCompletionRewards(UserProfile profile, NodeProgress progress)
    {
        // The cost is deducted before the base XP, diamond and token rewards. Per Node, this runs
        // only on the first completion, so replays are not charged.
        profile.SpendResource(NodeTemplateHelper.GetCost(nodeTemplate));
        base.ApplyFirstTimeNodeCompletionRewards(profile, progress);
    }

    public override UnityEngine.GameObject CreateAndAttachNodeInfoUI(UnityEngine.GameObject parentUI)
    {
        UnityEngine.GameObject uiComponent = NGUITools.AddChild(parentUI, ResourcesCache.Load("UI/map/ResourceNode") as UnityEngine.GameObject);
        ResourceNodeInfoView infoView = uiComponent.GetComponent<ResourceNodeInfoView>();
        infoView.SetNode(this);

        return uiComponent;
    }

    public override void ShowNodeResultUI(UserProfile profile, System.Action callback, bool force = false)
    {
        // Forcing goes straight to the base popup.
        if (force)
        {
            base.ShowNodeResultUI(profile, callback, force);
            return;
        }

        // This node should give no rewards (it is used as a gate) the first time, so don't add anything to the popup.
        bool completedBefore = HaveCompletedOnce(profile);
        // Without completed progress, only the callback runs, with no prompt or popup.
        if (!completedBefore)
        {
            callback();
            return;
        }

        // Any win prompt is shown first, and the base popup follows it with the caller's callback.
        Action nextUiStep = () =>
        {
            base.ShowNodeResultUI(profile, callback, false);
        };
        if (!string.IsNullOrEmpty(nodeTemplate.winPrompts))
        {
            GameManager.instance.Triggers.ShowRandomPrompt(nodeTemplate.winPrompts, nextUiStep);
        }
        else
        {
            nextUiStep();
        }
    }
}
