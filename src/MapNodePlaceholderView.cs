/*
 * Stands in for one world-map node, looking up its template from the game config by NodeId on
 * first use and caching it. Spawn, or the first read of NodeView, creates the node view as a child
 * and hands it the template and whether the node is revealed yet. A node with a revealedBy id
 * stays hidden until the player has completed that node. In the editor it draws a line to each
 * sibling placeholder named after one of the node's predecessors.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;


public class MapNodePlaceholderView : MonoBehaviour
{
    public string NodeId;
    public GameObject MapViewPrefab;

    // cached template
    private NodeTemplate _template;

    private MapNodeView _nodeView;

    private GameConfig _gameConfig;


    void Awake()
    {
    }

    /// <summary>
    /// A template with no revealedBy id makes the node visible from the start.
    /// </summary>
    private bool NodeIsVisible()
    {
        bool visible = true;

        // visibility set to progression? only visible once the revealing node is completed
        if (!string.IsNullOrEmpty(NodeTemplate.revealedBy))
        {
            visible = GameManager.instance.profile.NodeProgression.HasCompletedNode(NodeTemplate.revealedBy);
        }

        return visible;
    }

    public void Spawn()
    {
        // A second call does nothing, so the NodeView getter can call Spawn freely.
        if (_nodeView != null) return;

        // Uses the shared prefab from ResourcesCache when no prefab is set on this component.
        Object nodeViewPrefab = MapViewPrefab != null ? MapViewPrefab : ResourcesCache.Load("World Map/MapNodeView");

        GameObject go = Instantiate(nodeViewPrefab) as GameObject;
        go.transform.parent = transform;
        go.transform.localPosition = Vector3.zero;
        // Cancels this placeholder's scale so the view keeps its own size; a placeholder at scale
        // 2 gives the child 0.5. Only the x scale is read.
        go.transform.localScale = Vector3.one / transform.localScale.x;  

        _nodeView = go.GetComponent<MapNodeView>();
        // Visibility is read once, when the view is spawned.
        _nodeView.SetNodeTemplate(NodeTemplate, NodeIsVisible());
    }

    public MapNodeView NodeView
    {
        get
        {
            if (_nodeView == null)
            {
                Spawn();
            }
            return _nodeView;
        }
    }

    public GameObject FindSiblingGameObjectWithId(string id)
    {

        // Siblings are matched by GameObject name, which SetNodeId keeps equal to NodeId.
        var sibling = transform.parent.Find(id);

        return sibling == null ? null : sibling.gameObject;
    }

    public void SetNodeId(string id)
    {
        NodeId = id;
        gameObject.name = id;
    }

    public NodeTemplate NodeTemplate
    {
        get
        {
            if (_template != null)
            {
                return _template;
            }

            // Only a non-null template stays cached; a null result is looked up again on the next
            // read.
            _template = GameConfig.GetNodeTemplate(NodeId);

            return _template;
        }
    }

    void OnDrawGizmos()
    {
        var nodeTemplate = NodeTemplate;
        if (nodeTemplate != null)
        {
            List<string> dependancies = NodeTemplateHelper.GetAllNodePredecessors(nodeTemplate);
            foreach (string dependancy in dependancies)
            {
                // Predecessors with no same-named sibling under this parent get no line.
                GameObject siblingNode = FindSiblingGameObjectWithId(dependancy);
                if (siblingNode != null)
                {
                    Gizmos.DrawLine(transform.position, siblingNode.transform.position);
                }
            }
        }
        Gizmos.DrawWireSphere(transform.position, 0.8f * transform.localScale.x);
    }

    private GameConfig GameConfig
    {
        get
        {
            if (_gameConfig == null)
            {
                _gameConfig = GameManager.instance.gameConfig;
            }
            return _gameConfig;
        }
    }
}
