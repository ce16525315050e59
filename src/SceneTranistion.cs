/*
 * Drives navigation between the login, blank, tile world, map and territory map scenes while a
 * full-screen transition animation covers the swap. The static StartTransition cancels any running
 * instance, creates a fresh persistent object and calls InitForDestination, which picks one
 * coroutine per destination. Each coroutine plays an in-transition through TransitionManager and
 * waits for it, tears down or builds views, frees memory in UnloadWait, then plays the
 * out-transition and calls Ended. The Quit and TileWorld routes finish in OnLevelWasLoaded
 * instead. Ended destroys the object and fires the completion callback.
 */
using System;
using System.Collections;
using UnityEngine;

public class SceneTranistion : MonoBehaviour
{
    private const string LEVEL_LOGIN = "Login";
    private const string LEVEL_BLANK = "BlankScene";
    private const string TERRITORY_MAP = "territory/TerritoryMap";
    private const string GAME_RUNNER = "GameRunner";
    private const string MAP_VIEW = "MapView";

    public SceneDestination Destination { get; private set; }
    public TransitionType TransitionType { get; private set; }
    /// <summary>
    /// Completion callback run by Ended; Cancel clears it so a superseded navigation never reports
    /// completion.
    /// </summary>
    private Action onComplete;
    /// <summary>
    /// Set by Ended so a later level load does not rerun the OnLevelWasLoaded steps for this
    /// instance.
    /// </summary>
    private bool ended;

    /// <summary>
    /// The one active transition. The static StartTransition and IsInProgess check it, and Unity's
    /// null comparison treats it as absent once its object has been destroyed.
    /// </summary>
    private static SceneTranistion transition;

    public void InitForDestination(SceneDestination dest, Action onNavigationComplete, TransitionType transitionType)
    {
        Destination = dest;
        TransitionType = transitionType;
        onComplete = onNavigationComplete;

        // Keeps this component alive across the level loads its coroutines trigger, so they and
        // OnLevelWasLoaded can carry on in the new scene.
        DontDestroyOnLoad(gameObject);

        RootUI.DisableUIInteraction();

        SoundEngine.FadeOutMusic(2f);

        // Active trigger prompts are cleared for every destination except Login.
        if (dest != SceneDestination.Login)
        {
            GameManager.instance.Triggers.RemoveActivePrompt();
        }

        switch (Destination)
        {
            case SceneDestination.Login:
                // Login loads directly with no animation and ends at once; the ended flag then
                // makes OnLevelWasLoaded do nothing for it.
                Application.LoadLevel(LEVEL_LOGIN);
                Ended();
                break;

            case SceneDestination.Quit:
                // Quit only loads the blank level here; OnLevelWasLoaded then shows the farewell
                // panel and exits.
                Application.LoadLevel(LEVEL_BLANK);
                break;

            case SceneDestination.TileWorld:
                StartCoroutine(ToTileWorldCoroutine());
                break;

            case SceneDestination.Map:
                StartCoroutine(ToMapCoroutine());
                break;

            case SceneDestination.TileWorldToMap:
                StartCoroutine(TileWorldToMapCoroutine());
                break;

            case SceneDestination.MapToTileWorld:
                StartCoroutine(MapToTileWorldCoroutine());
                break;

            case SceneDestination.TileWorldToTerritoryMap:
                StartCoroutine(TileWorldToTerritoryMapCoroutine());
                break;

            case SceneDestination.TerritoryMap:
                StartCoroutine(ToTerritoryMapCoroutine());
                break;

            case SceneDestination.TerritoryMapToTileWorld:
                StartCoroutine(TerritoryMapToTileWorldCoroutine());
                break;
        }
    }

    /// <summary>
    /// Covers the screen, then loads the blank level; the tile world setup happens in
    /// OnLevelWasLoaded once that load completes.
    /// </summary>
    IEnumerator ToTileWorldCoroutine()
    {
        StartTransition(global::TransitionType.Bamboo);
        while(IsTransitioning())
        {
            yield return null;
        }

        Application.LoadLevel(LEVEL_BLANK);
    }

    /// <summary>
    /// Unity calls this after each level load. The this check skips a destroyed instance, and ended
    /// skips routes that have already finished.
    /// </summary>
    IEnumerator OnLevelWasLoaded()
    {
        if (this && !ended)
        {
            if (Destination == SceneDestination.TileWorld)
            {
                // Instant transitions skip the asset unload step.
                if (TransitionType != global::TransitionType.Instant)
                {
                    yield return StartCoroutine(UnloadWait());
                }

                LoadWorldViewIfRequired();

                yield return null;  // allow world view to start up before out transition.

                OutTransition();
                Ended();
            }
            else if (Destination == SceneDestination.Quit)
            {
                LoadingPanel panel = LoadingPanel.Show(Lang.GetString("QuitFinalWords"), null, false);
                panel.StopAnimation();
                // Keeps the farewell message on screen for half a second before quitting.
                yield return new WaitForSeconds(.5f);
                Debug.Log("SHUT DOWN");
                Application.Quit();
            }
        }
    }

