/*
 * Runs the territory map scene. On Awake it registers itself as Current, loads the clan war (or a
 * locally populated war when comms are mocked) and hooks camera dragging. On Start it adds its UI
 * panel, pans to the clan's starter node and starts looping cloud tweens. Each frame it eases the
 * ambient light toward a target, prunes finished tweens and updates production from outside the
 * canvas. Regions are found by node id through a lazily built cache, and Dispose kills tweens and
 * destroys both the map and its UI.
 */
using Holoville.HOTween;
using System;
using System.Collections.Generic;
using UnityEngine;

public class TerritoryMap : MonoBehaviour
{
    /// <summary>
    /// Bounds for cloud travel in local units: clouds cross from StartX to EndX at a random height
    /// between BottomY and TopY.
    /// </summary>
    private const float StartX = -80f;
    private const float EndX = 80;
    private const float TopY = 30;
    private const float BottomY = -30;

    public static TerritoryMap Current { get; private set; }
    public TerritoryMapUI UI { get; private set; }

    public ClanWar War { get; private set; }

    public Light AmbientLight;
    public IsoCamera IsoCamera;
    public Camera Camera;
    public GameObject RegionsContainer;
    public List<GameObject> Clouds;

    /// <summary>
    /// Built on first lookup from the children of RegionsContainer, keyed by child name.
    /// </summary>
    private Dictionary<string, GameObject> RegionsById;

    /// <summary>
    /// Ambient intensity captured in Awake; both selection lighting methods reset the target to it.
    /// </summary>
    private float startAmbience;
    /// <summary>
    /// Target that Update moves AmbientLight.intensity toward at two units per second.
    /// </summary>
    private float desiredAmbience;
    private TerritoryNodeHighlight selectionHighlight;
    /// <summary>
    /// Tweens tracked so OnDestroy can kill them; finished ones are dropped each frame.
    /// </summary>
    private List<Tweener> tweens;


    void Awake()
    {
        Current = this;

        // Replaces any IsoCamera assigned in the inspector with the one on Camera.
        IsoCamera = Camera.GetComponent<IsoCamera>();

        War = GameManager.instance.profile.GetClanWar();
        GameManager.instance.profile.ForceEnergyToCurrentWar();

        // Lets the camera ask whether the current touch may start a drag.
        IsoCamera.IsDraggableHandle = IsDraggableHandle;

        // Only when comms are mocked does a missing war get a locally populated territory state.
        if (War == null && GameManager.instance.mockedComms)
        {
            War = new ClanWar();
            War.TerritoryState = new TerritoryState();
            War.TerritoryState.PopulateForOfflineTesting();
        }

        if (AmbientLight)
        {
            desiredAmbience = startAmbience = AmbientLight.intensity;
        }
    }


    void Start()
    {
        UI = RootUI.AddGameObjectToRoot("territory/TerritoryMapUI").GetComponent<TerritoryMapUI>();
        if (UI != null)
        {
            UI.transform.localPosition = new Vector3(0, 0, 120);
        }
        PanToStartNode();
        StartCloudAnimations();
    }

    private void StartCloudAnimations()
    {
        if (Clouds != null)
        {
            foreach (GameObject cloud in Clouds)
            {
                AnimateCloud(cloud, true);
            }
        }
    }

    /// <summary>
    /// Places the cloud at the left edge, or at a random x when StartMidJounrey is set, then tweens
    /// it to EndX at a random fixed height. On completion it calls itself without the flag, so each
    /// cloud restarts from the left edge in a loop with a new height and speed each pass.
    /// </summary>
    private void AnimateCloud(GameObject cloud, bool StartMidJounrey = false)
    {
        if (cloud != null)
        {
            float y = NonBattleRandomGenerator.GetInstance().Range(BottomY, TopY);
            float startX = StartX;
            if (StartMidJounrey)
            {
                startX = NonBattleRandomGenerator.GetInstance().Range(StartX, EndX);
            }
            Vector3 start = new Vector3(startX, y, 0);
            Vector3 end = new Vector3(EndX, y, 0);
            cloud.transform.localPosition = start;

            TweenParms parms = new TweenParms();
            parms.Prop("localPosition", end);
            parms.OnComplete((data) =>
                {
                    AnimateCloud(cloud);
                });

            // Speed is seconds per unit, between 0.75 and 3.75. For example, a roll of 320 gives
            // 2, so a cloud starting at -80 takes 2 * 160 = 320 seconds to cross.
            float speed = NonBattleRandomGenerator.GetInstance().Range(120f, 600f) / 160f;   // doing more zooming out, so world is bigger.
            float duration = speed *(EndX - startX);    // duration = speed * distance on x axis.

            AddTween(HOTween.To(cloud.transform, duration, parms));



        }

    }

