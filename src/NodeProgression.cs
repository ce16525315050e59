using System.Collections.Generic;
using com.torvinex.panda.proto;
using System;

/// <summary>
/// Holds one progress entry per completed or attempted node and picks the map's head node and the
/// next node to pan to.
/// </summary>
public class NodeProgression
{
    private List<NodeProgress> nodeProgress;

    public event Action OnProgressChanged;

    /** Cache to avoid recomputation. */
    private string highestNodeCompleted;

    public NodeProgression()
    {
        nodeProgress = new List<NodeProgress>();
    }

    /// <summary>
    /// Appends without removing duplicates, so calling this on a populated instance can leave two
    /// entries for one node; GetNodeProgress then returns the later one.
    /// </summary>
    public void populateFromTO( List<NodeProgressTO> nodes )
    {
        foreach (NodeProgressTO to in nodes) 
        {
            NodeProgress progress = new NodeProgress();
            progress.PopulateFromTransferObject(to);
            nodeProgress.Add(progress);
        }
    }

    public void PopulateToTransferObject( PlayerStateTO to)
    {
        foreach (NodeProgress progress in nodeProgress)
        {
            NodeProgressTO npTO = new NodeProgressTO();
            npTO = progress.PopulateToTransferObject(npTO);
            to.nodeProgress.Add(npTO);
        }
    }

    /// <summary>
    /// Deep copy made by round-tripping through transfer objects, so the clone shares no
    /// NodeProgress instances with this one. Event subscribers and the cache are not copied.
    /// </summary>
    public NodeProgression Clone()
    {
        NodeProgression clone = new NodeProgression();
        PlayerStateTO pto = new PlayerStateTO();
        PopulateToTransferObject(pto);
        clone.populateFromTO(pto.nodeProgress);
        return clone;
    }
    
