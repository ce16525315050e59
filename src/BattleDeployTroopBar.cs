/*
 * Builds the battle's bar of troop slots and turns presses on the world into queued battle inputs
 * that deploy the selected troop. Start reads timing settings from the game config, fills the bar
 * with heroes, regular, free, donated and bonus troops, and subscribes to battle manager events
 * that add slots or refill the bar. Update counts down a deploy cooldown and runs a press state
 * machine: a short press deploys once on release, holding past a delay repeats deploys at a fixed
 * rate or shows a direction preview, and moving the pointer too far first cancels the press. The
 * selection fields set by SelectTroopToDeploy are read by SpawnAtPosition to decide which input to
 * queue. The first time siege mode is seen, the bar is rebuilt with siege troops.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class BattleDeployTroopBar : BaseWorldComponent
{

    /// <summary>
    /// Minimum slot count that AddEmptySlots keeps; GetNextEmptySlot adds more slots past it when
    /// more entries need a place.
    /// </summary>
    public int numSlots = 8;
    public UIGrid troopsGrid;
    public UIPanel DraggablePanel;
    public GameObject PanelBackground; // we use this to center the troops up
    public GameObject LeftSideAlignmentAnchor; // prevents troops from being moved off screen
    public SimpleLabelSymbol hudMessage;
    private GameConfig gameConfig;

    private BattleManager battleManager;

    /// <summary>
    /// Set by a press that starts away from the UI; if still set when the button is released, one
    /// more deploy happens at the release point.
    /// </summary>
    private bool deploying = false;
    /// <summary>
    /// True once a hold has begun repeating deploys or showing the direction preview; scrolling
    /// stays disabled until release clears it.
    /// </summary>
    private bool startedAutoDeploy = false;
    private Vector3 mouseDownPosition;
    /// <summary>
    /// -1 means no press is tracked; otherwise seconds held, reduced by autoDeployRate for each
    /// repeated deploy.
    /// </summary>
    private float mouseDownDelta = -1;
    private float autoDeployDelay = 0.1f;
    private float autoDeployRate = 0.1f;
    /// <summary>
    /// Screen distance, in pixels of Input.mousePosition, past which a press counts as a drag and
    /// deploys nothing.
    /// </summary>
    private float deployThreshold = 10;

    /// <summary>
    /// Id of the selected slot, which may be donatedID or bonusID; null makes every spawn attempt
    /// return without action.
    /// </summary>
    private string unitTemplateId;
    private string selectedHeroId;
    /// <summary>
    /// Currently highlighted slot; null after DeselectCurrent, which lets BattleTroopsAdded pick a
    /// slot on its own.
    /// </summary>
    private BattleDeployTroopItem prevSelectedSlot;
    /// <summary>
    /// Makes SwitchToSiegeMode run at most once per component.
    /// </summary>
    private bool hasSwitchedToSiegeMode = false;
    /// <summary>
    /// Marker ids for the batch slots; compared against unitTemplateId so they are never looked up
    /// as troop templates.
    /// </summary>
    public const string donatedID = "DONATEDTROOPS";
    public const string bonusID = "BONUSTROOPS";

    private List<BattleDeployTroopItem> slots;
    private SpendTroopType spendType;
    private GameObject troopprefab;

    /// <summary>
    /// Seconds before the next spawn attempt is allowed; each attempt sets it from the selected
    /// template's deployCooldown, Update counts it down, and a new selection resets it to zero.
    /// </summary>
    private float deployCooldownRemaining;

    void Awake()
    {
        // Fetched in Awake so Start and Update can stop early when no battle manager exists.
        battleManager = GetBattleManager();
        gameConfig= GameManager.instance.gameConfig;
    }

    // Use this for initialization
    void Start () 
    {
        // Without a battle manager nothing is configured; Update makes the same check and does
        // nothing.
        if (battleManager == null)
        {
            return;
        }

        autoDeployDelay = gameConfig.globalSettings.troopDeployDelay;
        autoDeployRate = gameConfig.globalSettings.troopDeployFrequency;
        deployThreshold = gameConfig.globalSettings.troopDeployThreshold;
        // Non-positive settings fall back to defaults; a rate of zero would keep the repeat loop
        // in UpdateMouseTroopDeployment subtracting zero forever.
        if (autoDeployRate <= 0) autoDeployRate = 0.1f;
        if (autoDeployDelay <= 0) autoDeployDelay = 0.1f;
        if (deployThreshold <= 0) deployThreshold = 10f;
        if (battleManager.troopAvailability.Count > 0)
        {
            var enumerator = battleManager.troopAvailability.Keys.GetEnumerator();
            enumerator.MoveNext();
        }
        // The prefab has to be loaded before PopulateTroopsItems, since AddEmptySlots and
        // GetNextEmptySlot instantiate it.
        troopprefab = ResourcesCache.Load("UI/BattleDeployTroopItem") as GameObject;
        PopulateTroopsItems();

            
        // A new troop type appends one slot and selects it, more troops of a known type only
        // trigger a selection when nothing is selected, and a removal refills the whole bar.
        battleManager.OnNewTroopTypeAdded += BattleNewTroopTypeAdded;

        battleManager.OnMoreTroopsAdded += BattleTroopsAdded;

        battleManager.OnTroopsRemoved += PopulateTroopsItems;
    }

    void BattleTroopsRemoved()
    {
        PopulateTroopsItems();
    }

    void BattleTroopsAdded(string troopid, int count)
    {
        // An existing selection is kept; only an empty selection is filled with the slot for the
        // added troop.
        if (prevSelectedSlot == null)
        {
            SelectSlotForTroop(troopid);
        }
    }

    BattleDeployTroopItem FindSlotForTroop(string troopid)
    {
        // Returns the first slot that has a template and a matching id, or null when none matches.
        foreach (var slot in slots)
        {
            if (slot != null && slot.template != null && slot.id == troopid)
            {
                return slot;
            }
        }
        return null;
    }

    void SelectSlotForTroop(string troopid)
    {
        BattleDeployTroopItem slot = FindSlotForTroop(troopid);
        if (slot != null)
        {
            SelectTroopToDeploy(slot);
        }
    }

    void BattleNewTroopTypeAdded(string troopid, int count)
    {
        // A single type is wrapped in a dictionary to reuse AddTemplates; a count of zero or less
        // adds no slot.
        var newTroops = new Dictionary<string, int>();
        newTroops.Add(troopid, count);
        AddTemplates(newTroops, SpendTroopType.Free);
        // Reposition places the newly added child in the grid before it is selected.
        troopsGrid.Reposition();
        SelectSlotForTroop(troopid);
    }

    void Update()
    {
        if (battleManager == null)
        {
            return;
        }

        if (hudMessage != null)
        {
            hudMessage.gameObject.SetActive(battleManager.GetState() != BattleState.BattleState_PreBattle);
        }

        // The cooldown is reduced before deployment handling so a press in this frame sees the
        // updated value; it is clamped at zero.
        if (deployCooldownRemaining > 0)
        {
            deployCooldownRemaining -= Time.deltaTime;
            if (deployCooldownRemaining < 0)
            {
                deployCooldownRemaining = 0;
            }
        }
        UpdateMouseTroopDeployment();

        // Checked every frame, but the flag makes the rebuild happen only on the first frame siege
        // mode is reported.
        if (!hasSwitchedToSiegeMode && battleManager.IsInSiegeMode())
        {
            SwitchToSiegeMode();
            hasSwitchedToSiegeMode = true;
        }
    }

    /// <summary>
    /// Makes the layout work in LateUpdate run only once, on the first frame where the panel and
    /// background are both assigned.
    /// </summary>
    bool haveUpdatedSize = false;
    void LateUpdate()
    {
        if (!haveUpdatedSize && DraggablePanel && PanelBackground)
        {
            haveUpdatedSize = true;

            var clipRange = DraggablePanel.clipRange;
            // Clip width is set to the background's x scale, rounded to whole units.
            clipRange.z = Mathf.Round(PanelBackground.transform.localScale.x);
            DraggablePanel.clipRange = clipRange;

            // center up the troops
            var pos = troopsGrid.transform.localPosition;
            int slotCount = slots != null ? slots.Count : 0;

            // the 120: the x scale is not exactly the tile size, so we have to manually account for it
            pos.x = -slotCount * 120 * 0.5f + 60;
            troopsGrid.transform.localPosition = pos;

            // If the centred row would start left of the anchor, the panel is moved so its x
            // matches the anchor's left edge (anchor x minus half its x scale).
            if (LeftSideAlignmentAnchor != null && LeftSideAlignmentAnchor.activeInHierarchy)
            {
                if (troopsGrid.transform.position.x < LeftSideAlignmentAnchor.transform.position.x)
                {
                    var x = DraggablePanel.transform.localPosition;
                    x.x = LeftSideAlignmentAnchor.transform.localPosition.x - LeftSideAlignmentAnchor.transform.localScale.x / 2 ;
                    DraggablePanel.transform.localPosition = x;
                    var panel = DraggablePanel.GetComponent<UIDraggablePanel>();
                    if (panel != null)
                    {
                        // The draggable panel is told to reset its position after the panel has
                        // been moved.
                        panel.ResetPosition();
                    }
                }
            }
        }
    }

    void SwitchToSiegeMode()
    {
        // replace what is currently there with troops with the siege troops
        if (battleManager.siegeTroopAvailability.Count > 0)
        {
            // The old slot objects are removed and the list is replaced, so AddTemplates creates a
            // fresh slot for every siege troop and no empty padding slots are added.
            UIUtils.RemoveAllChildren(troopsGrid.gameObject, false);
            troopsGrid.sorted = true;
            slots = new List<BattleDeployTroopItem>();
            AddTemplates(battleManager.siegeTroopAvailability, SpendTroopType.Siege);
            if (slots.Count > 0)
            {
                // The first siege slot becomes the selection, which also deselects the previously
                // highlighted slot.
                SelectTroopToDeploy(slots[0]);
            }
            troopsGrid.repositionNow = true;
            troopsGrid.Reposition();
        }
    }

    
    /// <summary>
    /// Fills slots in a fixed order: heroes, regular troops, free troops, donated troops, then
    /// bonus troops. Each entry takes the next empty slot. Runs from Start and again on each troop
    /// removal; AddEmptySlots first clears the existing slot objects so they are reused rather than
    /// duplicated.
    /// </summary>
    void PopulateTroopsItems()
    {
        if (slots == null)
        {
            slots = new List<BattleDeployTroopItem>();
        }

        AddEmptySlots();
        BattleDeployTroopItem item;

        bool allowOwnTroops = true;
        // In PVE nodes flagged with disallowOwnTroops == 1, heroes, donated and bonus slots are
        // left out; regular and free troops are still added.
        if (battleManager.IsPVE() && battleManager.GetBattleNode().nodeTemplate.disallowOwnTroops == 1)
        {
            allowOwnTroops = false;
        }

        if (allowOwnTroops)
        {
            // player's heroes
            List<OwnedHero> heroes = GameManager.instance.profile.GetSelectedHeroes();
            if (heroes != null)
            {
                OwnedHero ownedhero;
                HeroTemplate heroTemplate;
                foreach (var hero in heroes)
                {
                    ownedhero = hero;
                    // Heroes that are not available for battle or have no template get no slot.
                    if (ownedhero.IsAvailableForBattle())
                    {
                        heroTemplate = ownedhero.GetTemplate();
                        if (heroTemplate != null)
                        {
                            item = GetNextEmptySlot();
                            item.SetBattleManager(battleManager);
                            item.SetHero(heroTemplate);
                        }
                    }
                }
            }
        }


        AddTemplates(battleManager.troopAvailability, SpendTroopType.Regular);
        // ogre club is next
        AddTemplates(battleManager.freeTroopAvailability, SpendTroopType.Free);

        if (allowOwnTroops)
        {
            // donated troops
            if (GameManager.instance.profile.GetDonatedTroops().Count > 0)
            {
                item = GetNextEmptySlot();
                item.SetBattleManager(battleManager);
                item.SetDonatedTroops();
            }

            // bonus troops
            List<CampTroops> bonusTroops = GameManager.instance.profile.GetBonusTroops();

            // With camp splitting each bonus camp gets its own slot; otherwise one slot with a
            // null camp stands for all bonus troops.
            if (GameManager.instance.IsCampSplittingActive())
            {
                foreach (var camp in bonusTroops)
                {
                    item = GetNextEmptySlot();
                    item.SetBattleManager(battleManager);
                    item.SetBonusTroops(camp);
                }
            }
            else
            {
                if (bonusTroops.Count > 0)
                {
                    item = GetNextEmptySlot();
                    item.SetBattleManager(battleManager);
                    item.SetBonusTroops(null);
                }
            }
        }

        // The first slot is selected only when it holds a troop template, so an empty bar or a
        // leading slot without a template selects nothing.
        if (slots.Count > 0 && slots[0].template != null)
        {
            SelectTroopToDeploy(slots[0]);
        }
        
        troopsGrid.Reposition();
    }

    /// <summary>
    /// Ensures there are a fixed number of troop/village slots
    /// </summary>
    void AddEmptySlots()
    {
        // Total is at least numSlots but never less than the current count, so slots added earlier
        // by GetNextEmptySlot are kept and cleared rather than removed; e.g. with 8 wanted and 11
        // present, all 11 are cleared.
        int i;
        int total = numSlots;
        if (slots.Count > total)
        {
            total = slots.Count;
        }

        for (i = 0; i < total; i++)
        {
            BattleDeployTroopItem item = null;
            if (i < slots.Count)
            {
                item = slots[i];
            }
            if (item == null)
            {
                GameObject itemObject = NGUITools.AddChild(troopsGrid.gameObject, troopprefab);
                item = itemObject.GetComponent<BattleDeployTroopItem>();
            }
            item.SetBattleManager(battleManager);
            // Every slot, reused or new, is reset with a null template and given the click
            // handler.
            item.SetTemplate(null, SpendTroopType.Regular);
            item.OnClicked = OnTroopClicked;
            if (i < slots.Count)
            {
                slots[i] = item;
            }
            else
            {
                slots.Add(item);
            }
        }
    }

    void AddTemplates(Dictionary<string, int> troops, SpendTroopType spendType)
    {
        // Dictionary order does not matter because templates are sorted by sortOrder before slots
        // are filled; zero or negative counts and ids without a template are skipped.
        List<TroopTemplate> templates = new List<TroopTemplate>();

        foreach (var id in troops.Keys)
        {
            if (troops[id] <= 0)
            {
                continue;
            }

            TroopTemplate template = gameConfig.getTroopTemplate(id, false);
            if (template != null)
            {
                templates.Add(template);
            }
        }

        // List.Sort is not stable, so templates with equal sortOrder can come out in any order.
        templates.Sort(SortByOrder);
        foreach (var template in templates)
        {
            AddTemplate(template, spendType);
        }
    }

    void AddTemplate(TroopTemplate troopTemplate, SpendTroopType spendType)
    {
        BattleDeployTroopItem item = GetNextEmptySlot();
        item.SetBattleManager(battleManager);
        item.SetTemplate(troopTemplate, spendType);
    }

    /// <summary>
    /// Returns the first slot whose id is null or empty. When every slot is taken, a new one is
    /// instantiated, given the click handler and appended, so the bar grows past numSlots. The new
    /// slot gets no battle manager here; each caller sets it.
    /// </summary>
    BattleDeployTroopItem GetNextEmptySlot()
    {
        for (var i = 0; i < slots.Count; i++)
        {
            BattleDeployTroopItem slot = slots[i];
            if (slot != null && string.IsNullOrEmpty(slot.id))
            {
                return slot;
            }
        }

        GameObject itemObject = NGUITools.AddChild(troopsGrid.gameObject, troopprefab);
        BattleDeployTroopItem item = itemObject.GetComponent<BattleDeployTroopItem>();
        item.OnClicked = OnTroopClicked;
        slots.Add(item);
        return item;
    }

    /// <summary>
    /// Ascending by sortOrder; comparing 3 with 1 returns 1, so the template with order 1 comes
    /// first.
    /// </summary>
    int SortByOrder(TroopTemplate a, TroopTemplate b)
    {
        if (a.sortOrder > b.sortOrder)
        {
            return 1;
        }

        if (a.sortOrder < b.sortOrder)
        {
            return -1;
        }

        return 0;
    }

    void OnTroopClicked(BattleDeployTroopItem slot)
    {
        SelectTroopToDeploy(slot);
        // Slots without a template send their id, such as donatedID, as the navigation context.
        GameManager.instance.navigation.SetContext(StateContext.Battle_TroopSelect, slot.template != null ? slot.template.type : slot.id);
    }

    void SelectTroopToDeploy(BattleDeployTroopItem slot)
    {
        // These three fields are what SpawnAtPosition reads to choose the input to queue.
        unitTemplateId = slot.id;
        selectedHeroId = slot.GetHeroId();
        spendType = slot.spendType;

        bool resetTimer = (prevSelectedSlot != null);

        if (resetTimer)
        {
            prevSelectedSlot.Deselected();
        }

        prevSelectedSlot = slot;
        slot.Selected();

        if (slot != null && slot.template != null)
        {
            if (hudMessage)
            {
                hudMessage.SetText(slot.template.hudMessage, true);
            }
        }
        else
        {
            if (hudMessage)
            {
                hudMessage.SetText(string.Empty, false);
            }
        }

        // The cooldown is cleared so a newly selected troop can be deployed at once.
        deployCooldownRemaining = 0.0f;
    }

    void UpdateMouseTroopDeployment()
    {
        if (battleManager.UserExited)
        {
            return;
        }

        // A new press is tracked only when it starts away from the UI and no press is already
        // being tracked.
        if (Input.GetMouseButtonDown(0))
        {
            if (!RootUI.IsTouchHittingUI())
            {
                if (mouseDownDelta < 0)
                {
                    deploying = true;
                    mouseDownDelta = 0;
                    mouseDownPosition = Input.mousePosition;
                }
            }
        }

        // On release a tap deploys once, auto-deploy ends with scrolling re-enabled and the
        // direction preview hidden, and tracking stops.
        if (!Input.GetMouseButton(0))
        {
            if (deploying)
            {
                spawnEnemyAtMousePoint();
                deploying = false;
            }

            if (startedAutoDeploy)
            {
                startedAutoDeploy = false;

                WorldView.current.EnableScrolling();
                WorldView.current.DirectionEditor.HideDirection();
            }
            mouseDownDelta = -1;
        }

        if (mouseDownDelta >= 0)
        {
            // Moving past the threshold before auto-deploy has started cancels the press as a
            // drag; after auto-deploy starts, moving does not cancel, so holding and moving keeps
            // deploying at the new points.
            if (!startedAutoDeploy && Vector3.Distance(mouseDownPosition, Input.mousePosition) > deployThreshold)
            {
                deploying = false;
                mouseDownDelta = -1;
            }
            else
            {
                mouseDownDelta += Time.deltaTime;
                float modDelta = mouseDownDelta - autoDeployDelay;
                // The first repeat needs a hold longer than delay plus rate. With both at 0.1 and
                // 0.25 s held, modDelta is 0.15, one deploy runs and leaves modDelta at 0.05 and
                // the held time at 0.15.
                if (modDelta > autoDeployRate)
                {
                    // test to see if the selected troop requires direction to be set when generating troops
                   if (IsSelectedTroopHoldToAltSpawn())
                   {
                        if (!startedAutoDeploy)
                        {
                            startedAutoDeploy = true;
                            WorldView.current.DisableScrolling();
                        }
                        var posInWorld = TileViewUtils.GetWorldGroundPositionFromScreenPoint(Input.mousePosition, WorldView.current.Camera);
                        var posInGrid = new Vector2(Mathf.Round(posInWorld.x), Mathf.Round(posInWorld.z));
                        TilePosition troopSize = GetSelectedTroopSizeOrDefault(new TilePosition(1, 1));
                        var isSpell = false;
                        var t = GetSelectedTroopTemplate();
                        if(t != null)
                        {
                            isSpell = (t.isSpell == 1);
                        }
                        WorldView.current.DirectionEditor.ShowDirectionFromPositionAndSize(posInGrid, new Vector2(troopSize.x, troopSize.y), isSpell);
                   }
                   else
                   {
                        // Several deploys can run in one frame to catch up after a long frame;
                        // e.g. modDelta 0.21 at rate 0.1 gives two deploys.
                        while (modDelta >= autoDeployRate)
                        {
                            modDelta -= autoDeployRate;
                            mouseDownDelta -= autoDeployRate;
                            spawnEnemyAtMousePoint();
                            if (!startedAutoDeploy)
                            {
                                startedAutoDeploy = true;
                                WorldView.current.DisableScrolling();
                            }
                        }
                    }
                }
            }
        }
    }

    TroopTemplate GetSelectedTroopTemplate()
    {
        TroopTemplate foundTemplate = null;
        // Returns null when nothing is selected or a donated or bonus slot is selected.
        if (!string.IsNullOrEmpty(unitTemplateId) && unitTemplateId != donatedID && unitTemplateId != bonusID)
        {
            foundTemplate = GameManager.instance.gameConfig.getTroopTemplate(unitTemplateId, true);
        }
        return foundTemplate;
    }

    float GetDeployCooldownDuration()
    {
        float cooldownTime = 0;
        TroopTemplate template = GetSelectedTroopTemplate();
        if (template != null)
        {
            // With no template the cooldown is zero, so donated and bonus deploys are never
            // throttled.
            cooldownTime = template.deployCooldown;
        }
        return cooldownTime;
    }


    TilePosition GetSelectedTroopSizeOrDefault(TilePosition defaultSize)
    {
        // The given default is used when there is no template; the preview passes 1x1.
        TilePosition troopSize = defaultSize;
        TroopTemplate template = GetSelectedTroopTemplate();
        if (template != null)
        {
            troopSize = new TilePosition(template.tileWidth, template.tileHeight);
        }
        return troopSize;
    }


    bool IsSelectedTroopHoldToAltSpawn()
    {
        bool holdToUse = false;
        TroopTemplate template = GetSelectedTroopTemplate();
        if (template != null)
        {
            if (template.HasTag(EntityTemplateTags.holdToAltSpawn))
            {
                holdToUse = true;
            }
        }
        return holdToUse;
    }

    void spawnEnemyAtMousePoint()
    {
        if (unitTemplateId == null)
        {
            return;
        }

        int numTouches = Input.touchCount;

        // With no touches the mouse position is used; otherwise one attempt is made per touch,
        // though after the first attempt a non-zero template cooldown blocks the others in the
        // same frame.
        if (numTouches == 0)
        {
            SpawnAtPosition(Input.mousePosition);

        }
        else
        {
            for (int i = 0; i < numTouches; ++i)
            {
                Touch t = Input.GetTouch(i);
                SpawnAtPosition(t.position);
            }
        }
    }

    void SpawnAtPosition(Vector3 screenPosition)
    {
        if (deployCooldownRemaining > 0)
        {
            return;
        }
        // The cooldown is restarted before the troop cap and tile checks, so an attempt rejected
        // by them still starts a new cooldown.
        deployCooldownRemaining = GetDeployCooldownDuration();
        // A maxTroops of zero or less means no cap on living attacking troops.
        if (battleManager.maxTroops > 0)
        {
            if (battleManager.GetTileMap().GetNumTroopsAliveBelongingTo(OwnerType.Owner_Offence) >= battleManager.maxTroops)
            {
                return;
            }
        }

        if (unitTemplateId == null)
        {
            return;
        }

        var posInWorld = TileViewUtils.GetWorldGroundPositionFromScreenPoint(screenPosition, WorldView.current.Camera);
        // World x and z are rounded to the nearest tile; e.g. (3.6, 7.2) becomes tile (4, 7).
        var position = new TilePosition(Mathf.RoundToInt(posInWorld.x), Mathf.RoundToInt(posInWorld.z)); // RS-2217
        GameWorld gameWorld = getWorld();
        bool isInstaUsee = false;
        bool isHoldToAlt = false;
        
        if (gameWorld.IsPaused())
        {
            // game is being rewound - ignore hits
            return;
        }
        TroopTemplate t = null;
        // Donated and bonus markers have no template, so t stays null for them; spells and fake
        // spells skip the deploy overlay, and isSpell decides the flag passed to the tile check.
        if (unitTemplateId != donatedID && unitTemplateId != bonusID)
        {
            t = GameManager.instance.gameConfig.getTroopTemplate(unitTemplateId, true);
            if (TroopTemplate.IsSpellOrFakeSpell(t))
            {
                isInstaUsee = true;
            }
            if (t != null)
            {
                isHoldToAlt = t.isSpell == 1;
            }
        }
        
        bool canDeployAtPosition = gameWorld.tilemap.CanDeployAtTilePosition(position, isHoldToAlt);

        if (!canDeployAtPosition)
        {
            // A rejected tile plays an error sound and shows an overlay at that tile on the ground
            // plane, turned toward the camera.
            SoundEngine.PostEvent("wrongaction_button"); 
            var noEffect = (GameObject)Instantiate(ResourcesCache.Load("entities/overlays/nodeploy"));
            noEffect.transform.position = new Vector3(position.x, 0, position.y);
            TileViewUtils.FaceToWorldCamera(noEffect.transform);
            TileViewUtils.PushAwayFromCamera(noEffect, -100, WorldView.current.Camera);
        }
        else
        {
            bool instantiateDeploymentEffect = false;
            if (unitTemplateId == donatedID)
            {
                // The selection id is cleared first, so later attempts in the same hold return
                // early.
                unitTemplateId = null;

                // donated troops is a batch addition of units.
                List<TroopDonation> troops = GameManager.instance.profile.GetDonatedTroops();
                AddDonatedTroopsToBattleInput input = new AddDonatedTroopsToBattleInput(troops, position);
                BattleManager battleManager = this.battleManager;
                battleManager.QueueInput(input);
                // The input is queued in every case, but the effect and sound are only produced
                // while HasSpentDonatedAttackingTroops reports false.
                if (!battleManager.HasSpentDonatedAttackingTroops())
                {
                    instantiateDeploymentEffect = true;
                    SoundEngine.PostEvent("donatedtroops_deploy");
                }
                DeselectCurrent();
            }
            else if (unitTemplateId == bonusID)
            {
                unitTemplateId = null;
                // bonus troops is a batch addition of various units.
                // use gameconfig to link id to unit
                List <CampTroops> troops = null;
                // With camp splitting only the camp of the highlighted slot is deployed; otherwise
                // every bonus camp is.
                if (GameManager.instance.IsCampSplittingActive())
                {
                    troops = new List<CampTroops>();
                    if(prevSelectedSlot != null)
                    {
                        CampTroops campTroops = prevSelectedSlot.GetBonusTroops();
                        troops.Add(campTroops);
                    }
                } else {
                    troops = GameManager.instance.profile.GetBonusTroops();
                }

                foreach (var camp in troops)
                {
                    // Camps already spent are skipped; for the rest, the ids of their non-null
                    // troop templates are queued as one input at this tile.
                    if(!battleManager.HasSpentBonusCamp(camp.campId))
                    {
                        var troopIDs = new List<string>();

                        List<TroopTemplate> unitsInCamp = camp.GetTroops(GameManager.instance.gameConfig);

                        foreach(var unit in unitsInCamp)
                        {
                            if(unit != null){
                                troopIDs.Add(unit.id);
                            }
                        }
                        AddBonusTroopsToBattleInput input = new AddBonusTroopsToBattleInput(camp.campId, troopIDs, position);
                        battleManager.QueueInput(input);
                        instantiateDeploymentEffect = true;
                    }
                }
                if (instantiateDeploymentEffect)
                {
                    SoundEngine.PostEvent("mercenary_deploy");
                }
                DeselectCurrent();
            }
            else if (spendType == SpendTroopType.Hero)
            {
                // deploy the hero we selected.
                if (!battleManager.HasSpentHero(selectedHeroId))
                {
                    AddHeroBattleInput input = new AddHeroBattleInput(selectedHeroId, position);
                    battleManager.QueueInput(input);
                    instantiateDeploymentEffect = true;
                    SoundEngine.PostEvent(t.GetSoundPrefix() + "_deploy");
                }
                DeselectCurrent();
            }
            else if (t != null)
            {
                var battle = battleManager;
                EntityVariationTemplateWrapper viewTemplate = null;
                var tTemplate = GameManager.instance.gameConfig.getTroopTemplate(unitTemplateId, true);
                if (tTemplate != null)
                {
                    // The view variation comes from the owned troop of the same type; free troops
                    // take the variation the battle manager gives instead.
                    OwnedTroop troop = GameManager.instance.profile.GetOwnedTroopByType(tTemplate.type);
                    if (troop != null)
                    {
                        viewTemplate = troop.GetActiveVariation();
                    }

                    if (spendType == SpendTroopType.Free)
                    {
                        viewTemplate = battleManager.GetFreeTroopTypeVariation(unitTemplateId);
                    }
                }
                // The fourth argument is true only for Free and Siege spend types.
                AddUnitBattleInput input = new AddUnitBattleInput(unitTemplateId, viewTemplate != null ? viewTemplate.id : null, position, spendType == SpendTroopType.Free || spendType == SpendTroopType.Siege, spendType);

                // we cannot trust the ui when it comes to touch screen friendliness.
                // we need to recheck the available troops every time a troop is deployed
                if (battle.CanDeployTroopType(unitTemplateId, spendType))
                {
                    battle.QueueInput(input);
                    instantiateDeploymentEffect = true;
                    SoundEngine.PostEvent(t.GetSoundPrefix() + "_deploy");
                    string deployTelem = null;
                    // Only PVE battles pass the troop type with the navigation context.
                    if(battleManager.IsPVE())
                    {
                        deployTelem = t.type;
                    }

                    // The navigation context is Battle_TroopChosenFirst when
                    // GetNumDeployableTroops(true) reports one or fewer, otherwise
                    // Battle_TroopChosenMid.
                    if (battleManager.GetNumDeployableTroops(true) <= 1)
                    {
                        GameManager.instance.navigation.SetContext(StateContext.Battle_TroopChosenFirst, deployTelem);
                    }
                    else
                    {

                        GameManager.instance.navigation.SetContext(StateContext.Battle_TroopChosenMid, deployTelem);
                    }
                }
                // Checked again after queueing; when it reports false the selection is cleared and
                // further presses deploy nothing.
                if (!battle.CanDeployTroopType(unitTemplateId, spendType))
                {
                    DeselectCurrent();
                }
            }

            if (instantiateDeploymentEffect)
            {
                // RS-3400
                if (!isInstaUsee)
                {
                    var effect = (GameObject)Instantiate(ResourcesCache.Load("entities/overlays/troop_deployed"));
                    effect.transform.position = posInWorld;
                    effect.transform.rotation = Quaternion.identity;
                    TileViewUtils.PushAwayFromCamera(effect, 5f, WorldView.current.Camera);
                }
            }
        }
    }

    void DeselectCurrent()
    {
        // Does nothing when no slot is selected; spendType is left as it was and is replaced by
        // the next selection.
        if (prevSelectedSlot != null)
        {
            prevSelectedSlot.Deselected();
            prevSelectedSlot = null;
            unitTemplateId = null;
            selectedHeroId = null;
        }
    }
}
