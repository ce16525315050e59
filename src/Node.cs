using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;
using System;

/// <summary>
/// Class that hold the configuration and progress for a node in the game
/// </summary>
public class Node
{
    //Template object with the configuration for the node    
    public NodeTemplate nodeTemplate;

    public Node(NodeTemplate template)
    {
        nodeTemplate = template;
    }

    /// <summary>
    /// Returns true if this node can be started
    /// </summary>
    /// <returns>true if this node can be started</returns>
    public virtual Boolean CanStart(UserProfile profile)
    {
        // Verify that the predecessor node is marked as completed in the NodeProgression in user profile
        return NodeTemplateHelper.CanStartNode(nodeTemplate, profile.NodeProgression);
    }

    /// <param name="returnToCanvas">Should we return to the canvas or to the world map after the node completes.</param>
    public virtual void StartNode(UserProfile profile, bool returnToCanvas = false)
    {
        // The default start completes the node at once, with no other step.
        CompleteNode(profile).execute();
    }

    public virtual Boolean TryToAutoComplete(UserProfile profile)
    {
        if (CanStart(profile))
        {
            StartNode(profile);
            return true;
        }
        return false;
    }

    public Boolean HaveCompletedOnce(UserProfile profile)
    {
        NodeProgress progress = profile.NodeProgression.GetNodeProgress(nodeTemplate.id);
        return (progress != null && progress.completed);
    }

    /** This will get called by the network command after updating the user on completion (so profile will be good to go). */
    public CompleteNodeCommand CompleteNode(UserProfile profile)
    {
        return new CompleteNodeCommand(profile, this);
    }

    /// <summary>
    /// Order matters: rewards are decided from prevProgress before the merge, so the first-time
    /// check sees the state before this completion.
    /// </summary>
    public NodeProgress ProcessCompletionGivenPreviousProgress(UserProfile profile, NodeProgress prevProgress)
    {
        // Event params.
        Dictionary<string, object> eventParams = new Dictionary<string, object>();
        eventParams["player_honor"] = profile.honour;
        eventParams["pve_node"] = nodeTemplate.id;
        eventParams["pve_node_has_been_completed_before"] = prevProgress != null && prevProgress.completed;
        eventParams["pve_seq"] = nodeTemplate.sortOrder;
        eventParams[Analytics.PVE_TYPE_PARAM] = "completed";
        eventParams[Analytics.PVE_NODE_TYPE_PARAM] = nodeTemplate.nodeType;
        Analytics.TrackEvent("PvE", eventParams);

        // Do the bookkeeping around the node progress.
        NodeProgress newProgress = CreateNodeProgressUponCompletion();
        bool prevProgressCompleted = prevProgress != null && prevProgress.completed;
        GiveCompletionRewardsToProfile(profile, prevProgressCompleted, newProgress);
        newProgress.MergeWithPreviousProgress(prevProgress);
        return newProgress;
    }

    private void GiveCompletionRewardsToProfile(UserProfile profile, bool wasPreviouslyCompleted, NodeProgress newProgress)
    {
        // Only apply the one-time rewards the first time we finish this node.
        if (!wasPreviouslyCompleted && newProgress.completed)
        {
            ApplyFirstTimeNodeCompletionRewards(profile, newProgress);
        }
        else
        {
            Analytics.TrackEvent("PVE.NodeSubsequentAgain", new Dictionary<string, object> { { "pve_node", newProgress.nodeId } });
        }

        // Apply rewards every time the user beats this node (like letting them continue, unlocking neighbors bonus, etc).
        ApplyEveryTimeNodeCompletionRewards(profile, newProgress);
    }

    protected virtual void ApplyFirstTimeNodeCompletionRewards(UserProfile profile, NodeProgress progress)
    {
        ApplyCompletionRewards(profile);

        Analytics.TrackEvent("PVE.NodeComplete", new Dictionary<string, object> { { "pve_node", progress.nodeId } });
        Analytics.TrackEvent("PvE_" + progress.nodeId);
    }

    public void ApplyCompletionRewards(UserProfile profile)
    {
        Analytics.TrackResourceReward(ResourceTypes.Premium, nodeTemplate.diamondReward, "Node");
        profile.AddResource(ResourceTypes.Premium, nodeTemplate.diamondReward);
        profile.Level.AddXP(nodeTemplate.XPReward);

        if(!string.IsNullOrEmpty(nodeTemplate.rewardTokenId))
        {
            profile.AddRewardToken(nodeTemplate.rewardTokenId);
        }
    }

    public virtual void ShowNodeResultUI(UserProfile profile, System.Action callback, bool force = false)
    {
        bool showedPopup = false;
        // Called after completion, so this is true once the node has been won.
        bool completedBefore = HaveCompletedOnce(profile);

        string completedText = Lang.GetString("NodeResultCompleted", new Dictionary<string, string> { { "nodeName", NodeTemplateHelper.GetLocalName(nodeTemplate) } });
        string winText = completedText + "\n" + Lang.GetString("NodeResultReward", new Dictionary<string, string> { { "xpReward", nodeTemplate.XPReward.ToString() } });
        EntityTemplate unlock = NodeTemplateHelper.FindTemplateUnlockedByRewardToken(nodeTemplate);
        if (completedBefore && unlock != null)
        {
            winText += "\n" + Lang.GetString("NodeResultUnlocked", new Dictionary<string, string> { { "unlockName", unlock.GetLocalName() } });
            winText += "\n\n" + unlock.GetLocalDesc();
            showedPopup = true;
        }

        // Diamond-only popup; shown even if completedBefore is false, as long as there is no
        // unlock.
        if (unlock == null && nodeTemplate.diamondReward > 0)
        {
            showedPopup = true;
        }

        if (showedPopup || force)
        {
            if (unlock != null)
            {
                //Shows a popup for unlock unit/building/etc.
                EntityUnlockedPopup.Show(unlock, callback, true);
            }
            else
            {
                //Shows a popup for unlocking diamonds
                EntityUnlockedPopup.ShowDiamonds(nodeTemplate.diamondReward, callback, true);
            }
        }
        else if (callback != null)
        {
            callback();
        }
    }

    protected virtual void ApplyEveryTimeNodeCompletionRewards(UserProfile profile, NodeProgress progress)
    {
    }

    public virtual UnityEngine.GameObject CreateAndAttachNodeInfoUI(UnityEngine.GameObject parentUI)
    {
        return null;
    }

    protected virtual NodeProgress CreateNodeProgressUponCompletion()
    {
        NodeProgress n = new NodeProgress(); // completed and stars default false/0.
        n.completed = true;
        n.nodeId = nodeTemplate.id;
        return n;
    }

    public virtual Dictionary<string, int> GetTroopsSpent()
    {
        return null;
    }

    public virtual Boolean GetAttackDonatedTroopsUsed()
    {
        return false;
    }

    public virtual void DebugCompleteNode(UserProfile profile)
    {
        CompleteNode(profile).execute();
    }

    public virtual List<HeroDamageTO> GetHeroDamageTaken()
    {
        return null;
    }

    public virtual List<SpentCampTO> GetSpentBonusCamps()
    {
        return null;
    }
}
