/*
 * Drives the territory war map screen. Start validates the map, war state and war template,
 * creates one node UI per template node, draws one dotted connection per neighbouring pair, and
 * starts the context menu hidden. Each frame it leaves the map once the player is no longer in an
 * active territory war. It also rescales node UIs on zoom changes and refreshes the time-left
 * label, clan progress, energy and connection dots. Clicking a node selects it, slides the context
 * menu up and the bottom bar away, and pans the camera there; closing the menu slides them back.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using System.Linq;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;

[System.Serializable]
public class TerritoryUISettings
{
    // How large the UI elements will be rendered at
    public float UIScale;
}


public class TerritoryMapUI : MonoBehaviour
{
    public GameObject HudHolder;
    public TerritoryUISettings Settings;
    public Color InactiveDotColor = ColorExtensionMethods.RgbToColor(new Color(90, 75, 55));
    public Color ActiveDotColor = new Color(1, 1, 1);
    public float NodeDotSpacing;
    public UILabel EnergyQuantLabel;
    public UILabel EnergyBigLabel;
    public UILabel TimeLeftLabel;
    public GameObject TimeLeftKnownHolder;
    public TerritoryContextMenu ContextMenu;
    public GameObject NodesHolder;
    public GameObject BottomBar;

    /// <summary>
    /// Filled in list order from the war's rivals; symbols beyond the number of clans in the state
    /// or rivals in the war keep whatever they showed before.
    /// </summary>
    public List<ClanTerritoryProgressSymbol> clanProgress;

    private ClanWar War;

    // All the node ui elements
    private List<TerritoryNodeUI> NodeUis = new List<TerritoryNodeUI>();

    /// <summary>
    /// Keyed by the two node ids with the lower one first (compared ignoring case), so the links
    /// A-B and B-A share one entry. Stays null until the first connection is found, and
    /// DestroyNodeDots sets it back to null.
    /// </summary>
    private Dictionary<KeyValuePair<string, string>, TerritoryNodeDotList> nodeDots;

    /// <summary>
    /// Starts at 0, so the first Update pushes the camera size to every node UI unless that size is
    /// itself 0.
    /// </summary>
    private float lastCamOthSize;

    private Camera worldCam;

    /// <summary>
    /// The node whose context menu is open; clicking it again clears the selection.
    /// </summary>
    private TerritoryNodeUI selectedUI;

    private SideBarBase sideBar;

    public GameObject BottomSlider;
    public GameObject ContextSlider;

    /// <summary>
    /// Resting positions captured in Start; every slide begins or ends at an offset below these.
    /// </summary>
    private Vector3 bottomPos;
    private Vector3 contextPos;
    /// <summary>
    /// Kept so a running slide can be finished or cut short when the opposite slide begins.
    /// </summary>
    private Tweener contextTween;
    private Tweener bottomBarTween;

    void Start()
    {
        // Captured before ShowBottomBar runs, because that slide is measured from bottomPos.
        if ((bool)BottomSlider)
        {
            bottomPos = BottomSlider.transform.localPosition;
        }
        if ((bool)ContextSlider)
        {
            contextPos = ContextSlider.transform.localPosition;
        }
        ShowBottomBar();

        UserProfile userProfile = GameManager.instance.profile;
        if (userProfile != null) {
            // If we're gunna get a new value for our future war:
            userProfile.ForceEnergyToCurrentWar();
        }

        // Query the territory map singleton
        if (TerritoryMap.Current == null)
        {
            Logger.ErrorCh ("config", ErrorCode.TERRITORY_WAR_UI_INIT_ERROR, "Attempting to start territory war UI, but no TerritoryMap found");
            Close();
            return;
        }

        // Load the territory war from the map
        War = TerritoryMap.Current.War;
        worldCam = TerritoryMap.Current.Camera;

        // Find out what territory state the sever thinks we should be in
        TerritoryState state = War.TerritoryState;
        if (state == null) {
            Logger.ErrorCh ("config", ErrorCode.TERRITORY_WAR_UI_INIT_ERROR, "Attempting to start territory war UI, but no Territory State found");
            Close();
            return;
        }

        // Query the template
        TerritoryWarTemplate template = state.FindTerritoryWarTemplate();
        if (template != null) {
            // Get all the nodes
            List<TerritoryNodeTemplate> nodes = TerritoryConfigUtils.FindAllNodesForMapId(template.territoryMapId);

            TerritoryMap.Current.IsoCamera.OnDragOrZoomChange += HandleOnDragOrZoomChange;

            if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.TerritoryWarSideBar))
            {
                SideBarBase sidebar = SideBarBase.Create(this.gameObject);
                sideBar = sidebar;
                // Places the sidebar at local z -70 while keeping its local x.
                sidebar.gameObject.transform.localPosition = new Vector3(sidebar.gameObject.transform.localPosition.x, sidebar.gameObject.transform.localPosition.z, -70);
            }

            this.transform.localPosition = new Vector3(0, 0, 120);

            // Spawn a node bus for each one
            foreach(TerritoryNodeTemplate nodeTemplate in nodes)
            {
                // Each node UI reports clicks to OnNodeClicked. NodeUis keeps the template order,
                // which FindNodeUI searches.
                TerritoryNodeUI createdNodeUi = TerritoryNodeUI.Create(state, nodeTemplate, Settings, NodesHolder);
                createdNodeUi.OnClicked = OnNodeClicked;
                NodeUis.Add(createdNodeUi);
            }

            // Create all the connections
            foreach(TerritoryNodeUI node in NodeUis)
            {
                // When both ends of a link list each other, HaveNodeDots turns the second sighting
                // into a no-op. Neighbour ids with no node UI on this map are skipped.
                foreach(string otherId in node.Node.Template.neighbours)
                {
                    TerritoryNodeUI other = FindNodeUI(otherId);
                    if ((bool)other)
                    {
                        if (nodeDots == null)
                        {
                            nodeDots = new Dictionary<KeyValuePair<string, string>, TerritoryNodeDotList>();
                        }

                        string node1 = node.Node.Template.id;
                        string node2 = other.Node.Template.id;

                        if (!HaveNodeDots(node1, node2))
                        {
                            AddNodeDots(node1, node2, node, other);
                        }
                    }
                }
            }

            // Show the context menu if needed
            if ((bool)ContextMenu)
            {
                // Uses null with instant so the menu starts hidden without a slide. OnClose is
                // assigned only afterwards, so this first hide does not run OnContextMenuClosed.
                ShowContextMenu(null, true);

                ContextMenu.OnClose = OnContextMenuClosed;
            }

            // Fill in the progress
            PopulateProgress();

            SetupAudio();
        } else {
            Logger.ErrorCh ("config", ErrorCode.TERRITORY_WAR_UI_INIT_ERROR, "Attempting to start territory war UI, but no territory war template found");
            Close();
        }
    }

    private void SetupAudio()
    {
        SoundEngine.LoadMusic("Territory");
        SoundEngine.StartMusic("Territory");
        SoundEngine.SwitchLocation(SoundEngine.Locations.Territory);
    }

    /// <summary>
    /// True when node1 sorts after node2 ignoring case: ("b", "A") gives true, ("a", "B") gives
    /// false, and equal ids give false. Callers swap on true, so keys always hold the lower id
    /// first.
    /// </summary>
    private bool CompareNodeIds(string node1, string node2)
    {
        return string.Compare(node1, node2, StringComparison.InvariantCultureIgnoreCase) > 0;
    }

    private void AddNodeDots(string node1, string node2, TerritoryNodeUI ui1, TerritoryNodeUI ui2)
    {
        if (CompareNodeIds(node1, node2))
        {
            string tmp = node1;
            node1 = node2;
            node2 = tmp;
            TerritoryNodeUI tmpUi = ui1;
            ui1 = ui2;
            ui2 = tmpUi;
        }

        // Overwrites any existing entry for the pair; the caller checks HaveNodeDots first so each
        // connection is created once.
        nodeDots[new KeyValuePair<string, string>(node1, node2)] = TerritoryNodeDot.Create(NodesHolder, ui1, ui2,
                                                                                           NodeDotSpacing, ActiveDotColor, InactiveDotColor);
    }

    private bool HaveNodeDots(string node1, string node2)
    {
        if (CompareNodeIds(node1, node2))
        {
            string tmp = node1;
            node1 = node2;
            node2 = tmp;
        }

        return nodeDots.ContainsKey(new KeyValuePair<string, string>(node1, node2));
    }

    /// <summary>
    /// Returns null when the two nodes have no connection recorded.
    /// </summary>
    private TerritoryNodeDotList GetNodeDots(string node1, string node2)
    {
        if (CompareNodeIds(node1, node2))
        {
            string tmp = node1;
            node1 = node2;
            node2 = tmp;
        }

        KeyValuePair<string, string> pair = new KeyValuePair<string, string>(node1, node2);
        if (nodeDots.ContainsKey(pair))
        {
            return nodeDots[pair];
        }

        return null;
    }

    private void HandleOnDragOrZoomChange(bool changing)
    {
        if ((bool)this)
        {
        }
    }

    /// <summary>
    /// Linear search over NodeUis; returns null when no node UI has that template id.
    /// </summary>
    private TerritoryNodeUI FindNodeUI(string nodeId)
    {
        return NodeUis.Find((n) =>
        {
            return n.Node.Template.id == nodeId;
        });
    }

    private void UpdateLeavingTerritoryMapForEdgeCases()
    {
        if (ShouldLeaveTerritoryMap())
        {
            Close();
        }
    }

    private bool ShouldLeaveTerritoryMap()
    {
        // Checked every frame from Update, so the screen closes as soon as the war stops being
        // active. Close's isClosing flag keeps this from starting repeated transitions.
        return !GameManager.instance.profile.IsInActiveTerritoryWar();
    }

    void Update()
    {
        UpdateLeavingTerritoryMapForEdgeCases();

        // Update node ui's scale
        float othSize = worldCam.orthographicSize;
        // Rescales only when the orthographic size actually changed, avoiding a pass over every
        // node UI each frame.
        if (lastCamOthSize != othSize)
        {
            lastCamOthSize = othSize;
            NodeUis.ForEach((n) =>
            {
                n.UpdateCameraOrthSize(othSize);
            });
        }

        bool updateTimeLabel = false;
        if ((bool)TimeLeftLabel)
        {
            Clan clan = GameManager.instance.profile.GetClan();
            if (clan != null && clan.ClanWar != null)
            {
                // Example: a war ending 90 seconds after the current server time gives a positive
                // span, so the label is written and the holder shown. Once the end time passes,
                // the text is cleared and the holder hidden.
                TimeSpan timeLeft = clan.ClanWar.EndTime - ServerTime.GetInstance().GetCurrentTime();
                if (timeLeft.TotalSeconds > 0)
                {
                    updateTimeLabel = true;
                    TimeLeftLabel.text = Lang.GetString("TwTimeRemaining", new Dictionary<string, string> { { "time", DateUtils.CreateFriendlyTimeSpanString(timeLeft, false) } });
                }
                else
                {
                    TimeLeftLabel.text = string.Empty;
                }
            }
            else
            {
                TimeLeftLabel.text = string.Empty;
            }
        }
        // The holder is visible only when a positive time left was written this frame.
        UIUtils.SetActiveIfExists(TimeLeftKnownHolder, updateTimeLabel);

        // Update progress
        PopulateProgress();

        PopulateEnergy();

        // Update Node Dots
        if (nodeDots != null)
        {
            foreach (TerritoryNodeDotList dots in nodeDots.Values)
            {
                dots.Update(ActiveDotColor, InactiveDotColor);
            }
        }
    }

    private void PopulateEnergy()
    {
        UserProfile userProfile = GameManager.instance.profile;
        if (userProfile != null)
        {
            // Recharge is considered before the count is read, so the label includes energy gained
            // since the last frame.
            userProfile.ConsiderRechargingEnergy();
            TerritoryState territoryState = War.TerritoryState;
            if (territoryState != null)
            {
                int energyCount = userProfile.GetEnergyCountForCurrentWar();

                // Find out what the type of energy we're dealing with is
                string energyType = string.Empty;
                TerritoryWarTemplate warTemplate = territoryState.FindTerritoryWarTemplate();
                if (warTemplate != null)
                {
                    EnergyTemplate energyTemplate = GameManager.instance.gameConfig.FindEnergyTemplate(warTemplate.energy);
                    if (energyTemplate != null)
                    {
                        energyType = Lang.GetString(energyTemplate.nameKey);
                    }
                }

                if (EnergyBigLabel != null)
                {
                    EnergyBigLabel.text = Lang.GetString("TW_EnergyCount", new Dictionary<string, string> { { "quantity", "" + energyCount } });
                }

                if ((bool)EnergyQuantLabel)
                {
                    TimeSpan timeUntilMoreEnergy = userProfile.GetTimeUntilMoreEnergy();
                    string recharge = string.Empty;

                    // With no recharge pending (zero or negative wait), the label is left empty.
                    if (timeUntilMoreEnergy > TimeSpan.Zero)
                    {
                        recharge = Lang.GetString("TW_energyTimeBottom", new Dictionary<string, string> {
                            { "time", DateUtils.CreateFriendlyTimeSpanString(timeUntilMoreEnergy, false) },
                            { "energy", energyType }
                        });
                    }

                    EnergyQuantLabel.text = recharge;
                }
            }
        }
    }

    private void PopulateProgress()
    {
        if (War != null)
        {
            TerritoryState state = War.TerritoryState;
            if ((clanProgress != null) && (state != null))
            {
                int totalTerritoryPoints = state.CalculateTotalTerritoryPointsInMap();

                int clanProgressCounter = 0;
                foreach (ClanTerritoryProgressSymbol symbol in clanProgress)
                {
                    // clanProgressCounter indexes both the state's clan ids and the war's rivals.
                    // It advances only when a rival is assigned, so without a war every symbol is
                    // left unchanged.
                    if (clanProgressCounter < state.ClanIds.Count)
                    {
                        ClanWar clanWar = GameManager.instance.profile.GetClanWar();
                        if (clanWar != null && clanProgressCounter < clanWar.Rivals.Count)
                        {
                            ClanWarRivalTO clan = clanWar.Rivals[clanProgressCounter];
                            symbol.SetRival(state, clan, totalTerritoryPoints);
                            ++clanProgressCounter;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Drops the highlight and slides the menu away rather than hiding it instantly.
    /// </summary>
    public void ClearContextSelection()
    {
        if ((bool)selectedUI)
        {
            selectedUI.SetSelected(false);
            selectedUI = null;
        }

        if ((bool)ContextMenu)
        {
            ShowContextMenu(null, false);
        }
    }

    private void OnNodeClicked(TerritoryNodeUI node)
    {
        // Clicks are ignored entirely while the map disallows them, so selection, menu and camera
        // stay as they are.
        if (TerritoryMap.Current != null && TerritoryMap.Current.AreClicksAllowed())
        {
            // If we're clicking the same as the currently selected, it will close
            if (selectedUI == node)
            {
                ClearContextSelection();
            }
            else
            {
                // Deselect previous
                if ((bool)selectedUI)
                {
                    selectedUI.SetSelected(false);
                }

                // Set the new one
                selectedUI = node;
                if (node != null)
                {
                    selectedUI.SetSelected(true);
                }

                // Update the context menu
                if ((bool)ContextMenu)
                {
                    ShowContextMenu(node);
                    // The bottom bar slides away whenever a node's menu is shown, and comes back
                    // when the menu closes.
                    HideBottomBar();
                }

                // Pan to it
                if (node != null && node.Node != null)
                {
                    if (TerritoryMap.Current != null)
                    {
                        TerritoryMap.Current.PanToNode(node.Node);
                        TerritoryMap.Current.EnableSelectionLighting(node.worldPosition);
                    }

                    SoundEngine.PostEvent("node_select");
                }
            }
        }
    }

    /// <summary>
    /// With instant, the menu is shown or hidden with no tween. For a node, a menu that is already
    /// visible and not sliding just refreshes in place; otherwise it starts 400 units below
    /// contextPos and slides up in 0.3s. For null, a visible menu slides 400 units down and only
    /// then calls Show(null), so its content stays on screen during the slide.
    /// </summary>
    private void ShowContextMenu(TerritoryNodeUI node, bool instant=false)
    {
        if ((bool)ContextMenu)
        {
            if (instant)
            {
                ContextMenu.Show(node);
            } else
            {
                bool wasActive = ContextMenu.gameObject.activeSelf;
                if (node != null)
                {
                    // Cancel tweening out
                    if ((contextTween != null) && !contextTween.isComplete)
                    {
                        // Killing an unfinished tween also drops a slide-out's pending Show(null)
                        // callback, and treating the menu as hidden makes it slide in afresh.
                        contextTween.Kill();
                        wasActive = false;
                    }

                    ContextMenu.Show(node);
                    if ((!wasActive) && (bool)ContextSlider)
                    {
                        Vector3 startPos = contextPos;
                        startPos.y -= 400;
                        ContextSlider.transform.localPosition = startPos;
                        contextTween = HOTween.To(ContextSlider.transform, 0.3f, new TweenParms().Prop("localPosition", contextPos));
                    }
                }
                else
                {
                    if (wasActive)
                    {
                        if ((bool)ContextSlider)
                        {
                            if (contextTween != null)
                            {
                                // Finishing any running slide first lands it at its end before the
                                // slide-out starts.
                                contextTween.Complete();
                            }
                            Vector3 endPos = contextPos;
                            endPos.y -= 400;
                            contextTween = HOTween.To(ContextSlider.transform, 0.3f, new TweenParms().Prop("localPosition", endPos));
                            contextTween.ApplyCallback(CallbackType.OnComplete, delegate
                                {
                                    ContextMenu.Show(null);
                                });
                            
                            // The bottom bar starts coming back as the menu begins to leave, not
                            // once it has finished.
                            ShowBottomBar();
                        }
                        else
                        {
                            ContextMenu.Show(null);
                        }
                    }
                }
            }
        }
    }

    private void ShowBottomBar()
    {
        // Does nothing if the bar is already active, so repeated calls do not restart its slide.
        if ((bool)BottomBar && !BottomBar.activeSelf)
        {
            UIUtils.SetActiveIfExists(BottomBar, true);
            if ((bool)BottomSlider)
            {
                // Cancel tweening out
                if (bottomBarTween != null)
                {
                    bottomBarTween.Complete();
                }

                Vector3 startPos = bottomPos;
                // Slides in from 200 units below rest, while hiding slides it 250 below; both take
                // 0.3s.
                startPos.y -= 200;
                BottomSlider.transform.localPosition = startPos;
                bottomBarTween = HOTween.To(BottomSlider.transform, 0.3f, new TweenParms().Prop("localPosition", bottomPos));
            }
        }
    }

    private void HideBottomBar()
    {
        if ((bool)BottomBar && BottomBar.activeSelf)
        {
            if ((bool)BottomSlider)
            {
                // Cancel tweening out
                if (bottomBarTween != null)
                {
                    bottomBarTween.Complete();
                }

                Vector3 endPos = bottomPos;
                endPos.y -= 250;
                bottomBarTween = HOTween.To(BottomSlider.transform, 0.3f, new TweenParms().Prop("localPosition", endPos));
                // The bar is deactivated only after its slide ends, so it stays visible while
                // moving.
                bottomBarTween.ApplyCallback(CallbackType.OnComplete, delegate
                {
                    UIUtils.SetActiveIfExists(BottomBar, false);
                });
            }
            else
            {
                UIUtils.SetActiveIfExists(BottomBar, false);
            }
        }
    }

    /// <summary>
    /// Hooked to the context menu's OnClose, which fires whenever the menu is given a null node,
    /// including after a slide-out completes.
    /// </summary>
    private void OnContextMenuClosed()
    {
        ShowBottomBar();

        if (TerritoryMap.Current != null)
        {
            TerritoryMap.Current.DisableSelectionLighting();
        }
    }
    
    /// <summary>
    /// Set once and never cleared, so Close starts the scene transition at most once for this
    /// instance.
    /// </summary>
    private bool isClosing = false;

    public void Close()
    {
        if (!isClosing)
        {
            isClosing = true;
            SceneTranistion.StartTransition(SceneDestination.TerritoryMapToTileWorld, null, TransitionType.Auto);
        }
    }

    private void DestroyNodeDots()
    {
        if (nodeDots != null)
        {
            foreach (TerritoryNodeDotList list in nodeDots.Values)
            {
                foreach (TerritoryNodeDot dot in list.dots)
                {
                    if ((dot != null) && (bool)dot.gameObject)
                    {
                        UnityEngine.Object.Destroy(dot.gameObject);
                    }
                }
            }
            // Reset to null so Update no longer iterates the destroyed dots.
            nodeDots = null;
        }
    }

    // Clean up the ui when destroyed
    void OnDestroy()
    {
        // Kills every running HOTween tween, so pending slide callbacks never run against
        // destroyed objects.
        HOTween.Kill();

        DestroyNodeDots();
    }

    /**
     * Button click of troop button handler 
     */
    public void TroopClick()
    {
        SharedTroopPanel.AddToRootUI();
    }

    /**
     * Hide all the UI shown on the territory war map
     */
    public void HideAll()
    {
         // Toggles just the sidebar, if one was created in Start, and the HUD holder.
         if (sideBar != null)
         {
            sideBar.gameObject.SetActive(false);
         }

         if (HudHolder != null)
         {
            HudHolder.gameObject.SetActive(false);
         }
    }

    /**
     * Show all the UI shown on the territory war map
     */
    public void ShowAll()
    {
         // Reverses HideAll for the same two objects.
         if (sideBar != null)
         {
            sideBar.gameObject.SetActive(true);
         }

         if (HudHolder != null)
         {
            HudHolder.gameObject.SetActive(true);
         }
    }
}