    void Update()
    {
        if (AmbientLight)
        {
            if (AmbientLight.intensity < desiredAmbience)
            {
                // Moves by two units per second and clamps at the target so it never overshoots.
                AmbientLight.intensity += Time.deltaTime * 2f;
                if (AmbientLight.intensity > desiredAmbience)
                {
                    AmbientLight.intensity = desiredAmbience;
                }
            }
            else if (AmbientLight.intensity > desiredAmbience)
            {
                AmbientLight.intensity -= Time.deltaTime * 2f;
                if (AmbientLight.intensity < desiredAmbience)
                {
                    AmbientLight.intensity = desiredAmbience;
                }
            }
        }
        
        ProcessTweens();

        GameManager.instance.profile.UpdateProductionComponentsFromOutsideCanvas();
    }


    /// <summary>
    /// Pans only when a territory state, a profile, a clan and a starter node for that clan are all
    /// found; otherwise the camera stays where it is.
    /// </summary>
    void PanToStartNode()
    {
        TerritoryState territoryState = War.TerritoryState;
        if (territoryState != null)
        {
            UserProfile profile = GameManager.instance.profile;

            if (profile != null)
            {
                Clan clan = profile.GetClan();
                if (clan != null)
                {
                    TerritoryNode firstNode = territoryState.FindStarterNodeForClan(clan.clanId);

                    if (firstNode != null)
                    {
                        PanToNode(firstNode);
                    }
                }
            }
        }
    }

    public void PanToNode(TerritoryNode node)
    {
        if (node != null && node.Template != null)
        {
            Vector3 pos = TerritoryConfigUtils.GetPosition(node.Template);
            IsoCamera.SoftPanToPosition(pos.x, pos.y);
        }
    }

    /// <summary>
    /// Pans to the node's position shifted by horizontalOffset and zooms in to the camera's minimum
    /// zoom.
    /// </summary>
    public void ZoomToNode(TerritoryNode node, float horizontalOffset)
    {
        if (node != null && node.Template != null)
        {
            Vector3 pos = TerritoryConfigUtils.GetPosition(node.Template);
            IsoCamera.SoftPanToPosition(pos.x + horizontalOffset, pos.y, true, -1f, false);
            IsoCamera.ZoomIn(1f, IsoCamera.minZoom);
        }
    }

    public float GetCurrentZoom()
    {
        return IsoCamera.GetCurrentZoom();
    }

    public void ZoomToLevel(float zoom)
    {
        IsoCamera.ZoomToLevel(zoom);
    }

    /// <summary>
    /// Dragging is allowed when the touch misses the UI, or when the UI object under it is a
    /// territory node, so drags that start on a node still move the map.
    /// </summary>
    bool IsDraggableHandle()
    {
        bool result = !RootUI.IsTouchHittingUI();

        if(!result)
        {
            result = RootUI.GetGameObjectUnderLastTouch() != null && RootUI.GetGameObjectUnderLastTouch().GetComponent<TerritoryNodeUI>() != null;
        }

        return result;
    }

    /// <summary>
    /// Clears the context selection on a tap on the bare map that is not the end of a drag or zoom.
    /// </summary>
    public void OnBackgroundMouseUp()
    {
        if (!RootUI.IsTouchHittingUI() && !IsoCamera.IsDraggingOrZooming)
        {
            UI.ClearContextSelection();
        }
    }