    public NodeProgress GetNodeProgress(string id)
    {
        // Scans from the end so the most recently added entry for an id wins if duplicates exist.
        for (int i = nodeProgress.Count - 1; i >= 0; --i)
        {
            if (nodeProgress[i].nodeId == id)
            {
                return nodeProgress[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Replaces any entry for the same node id and appends the new one, so the list keeps one entry
    /// per id when only this method adds entries. A null argument still clears the cache but raises
    /// no event.
    /// </summary>
    public void SetNodeProgress(NodeProgress newProgress)
    {
        // Clear the cache.
        highestNodeCompleted = null;

        if (newProgress == null)
        {
            return;
        }

        NodeProgress existingProgress = null;
        // remove existing progress and add new progress for the node
        foreach (NodeProgress curr in nodeProgress)
        {
            if (curr.nodeId == newProgress.nodeId)
            {
                existingProgress = curr;
            }
        }

        if (existingProgress != null)
        {
            nodeProgress.Remove(existingProgress);
        }
        nodeProgress.Add(newProgress);

        // notify the change
        if (OnProgressChanged != null)
        {
            OnProgressChanged();
        }
    }

    public Boolean HasCompletedNode(string nodeId)
    {
        NodeProgress nodeProgress = GetNodeProgress(nodeId);
        return nodeProgress != null ? nodeProgress.completed : false;
    }

    public Boolean HasCompletedNodePredecessor(NodeTemplate template)
    {
        // A node with no predecessor in the current AB group counts as reachable, so this returns
        // true for root nodes.
        string predNodeWithCurrentAbGroup = NodeTemplateHelper.GetNodePredecessorWithCurrentABGroup(template);
        if (!string.IsNullOrEmpty(predNodeWithCurrentAbGroup))
        {
            return HasCompletedNode(predNodeWithCurrentAbGroup);
        }

        return true;
    }

    public int GetNumNodesCompleted()
    {
        int numNodesCompleted = 0;
        foreach (NodeProgress nodeProgress in nodeProgress)
        {
            if (nodeProgress.completed)
            {
                numNodesCompleted++;
            }
        }
        return numNodesCompleted;
    }

    /** It is common to use this to position the map, so we cache this value for performance. */
    public string GetHighestNodeCompleted()
    {
        // An empty string is a cached "no head found" result, so it is returned here too and the
        // search is not redone until SetNodeProgress clears the cache.
        if (highestNodeCompleted != null)
        {
            return highestNodeCompleted;
        }

        // Create a list of all completed nodes.
        List<NodeTemplate> possibleHeadNodes = new List<NodeTemplate>();
        foreach (NodeProgress nodeProgress in nodeProgress)
        {
            if (nodeProgress.completed)
            {
                // GetNodeTemplate may give null for an unknown id; a null entry can end up first
                // in the list and then yields no head.
                possibleHeadNodes.Add(GameManager.instance.gameConfig.GetNodeTemplate(nodeProgress.nodeId));
            }
        }

        // Create a version of the completed node list we can destructively edit.
        List<NodeTemplate> finalHeadNodes = new List<NodeTemplate>();
        foreach (NodeTemplate node in possibleHeadNodes)
        {
            finalHeadNodes.Add(node);
        }

        // Remove nodes from the possible head nodes list if they have a successor in the
        // completed nodes list.
        foreach (NodeTemplate node in possibleHeadNodes)
        {
            // If there is no predecessor, then this node itself is the head node.
            // Think of it in tree-terms: a linear list of all nodes has a head node that is
            // the unique node with no predecessors. A Completed Node List may have multiple
            // such possible head nodes.
            string predNodeWithCurrentAbGroup = NodeTemplateHelper.GetNodePredecessorWithCurrentABGroup(node);
            if (!string.IsNullOrEmpty(predNodeWithCurrentAbGroup))
            {
                NodeTemplate predNode = GameManager.instance.gameConfig.GetNodeTemplate(predNodeWithCurrentAbGroup);
                // Removing each completed node that is a predecessor of another completed node
                // leaves only the chain ends. Example: completed A, B, C with C after B after A
                // leaves only C.
                if(finalHeadNodes.Contains(predNode))
                {
                    finalHeadNodes.Remove(predNode);
                }
            }
        }

        // Pick one of the viable head nodes.
        if (finalHeadNodes.Count > 0 && finalHeadNodes[0] != null)
        {
            highestNodeCompleted = finalHeadNodes[0].id;
        }

        // Don't cache an invalid value, so use a special value local to this method.
        if (highestNodeCompleted == null)
        {
            highestNodeCompleted = string.Empty;
        }
        return highestNodeCompleted;
    }

    public NodeTemplate FindNextAvailableNode()
    {
        // Alias kept so both names give the same result.
        return FindNextNodeToPanTo();
    }

    /// <summary>
    /// Returns the unfinished, active node with the highest sortOrder among those whose predecessor
    /// is done and whose revealer is done. Nodes with no predecessor or no revealedBy are never
    /// chosen. Returns null when none qualify.
    /// </summary>
    public NodeTemplate FindNextNodeToPanTo()
    {
        NodeTemplate farthestInPathNode = null;
        int farthestSortOrder = int.MinValue;

        foreach (NodeTemplate node in GameManager.instance.gameConfig.nodes)
        {
            Boolean active = NodeTemplateHelper.IsNodeActiveForCurrentAbGroup(node);
            Boolean validPath = HasCompletedNodePredecessor(node) && !HasCompletedNode(node.id);
            Boolean includedFromRevealer = !String.IsNullOrEmpty(node.revealedBy) && HasCompletedNode(node.revealedBy);

            if (!string.IsNullOrEmpty(node.predecessor) && validPath && includedFromRevealer && active)
            {
                if (farthestInPathNode == null)
                {
                    farthestInPathNode = node;
                    farthestSortOrder = node.sortOrder;
                }
                else
                {
                    int currentSortOrder = node.sortOrder;
                    // A strict comparison keeps the first node seen when sortOrders tie.
                    if (currentSortOrder > farthestSortOrder)
                    {
                        farthestSortOrder = currentSortOrder;
                        farthestInPathNode = node;
                    }
                }
            }
        }
        return farthestInPathNode;
    }

}