    /// <summary>
    /// Does the map loading inline after requesting the blank level. It then waits until MapView
    /// exists and has loaded its nodes before revealing it.
    /// </summary>
    IEnumerator ToMapCoroutine()
    {
        StartTransition(global::TransitionType.Bamboo);
        while (IsTransitioning())
        {
            yield return null;
        }

        Application.LoadLevel(LEVEL_BLANK);

        yield return StartCoroutine(UnloadWait());

        LoadMapView();

        while (!MapView.current)
        {
            yield return null;
        }

        while (!MapView.current.LoadedNodes)
        {
            yield return null;
        }

        OutTransition();
        Ended();
    }


    /// <summary>
    /// Frees memory between views. The first yield lets objects destroyed just before really go
    /// away. On low performance or low memory devices it also unloads unused assets and forces a
    /// garbage collection. The asset bundle loader cache and JPG sprite textures are cleared on
    /// every device.
    /// </summary>
    IEnumerator UnloadWait()
    {
        yield return null;

        if (PandaDevice.IsLowPerformance || PandaDevice.IsLowMemory)
        {
            AsyncOperation unload = Resources.UnloadUnusedAssets();

            while (!unload.isDone)
            {
                yield return null;
            }

            System.GC.Collect();
        }

        AssetBundleManager.Instance.GetResourceLoader().ClearCache();

        SpritesLibrary.ClearJPGTextures();

        yield return null;
    }

    /// <summary>
    /// Flies the world view out and waits 0.3 seconds before covering the screen. It then hides or
    /// destroys the world view and builds the map view in the same scene, without any level load.
    /// </summary>
    IEnumerator TileWorldToMapCoroutine()
    {
        if (!WorldView.current)
        {
            yield break;    // can't go to map without a worldview to animate out.
        }

        RootUI.ClearAllPanels();

        WorldView.current.FlyOut();

        yield return new WaitForSeconds(.3f);

        StartTransition(global::TransitionType.Cloud);
        while (IsTransitioning())
        {
            yield return null;
        }

        HideWorldView();

        yield return StartCoroutine(UnloadWait());

        LoadMapView();

        while (!MapView.current)
        {
            yield return null;
        }

        while (!MapView.current.LoadedNodes)
        {
            yield return null;
        }

        OutTransition();
        Ended();
    }

    /// <summary>
    /// Reverse of the tile world to map route. It flies the map camera in, covers the screen,
    /// destroys the map view and its UI, then restores the tile world through TileWorldLoadWait.
    /// </summary>
    IEnumerator MapToTileWorldCoroutine()
    {
        MapView mapview = MapView.current;
        if (!mapview)
        {
            yield break;
        }

        RootUI.DisableUIInteraction();

        mapview.IsoCamera.FlyInFromCurrent();

        yield return new WaitForSeconds(.3f);

        StartTransition(global::TransitionType.Cloud);
        while (IsTransitioning())
        {
            yield return null;
        }

        Destroy(mapview.mapUi.gameObject);
        Destroy(mapview.gameObject);

        yield return StartCoroutine(UnloadWait());
        yield return StartCoroutine(TileWorldLoadWait());

        Ended();
    }

    /// <summary>
    /// Matches the map route up to the unload step. It then instantiates the territory map prefab
    /// and starts the out-transition straight away, without waiting for the map to load.
    /// </summary>
    IEnumerator TileWorldToTerritoryMapCoroutine()
    {
        if (!WorldView.current)
        {
            yield break;    // can't go to territory without a worldview to animate out.
        }

        RootUI.ClearAllPanels();

        WorldView.current.FlyOut();

        yield return new WaitForSeconds(.3f);

        StartTransition(global::TransitionType.Cloud);
        while (IsTransitioning())
        {
            yield return null;
        }

        HideWorldView();

        yield return StartCoroutine(UnloadWait());

        LoadTerritoryMapView();

        OutTransition();
        Ended();
    }

    /// <summary>
    /// Reaches the territory map from elsewhere: the blank level is requested first, then the
    /// territory map prefab is created after UnloadWait.
    /// </summary>
    IEnumerator ToTerritoryMapCoroutine()
    {
        StartTransition(global::TransitionType.Bamboo);
        while (IsTransitioning())
        {
            yield return null;
        }

        Application.LoadLevel(LEVEL_BLANK);

        yield return StartCoroutine(UnloadWait());

        LoadTerritoryMapView();

        OutTransition();
        Ended();

    }

    void LoadTerritoryMapView()
    {
        Instantiate(ResourcesCache.Load(TERRITORY_MAP));
    }

