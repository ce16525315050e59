/*
 * Drives the world map screen: the node info panel, the start button and the sliding multiplayer
 * panel. Awake registers the instance as current and clears the selection. Start sets the
 * navigation context, subscribes RefreshMap to node progression changes, shows any pending node
 * result, places the multiplayer panel and applies the barrier setting. Clicking a node fills the
 * info panel, and OnStartClicked leads to DoStart, which snapshots seen progress, records the node
 * as LastWorldMapNode and starts it. The multiplayerShowing flag, changed by the toggle and force
 * methods, decides through SetMultiplayerPos where both panels sit and which barrier bounds the
 * camera.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using Holoville.HOTween;
using UnityEngine;



public class WorldMapUI : MonoBehaviour
{
    /// <summary>
    /// Holds whichever instance ran Awake last; nothing here resets it.
    /// </summary>
    public static WorldMapUI _currentMapUI = null;
    public static WorldMapUI current
    {
        get
        {
            return _currentMapUI;
        }
    }

    /// <summary>
    /// Raised by OnCompletedNodePanelClosed, which RefreshMap also calls on every node progress
    /// change.
    /// </summary>
    public Action OnNodeProgression;

    public GameObject NodeInfoPanel;
    public GameObject NodeTypePlaceholder;
    public UILabel NodeNameLabel;
    public UILabel NodeDescLabel;
    public UIImageWithPathSymbol NodeImage;
    public UIButton GoButton;
    public CurrencyButtonSymbol battleButton;

    public UILabel HonorLabel;

    private MapNodeView selectedNodeView;
    private Node selectedNode;
    private GameObject nodeTypeSpecificUI;

    public GameObject MultiplayerObject;
    public UIPanel MultiplayerPanelContent;
    public float multiplayerTravel;
    public float nodeToMultiplayerDiff;
    public bool multiplayerShowing;

    public List<GameObject> MultiplayerArrows;

    /// <summary>
    /// Shown position of MultiplayerObject, captured in StartMultiplayerPanel; the hidden position
    /// is multiplayerTravel lower.
    /// </summary>
    Vector3 multiplayerBasePos;

    /// <summary>
    /// Lets the first SetMultiplayerPos call, made from Start, skip moving the camera to its new
    /// bound.
    /// </summary>
    private bool firstChange = true;
    /// <summary>
    /// Static, so the setting outlives this component and applies in the next Start.
    /// </summary>
    private static bool noMapBarriers;

    private void Awake()
    {
        _currentMapUI = this;
        ClearSelection();

        SoundEngine.SwitchLocation(SoundEngine.Locations.Map);
        SoundEngine.StartMusic("WorldMap");

        Analytics.TrackEvent("WorldMapOpened");
    }

    public static bool NoMapBarriers
    {
        get
        {
            return noMapBarriers;
        }
        set
        {
            noMapBarriers = value;
            Logger.Log("Setting WorldMapUI.NoMapBarriers " + value);
        }

    }

    public void Start()
    {
        GameManager gameManager = GameManager.instance;

        gameManager.navigation.SetContext(StateContext.WORLD_MAP, null);
        gameManager.profile.NodeProgression.OnProgressChanged += RefreshMap;

        NodeProgress fakeNodeProgress = gameManager.profile.NodeProgression.GetNodeProgress(GameManager.instance.gameConfig.globalSettings.fakePvpNode);
        // Honour is displayed only once the fake PvP node is completed; until then the label reads
        // 0.
        bool honorCompleted = fakeNodeProgress != null && fakeNodeProgress.completed;

        HonorLabel.text = honorCompleted ? StringUtils.AddCommasToNumber(gameManager.profile.honour) : "0";

        ProcessLastNodeCompletion();

        StartMultiplayerPanel();

        UpdateBattleButton();

        if (NoMapBarriers)
        {
            DestroyPanBarriers();
        }
    }

    private void Update()
    {

    }


    private void OnCompletedNodePanelClosed()
    {
        if (OnNodeProgression != null)
        {
            OnNodeProgression();
        }
    }

    

    public void UpdateBattleButton()
    {
        BattleHelper.UpdateNextBattleButton(battleButton, GameManager.instance.profile);
    }

    public void RefreshMap()
    {
        UpdateBattleButton();
        OnCompletedNodePanelClosed();
    }

    public void OnGUI()
    {
        // Admin-only debug buttons, drawn at fixed pixel positions while a node is selected.
        if (GameManager.instance.profile.IsAdmin() && selectedNode != null)
        {
            if (selectedNode.HaveCompletedOnce(GameManager.instance.profile))
            {
                if (GUI.Button(new Rect(5, 180, 127, 60), "EndPrompt"))
                {
                    selectedNode.ShowNodeResultUI(GameManager.instance.profile, null, false);
                }
            }
            else
            {
                if (GUI.Button(new Rect(5, 180, 127, 60), "Progress"))
                {
                    // OnNodeProgression is detached during the debug completion, so any calls it
                    // would get meanwhile, for example through RefreshMap, are skipped. It is then
                    // restored and called once directly.
                    var func = OnNodeProgression;
                    OnNodeProgression = null;

                    DebugCompleteSelectedNode();

                    OnNodeProgression = func;

                    if (OnNodeProgression != null)
                    {
                        OnNodeProgression();
                    }
                }
            }
            if (GUI.Button(new Rect(5, 250, 127, 60), "Popup"))
            {
                DebugShowNodePopup();
            }
        }
    }

    /// <summary>
    /// Looks for the map root by its cloned name first, then by its scene name, and destroys the
    /// GameObject of each MapPanBarrier found beneath it.
    /// </summary>
    private static void DestroyPanBarriers()
    {
        GameObject gameObj = GameObject.Find("/MapView(Clone)");
        if (gameObj == null)
        {
            gameObj = GameObject.Find("/MapView");
        }

        var panBarriers = gameObj.GetComponentsInChildren(typeof(MapPanBarrier));

        foreach (var panBarrier in panBarriers)
        {
            MapPanBarrier pb = (MapPanBarrier)panBarrier;
            Destroy(pb.gameObject);
        }
    }

    /// <summary>
    /// Shows the result UI for the node stored in LastWorldMapNode and then clears it, so each
    /// stored node is shown once. The callback passed is OnCompletedNodePanelClosed, which raises
    /// OnNodeProgression.
    /// </summary>
    private void ProcessLastNodeCompletion()
    {
        UserProfile prof = GameManager.instance.profile;
        Node lastCompletedNode = prof.LastWorldMapNode;

        if (lastCompletedNode != null)
        {
            lastCompletedNode.ShowNodeResultUI(prof, OnCompletedNodePanelClosed);
            prof.LastWorldMapNode = null;
        }
    }

    private void OnGetPlayer(BaseResp resp)
    {
        RespGetProfile respGProfile = resp.respGetProfile;
        // Starts a battle with the fetched player state against this profile's data; nothing
        // happens when the response has no player state.
        if (respGProfile.playerState != null)
        {
            GameManager.instance.startBattle(new StartBattleData(respGProfile.playerState, GameManager.instance.profile.CreateTO()));
        }
    }

    public void OnNodeClicked(MapNodeView nodeView)
    {
        // Passing true keeps the navigation context from being reset to null just before it is set
        // to this node's id.
        ClearSelection(nodeView != null);
        selectedNodeView = nodeView;
        selectedNodeView.Selected();
        selectedNode = NodeTemplateHelper.CreateNode(nodeView.NodeTemplate);

        NodeInfoPanel.SetActive(true);

        NodeNameLabel.text = NodeTemplateHelper.GetLocalName(nodeView.NodeTemplate);
        // The description key is the template id plus "_desc", so id "forest1" reads
        // "forest1_desc".
        NodeDescLabel.text = Lang.GetString(nodeView.NodeTemplate.id + "_desc");

        if ((selectedNode.nodeTemplate.mainImage != null) && (NodeImage != null))
        {
            NodeImage.SetPath(selectedNode.nodeTemplate.mainImage);
        }

        // Bind start button
        var ctaKey = selectedNode.nodeTemplate.CTANameKey;
        // The start button is hidden when the template has no call-to-action key or its localised
        // text is empty. Otherwise its label, enabled state and disabled look are refreshed from
        // CanStart.
        var str = string.IsNullOrEmpty(ctaKey) ? null : Lang.GetString(ctaKey);
        if (string.IsNullOrEmpty(str))
            GoButton.gameObject.SetActive(false);
        else
        {
            GoButton.gameObject.SetActive(true);
            GoButton.GetComponentInChildren<UILabel>().text = str;
            GoButton.isEnabled = selectedNode.CanStart(GameManager.instance.profile);
            GoButton.GetComponent<UIImageButtonWithDisable>().UpdateState();
        }

        // take care of each node type's specific UI
        this.nodeTypeSpecificUI = selectedNode.CreateAndAttachNodeInfoUI(NodeTypePlaceholder);
        GameManager.instance.navigation.SetContext(StateContext.WORLD_MAP, selectedNode.nodeTemplate.id);

        // Only the fake honor node, with PvP available and its button key flagged, raises the
        // multiplayer panel; every other node lowers it.
        if (NodeTemplateHelper.IsFakeHonorNode(selectedNode.nodeTemplate) &&
            BattleHelper.CanDoPvpIncludingFake(GameManager.instance.profile, GameManager.instance.gameConfig) &&
            GameManager.instance.Triggers.IsButtonKeyFlagged("pvp"))
        {
            ForceMultiplayerUp();
        }
        else
        {
            ForceMultiplayerDown();
        }
    }

    public void ClearSelection(bool aboutToSetNewNode = false)
    {
        if (selectedNodeView != null)
        {
            selectedNodeView.Deselected();
            selectedNodeView = null;
            selectedNode = null;

            if (!aboutToSetNewNode)
            {
                GameManager.instance.navigation.SetContext(StateContext.WORLD_MAP, null);
            }
        }

        // Unity's bool conversion treats an already destroyed object as absent, so it is not
        // destroyed twice.
        if (nodeTypeSpecificUI)
        {
            Destroy(nodeTypeSpecificUI);
            nodeTypeSpecificUI = null;
        }

        UIUtils.SetActiveIfExists(NodeInfoPanel, false);
    }

    void PersistSeenNodeProgression()
    {
        // Called before leaving the map or starting a node, so SeenNodeProgression holds what
        // Clone returned at that moment rather than the live progression object.
        GameManager.instance.profile.SeenNodeProgression = GameManager.instance.profile.NodeProgression.Clone();
    }

    public void OnStartClicked()
    {
        // Battle nodes must pass the troop check first, which receives DoStart as its callback;
        // other nodes start at once.
        if (!(selectedNode is BattleNode))
            DoStart();
        else
            BattleHelper.DoActionIfHasAdequateTroops(GameManager.instance.profile, DoStart);
    }

    private void DoStart()
    {
        PersistSeenNodeProgression();

        // The node is captured before ClearSelection nulls selectedNode.
        var node = selectedNode;
        ClearSelection();

        // Recorded before StartNode, so if the node is not completed here, the next Start still
        // finds it in LastWorldMapNode.
        RegisterNodeAsLastEntryPoint(node);

        UserProfile profile = GameManager.instance.profile;

        bool hadCompletedBefore = node.HaveCompletedOnce(profile);
        node.StartNode(profile);

        // Only a node that goes from never completed to completed during StartNode shows its
        // result right away.
        if (!hadCompletedBefore && node.HaveCompletedOnce(profile))
        {
            ProcessLastNodeCompletion();
        }
    }

    private void RegisterNodeAsLastEntryPoint(Node node)
    {
        UserProfile profile = GameManager.instance.profile;
        profile.LastWorldMapNode = node;
    }

    public void OnBackButtonClicked()
    {
        PersistSeenNodeProgression();
        SceneTranistion.StartTransition(SceneDestination.MapToTileWorld);
    }

    public void OnFindBattleButtonClicked()
    {
        PersistSeenNodeProgression();
        BattleHelper.StartFindBattle(GameManager.instance.profile);
    }

    #region Debug

    public GameConfig GameConfig
    {
        get
        {
            return GameManager.instance.gameConfig;
        }
    }

    private void DebugCompleteSelectedNode()
    {
        if (selectedNode == null)
        {
            return;
        }
        PersistSeenNodeProgression();
        var node = selectedNode;

        DebugCompleteNode(node);
    }

    private void DebugShowNodePopup()
    {
        if (selectedNode == null)
        {
            return;
        }

        selectedNode.ShowNodeResultUI(GameManager.instance.profile, null, true);
    }

    private void DebugCompleteNode(Node node)
    {
        ClearSelection();

        RegisterNodeAsLastEntryPoint(node);

        UserProfile profile = GameManager.instance.profile;
        bool hadCompletedBefore = node.HaveCompletedOnce(profile);
        // Nodes already completed once are not completed again.
        if (!hadCompletedBefore)
        {
            node.DebugCompleteNode(profile);
            ProcessLastNodeCompletion();
        }
    }

    /// <summary>
    /// Completes each node on the predecessor chain leading to the template with id "nodeName", but
    /// not that node itself; returns early if the template is not found.
    /// </summary>
    private void DebugCompleteToTargetNode()
    {
        string targetNodeId = "nodeName";
        NodeTemplate n = GameManager.instance.gameConfig.GetNodeTemplate(targetNodeId);
        if (n == null)
        {
            targetNodeId = "Not Found";
            return;
        }
        List<NodeTemplate> nodeList = new List<NodeTemplate>();

        string predecessorId = NodeTemplateHelper.GetNodePredecessorWithCurrentABGroup(n);

        if (!string.IsNullOrEmpty(predecessorId))
        {
            NodeTemplate current = GameManager.instance.gameConfig.GetNodeTemplate(predecessorId);
            while (current != null)
            {
                // Inserting at index 0 while walking backwards leaves the list root-first. For
                // chain A, B, target C: B is added, then A goes in front of it, giving A then B.
                nodeList.Insert(0, current);
                predecessorId = NodeTemplateHelper.GetNodePredecessorWithCurrentABGroup(current);

                if (!string.IsNullOrEmpty(predecessorId))
                {
                    current = GameManager.instance.gameConfig.GetNodeTemplate(predecessorId);
                }
                else
                {
                    current = null;
                }
            }

        }

        foreach (var node in nodeList)
        {
            Node no = NodeTemplateHelper.CreateNode(node);
            DebugCompleteNode(no);
        }
        targetNodeId = "success";

    }
    #endregion

    #region Multiplayer

    public void OnMultiplayerClicked()
    {
        ToggleMultiplayer();
    }


    void ToggleMultiplayer()
    {
        // Only this toggle saves the choice to PlayerPrefs, as 1 or 0; the force methods do not.
        multiplayerShowing = !multiplayerShowing;

        if (multiplayerShowing)
        {
            PlayerPrefs.SetInt(Constants.PREF_MULTIPLAYER_UP, 1);
        }
        else
        {
            PlayerPrefs.SetInt(Constants.PREF_MULTIPLAYER_UP, 0);
        }

        SetMultiplayerPos(false);
    }

    public void ForceMultiplayerDown()
    {
        // Does nothing when the panel is already hidden, so the tweens and camera pan are not
        // restarted.
        if (multiplayerShowing)
        {
            multiplayerShowing = false;
            SetMultiplayerPos(false);
        }
    }
    public void ForceMultiplayerUp()
    {
        if (!multiplayerShowing)
        {
            multiplayerShowing = true;
            SetMultiplayerPos(false);
        }
    }

    void StartMultiplayerPanel()
    {
        //store it
        if (MultiplayerObject != null)
        {
            multiplayerBasePos = MultiplayerObject.transform.localPosition;
        }

        // The initial state depends on PvP availability and the pvp button key, not on the saved
        // preference.
        multiplayerShowing = BattleHelper.CanDoPvpIncludingFake(GameManager.instance.profile, GameManager.instance.gameConfig)
            && GameManager.instance.Triggers.IsButtonKeyFlagged("pvp");

        SetMultiplayerPos(true);
    }

    void SetMultiplayerPos(bool instant)
    {
        Vector3 targ = multiplayerBasePos;
        if (!multiplayerShowing)
        {
            // Example: with base y 0, travel 100 and nodeToMultiplayerDiff 50, hiding puts the
            // panel at y -100 and the info panel at -50; showing puts them at 0 and 50.
            targ.y = targ.y - multiplayerTravel;
        }


        Vector3 targInfoPanel = targ;
        targInfoPanel.y = targInfoPanel.y + nodeToMultiplayerDiff;
        // The info panel keeps its own z; only its x and y follow the multiplayer target.
        targInfoPanel.z = NodeInfoPanel.transform.localPosition.z;
        if (instant)
        {
            MultiplayerObject.transform.localPosition = targ;
            if (NodeInfoPanel)
            {
                NodeInfoPanel.transform.localPosition = targInfoPanel;
            }
        }
        else
        {
            TweenParms tween = new TweenParms();
            tween.Prop("localPosition", targ);
            HOTween.To(MultiplayerObject.transform, 0.25f, tween);


            float alpha = multiplayerShowing ? 1f : 0f;
            // Over the same 0.25 seconds, the content fades to fully visible or fully transparent.
            HOTween.To(MultiplayerPanelContent, 0.25f, new TweenParms().Prop("alpha", alpha));

            if (NodeInfoPanel)
            {
                tween = new TweenParms();
                tween.Prop("localPosition", targInfoPanel);
                HOTween.To(NodeInfoPanel.transform, 0.25f, tween);
            }
        }

        if (MultiplayerArrows != null)
        {
            foreach (var arrow in MultiplayerArrows)
            {
                // The arrows are turned 180 degrees while the panel is shown.
                arrow.transform.rotation = Quaternion.Euler(0f, 0f, multiplayerShowing ? 180 : 0);
            }
        }


        //grab the camera and do barrier stuff
        IsoCamera cam = MapView.current.IsoCamera;
        if (!multiplayerShowing)
        {
            // Which barrier object limits the camera's bottom depends on whether the panel is
            // showing.
            cam.bottomLimit = MapView.current.barrierHigh.gameObject;
        }
        else
        {
            cam.bottomLimit = MapView.current.barrierLow.gameObject;
        }


        if (!firstChange)
        {
            // Instant changes update the bound directly, while animated ones pan the camera to it.
            if (instant)
            {
                cam.UpdateBound();
            }
            else
            {
                cam.PanToBound();
            }
        }
        firstChange = false;
    }

    #endregion

}
