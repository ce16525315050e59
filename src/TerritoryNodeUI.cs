/*
 * Drives the screen-space marker for one territory node on the map. Create loads a prefab and
 * calls SetNode, which subscribes to the node's change, attack and capture events and hooks the
 * map region's click. A change event only sets a dirty flag, and Update turns it into one full
 * refresh through OnDataChanged. That refresh recolours the region mesh, ring sprites, highlight
 * splodge and icons, swaps progress and stockade effects, and shows the owner's name and flag.
 * LateUpdate keeps the marker over the node's world position, and OnDestroy removes the
 * subscriptions and destroys the world-space objects it spawned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TerritoryNodeUI : MonoBehaviour
{
    public UISprite SelectedSprite;                                // The sprite that highlights when selected
    public UILabel Label;                                          // The text label
    protected TerritoryState TerritoryState;                       // The territory state
    protected GameObject regionObject;                             // The region object in the map
    public Vector3 worldPosition;                                 // The current position
    protected Camera worldCam;                                    // The 3D camera  
    protected UICamera uiCam;                                     // The 2D camera
    public List<UISprite> RingSprites;                             // The ring sprites

    public GameObject JustOwnedAnimationPrefab;
    public UILabel ClanNameLabel;                                  // The clan name label
    public ClanFlagSymbol ClanFlag;                                          

    /// <summary>
    /// World-space effect for capture progress or the just-owned burst. At most one exists, because
    /// InitProgressWorldSpaceAnimation destroys the previous one before spawning.
    /// </summary>
    private GameObject progressAnimation;
    /// <summary>
    /// World-space stockade effect, kept to a single instance by InitStockadeWorldSpaceAnimation.
    /// </summary>
    private GameObject stockadeAnimation;

    public GameObject RallyFlagHolder;
    public GameObject StockadeHolder;

    /// <summary>
    /// Starts true so the first Update refreshes again after SetNode. OnDataChangedNow sets it and
    /// Update clears it, so several node changes in one frame cause a single refresh.
    /// </summary>
    protected bool invalidated = true;
    private TerritoryRegion region;
    public Action<TerritoryNodeUI> OnClicked;
    /// <summary>
    /// Read by UpdateRegionObject to raise the region alpha to 0.9, and by Update to grow the
    /// selection sprite's fill.
    /// </summary>
    private bool _selected;
    /// <summary>
    /// Uniform local scale given to each damage text spawned in OnNodeAttacked.
    /// </summary>
    public float FloatAwayDamageScale = 1f;

    public ShakeObjectViewcomponent Shake;
    private TerritoryUISettings Settings;

    public GameObject IconHolder;
    public GameObject IconTW1;
    public GameObject IconTW2;
    public GameObject IconTW3;
    public GameObject IconTW4;
    public GameObject IconTW5;

    public GameObject IconTW1d;
    public GameObject IconTW2d;
    public GameObject IconTW3d;
    public GameObject IconTW4d;
    public GameObject IconTW5d;

    public GameObject IconTW1d2;
    public GameObject IconTW2d2;
    public GameObject IconTW3d2;
    public GameObject IconTW4d2;
    public GameObject IconTW5d2;

    public GameObject FloatAwayDamagePrefab;

    public GameObject ProgressEffect10PC;
    public GameObject ProgressEffect40PC;
    public GameObject ProgressEffect75PC;
    public GameObject StockadeEffect;



    /// <summary>
    /// Keeps UpdatePlacedWeapons silent on its first call, when the holders are only being set to
    /// the initial state.
    /// </summary>
    private bool firstWeaponUpdate = true;
    /// <summary>
    /// Threshold of the damage effect now playing (0, 0.1, 0.4 or 0.75). It stops the same or a
    /// lower effect from respawning while damage stays in or drops to a lower band, and returns to
    /// 0 once damage is 0.1 or less.
    /// </summary>
    private float currentProgressAnim;
    /// <summary>
    /// Created lazily by AddDotList; each entry is told to refresh at the end of OnDataChanged.
    /// </summary>
    private List<TerritoryNodeDotList> dots;
    /// <summary>
    /// Created on the first refresh by CreateHighlight; stays null if the prefab fails to load, so
    /// creation is retried on every refresh.
    /// </summary>
    private tk2dSprite highlight;
    /// <summary>
    /// Rest scale of IconHolder captured in Start; DoBounceAnimation always tweens back to it, so
    /// overlapping bounces don't leave the icons enlarged.
    /// </summary>
    private Vector3 baseScale;
    /// <summary>
    /// Prevents a second PopClanFlag coroutine from starting while one is still waiting.
    /// </summary>
    private bool hasQueudFlagAppearance;
    /// <summary>
    /// The flag's authored local position, captured once so the mirroring in UpdateOwnerClanInfo
    /// always flips the original and never an already flipped value.
    /// </summary>
    private Vector3? flagBasePos;
    private float judderTimeInSeconds;

    /// <summary>
    /// Assigned in SetNode. OnDataChanged, SetSelected and the public getters use it without a null
    /// check, so SetNode must run first, as Create ensures.
    /// </summary>
    public TerritoryNode Node { get; private set; }

    /// <summary>
    /// Compared with WarWeaponTemplate.weaponType and used as entries in the lists built by
    /// GetCurrentWeaponsFromUI.
    /// </summary>
    const string WEAPON_RALLY_FLAG_NAME = "rally";
    const string WEAPON_STOCKADE_NAME = "stockade";

    /// <summary>
    /// The damage thresholds of the progress effects in UpdateAnimAndRings.
    /// </summary>
    private const float HIGH_DAMAGE_EFFECT_THRESHOLD = 0.75f;
    private const float MEDIUM_DAMAGE_EFFECT_TRESHOLD = 0.4f;
    /// <summary>
    /// The low threshold is tested with &gt; while the others use &gt;=, so a ratio of exactly 0.1
    /// shows no effect.
    /// </summary>
    private const float LOW_DAMAGE_EFFECT_TRESHOLD = 0.1f;

    /// <summary>
    /// Caches the shake component and the icon holder's authored scale, which is the rest scale for
    /// bounces.
    /// </summary>
    public void Start()
    {
        if (IconHolder != null)
        {
            Shake = IconHolder.GetComponent<ShakeObjectViewcomponent>();
            baseScale = IconHolder.transform.localScale;


        }
    }

    /// <summary>
    /// The highlight and the effects are instantiated without a parent, so they would stay in the
    /// scene unless destroyed here. Unsubscribing stops the node and region from calling into a
    /// destroyed component.
    /// </summary>
    virtual public void OnDestroy()
    {
        if (Node != null)
        {
            Node.OnChanged -= OnDataChangedNow;
            Node.OnNodeAttacked -= OnNodeAttacked;
            Node.OnNodeCaptured -= OnNodeCaptured;
        }

        if (region != null)
        {
            region.OnClick -= OnClick;
        }



        if (progressAnimation)
        {
            Destroy(progressAnimation);
        }

        if (stockadeAnimation)
        {
            Destroy(stockadeAnimation);
        }

        if (highlight != null)
        {
            Destroy(highlight.gameObject);
        }

        dots = null;
    }

    // Factory method
    public static TerritoryNodeUI Create(TerritoryState territoryState, com.torvinex.panda.proto.TerritoryNodeTemplate nodeTemplate, TerritoryUISettings settings, GameObject parent)
    {
        // A template with a positive ownerClan uses the start-node prefab; all others use the
        // regular node prefab.
        string territoryPrefabPath = (nodeTemplate.ownerClan > 0) ? "territory/TerritoryStartNodeUI" : "territory/TerritoryNodeUI";
        GameObject obj = NGUITools.AddChild(parent, Resources.Load(territoryPrefabPath) as GameObject);
        TerritoryNodeUI gui = obj.GetComponent<TerritoryNodeUI>();
        // Settings is only read by UpdateCameraOrthSize, so an instance built without Create never
        // rescales.
        gui.Settings = settings;

        gui.SetNode(territoryState, nodeTemplate);

        return gui;
    }

    /// <summary>
    /// For unowned nodes, picks an icon by template territoryPoints (1–5) and by the leading clan's
    /// share of required points. At 70% or more it picks the d2 variant, at 30% or more the d
    /// variant, otherwise the plain one. Example: 100 required and a leader on 45 selects the d
    /// icon. A value outside 1–5 keeps IconTW1. Owned nodes hide every icon.
    /// </summary>
    private void UpdateNodeIcon(Clan owner)
    {
        if (Node != null)
        {
            var template = Node.Template;
            var activeIcon = IconTW1;
            if (owner == null)
            {
                if (Node.GetHighestClanPoints() >= Node.GetPointsRequired() * 0.7f)
                {
                    switch (template.territoryPoints)
                    {
                        case 1: activeIcon = IconTW1d2; break;
                        case 2: activeIcon = IconTW2d2; break;
                        case 3: activeIcon = IconTW3d2; break;
                        case 4: activeIcon = IconTW4d2; break;
                        case 5: activeIcon = IconTW5d2; break;
                    }
                }
                else if (Node.GetHighestClanPoints() >= Node.GetPointsRequired() * 0.3f)
                {
                    switch (template.territoryPoints)
                    {
                        case 1: activeIcon = IconTW1d; break;
                        case 2: activeIcon = IconTW2d; break;
                        case 3: activeIcon = IconTW3d; break;
                        case 4: activeIcon = IconTW4d; break;
                        case 5: activeIcon = IconTW5d; break;
                    }
                }
                else
                {
                    switch (template.territoryPoints)
                    {
                        case 1: activeIcon = IconTW1; break;
                        case 2: activeIcon = IconTW2; break;
                        case 3: activeIcon = IconTW3; break;
                        case 4: activeIcon = IconTW4; break;
                        case 5: activeIcon = IconTW5; break;
                    }
                }

            }
            else
            {
                activeIcon = null;
            }

            // Every icon is toggled by reference against the choice, so only the chosen one stays
            // active; a null choice hides all fifteen.
            SetActiveIfMatches(IconTW1, activeIcon);
            SetActiveIfMatches(IconTW2, activeIcon);
            SetActiveIfMatches(IconTW3, activeIcon);
            SetActiveIfMatches(IconTW4, activeIcon);
            SetActiveIfMatches(IconTW5, activeIcon);

            SetActiveIfMatches(IconTW1d, activeIcon);
            SetActiveIfMatches(IconTW2d, activeIcon);
            SetActiveIfMatches(IconTW3d, activeIcon);
            SetActiveIfMatches(IconTW4d, activeIcon);
            SetActiveIfMatches(IconTW5d, activeIcon);

            SetActiveIfMatches(IconTW1d2, activeIcon);
            SetActiveIfMatches(IconTW2d2, activeIcon);
            SetActiveIfMatches(IconTW3d2, activeIcon);
            SetActiveIfMatches(IconTW4d2, activeIcon);
            SetActiveIfMatches(IconTW5d2, activeIcon);


        }
    }

    private void SetActiveIfMatches(GameObject icon, GameObject iconToActivate)
    {
        UIUtils.SetActiveIfExists(icon, icon == iconToActivate);
    }

    /* Set territory node */
    protected void SetNode(TerritoryState territoryState, com.torvinex.panda.proto.TerritoryNodeTemplate nodeTemplate)
    {
        // Order matters here: events are hooked first, then the cameras and region are found, and
        // SetSelected and OnDataChanged run last because they read Node and regionObject.
        TerritoryState = territoryState;
        Node = territoryState.GetNode(nodeTemplate);
        Node.OnChanged += OnDataChangedNow;
        Node.OnNodeAttacked += OnNodeAttacked;
        Node.OnNodeCaptured += OnNodeCaptured;

        // Set start values
        worldPosition = TerritoryConfigUtils.GetPosition(Node.Template);
        worldCam = TerritoryMap.Current.Camera;
        uiCam = RootUI.FindUICamera();
        // The lookup uses the template id and may find nothing, in which case map clicks never
        // reach OnClicked.
        regionObject = TerritoryMap.Current.FindRegionObject(Node.Template.id);
        if (regionObject != null)
        {
            region = regionObject.GetComponentInChildren<TerritoryRegion>();
            if (region != null)
            {
                region.OnClick += OnClick;
            }
        }

        SetSelected(false);
        OnDataChanged();
    }

    // Update GUI widget with new values
    protected void OnDataChanged()
    {
        // Owner and colour are computed once and passed to each updater. UpdateLabelText clears
        // the label before UpdateOwnerClanInfo may refill it with a points total.
        Clan ownerClan = Node.GetOwnerClan();
        Color spriteColor = CalcSpriteColor(ownerClan);

        UpdateRegionObject(ownerClan, spriteColor);
        UpdateAnimAndRings(ownerClan);
        UpdateLabelText(ownerClan);
        UpdateOwnerClanInfo(ownerClan);
        UpdatePlacedWeapons(ownerClan);
        UpdateNodeIcon(ownerClan);
        if (dots != null)
        {
            foreach (var dot in dots)
            {
                dot.OnDataChanged();
            }
        }
        UpdateHighlight(ownerClan, spriteColor);

        UpdateFocus(ownerClan);
    }

    /// <summary>
    /// The splodge is tinted with the owner's colour and shown only while the node has an owner.
    /// </summary>
    private void UpdateHighlight(Clan ownerClan, Color spriteColor)
    {
        if (highlight == null)
            CreateHighlight();

        if (highlight != null)
        {
            if (ownerClan != null)
            {
                highlight.color = spriteColor;
                highlight.gameObject.SetActive(true);
            }
            else
            {
                highlight.gameObject.SetActive(false);
            }
        }
    }

    private void CreateHighlight()
    {
        // Placed at the node's world position with no parent, at scale 6 and a random z rotation,
        // so neighbouring splodges look different.
        var highlightPrefab = Resources.Load("territory/TerritoryNodeSplodge");
        GameObject obj = Instantiate(highlightPrefab) as GameObject;
        if (obj)
        {
            obj.transform.localPosition = worldPosition;
            obj.transform.localScale = new Vector3(6f, 6f, 6f);
            obj.transform.localEulerAngles = new Vector3(0, 0, NonBattleRandomGenerator.GetInstance().Range(0, 360));

            highlight = obj.GetComponent<tk2dSprite>();
        }
    }

    // Update the UI label text
    private void UpdateLabelText(Clan ownerClan)
    {
        // Always leaves the label empty; start nodes get their text afterwards in
        // UpdateOwnerClanInfo.
        if (Label)
        {
            Label.text = string.Empty;
        }
    }

    private List<string> GetCurrentWeaponsFromUI()
    {
        // Reads back which weapon holders are active; UpdatePlacedWeapons uses this to tell newly
        // placed weapons from ones already shown.
        List<string> active = new List<string>();

        if (UIUtils.GetActiveIfExists(RallyFlagHolder))
        {
            active.Add(WEAPON_RALLY_FLAG_NAME);
        }

        if (UIUtils.GetActiveIfExists(StockadeHolder))
        {
            active.Add(WEAPON_STOCKADE_NAME);
        }

        return active;
    }

    private void UpdatePlacedWeapons(Clan ownerClan)
    {
        // Snapshots the current weapons before hiding both holders and dropping the stockade
        // effect. Only unowned nodes then get holders re-shown, from the weapons visible to the
        // player's clan, so owned nodes show none.
        List<string> oldWeapons = GetCurrentWeaponsFromUI();

        UIUtils.SetActiveIfExists(RallyFlagHolder, false);
        UIUtils.SetActiveIfExists(StockadeHolder, false);
        if (stockadeAnimation != null)
        {
            Destroy(stockadeAnimation);
        }
        if (ownerClan == null)
        {
            TerritoryNode node = Node;
            Clan playerClan = GameManager.instance.profile.GetClan();
            ClanWar clanWar = GameManager.instance.profile.GetClanWar();

            List<com.torvinex.panda.proto.ActiveWarWeaponTO> weapons = TerritoryWarHelper.GetWeaponsOnNodeVisibleToClan(clanWar, node, playerClan);
            foreach (var weapon in weapons)
            {
                com.torvinex.panda.proto.WarWeaponTemplate weaponTemplate = TerritoryWarHelper.FindWarWeaponById(weapon.weaponId);
                if (weaponTemplate != null)
                {
                    if (weaponTemplate.weaponType == WEAPON_RALLY_FLAG_NAME)
                    {
                        UIUtils.SetActiveIfExists(RallyFlagHolder, true);
                    }
                    else if (weaponTemplate.weaponType == WEAPON_STOCKADE_NAME)
                    {
                        UIUtils.SetActiveIfExists(StockadeHolder, true);
                        if (StockadeEffect != null)
                        {
                            // Each stockade weapon respawns the effect, but the previous instance
                            // is destroyed first, so one remains.
                            InitStockadeWorldSpaceAnimation(StockadeEffect, worldPosition, Vector3.one);
                        }
                    }
                }
            }
        }

        if (firstWeaponUpdate)
        {
            firstWeaponUpdate = false;
        }
        else
        {
            // A sound plays only for a weapon that is active now but wasn't before this call.
            // Example: if the rally flag was already shown, no rally sound is played again.
            List<string> newWeapons = GetCurrentWeaponsFromUI();
            if (newWeapons.Contains(WEAPON_RALLY_FLAG_NAME) && !oldWeapons.Contains(WEAPON_RALLY_FLAG_NAME))
            {
                SoundEngine.PostEvent("rally_flag");
            }
            if (newWeapons.Contains(WEAPON_STOCKADE_NAME) && !oldWeapons.Contains(WEAPON_STOCKADE_NAME))
            {
                SoundEngine.PostEvent("add_stockade");
            }
        }
    }

    /* Update the status of the clan label */
    private void UpdateOwnerClanInfo(Clan ownerClan)
    {
        if (Label && Node != null && Node.Template != null && Node.Template.ownerClan != 0)
        {
            // Start nodes, with a nonzero template ownerClan, display the owner clan's total
            // territory points.
            Label.text = TerritoryState.CalculateTerritoryPointsForClanId(Node.OwnerClanId).ToString();
        }

        // Only the sign of each component is used below.
        Vector3 posMultiplyer = GetPositionMultiplyer();

        if (ClanNameLabel)
        {
            if (ownerClan != null)
                ClanNameLabel.text = ownerClan.GetName();
            else
                ClanNameLabel.text = string.Empty;
        }

        if (ClanFlag)
        {
            /* Set anchors depending on the node's X and Y position */
            if (flagBasePos == null)
            {
                flagBasePos = ClanFlag.transform.localPosition;
            }
            Vector3 flagPos = flagBasePos.Value;
            // The flag mirrors by quadrant: x flips when the node's x is 0 or more, and y flips
            // when its y is 0 or less. Example: base (30, 20) at a node at (0.5, -0.2) becomes
            // (-30, -20).
            flagPos.x = (posMultiplyer.x < 0) ? flagPos.x : -flagPos.x;
            flagPos.y = (posMultiplyer.y > 0) ? flagPos.y : -flagPos.y;
            ClanFlag.transform.localPosition = flagPos;

            // A hidden flag for a newly owned node is queued to pop in after 0.5 s; an already
            // visible flag is only updated.
            if (ownerClan != null)
            {
                if (!ClanFlag.gameObject.activeSelf)
                {
                    if (!hasQueudFlagAppearance)
                    {
                        hasQueudFlagAppearance = true;
                        StartCoroutine(PopClanFlag(0.5f));
                    }
                }
                else
                {
                    UpdateClanFlag(ownerClan);
                }
            }
            else
            {
                ClanFlag.gameObject.SetActive(false);
            }
        }
    }

    IEnumerator PopClanFlag(float timeToWait)
    {
        yield return new WaitForSeconds(timeToWait);
        hasQueudFlagAppearance = false;

        // Ownership is re-read after the wait because it may have changed. The flag pops from 0.01
        // scale to 1.3 times its size in 0.2 s, then settles back in 0.3 s.
        var clan = Node.GetOwnerClan();
        if (clan != null)
        {
            if (!ClanFlag.gameObject.activeSelf)
            {
                ClanFlag.gameObject.SetActive(true);

                var flagTransform = ClanFlag.gameObject.transform;

                var scale = flagTransform.localScale;
                flagTransform.localScale = new Vector3(0.01f, 0.01f, 0.01f);

                var popScale = scale * 1.3f;

                var seq = new Holoville.HOTween.Sequence();
                seq.Append(Holoville.HOTween.HOTween.To(flagTransform, 0.2f, new Holoville.HOTween.TweenParms().Prop("localScale", popScale).Ease(Holoville.HOTween.EaseType.Linear)));
                seq.Append(Holoville.HOTween.HOTween.To(flagTransform, 0.3f, new Holoville.HOTween.TweenParms().Prop("localScale", scale).Ease(Holoville.HOTween.EaseType.Linear)));
                seq.Play();

            }
            UpdateClanFlag(clan);
        }
    }

    private void UpdateClanFlag(Clan ownerClan)
    {
        // Uses the flag settings of the matching rival in the node state, and falls back to
        // SetClan when the state has no rival entry for the owner. ownerClan must not be null,
        // because its clanId is read.
        bool missingFromState = true;

        if (Node != null && Node.State != null && Node.State.Rivals != null)
        {
            foreach (var rival in Node.State.Rivals)
            {
                if (rival.clanId == ownerClan.clanId)
                {
                    missingFromState = false;
                    ClanFlag.SetClanSettingsAndId(rival.clanId, TerritoryState.GetFlagSettingsForClanId(rival.clanId));
                }
            }
        }

        if (missingFromState)
        {
            ClanFlag.SetClan(ownerClan);
        }
    }

    static private void PlayNodeTakenSound()
    {
        SoundEngine.PostEvent("rally_flag");
    }

    /* Update the node's ring sprites */
    private void UpdateAnimAndRings(Clan ownerClan)
    {
        // Stays false for owned nodes, so the final loop hides every ring.
        bool countInfluencePointsInNode = false;
        if (ownerClan != null)
        {
            /* Disable the node ring sprites if the node is owned */
            for (int index = RingSprites.Count - 1; index >= 0; --index)
            {
                UIUtils.SetActiveIfExists(RingSprites[index], false);
            }

            // The flag lives on the node data, so the just-owned burst and its sound play once per
            // node rather than once per refresh.
            if (!Node.DisplayedOwnedAnimation)
            {
                Node.DisplayedOwnedAnimation = true;
                InitProgressWorldSpaceAnimation(JustOwnedAnimationPrefab, worldPosition, Vector3.zero);
                PlayNodeTakenSound();
            }
            else
            {
                if (progressAnimation)
                {
                    Destroy(progressAnimation);
                }
            }

            if (stockadeAnimation)
            {
                Destroy(stockadeAnimation);
            }
        }
        else
        {
            /* If the node is not owned then set the color of the ring sprites depending on owners */
            var contestingClanIds = TerritoryState.ClanIds;
            // Ring i stands for TerritoryState.ClanIds[i]. Rings beyond the clan count, or for
            // clans with no points here, are white.
            int contestingClanCount = contestingClanIds.Count;
            int highestPoints = 0;

            for (int index = RingSprites.Count - 1; index >= 0; --index)
            {
                Color color;
                var sprite = RingSprites[index];
                if (index < contestingClanCount)
                {
                    TerritoryNodeClan clanInNode = Node.FindClan(contestingClanIds[index]);
                    if (clanInNode != null && clanInNode.Points > 0)
                    {
                        highestPoints = Mathf.Max(highestPoints, clanInNode.Points);
                        countInfluencePointsInNode = true;

                        color = GetColorForClanId(contestingClanIds[index]);
                    }
                    else
                    {
                        color = Color.white;
                    }
                }
                else
                {
                    color = Color.white;
                }

                if (sprite)
                {
                    sprite.color = color;
                }
            }


            Vector3 scale = Vector3.one;
            // The leading clan's share of the required points. Example: 30 of 50 gives 0.6, which
            // falls in the 40% band.
            float percentDamaged = ((float)highestPoints / Node.GetPointsRequired());
            if (percentDamaged >= HIGH_DAMAGE_EFFECT_THRESHOLD)
            {
                // Effects only escalate: at 0.6 with the 40% effect already playing, nothing
                // respawns until the ratio reaches 0.75.
                if (ProgressEffect75PC != null && currentProgressAnim < HIGH_DAMAGE_EFFECT_THRESHOLD)
                {
                    InitProgressWorldSpaceAnimation(ProgressEffect75PC, worldPosition, scale);
                    currentProgressAnim = HIGH_DAMAGE_EFFECT_THRESHOLD;
                }
            }
            else if (percentDamaged >= MEDIUM_DAMAGE_EFFECT_TRESHOLD)
            {
                if (ProgressEffect40PC != null && currentProgressAnim < MEDIUM_DAMAGE_EFFECT_TRESHOLD)
                {
                    InitProgressWorldSpaceAnimation(ProgressEffect40PC, worldPosition, scale);
                    currentProgressAnim = MEDIUM_DAMAGE_EFFECT_TRESHOLD;
                }
            }
            else if (percentDamaged > LOW_DAMAGE_EFFECT_TRESHOLD)
            {
                if (ProgressEffect10PC != null && currentProgressAnim < LOW_DAMAGE_EFFECT_TRESHOLD)
                {
                    InitProgressWorldSpaceAnimation(ProgressEffect10PC, worldPosition, scale);
                    currentProgressAnim = LOW_DAMAGE_EFFECT_TRESHOLD;
                }
            }
            else
            {
                // At 0.1 or below, the marker is reset so the next rise replays the effects from
                // the lowest one.
                currentProgressAnim = 0;
                if (progressAnimation)
                {
                    Destroy(progressAnimation);
                }
            }
        }

        // Rings show only while at least one contesting clan has points on the unowned node.
        for (int index = RingSprites.Count - 1; index >= 0; --index)
        {
            UIUtils.SetActiveIfExists(RingSprites[index], countInfluencePointsInNode);
        }
    }

    // Calculate the sprite color to use based on the owner's clan
    private Color CalcSpriteColor(Clan ownerClan)
    {
        // Unowned nodes get white, which UpdateHighlight then ignores because it hides the
        // splodge.
        Color spriteColor = Color.white;
        if (ownerClan != null)
        {
            spriteColor = GetColorForClanId(ownerClan.clanId);
        }

        return spriteColor;
    }

    /* Update the region object color to have a transparency */
    private void UpdateRegionObject(Clan ownerClan, Color spriteColor)
    {
        // Owned regions get the clan colour at alpha 0.7. Unowned ones get black at 0.8, or white
        // at 0.4 when the player's clan can attack. Selection raises either to 0.9.
        if (ownerClan != null)
        {
            if (regionObject)
            {
                Color color = spriteColor;
                color.a = 0.7f;

                if (_selected)
                {
                    color.a = 0.9f;
                }

                // Copies the renderer's material, tints the copy and assigns it back to this
                // region's renderer.
                Material regMaterial = new Material(regionObject.GetComponent<Renderer>().material);
                regMaterial.color = color;
                regionObject.GetComponent<Renderer>().material = regMaterial;
            }
        }
        else
        {
            if (regionObject)
            {
                Color color = new Color(0f, 0f, 0f, 0.8f);
                UserProfile up = GameManager.instance.profile;
                if (up != null)
                {
                    Clan up_clan = up.GetClan();
                    if (up_clan != null && Node.CanClanAttack(up_clan.GetId()))
                    {
                        color = new Color(1f, 1f, 1f, 0.4f);
                    }
                }

                if (_selected)
                {
                    color.a = 0.9f;
                }

                Material regMaterial = new Material(regionObject.GetComponent<Renderer>().material);
                regMaterial.color = color;
                regionObject.GetComponent<Renderer>().material = regMaterial;
            }
        }
    }

    private void OnDataChangedNow(TerritoryNode node)
    {
        // Only marks the UI stale; the rebuild waits for Update, so bursts of changes cost one
        // refresh.
        invalidated = true;
    }

    public void Update()
    {
        // If the data has changed then refresh the GUI display
        if (invalidated)
        {
            invalidated = false;
            OnDataChanged();
        }

        // Animate the highlight
        if (_selected && SelectedSprite && SelectedSprite.fillAmount < 1f)
        {
            // Fill grows 3 per second, so a deselected sprite, reset to 0 in SetSelected, reaches
            // full about a third of a second after being selected.
            SelectedSprite.fillAmount += Time.deltaTime * 3f;
        }
    }


    private bool ShouldShowNodeAttacked(TerritoryNode.TerritoryNodeAttackInfo attackInfo)
    {
        // Attacks that changed no points produce no shake, text or sound.
        return attackInfo != null && attackInfo.PointsChanged != 0;
    }

    private void OnNodeAttacked(TerritoryNode node, TerritoryNode.TerritoryNodeAttackInfo attackInfo)
    {
        if (ShouldShowNodeAttacked(attackInfo))
        {
            if (Shake != null)
            {
                // The shake runs for 4 seconds; the behaviour name suggests it fades as it goes.
                Shake.ShakeForDuration(TimeSpan.FromSeconds(4), ShakeObjectViewcomponent.ShakeBehavior.InverseLinear);
            }

            if (FloatAwayDamagePrefab != null)
            {
                GameObject obj = Instantiate<GameObject>(FloatAwayDamagePrefab);
                if (obj != null)
                {
                    obj.transform.parent = gameObject.transform;
                    // A random horizontal offset within ±64 local units keeps simultaneous damage
                    // texts from stacking.
                    obj.transform.localPosition = new Vector3(NonBattleRandomGenerator.GetInstance().Range(-64, 64), 0, 0);
                    obj.transform.localRotation = Quaternion.identity;
                    obj.transform.localScale = new Vector3(FloatAwayDamageScale, FloatAwayDamageScale, FloatAwayDamageScale);

                    FloatAwayText text = obj.GetComponent<FloatAwayText>();
                    if (text != null)
                    {
                        // Positive values get a plus sign and negatives keep their minus: 5 shows
                        // "+5", -3 shows "-3".
                        text.SetText(((attackInfo.PointsChanged >= 0) ? "+" : string.Empty) + attackInfo.PointsChanged.ToString());

                        var color = GetColorForClanId(attackInfo.ClanId);
                        text.SetColor(color);
                    }
                }
            }

            SoundEngine.PostEvent("node_takes_damage");
            // Adds the flaming sound once the leading clan holds at least 40% of the required
            // points.
            float percentDamaged = ((float)Node.GetHighestClanPoints() / Node.GetPointsRequired());
            if (percentDamaged >= MEDIUM_DAMAGE_EFFECT_TRESHOLD)
            {
                SoundEngine.PostEvent("node_flaming");
            }
        }
    }

    private void OnNodeCaptured(TerritoryNode node)
    {
    }

    private void LateUpdate()
    {
        // If the UI and World cameras are mapped then update the position
        if (uiCam && worldCam)
        {
            // Unity runs LateUpdate after every Update, so the marker tracks the camera's final
            // position for the frame.
            WorldToUITracker.PositionUsingWorldCamera(worldCam, worldPosition, uiCam.GetComponent<Camera>(), this.transform);
        }
    }

    // Set whether the node is selected (mouse/finger hovering) or not
    public void SetSelected(bool selected)
    {
        // Region alpha and focus are updated immediately rather than on the next refresh. Each
        // call re-rolls the selection sprite's rotation, and selecting also bounces the icons.
        _selected = selected;
        if (SelectedSprite != null)
        {
            UIUtils.SetActiveIfExists(SelectedSprite, selected);
            if (selected == false)
            {
                SelectedSprite.fillAmount = 0;
            }
            SelectedSprite.transform.localEulerAngles = new Vector3(0, 0, NonBattleRandomGenerator.GetInstance().Range(0, 360));
        }

        Clan ownerClan = Node.GetOwnerClan();
        Color spriteColor = CalcSpriteColor(ownerClan);
        UpdateRegionObject(ownerClan, spriteColor);
        UpdateFocus(ownerClan);

        if (selected)
        {
            DoBounceAnimation();
        }
    }

    private void UpdateFocus(Clan ownerClan)
    {
        // Selected or owned nodes are always focused; otherwise focus follows whether the player's
        // clan can attack the node.
        if (_selected || ownerClan != null)
        {
            DoFocus(true);
        }
        else
        {
            DoFocus(Node.CanClanAttack(GameManager.instance.profile.GetClanId()));
        }
    }

    private void DoFocus(bool focus)
    {
        // Affects only the five plain icons; the d and d2 variants are left as they are.
        var IconTWAll = new List<GameObject>() { IconTW1, IconTW2, IconTW3, IconTW4, IconTW5 };
        foreach (var tIcon in IconTWAll)
        {
            if (tIcon != null)
            {
                var sprite = tIcon.GetComponent<UISprite>();
                if (sprite != null)
                {
                    if (focus)
                    {
                        sprite.color = new Color(1f, 1f, 1f, 1f);
                    }
                    else
                    {
                        sprite.color = new Color(1f, 1f, 1f, 1f);
                    }
                }
            }
        }
    }

    /* On domain clicked */
    public void OnClick()
    {
        // Called by the region's click event hooked in SetNode, and forwards to whoever set
        // OnClicked.
        if (OnClicked != null)
        {
            OnClicked(this);
        }
    }

    // Get the color for the specified clanId
    public Color GetColorForClanId(string clanId)
    {
        // Colours come from TerritoryWarHelper with this node's TerritoryState as context.
        return TerritoryWarHelper.GetColorForClanId(clanId, TerritoryState);
    }


    public void UpdateCameraOrthSize(float size)
    {
        if (Settings != null)
        {
            // Scale is inverse to the camera's orthographic size. Example: UIScale 2 at size 4
            // gives 0.5, keeping the marker a steady size on screen while zooming.
            transform.localScale = Vector3.one * (Settings.UIScale / size);
        }
    }

    private Vector3 GetPositionMultiplyer()
    {
        // The node's map position with x and y clamped to [-1, 1] and z cleared.
        Vector3 pos = TerritoryConfigUtils.GetPosition(Node.Template);
        pos.x = Mathf.Clamp(pos.x, -1f, 1f);
        pos.y = Mathf.Clamp(pos.y, -1f, 1f);
        pos.z = 0f;
        return pos;
    }

    private void InitProgressWorldSpaceAnimation(GameObject prefab, Vector3 position, Vector3 scale)
    {
        // The old effect is destroyed even when the new prefab is null, leaving no effect. The new
        // one has no parent, so its position is in world space.
        if (progressAnimation != null)
        {
            Destroy(progressAnimation);
        }

        if (prefab != null)
        {
            progressAnimation = Instantiate<GameObject>(prefab);
            progressAnimation.transform.localPosition = position;
            progressAnimation.transform.localScale = scale;
        }
    }

    private void InitStockadeWorldSpaceAnimation(GameObject prefab, Vector3 position, Vector3 scale)
    {
        // Same replacement rule as the progress effect, but for the stockade slot.
        if (stockadeAnimation != null)
        {
            Destroy(stockadeAnimation);
        }

        if (prefab != null)
        {
            stockadeAnimation = Instantiate<GameObject>(prefab);
            stockadeAnimation.transform.localPosition = position;
            stockadeAnimation.transform.localScale = scale;
        }
    }

    public void AddDotList(TerritoryNodeDotList territoryNodeDotList)
    {
        // Lists are only added, never removed, and each one is refreshed by OnDataChanged.
        if (dots == null)
        {
            dots = new List<TerritoryNodeDotList>();
        }

        dots.Add(territoryNodeDotList);
    }

    public Clan GetOwner()
    {
        return Node.GetOwnerClan();
    }

    public Color GetOwnerColor()
    {
        var clan = GetOwner();
        if (clan != null)
        {
            return GetColorForClanId(clan.clanId);
        }
        else
        {
            return Color.white;
        }
    }

    public float GetPercentageProgress(string clanId)
    {
        // Returns 0 when no points are required. Example: 25 of 100 gives 0.25; the result isn't
        // clamped.
        if (Node.GetPointsRequired() != 0)
        {
            float points = Node.GetPointsForClanId(clanId);
            float req = Node.GetPointsRequired();
            return points / req;
        }
        return 0;
    }

    public void DoBounceAnimation()
    {
        if (IconHolder != null)
        {
            // Tweens to 1.2 times the rest scale in 0.2 s, then back in 0.3 s. baseScale is
            // captured in Start, so a bounce before Start has run would tween towards zero scale.
            var popScale = baseScale * 1.2f;

            var holderTransform = IconHolder.transform;
            var seq = new Holoville.HOTween.Sequence();
            seq.Append(Holoville.HOTween.HOTween.To(holderTransform, 0.2f, new Holoville.HOTween.TweenParms().Prop("localScale", popScale).Ease(Holoville.HOTween.EaseType.Linear)));
            seq.Append(Holoville.HOTween.HOTween.To(holderTransform, 0.3f, new Holoville.HOTween.TweenParms().Prop("localScale", baseScale).Ease(Holoville.HOTween.EaseType.Linear)));
            seq.Play();

        }
    }
}