    /// <summary>
    /// Waits 0.3 seconds and covers the screen, then disposes the territory map if one exists. It
    /// frees memory and brings the tile world back through TileWorldLoadWait.
    /// </summary>
    IEnumerator TerritoryMapToTileWorldCoroutine()
    {
        RootUI.DisableUIInteraction();

        yield return new WaitForSeconds(.3f);

        StartTransition(global::TransitionType.Cloud);
        while (IsTransitioning())
        {
            yield return null;
        }

        if (TerritoryMap.Current)
        {
            TerritoryMap.Current.Dispose();
        }

        yield return StartCoroutine(UnloadWait());
        yield return StartCoroutine(TileWorldLoadWait());

        Ended();
    }

    /// <summary>
    /// Shared ending for returns to the tile world. The out-transition starts first, then the world
    /// view is created if absent and shown. It gets one frame to start before its HUD and fly-in
    /// are triggered. Location, music and navigation context are then reset to the main state.
    /// </summary>
    IEnumerator TileWorldLoadWait()
    {
        OutTransition();

        LoadWorldViewIfRequired();
        WorldView worldview = WorldView.current;
        if (worldview)
        {
            worldview.Show();
        }

        yield return null;  // allow world view to start up before out transition.

        if (worldview.Hud)
        {
            worldview.ShowUI();
        }

        worldview.FlyIn();

        yield return null;

        // With Territory being on top of tileworld (menu style), we don't trigger locations and music changes
        // So, trigger here. There could be a better way of doing this. Could put the triggering in the menu and disable also.
        SoundEngine.SwitchLocation(SoundEngine.Locations.Canvas);
        SoundEngine.StartMusic("Canvas");
        GameManager.instance.navigation.SetContext(com.torvinex.panda.proto.StateContext.MAIN);
    }

    /// <summary>
    /// Instantiates the GameRunner prefab only when no world view exists, so a hidden world view is
    /// reused.
    /// </summary>
    private void LoadWorldViewIfRequired()
    {
        if (WorldView.current == null)
        {
            Instantiate(ResourcesCache.Load(GAME_RUNNER));
        }
    }

    private void HideWorldView()
    {
        WorldView worldview = WorldView.current;
        if (worldview)
        {
            // Low performance devices destroy the world view to free memory; other devices only
            // hide it, and LoadWorldViewIfRequired then reuses it on return.
            if (PandaDevice.IsLowPerformance)
            {
                worldview.DestroySelf();
            }
            else
            {
                worldview.Hide();
            }

        }
    }

    private void LoadMapView()
    {
        Instantiate(ResourcesCache.Load(MAP_VIEW));
    }

    /// <summary>
    /// Auto falls back to the route's default, so Auto with default Cloud plays Cloud, while an
    /// explicit Bamboo overrides it. Instant requests no new animation.
    /// </summary>
    void StartTransition(TransitionType defaultType)
    {
        TransitionType type = TransitionType;
        if (type == global::TransitionType.Auto)
        {
            type = defaultType;
        }

        if (type != global::TransitionType.Instant)
        {
            GameManager.instance.AppInitializer.TransitionManager.ToTransitionType(type);
        }
    }

    public bool IsTransitioning()
    {
        return GameManager.instance.AppInitializer.TransitionManager.IsPlaying();
    }

    void OutTransition()
    {
        GameManager.instance.AppInitializer.TransitionManager.TransitionOut();
    }

    /// <summary>
    /// Marks the instance finished, destroys its object and then runs the callback. The this check
    /// makes a call on a destroyed instance do nothing.
    /// </summary>
    void Ended()
    {
        if (this)
        {
            ended = true;
            Logger.InfoCh("UI", "Scene transition Ended: " + Destination);

            Destroy(gameObject);

            if (onComplete != null)
            {
                onComplete();
            }
        }
    }

    /// <summary>
    /// Drops the callback and stops every pending coroutine before ending, so a superseded
    /// navigation does no further steps.
    /// </summary>
    void Cancel()
    {
        if (this)
        {
            Logger.InfoCh("UI", "Scene transition CANCELLING: " + Destination);
            onComplete = null;
            StopAllCoroutines();
            Ended();
        }
    }

    /// <summary>
    /// Entry point for navigation; any running transition is cancelled first. For destinations
    /// other than Login, a true result from RefreshGameConfigDiff aborts the request without
    /// creating a transition or calling the callback.
    /// </summary>
    public static void StartTransition(SceneDestination destination, Action onNavigationComplete = null, TransitionType transitionType = global::TransitionType.Auto)
    {
        if (transition)
        {
            transition.Cancel();
            transition = null;
        }

        if (destination != SceneDestination.Login)
        {
            if (GameManager.instance.RefreshGameConfigDiff())
            {
                return;
            }
        }

        Logger.InfoCh("UI", "Scene transition Start: " + destination + " " + transitionType);

        GameObject obj = new GameObject("SceneTranistion");
        transition = obj.AddComponent<SceneTranistion>();
        transition.InitForDestination(destination, onNavigationComplete, transitionType);
    }

    public static bool IsInProgess()
    {
        return transition != null;
    }
}
