using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// Builds the scene for the active world: backdrop, background scaling, battle or replay setup, the
/// HUD for the mode, and the fixed timestep that FixedUpdate assumes.
/// </summary>
public class GameRunner : MonoBehaviour
{
    public WorldView worldView;
    public TileWorldBackground Background;

    private BattleManager battle;
    private GameWorld world;

    void Start()
    {
        GameManager.EnsureInit();
        SoundEngine.EnsureInitialized();
        StreamingContentLoader.Init();

        // With no active world there is nothing to show, so this restarts with a login state error
        // and stops before anything dereferences world.
        world = GameManager.instance.activeWorld;

        if (world == null)
        {
            GameManager.instance.RestartDueToError("No active world", true, ErrorCodeDetails.CreateDetails(ErrorCode.LOGIN_STATE_ERROR));
            return;
        }
        
        GameManager.instance.profile.ClearSessionFlags();

        TriggersManager triggers = GameManager.instance.Triggers;

        // Setting the home village context can itself queue a trigger. When one appears, this
        // runner disables itself and leaves a black camera that renders layer 1 only, so the
        // trigger takes over a blank screen.
        if (!triggers.HasActiveOrQueuedTrigger())
        {
            GameManager.instance.navigation.SetContext(StateContext.HOME_VILLAGE);
            if (triggers.HasActiveOrQueuedTrigger())
            {
                gameObject.SetActive(false);
                GameObject fakeCamGO = new GameObject("fakeCam");
                Camera camera = fakeCamGO.AddComponent<Camera>();
                camera.backgroundColor = Color.black;
                camera.cullingMask = 1;
                return;
            }
        }

        SetBackdrop();

        // Force scaling for backgrounds that are not the default 30x30

        // 30x30 is the LEGACY world size - we dont use this as the upper limit because back in those days,
        // we used to bake our tile worlds with 30x30, but then we decided it was much easier to do new tile
        // worlds on the fly via a generator - this meant that in some cases we got LARGER tile worlds, AND 
        // we wanted to support that WITHOUT baking new backgrounds for them (since that is a LOT of manual
        // effort for what we determined was small visual gain)
        var standardSize = Constants.LegacyTileWorldSize;

        if (Background != null)
        {
            // Backgrounds are baked at the legacy size, so only worlds of another size get
            // rescaled and shifted.
            if (world.size.x != standardSize.x || world.size.y != standardSize.y)
            {
                int biggerSide = Mathf.Max(world.size.x, world.size.y);
                // Despite the name, this is the larger side of the legacy size. With a 40x30 world
                // and a 30x30 legacy size, scale = 40/30 ≈ 1.33.
                int smallerSide = Mathf.Max(standardSize.x, standardSize.y);

                float scale = (float)biggerSide / (float)smallerSide;

                // With a 40x30 world, delta = (10,0). The background moves 5 along x, and the
                // camera bounds below widen by multiples of delta.x only.
                TilePosition delta = world.size - standardSize;

                Vector3 newPos = Background.gameObject.transform.position;
                newPos.x += delta.x * 0.5f;
                // we ALSO add a correction to the z axis - NOTES:
                //  * We DuNNO why this needs the correction since we're technically doing a uniform scale
                //    by the above code ... something must be hinky with our tile2world/world2tile equations
                //    ooooor maybe UNITY is doing something even hankier with their upscaling matrix transform
                newPos.z += delta.y * 0.5f;
                Background.gameObject.transform.position = newPos;

                Vector3 newScale = Background.gameObject.transform.localScale;
                newScale.x = newScale.y = newScale.z = scale;
                Background.gameObject.transform.localScale = newScale;

                // Now we also need to up the LIMITS of our camera - and yes, this is hackville - na'mean?
                Vector3 topLeft = worldView.isoCamera.topLeftBoundTile;
                Vector3 bottomRight = worldView.isoCamera.bottomRightBoundTile;
                topLeft.x -= delta.x * 0.8f;      // * 0.8 because... we're. not. right. but. we. are. fake.
                topLeft.z += delta.x * 0.51f;     // after a LOT of research it seems like the 0.51 value is correct - but who knows
                bottomRight.x += delta.x * 1.8f;  // * 1.8 because 'there are 2 corner bounds and a scaled variable' but.. we. are. fake. oh hey, it works - it seems like 1.8 is the least amount of 'over scroll' we could get away with
                bottomRight.z += delta.x * 0.48f; // research research research
                worldView.isoCamera.topLeftBoundTile = topLeft;
                worldView.isoCamera.bottomRightBoundTile = bottomRight;
            }
        }

        if (worldView != null)
        {
            worldView.GameRunner = gameObject;
            // The world is set on the view before any battle manager is attached, and the battle
            // is initialised from this same world.
            worldView.setWorld(world);

            if (world.mode == TileWorldMode.Battle)
            {
                battle = new BattleManager();

                battle.initWithGameWorld(world, GameManager.instance.profile);

                // Get troops for battle from node
                bool add_local_troops = true;
                BattleNode banode = world.battleNode;
                if (banode != null)
                {
                    // Troops the node grants are always applied. The profile's own troops are
                    // added on top unless the node template sets disallowOwnTroops to 1.
                    if (banode.nodeTemplate.disallowOwnTroops == 1)
                    {
                        add_local_troops = false;
                    }
                    banode.ApplyPlayerTroopAvailabilityToBattle(battle);
                }

                // If it is not set to disallow the troops the player has, then add those in
                // They are added to those from the node already in the battle from the node
                if (add_local_troops)
                {
                    GameManager.instance.profile.ApplyTroopCountsToBattle(battle);
                }

                worldView.SetBattleManager(battle);
            }

            if (world.mode == TileWorldMode.Replay)
            {
                battle = new BattleManager();

                var attackerProfile = new UserProfile();
                // The replay attacks with a profile rebuilt from the recorded initial attack
                // state, not with the local player's profile.
                attackerProfile.PopulateFromTransferObject(GameManager.instance.replay.inputReplay.initialAttackState, true);
                
                // check whether we need to create a new battle node for this replay
                var nodeId = GameManager.instance.replay.battleNodeId;
                if (nodeId != null)
                {
                    // The world's battle node is replaced only when it is missing or belongs to
                    // another template, so the replay runs against the node it was recorded on.
                    if (world.battleNode == null ||
                        world.battleNode.nodeTemplate == null ||
                        world.battleNode.nodeTemplate.id != nodeId)
                    {
                        var nodeTemplate = GameManager.instance.gameConfig.GetNodeTemplate(nodeId);
                        if (nodeTemplate == null)
                        {
                            // hmmmmm - we should have had a node template whenever we got this replay - ERRORing out
                            Logger.Error(ErrorCode.CMS_ERROR, "Node not found: " + nodeId);
                            // This returns before the battle is initialised or a HUD is added, so
                            // the scene is left without battle or UI.
                            return;
                        }
                        
                        Logger.DebugCh("battle", "Creating battle node for replay " + nodeId);
                        world.battleNode = NodeTemplateHelper.CreateNode(nodeTemplate) as BattleNode;
                    }
                }
                
                battle.initWithGameWorld(world, attackerProfile, GameManager.instance.replay);

                worldView.SetBattleManager(battle);
            }
        }

        GameObject hud = null;

        if (world.mode == TileWorldMode.Replay)
        {
            hud = RootUI.AddGameObjectToRoot("UI/BattleReplayPanel").gameObject;
            if (Constants.USE_NIGHT_MODE_FOR_BATTLES && world.battleNode != null)
            {
                worldView.SetCameraShader(Shader.Find("NightShader"));
            }
        }

        if (world.mode == TileWorldMode.Battle)
        {
            hud = RootUI.AddGameObjectToRoot("UI/BattleHUD").gameObject;
            if (Constants.USE_NIGHT_MODE_FOR_BATTLES)
            {
                if (world.battleNode != null || GameManager.instance.editorMode)
                {
                    worldView.SetCameraShader(Shader.Find("NightShader"));
                }
            }
        }

        if (world.mode == TileWorldMode.Canvas)
        {
            hud = RootUI.AddGameObjectToRoot("UI/CanvasHUD").gameObject;
            GameManager.instance.profile.RunCanvasCallbacks();
        }
        else if (world.mode == TileWorldMode.Visiting)
        {
            hud = RootUI.AddGameObjectToRoot("UI/VisitHUD").gameObject;
        }

        if (GameManager.instance.editorMode)
        {
            gameObject.AddComponent<VillageEditorHUD>();
            GameManager.instance.Triggers.SkipTutorial();
        }

        // Home, visiting, battle and replay each get their own HUD. Any other mode gets none, and
        // worldView.Hud is left unset.
        if (hud)
        {
            hud.transform.localPosition = new Vector3(0, 0, 120);

            worldView.Hud = hud;
        }

        // La lah. Slightly smoother updates if we force a fixedDeltaTime for everything. Gets most of a win without doing
        // the weapons refactoring work that would let us remove battle as an Update (\ ° u °)\  ┴─┴
        if (world.mode == TileWorldMode.Battle || world.mode == TileWorldMode.Replay)
        {
            // These steps match the fixed deltas that FixedUpdate passes to battle.Update and
            // world.Update. If one changes, the other must change with it.
            Time.fixedDeltaTime = 0.05f;
        }
        else
        {
            Time.fixedDeltaTime = 0.1f;
        }
    }