    /// <summary>
    /// Builds the id lookup once. A later child with a duplicate name replaces the earlier one, and
    /// each child's PolyMesh is built here during the first lookup.
    /// </summary>
    void EnsureRegionsByIdCache()
    {
        if (RegionsById == null)
        {
            RegionsById = new Dictionary<string, GameObject>();

            if (RegionsContainer)
            {
                foreach (Transform child in RegionsContainer.transform)
                {
                    RegionsById[child.name] = child.gameObject;

                    PolyMesh polyMesh = child.GetComponent<PolyMesh>();

                    if (polyMesh != null)
                    {
                        polyMesh.BuildMesh();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns null when no region has that id.
    /// </summary>
    public GameObject FindRegionObject(string nodeId)
    {
        EnsureRegionsByIdCache();

        GameObject result = null;
        RegionsById.TryGetValue(nodeId, out result);

        return result;
    }

    /// <summary>
    /// Kills every HOTween tween, not only this map's, then destroys the map and its UI panel.
    /// </summary>
    public void Dispose()
    {
        HOTween.Kill();

        if (this)
        {
            Destroy(gameObject);
        }

        if (UI)
        {
            Destroy(UI.gameObject);
        }
    }

    /// <summary>
    /// Compares the node's distance to the camera's left and right limits, using 0 and 10 when a
    /// limit is missing. With limits 0 and 10, a node at x 6 is 6 from the left and 4 from the
    /// right, so it counts as on the right. Returns true when the node or camera is missing.
    /// </summary>
    public bool IsNodeOnRight(TerritoryNode node)
    {
        if (node != null && IsoCamera != null)
        {
            float minX = 0f;
            if (IsoCamera.leftHandLimit != null)
            {
                minX = IsoCamera.leftHandLimit.transform.localPosition.x;
            }

            float maxX = 10f;
            if (IsoCamera.rightLimit != null)
            {
                maxX = IsoCamera.rightLimit.transform.localPosition.x;
            }

            Vector3 nodePos = TerritoryConfigUtils.GetPosition(node.Template);

            return (nodePos.x - minX) > (maxX - nodePos.x);
        }

        return true;
    }

    /// <summary>
    /// Resets the ambient target, creates the highlight on first use and moves it to position. It
    /// then toggles the highlight off and on before setting it white at high intensity.
    /// </summary>
    public void EnableSelectionLighting(Vector3 position)
    {
        desiredAmbience = startAmbience;

        if (selectionHighlight == null)
        {
            CreateSelectionHighlight();
        }

        if (selectionHighlight != null)
        {
            selectionHighlight.gameObject.transform.localPosition = position;
            selectionHighlight.SetEnabled(false);
            selectionHighlight.SetEnabled(true);
            selectionHighlight.SetColor(Color.white, TerritoryHighlightIntensity.High);
        }
    }

    /// <summary>
    /// Loads the highlight prefab directly through Resources and leaves it disabled until
    /// EnableSelectionLighting positions it.
    /// </summary>
    void CreateSelectionHighlight()
    {
        UnityEngine.Object prefab = Resources.Load("territory/TerritoryNodeHighlight");
        GameObject highlightGO = Instantiate(prefab) as GameObject;

        if (highlightGO)
        {
            selectionHighlight = highlightGO.GetComponent<TerritoryNodeHighlight>();
            highlightGO.SetActive(true);
            selectionHighlight.SetEnabled(false);
        }
    }

    public void DisableSelectionLighting()
    {
        desiredAmbience = startAmbience;

        if (selectionHighlight != null)
        {
            selectionHighlight.SetEnabled(false);
            selectionHighlight.SetColor(Color.white, TerritoryHighlightIntensity.Off, true);
        }
    }

    /// <summary>
    /// The highlight was instantiated without a parent, so it is destroyed here explicitly. Current
    /// is cleared so LeaveCurrent sees no map.
    /// </summary>
    void OnDestroy()
    {
        CleanTweens();

        if (selectionHighlight)
        {
            Destroy(selectionHighlight.gameObject);
        }

        Current = null;
    }

    void AddTween(Tweener tween)
    {
        if (tweens == null)
        {
            tweens = new List<Tweener>();
        }

        tweens.Add(tween);
    }

    /// <summary>
    /// Walks backwards so RemoveAt does not skip entries.
    /// </summary>
    void ProcessTweens()
    {
        if (tweens != null)
        {
            for (int i = tweens.Count - 1; i >= 0; i--)
            {
                Tweener tween = tweens[i];
                if (tween == null || tween.isComplete)
                {
                    tweens.RemoveAt(i);
                }
            }
        }
    }

    void CleanTweens()
    {
        HOTween.Kill();

        if (tweens != null)
        {
            for (int i = tweens.Count - 1; i >= 0; i--)
            {
                Tweener tween = tweens[i];
                if (tween != null)
                {
                    tween.Kill();
                }
            }
        }
    }

    public bool AreClicksAllowed()
    {
        return !IsoCamera.IsDraggingOrZooming;
    }

    /// <summary>
    /// Starts the return to the tile world only while a territory map exists.
    /// </summary>
    public static void LeaveCurrent()
    {
        if (Current != null)
        {
            SceneTranistion.StartTransition(SceneDestination.TerritoryMapToTileWorld);
        }
    }
}
