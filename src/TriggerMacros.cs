/*
 * Maps macro names to handlers and runs lists of macros parsed from text. Each macro is a string
 * array whose first element is the command name and whose later elements are its arguments.
 * ParseMacros accepts either a JSON list of string arrays or a "cmd:arg:arg; cmd:arg" form. Run
 * executes the macros in order, while RunFromDeepLink first keeps only commands the game config
 * allows for deep links. The constructor registers the standard handlers, and RegisterMacro can
 * add, replace or remove one. Handlers act on shared singletons such as GameManager.instance,
 * WorldView.current and the UI panels.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using com.torvinex.panda.proto;
using UnityEngine;

public class TriggerMacros
{
    /// <summary>
    /// A handler receives the whole array with the command name at index 0, so its arguments start
    /// at index 1.
    /// </summary>
    public delegate void Macro(string[] args);

    /// <summary>
    /// One handler per name; the default string comparer makes lookups case-sensitive.
    /// </summary>
    private Dictionary<string, Macro> macros = new Dictionary<string, Macro>();

    public TriggerMacros()
    {
        RegisterStandardMacros();
    }

    private static List<string[]> ParseMacros(string macroString)
    {
        List<string[]> macros;
        try
        {
            // Tries JSON first, for example [["pan","10,20","1.5"],["endbattle"]].
            macros = JsonWrapper.Deserialize<List<string[]>>(macroString, false);
        }
        catch (Exception)
        {
            // Any deserialize exception switches to the text form: "pan: 10,20 ; endbattle"
            // becomes [["pan","10,20"],["endbattle"]].
            macros = new List<string[]>();
            foreach (string str in Regex.Split(macroString.Trim(), @"\s*;\s*"))
            {
                // Removes every space and newline, so no argument in the text form can contain a
                // space.
                string cleanStr = str.Trim().Replace(" ", string.Empty).Replace("\n", string.Empty);

                // Empty segments, such as the one after a trailing semicolon, are dropped.
                if (!string.IsNullOrEmpty(cleanStr))
                {
                    macros.Add(Regex.Split(cleanStr, @"\s*:\s*"));
                }
            }
        }
        return macros;
    }

    public void Run(string macroString)
    {
        Logger.LogCh(TriggersManager.TRIGGERS_LOG_CHANNEL, "Running macro: " + macroString);

        var macros = ParseMacros(macroString);
        Run(macros);
    }

    public void RunFromDeepLink(string macroString)
    {
        Logger.LogCh("DeepLinking", "Checking deep link macro: " + macroString);

        var macros = ParseMacros(macroString);
        var validMacros = new List<string[]>();
        if (macros != null)
        {
            foreach (var args in macros)
            {
                if (args.Length > 0)
                {
                    string val = args[0];
                    // Only the command name is checked against the config; its arguments pass
                    // through unchanged.
                    if (GameManager.instance.gameConfig.IsValidDeepLinkMacro(val))
                    {
                        Logger.WarnCh("DeepLinking", "Macro valid for deep link: " + val + " - " + string.Join(":", args));
                        validMacros.Add(args);
                    }
                    else
                    {
                        Logger.WarnCh("DeepLinking", "Macro not valid for deep link: " + val + " - " + string.Join(":", args));
                    }
                }
            }
        }

        // Runs even when nothing was valid, which then does nothing.
        Run(validMacros);
    }

    public void Run(IEnumerable<string[]> macros)
    {
        // Macros run one after another in list order; an exception from a handler propagates and
        // skips the rest of the list.
        if (macros == null) return;
        foreach (var args in macros)
        {
            RunMacro(args);
        }
    }

    private void RunMacro(string[] args)
    {
        // An empty array has no command name, so it is skipped.
        if (args.Length == 0)
            return;

        string cmd = args[0];
        // Unknown names are logged and skipped, and the remaining macros still run.
        if (macros.ContainsKey(cmd))
        {
            macros[cmd].Invoke(args);
        }
        else
        {
            Logger.WarnCh(TriggersManager.TRIGGERS_LOG_CHANNEL, "Unknown macro: " + cmd + " - " + String.Join(":", args));
        }
    }

    private void RegisterStandardMacros()
    {
        RegisterMacro("battleself", args =>
        {
            GameManager.instance.StartBattleSelf(null);
        });

        RegisterMacro("node", args =>
        {
            // The node id is args[1]. The battle starts only if the profile's node progression
            // allows it; otherwise a "not unlocked" dialog is shown.
            NodeTemplate node = GameManager.instance.gameConfig.GetNodeTemplate(args[1]);
            if (node != null)
            {
                if (NodeTemplateHelper.CanStartNode(node, GameManager.instance.profile.NodeProgression))
                {
                    BattleHelper.StartBattleNode(args[1], GameManager.instance.profile, true, true);
                }
                else
                {
                    BasicDialog.Show(Lang.GetString("MacroNodeNotUnlocked"));
                }
            }else
            {
                Logger.Warn("Couldn't find node '" + args[1] + "'. Have you got the right name?.");
            }
        });

        RegisterMacro("gohome", GoHome);

        RegisterMacro("askName", args =>
        {
            EnterVillageName.Show();
        });

        RegisterMacro("music", args =>
        {
            SoundEngine.StartMusic(args[1]);
        });

        RegisterMacro("pan", Pan);

        RegisterMacro("panitem", PanType);

        RegisterMacro("endbattle", EndBattle);

        RegisterMacro("deployzone", SetDeployZone);

        RegisterMacro("givetroops", GiveTroops);

        RegisterMacro("cleartroops", ClearTroops);

        RegisterMacro("lockpan", LockCameraPan);

        RegisterMacro("panaway", PanAway);

        RegisterMacro("destroy", DestroyObjectsNamed);

        RegisterMacro("deploytroop", args =>
        {
            // Needs the command, a troop id and a position, so fewer than three elements are
            // ignored.
            if (args.Length < 3) return;
            DeployTroop(args[1], args[2], false);
        });

        RegisterMacro("deployenemy", args =>
        {
            if (args.Length < 3) return;
            DeployTroop(args[1], args[2], true);
        });

        RegisterMacro("deployenemywithdirection", args =>
        {
            // Needs a troop id, a position and a direction, so fewer than four elements are
            // ignored.
            if (args.Length < 4) return;
            DeployTroopWithDirection(args[1], args[2], args[3], true);
        });

        RegisterMacro("playbackdrop", PlayBackdrop);

        RegisterMacro("registerpush", args =>
        {
            Logger.DebugCh(TriggersManager.TRIGGERS_LOG_CHANNEL, "Registering for Push Notifications");
            GameManager.instance.AppInitializer.RegisterForPush();
        });

        RegisterMacro("showsmalllogin", args => { SmallLoginPrompt.ShowIfValid(); });

        RegisterMacro("hidesmalllogin", args => { SmallLoginPrompt.Hide(); });

        RegisterMacro("setactive", SetComponentsActive);

        RegisterMacro("maxtroops", SetMaxTroops);

        RegisterMacro("pantonode", args =>
        {
            PanToWorldMapNode(args[1], false);
        });

        RegisterMacro("openlink", OpenLink);
        RegisterMacro("openshop", OpenShop);
        RegisterMacro("openplatformstore", OpenPlatformStore);
        RegisterMacro("openhomelands", OpenHomelands);
        RegisterMacro("openexpansions", OpenExpansions);

        RegisterMacro("openresourceinshop", args =>
        {
            // The shop macros below share this pattern: a missing or empty second element logs a
            // warning and opens nothing.
            string resourceString = args.Length >= 2 ? args[1] : null;
            if (!String.IsNullOrEmpty(resourceString))
            {
                ResourceTypes resource = ResourceTypesUtil.ResourceFromString(resourceString);
                ShopPanel.CreateAndAddToUI(ShopLocation.CreateForResource(resource));
            }
            else
            {
                Logger.Warn("Couldn't convert resource '" + resourceString + "' into a resource. Skipping macro.");
            }
        });

        RegisterMacro("openbuildinginshop", args =>
        {
            var buildingId = args.Length >= 2 ? args[1] : null;
            if (!string.IsNullOrEmpty(buildingId))
            {
                ShopPanel.CreateAndAddToUI(ShopLocation.CreateForBuilding(buildingId));
            }
            else
            {
                Logger.Warn("Couldn't find building id '" + buildingId + "'. Skipping macro.");
            }
        });

        RegisterMacro("openviralinshop", args =>
        {
            var viralId = args.Length >= 2 ? args[1] : null;
            if (!string.IsNullOrEmpty(viralId))
            {
                ViralsGameService service = GameServiceManager.GetService<ViralsGameService>();
                // The shop is only opened for a viral item when a viral game service is present.
                if (service != null)
                {
                    ShopPanel.CreateAndAddToUI(ShopLocation.CreateForViral(viralId));
                }
                else
                {
                    Logger.Warn("No Viral Game Service so skipping macro.");
                }
            }
            else
            {
                Logger.Warn("Couldn't find viral id '" + viralId + "'. Skipping macro.");
            }
        });


        RegisterMacro("opentokeninshop", args =>
        {
            var tokenId = args.Length >= 2 ? args[1] : null;
            if (!string.IsNullOrEmpty(tokenId))
            {
                ShopPanel.CreateAndAddToUI(ShopLocation.CreateForToken(tokenId));
            }
            else
            {
                Logger.Warn("Couldn't find token id '" + tokenId + "'. Skipping macro.");
            }
        });

        RegisterMacro("opencategoryinshop", args =>
        {
            var category = args.Length >= 2 ? args[1] : null;
            if (!string.IsNullOrEmpty(category))
            {
                ShopPanel.CreateAndAddToUI(ShopLocation.CreateForCategory(category));
            }
            else
            {
                Logger.Warn("Couldn't find category '" + category + "'. Skipping macro.");
            }
        });

        RegisterMacro("openvirals", OpenVirals);

        RegisterMacro("gotonode", args =>
        {
            PanToWorldMapNode(args[1], true);
        });

        RegisterMacro("troops", args =>
        {
            TroopCampPanel.AddToRootUI();
        });

        RegisterMacro("opensharedtroop", args =>
        {
            SharedTroopPanel.AddToRootUI();
        });

        RegisterMacro("loot", OpenLoot);

        RegisterMacro("showprompt", ShowPrompt);

        RegisterMacro("highlight", Highlight);

        RegisterMacro("openproduction", OpenProduction);

        RegisterMacro("personaltournamentintro", args =>
        {
            ContestHelper contestHelper = ContestHelper.GetActive(GameManager.instance.profile);
            ContestIntroPopup.Show(contestHelper);
        });

        RegisterMacro("closeQueuedPrompts", args =>
        {
            GameManager.instance.Triggers.CloseQueuedPrompts();
        });

        RegisterMacro("openleague", args =>
        {
            CanvasHUD.ShowLeagueDialog();
        });

        RegisterMacro("opencontest", args =>
        {
            CanvasHUD.ShowContestDialog();
        });

        RegisterMacro("opensettings", OpenSettings);

        // Currently used to unlock starterpacks A/B
        RegisterMacro("welcomeback", args =>
        {
            var packName = args.Length >= 2 ? args[1] : null;
            if (!string.IsNullOrEmpty(packName))
            {
                GameManager.instance.profile.UnlockStarterPackByName(packName);
            }
            else
            {
                Logger.Warn("No pack defined for the 'welcomeback' macro");
            }
        });

        RegisterMacro("openrankings", args =>
        {
            var rankingslist = args.Length >= 2 ? args[1] : null;
            if (!string.IsNullOrEmpty(rankingslist))
            {
                CanvasHUD.ShowRankingDialog(rankingslist);
            }
            else
            {
                // Falls back to the "players" list when no list name is given.
                CanvasHUD.ShowRankingDialog("players");
            }
        });
    }

    public void RegisterMacro(string name, Macro macro)
    {
        // Passing a null handler removes the name, so a standard macro can be disabled or
        // replaced.
        if (macro != null)
        {
            macros[name] = macro;
        }
        else
        {
            macros.Remove(name);
        }
    }

    private void GoHome(string[] args)
    {
        // Does nothing when the active world is already the home world. With "gohome:destroyed" it
        // also damages the buildings.
        if (GameManager.instance.activeWorld != GameManager.instance.profile.world)
        {
            GameManager.instance.GotoHomeWorld(TransitionType.Bamboo);

            if (args.Length > 1 && "destroyed".Equals(args[1]))
            {
                // Reads the active world after the transition call, then sets every building to
                // one health and marks them as not healed.
                GameWorld world = GameManager.instance.activeWorld;
                if (world != null)
                {
                    Logger.DebugCh(TriggersManager.TRIGGERS_LOG_CHANNEL, "dealing damage to buildings");
                    world.tilemap.SetAllBuildingsToOneHealth();
                    world.haveHealedAllBuildings = false;
                }
            }
        }
    }

    private void ShowPrompt(string[] args)
    {
        string triggerName = args.Length >= 2 ? args[1] : null;
        if (!string.IsNullOrEmpty(triggerName))
        {
            GameManager.instance.Triggers.ShowPrompt(triggerName);
        }
    }

    private void Highlight(string[] args)
    {
        if (args.Length < 2)
        {
            return;
        }

        // Rejoins the arguments with ":" so a highlight key that contains colons survives the
        // macro split: "highlight:worldtile:4,7" passes "worldtile:4,7".
        List<string> stringList = new List<string>(args);
        stringList.RemoveAt(0);
        string value = String.Join(":", stringList.ToArray());

        if (!String.IsNullOrEmpty(value))
        {
            GameManager.instance.Triggers.RunHighlight(value);
        }

    }

    private void OpenProduction(string[] args)
    {
        if (args.Length < 2)
        {
            return;
        }
        var type = args[1];

        List<TileEntity> entities = GameManager.instance.profile.FindAllBuildingsOfType(type);

        if (entities.Count == 0)
        {
            return;
        }

        // Chooses the first building of that type that is not under construction; if none
        // qualifies, no panel opens.
        var productionEntity = entities.Find(b =>
        {
            var structureTileEntityComponent = b.StructureComponent;
            return structureTileEntityComponent != null && !structureTileEntityComponent.isBeingConstructed;
        });

        if (productionEntity != null)
        {
            var productionComponent = productionEntity.GetProductionComponent();
            if (productionComponent != null)
            {
                // An optional third element names the tab to select.
                var selectTab = args.Length >= 3 ? args[2] : null;
                CanvasHUD.ShowPanelForProduction(productionComponent, selectTab);
            }
        }
    }

    void OpenLoot(string[] args)
    {
        var group = args.Length >= 2 ? args[1] : null;

        var panel = CollectionsPanel.AddToRootUI();

        if (!string.IsNullOrEmpty(group))
        {
            panel.SetGroup(group);
        }
    }

    void OpenShop(string[] args)
    {
        var buildingId = args.Length >= 2 ? args[1] : null;
        // With no second element the shop opens at category selection instead of at a building.
        if (buildingId != null)
        {
            ShopPanel.CreateAndAddToUI(ShopLocation.CreateForBuilding(buildingId));
        }
        else
        {
            ShopPanel.CreateAndAddToUI(ShopLocation.CreateForCategorySelect());
        }

    }

    void OpenPlatformStore(string[] args)
    {
        // The URL comes from the third element, so at least three elements are needed; the second
        // is not read here.
        if (args.Length > 2)
        {
            string url = string.Empty;
            url = args[2];
            Debug.Log("Open platform store: " + url);
            if (!string.IsNullOrEmpty(url))
            {
                string name = "Cross_Promotion";
                Dictionary<string, object> eargs = new Dictionary<string, object>();
                eargs.Add("purchase_category", "install");
                eargs.Add("item_id", "RK");
                Analytics.TrackEvent(name, eargs);
                Application.OpenURL(url);
            }
        }
    }


    void OpenHomelands(string[] args)
    {
        HomelandPanel.Create((int)HomelandPanel.Tab.Homeland);
    }

    void OpenExpansions(string[] args)
    {
        HomelandPanel.Create((int)HomelandPanel.Tab.Expansion);
    }

    void OpenVirals(string[] args)
    {
        var viralType = args.Length >= 2 ? args[1] : null;
        ShopPanel.CreateAndAddToUI(ShopLocation.CreateForViral(viralType));
    }


    void OpenLink(string[] args)
    {
        if (args.Length >= 2)
        {
            var url = args[1];
            Debug.Log("Open url: " + url);
            if (!string.IsNullOrEmpty(url))
            {
                Application.OpenURL(url);
            }
        }
    }

    /// <summary>
    /// Returns the default only when the element is missing. If the element exists but does not
    /// parse, TryParse leaves 0. Invariant culture makes "1.5" parse the same on every device
    /// locale.
    /// </summary>
    float optionalFloat(string[] args, int index, float defaultValue)
    {
        var fval = defaultValue;
        if (args.Length > index)
        {
            float.TryParse(args[index], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fval);
        }
        return fval;
    }

    void SetMaxTroops(string[] args)
    {
        if (args.Length < 2)
        {
            return;
        }

        BattleManager battleManager = WorldView.current.battleManager;
        // int.Parse throws on text that is not a whole number.
        battleManager.SetMaxTroops(int.Parse(args[1]));
    }

    void EndBattle(string[] args)
    {
        WorldView.current.battleManager.EndBattleNow();
    }

    void DestroyObjectsNamed(string[] args)
    {
        if (args.Length < 2)
        {
            return;
        }

        GameWorld world = GameManager.instance.activeWorld;
        world.tilemap.DestroyEntitiesWithName(args[1]);
    }

    void SetComponentsActive(string[] args)
    {
        //set:Payload1[LOCKED]:on|off
        if (args.Length < 3)
        {
            return;
        }
        var val = args[2];
        // Only "true", "on" or "1" switch the objects on; any other value switches them off.
        bool active = !String.IsNullOrEmpty(val) && (val == "true" || val == "on" || val == "1");
        GameWorld world = GameManager.instance.activeWorld;
        Logger.DebugCh(LogChannels.Battle, "Setting '" + args[1] + "' active: " + active);
        world.tilemap.SetActiveOnEntitiesWithName(args[1], active);
    }

    void Pan(string[] args)
    {
        WorldView view = WorldView.current;
        if (view)
        {
            Vector2 pos = GetPositionFromValue(args[1]);
            // An optional third element is the pan duration; -1 is passed when it is absent.
            view.isoCamera.PanToPosition(pos.x, pos.y, true, optionalFloat(args, 2, -1f));
        }
    }

    void PanToWorldMapNode(string value, bool gotoWorldMapIfRequired)
    {
        MapView mapView = MapView.current;
        // If the map view is open it pans there. Otherwise only "gotonode" moves to the world map
        // with that node's template, and "pantonode" does nothing.
        if (mapView)
        {
            mapView.AutoPanToNode(value);
        }
        else
        {
            if (gotoWorldMapIfRequired)
            {
                NodeTemplate nodeTemplate = GameManager.instance.gameConfig.GetNodeTemplate(value);
                GameManager.instance.GotoWorldMap(nodeTemplate, TransitionType.Cloud);
            }
        }
    }

    void PanAway(string[] args)
    {
        WorldView view = WorldView.current;
        if (view)
        {
            Vector2 pos = GetPositionFromValue(args[1]);
            // Same as Pan except the duration is always -1 and no third element is read.
            view.isoCamera.PanToPosition(pos.x, pos.y, true, -1f);
        }
    }

    void PanType(string[] args)
    {
        if (args.Length < 2)
        {
            return;
        }

        string type = args[1];
        float duration = optionalFloat(args, 2, -1f);

        GameWorld world = GameManager.instance.activeWorld;
        if (world == null)
        {
            return;
        }

        TileEntity entity = world.tilemap.FindEntityOfTypeOrName(type);
        if (entity != null)
        {
            Vector3 pos = entity.GetRenderPosition();
            // The camera pans in the ground plane, so the render position's x and z are used as
            // its two coordinates.
            WorldView.current.isoCamera.PanToPosition(pos.x, pos.z, true, duration);
        }
    }

    void SetDeployZone(string[] args)
    {
        WorldView view = WorldView.current;
        if (view)
        {
            var rects = new List<Rect>();
            // Each element after the command is one rect: "deployzone:0,0,10,10:20,20,30,30"
            // yields two areas.
            for (var i = 1; i < args.Length; i++)
            {
                string val = args[i];
                Rect rect = GetRectFromValue(val);
                rects.Add(rect);
            }
            view.world.tilemap.SetTroopDeployableAreas(rects);
        }
    }

    void ClearTroops(string[] args)
    {
        BattleManager battleManager = WorldView.current.battleManager;
        if (battleManager != null)
        {
            battleManager.RemoveAllTroops();
        }
    }

    void GiveTroops(string[] args)
    {
        string troopId = args[1];
        // The troop count defaults to 1 when no third element is given.
        var troopCount = args.Length < 3 ? 1 : Int32.Parse(args[2]);

        WorldView worldView = WorldView.current;
        if (worldView)
        {
            TroopTemplate template = GameManager.instance.gameConfig.getTroopTemplate(troopId, false);
            // A count of zero or less also ends up in the "can't find troop" log.
            if (template != null && troopCount > 0)
            {
                worldView.battleManager.ChangeFreeTroopTypeAvailable(troopId, troopCount);
            }
            else
            {
                Logger.LogCh(TriggersManager.TRIGGERS_LOG_CHANNEL, "Macro: Can't find troop to add: " + troopId + ". Should be troop id.");
            }
        }
    }

    void LockCameraPan(string[] args)
    {
        if (args.Length < 2)
        {
            return;
        }

        WorldView view = WorldView.current;
        if (view)
        {
            Rect rect = GetRectFromValue(args[1]);

            // A zero-width rect, from "0,0,0,0" or an incomplete value, clears the sub bound
            // instead.
            if (rect.width > 0)
            {
                view.isoCamera.SetSubBound(rect.x, rect.y, rect.xMax, rect.yMax);
            }
            else
            {
                view.isoCamera.ResetSubBound();
            }
        }
    }

    private Rect GetRectFromValue(string value)
    {
        List<int> items = StringUtils.SplitToIntByComma(value);

        int left = items.Count > 0 ? items[0] : 0;
        int top = items.Count > 1 ? items[1] : 0;
        int right = items.Count > 2 ? items[2] : 0;
        int bottom = items.Count > 3 ? items[3] : 0;
        // The values are left, top, right and bottom edges: "2,3,10,8" gives Rect(2,3,8,5). If
        // right or bottom is 0 the result is an empty rect.
        if (right != 0 && bottom != 0)
        {
            return new Rect(left, top, right - left, bottom - top);
        }
        return new Rect(0, 0, 0, 0);
    }

    private Vector2 GetPositionFromValue(string value)
    {
        List<float> items = StringUtils.SplitToFloatByComma(value);

        // "4.5,7" gives (4.5, 7); missing values default to 0.
        float x = items.Count > 0 ? items[0] : 0;
        float y = items.Count > 1 ? items[1] : 0;
        return new Vector2(x, y);
    }

    private void DeployTroop(string id, string positionVal, bool isEnemy)
    {
        if (String.IsNullOrEmpty(id) || String.IsNullOrEmpty(positionVal))
        {
            Logger.WarnCh(TriggersManager.TRIGGERS_LOG_CHANNEL, "Not all parameters were correct for DeployTroop macro. (deploytroop:" + id + ":" + positionVal + ")");
            return;
        }

        WorldView view = WorldView.current;

        if (view == null)
        {
            return;
        }

        if (view.battleManager == null)
        {
            Logger.WarnCh(TriggersManager.TRIGGERS_LOG_CHANNEL, "Cannot use DeployTroop macro outside of battle. (deploytroop:" + id + ":" + positionVal + ")");
            return;
        }

        // Add the troop
        Vector2 pos = GetPositionFromValue(positionVal);
        // The position is truncated to a whole tile, and the unit is queued as battle input rather
        // than placed at once.
        var input = new AddUnitBattleInput(id, null, new TilePosition((int)pos.x, (int)pos.y), true, isEnemy ? SpendTroopType.BATTLE_MACRO_ENEMY : SpendTroopType.BATTLE_MACRO);
        view.battleManager.QueueInput(input);

        // If it's a spell
        TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(id);
        // Spells and fake spells also play their deploy sound, named from the template's sound
        // prefix.
        if (troopTemplate != null && TroopTemplate.IsSpellOrFakeSpell(troopTemplate))
        {
            // Play the deploy sound
            SoundEngine.PostEvent(troopTemplate.GetSoundPrefix() + "_deploy");
        }
    }

    private void DeployTroopWithDirection(string id, string positionVal, string directionVal, bool isEnemy)
    {
        WorldView view = WorldView.current;
        if (!view)
        {
            return;
        }

        // Add the troop
        Vector2 pos = GetPositionFromValue(positionVal);
        // The direction is parsed like a position and also truncated to a tile position.
        Vector2 dir = GetPositionFromValue(directionVal);
        var input = new AddUnitBattleInput(id, null, new TilePosition((int)pos.x, (int)pos.y), true, isEnemy ? SpendTroopType.BATTLE_MACRO_ENEMY : SpendTroopType.BATTLE_MACRO, new TilePosition((int)dir.x, (int)dir.y));
        view.battleManager.QueueInput(input);

        // If it's a spell
        TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(id);
        if (troopTemplate != null && TroopTemplate.IsSpellOrFakeSpell(troopTemplate))
        {
            // Play the deploy sound
            SoundEngine.PostEvent(troopTemplate.GetSoundPrefix() + "_deploy");
        }
    }

    private void PlayBackdrop(string[] args)
    {
        if (args.Length >= 2)
        {
            // The second element names the backdrop animation; with no name, nothing plays.
            GameManager.instance.Triggers.Prompts.PlayBackdropAnimation(args[1]);
        }
    }

    void OpenSettings(string[] args)
    {
        var settingsTab = args.Length >= 2 ? args[1] : null;
        // Without a tab name the dialog is not shown, and a warning is logged.
        if (!string.IsNullOrEmpty(settingsTab))
        {
            SettingsDialog.Show(true, settingsTab);
        }
        else
        {
            Logger.Warn("Couldn't find setting tab '" + settingsTab + "'. Skipping macro.");
        }
    }
}