    void SetBackdrop()
    {
        // No background game object set - skip backdrop settings
        if (Background == null)
        {
            return;
        }

        // Determine the homeland this gameworld should be displayed as

        string homelandId = null;

        if (world.battleNode == null)
        {
            homelandId = world.ownersProfile.Homeland;
        }
        else
        {
            homelandId = world.battleNode.nodeTemplate.homeland;
        }

        // An owner or node with no homeland falls back to the "default" homeland.
        if (string.IsNullOrEmpty(homelandId))
        {
            homelandId = "default";
        }

        HomelandTemplate homeland = GameManager.instance.gameConfig.FindHomelandById(homelandId);

        // Set up the background
        Background.Setup(homeland);
    }

    void FixedUpdate()
    {
        // While a battle or replay exists, it drives the simulation instead of the world. Only one
        // of the two updates runs each step.
        if (battle != null)
        {
            battle.Update(0.05f);
        }
        else if (world != null)
        {
            world.Update(0.1f);
        }
  
        // GameManager may already be gone during teardown, so it is checked before the energy
        // recharge runs.
        if(GameManager.HasInstance() && GameManager.instance.profile != null)
            GameManager.instance.profile.ConsiderRechargingEnergy();
    }
    
    void OnApplicationPause(bool paused)
    {
        if (battle != null)
        {
            battle.OnApplicationPause(paused);
        }
    }
}
