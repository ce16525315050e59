/*
 * Runs a map node as a battle and records its result. StartNode remembers the profile and whether
 * the node was already completed, then picks one of the template's comma-separated village ids.
 * Once the village manager has loaded it, the game manager begins the battle. When the battle
 * ends, CompletedBattle caches stolen resources, stars, castle state, spent troops, hero damage
 * and bonus camps in fields, then runs the completion command. The overrides that build progress,
 * apply every-time rewards and show results read those cached fields. Other helpers stock the AI
 * defender with resources and troops and adjust the battle map.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class BattleNode : Node
{
    // Unity behavior deems it better to use instance fields instead of
    // passing things around in event handlers, so we have to declare the profile here.
    private UserProfile prof;

    // Cache these so the UI shows correct values in the common pattern
    // CompleteNode - Gets Called - Show Results.
    private int liquidStolen;
    private int solidStolen;
    private int stars;
    private bool castleDestroyed;
    private Dictionary<string, int> spentTroops;
    private bool spentDonatedAttackingTroops;
    /// <summary>
    /// Captured in StartNode before the battle; ShowNodeResultUI uses it to tell a first win apart
    /// from a replay.
    /// </summary>
    private bool completedBeforeStart;
    /// <summary>
    /// Set only by QuitBattleBeforeStart and never cleared in this class, so once set it keeps loss
    /// prompts off for this instance.
    /// </summary>
    private bool didntStartBattle;
    public int NumPrebattleUpdates;
    private List<HeroDamageTO> heroDamage;
    private List<SpentCampTO> spentBonusCamps;

    public BattleNode(NodeTemplate template) : base(template)
    {
    }

    public override void StartNode(UserProfile profile, bool returnToCanvas = false)
    {
        // No progress entry means the node has never been attempted, so it cannot have been
        // completed before.
        NodeProgress prog = profile.NodeProgression.GetNodeProgress(nodeTemplate.id);
        if (prog != null)
        {
            // A completion from an earlier attempt counts as done before, which later suppresses the
            // first-win and loss prompts.
            completedBeforeStart = prog.completed;
        }
        else
        {
            completedBeforeStart = false;
        }

        // CompletedBattle takes no profile and completes the node with this one, so StartNode must
        // run first. GiveResources also reads remaining loot through it.
        prof = profile;

        // Choose a map to be loaded in battle.
        String[] possibleMaps = StringUtils.SplitByComma(nodeTemplate.battleVillageId);
        String map = null;
        if (possibleMaps.Length > 0)
        {
            map = possibleMaps[NonBattleRandomGenerator.GetInstance().Range(0,possibleMaps.Length)];
        }

        if(returnToCanvas)
        {
            // Two wrappers carry the returnToCanvas flag, because the village callback receives
            // only the village.
            VillageManager.GetInstance().GetVillage(map, OnGetVillageReturnToCanvas);
        }
        else
        {
            VillageManager.GetInstance().GetVillage(map, OnGetVillageReturnToWorldMap);
        }
        
    }

    void OnGetVillageReturnToWorldMap(Village village)
    {
        OnGetVillage(village, false);
    }
    void OnGetVillageReturnToCanvas(Village village)
    {
        OnGetVillage(village, true);
    }
    void OnGetVillage(Village village, bool returnToCanvas)
    {
        if (village != null)
        {
            GameManager.instance.startBattle(this, village, returnToCanvas);
        }
        else
        {
            // The message lists the whole comma-separated id string, not the map that was picked.
            Logger.ErrorCh("gamelogic", ErrorCode.GAMELOGIC_ERROR, "Village with name " + nodeTemplate.battleVillageId + " not found");
        }
    }

    public override UnityEngine.GameObject CreateAndAttachNodeInfoUI(UnityEngine.GameObject parentUI)
    {
        // A fake honor node shows the honor gate info view, built by a temporary HonorGateNode
        // over the same template.
        if (NodeTemplateHelper.IsFakeHonorNode(nodeTemplate))
        {
            return new HonorGateNode(nodeTemplate).CreateAndAttachNodeInfoUI(parentUI);
        }

        UnityEngine.GameObject uiComponent = NGUITools.AddChild(parentUI, ResourcesCache.Load("UI/map/BattleNode") as UnityEngine.GameObject);
        BattleNodeInfoView infoView = uiComponent.GetComponent<BattleNodeInfoView>();
        infoView.SetNode(this);
        return uiComponent;
    }

    public bool IsFakeHonorNode()
    {
        return NodeTemplateHelper.IsFakeHonorNode(nodeTemplate);
    }

    public int GetSolidResourceRemaining(UserProfile profile)
    {
        // The local shadows the cached field and reads saved progress, not this battle's result.
        // For example, battleResourcesSolid 1000 with progress.solidStolen 300 gives 700; without
        // a profile or progress the full 1000 is returned.
        int solidStolen = 0;
        if (profile != null && profile.NodeProgression != null)
        {
            NodeProgress progress = profile.NodeProgression.GetNodeProgress(nodeTemplate.id);

            if (progress != null)
            {
                solidStolen = progress.solidStolen;
            }
        }
        return nodeTemplate.battleResourcesSolid - solidStolen;
    }

    public int GetLiquidResourceRemaining(UserProfile profile)
    {
        int liquidStolen = 0;
        if (profile != null && profile.NodeProgression != null)
        {
            NodeProgress progress = profile.NodeProgression.GetNodeProgress(nodeTemplate.id);

            if (progress != null)
            {
                liquidStolen = progress.liquidStolen;
            }
        }
        return nodeTemplate.battleResourcesLiquid - liquidStolen;
    }

    public void CompletedBattle(BattleOutcome outcome)
    {
        // These values are cached because CreateNodeProgressUponCompletion and the reward step run
        // later inside the completion command and take no outcome.
        liquidStolen = outcome.GetTotalResourceStolen(ResourceTypes.Liquid);
        solidStolen = outcome.GetTotalResourceStolen(ResourceTypes.Solid);
        stars = outcome.stars;
        // On a fake honor node any star counts as a destroyed castle. For example, stars 1 with
        // the castle standing still yields true, and this value becomes the progress's completed
        // flag.
        castleDestroyed = outcome.castleDestroyed || (NodeTemplateHelper.IsFakeHonorNode(nodeTemplate) && stars > 0);

        spentTroops = new Dictionary<string, int>();
        Dictionary<string, int> outcomeTroops = outcome.troopsSpent;
        // Hero ids are skipped, and ids whose troop template lookup returns null are dropped; the
        // rest are keyed by template type.
        foreach (String troopTypeOrId in outcomeTroops.Keys)
        {
            // The troops spent in battle.troopTypesToSlotIds are the actual types, not the template ids (so convert them here).
            if (!GameManager.instance.gameConfig.IsHeroTemplate(troopTypeOrId))
            {
                TroopTemplate template = GameManager.instance.gameConfig.getTroopTemplate(troopTypeOrId, true);
                if (template != null)
                {
                    spentTroops[template.type] = outcomeTroops[troopTypeOrId];
                }
            }
        }

        spentDonatedAttackingTroops = outcome.spentDonatedAttackingTroops;
        heroDamage = outcome.heroDamageAttack;
        // When the outcome has no bonus camps, the list from an earlier battle on this instance is
        // kept.
        if (outcome.spentBonusCamps != null)
        {
            spentBonusCamps = new List<SpentCampTO>();
            foreach (KeyValuePair<int, SpentCampTO> camp in outcome.spentBonusCamps)
            {
                spentBonusCamps.Add(camp.Value);
            }
        }

        // Uses the profile stored by StartNode, not any profile held by the outcome.
        CompleteNode(prof).execute();
    }

    protected override NodeProgress CreateNodeProgressUponCompletion()
    {
        NodeProgress n = base.CreateNodeProgressUponCompletion();
        // A lost battle still produces progress, but with completed false. Node's reward logic
        // then skips first-time rewards, while every-time rewards still run.
        n.completed = castleDestroyed;
        n.solidStolen = solidStolen;
        n.liquidStolen = liquidStolen;
        n.stars = stars;
        n.nodeId = nodeTemplate.id;
        return n;
    }

    protected override void ApplyEveryTimeNodeCompletionRewards(UserProfile profile, NodeProgress progress)
    {
        // Runs after wins and losses alike, so stolen resources, spent troops, hero damage and
        // bonus camps are applied to the profile either way.
        base.ApplyEveryTimeNodeCompletionRewards(profile, progress);

        profile.ApplyAddedResourcesFromBattleNodeProgress(progress);
        if (spentTroops != null)
        {
            profile.SpendTroopTypes(spentTroops);
        }

        // Goes through the virtual getter rather than the field, so an override of
        // GetAttackDonatedTroopsUsed changes this step too.
        if (GetAttackDonatedTroopsUsed())
        {
            profile.SpendDonatedTroops();
        }

        if (heroDamage != null)
        {
            profile.ApplyHeroDamage(heroDamage);
        }

        if (spentBonusCamps != null)
        {
            profile.SpendBonusCamps(spentBonusCamps);
        }
    }

    public override Dictionary<string, int> GetTroopsSpent()
    {
        return spentTroops;
    }

    public override bool GetAttackDonatedTroopsUsed()
    {
        return spentDonatedAttackingTroops;
    }

    public void GiveResources(UserProfile aiProfile)
    {
        // Remaining amounts come from the player's stored progress, not from the AI profile being
        // filled.
        int solid = GetSolidResourceRemaining(prof);
        int liquid = GetLiquidResourceRemaining(prof);
        if (NodeTemplateHelper.IsFakeHonorNode(nodeTemplate))
        {
            // A fake honor node gives the lower of the remaining amount and a random value between
            // half and all of the template amount. For example, with template 1000 and 700
            // remaining, a roll of 600 gives 600 and a roll of 800 gives 700.
            solid = UnityEngine.Mathf.Min(solid, NonBattleRandomGenerator.GetInstance().Range(nodeTemplate.battleResourcesSolid / 2, nodeTemplate.battleResourcesSolid));
            liquid = UnityEngine.Mathf.Min(liquid, NonBattleRandomGenerator.GetInstance().Range(nodeTemplate.battleResourcesLiquid / 2, nodeTemplate.battleResourcesLiquid));
        }

        // Verify caps before giving resources to AI.
        if (aiProfile.GetResourceCap(ResourceTypes.Solid) < solid)
        {
            Logger.ErrorCh("world", ErrorCode.NODE_RESOURCES, "Could not add " + solid + " solid to village " + aiProfile.username + " because storage cap is " + aiProfile.GetResourceCap(ResourceTypes.Solid));
        }
        if (aiProfile.GetResourceCap(ResourceTypes.Liquid) < liquid)
        {
            Logger.ErrorCh("world", ErrorCode.NODE_RESOURCES, "Could not add " + liquid + " liquid to village " + aiProfile.username + " because storage cap is " + aiProfile.GetResourceCap(ResourceTypes.Liquid));
        }

        aiProfile.AddResource(ResourceTypes.Liquid, liquid);
        aiProfile.AddResource(ResourceTypes.Solid, solid);
    }

    public void GiveDefensiveTroops(UserProfile aiProfile)
    {
        List<TroopCountAndVariation> defensiveTroops = NodeTemplateHelper.GetDefensiveTroopList(nodeTemplate);
        // Each unit of count becomes its own donation, so a count of 3 adds three donations of
        // that troop and variation.
        foreach (TroopCountAndVariation tcv in defensiveTroops)
        {
            for (int i = 0; i < tcv.count; i++)
            {
                TroopDonation troop = new TroopDonation();
                troop.troopID = tcv.template.id;
                troop.variationID = tcv.variation != null ? tcv.variation.id : null;
                aiProfile.ReceiveTroopDonation(troop);
            }
        }

    }

    public void ApplyPlayerTroopAvailabilityToBattle(BattleManager battle)
    {
        List<TroopCountAndVariation> playerTroops = NodeTemplateHelper.GetPlayerTroopList(nodeTemplate);
        foreach (TroopCountAndVariation tcv in playerTroops)
        {
            // Entries without a template are logged and skipped, and the remaining troops are
            // still applied.
            if (tcv.template != null)
            {
                battle.SetFreeTroopTypeAvailable(tcv);
            }
            else
            {
                Logger.ErrorCh("gamelogic", ErrorCode.GAMELOGIC_ERROR, "Troop " + tcv + " not found for battle node " + nodeTemplate.id);
            }
        }
    }

    /**
     *  Any node level variants will be applied here.
     *  @return true if any variants were applied.
     */
    public Boolean ApplyVariantsToWorld(TileMap map)
    {
        Boolean anyApplied = false;
        // The flag is an int, and only the value 1 turns the option on.
        if (nodeTemplate.onlyFightDefences == 1)
        {
            map.SetAllNonDefencesToDecorations();
            anyApplied = true;
        }

        // Both variants can apply to the same map; the result is true if either one ran.
        if (NodeTemplateHelper.IsDefensiveBattle(nodeTemplate))
        {
            map.SetAllTroopGeneratorsToOffence();
            anyApplied = true;
        }

        return anyApplied;
    }

    public override void ShowNodeResultUI(UserProfile profile, System.Action callback, bool force = false)
    {
        // Forcing bypasses all prompts and goes straight to the base popup.
        if (force)
        {
            base.ShowNodeResultUI(profile, callback, force);
            return;
        }

        Boolean showedPopups = false;
        // No prompts when the node was already completed before this battle. HaveCompletedOnce reads
        // the progress after completion, so true here means this battle won it.
        if (!completedBeforeStart)
        {
            Boolean completedBefore = HaveCompletedOnce(profile);
            if (completedBefore)
            {
                showedPopups = true;
                // After a win prompt, the base unlock or diamond popup follows, and that popup
                // receives the caller's callback.
                Action nextUiStep = () =>
                {
                    base.ShowNodeResultUI(profile, callback, false);
                };
                if(!string.IsNullOrEmpty(nodeTemplate.winPrompts))
                {
                    PickRandomPrompt(nodeTemplate.winPrompts, nextUiStep);
                }
                else
                {
                    nextUiStep();
                }
            }
            else if (!didntStartBattle && !string.IsNullOrEmpty(nodeTemplate.losePrompts))
            {
                showedPopups = true;
                PickRandomPrompt(nodeTemplate.losePrompts, callback);
            }
        }

        // Reached for replays, and for losses with no prompts or after quitting before the battle,
        // so the caller's flow continues.
        if (!showedPopups && callback != null)
        {
            callback();
        }
    }

    public static void PickRandomPrompt(string promptids, System.Action callback)
    {
        GameManager.instance.Triggers.ShowRandomPrompt(promptids, callback);
    }

    public static void RunMacrosFromRandomPrompt(string promptids)
    {
        GameManager.instance.Triggers.RunMacrosFromRandomPrompt(promptids);
    }

    public void QuitBattleBeforeStart()
    {
        // Checked in ShowNodeResultUI to suppress loss prompts when the player backed out before
        // fighting.
        didntStartBattle = true;
    }

    public override void DebugCompleteNode(UserProfile profile)
    {
        // Hardcode full stars
        liquidStolen = 0;
        solidStolen = 0;
        stars = 3;
        // castleDestroyed true makes the new progress count as completed.
        castleDestroyed = true;
        spentTroops = new Dictionary<string, int>();
        spentDonatedAttackingTroops = false;
        // Completes with the given profile rather than the one stored by StartNode.
        CompleteNode(profile).execute();
    }

    public override List<HeroDamageTO> GetHeroDamageTaken()
    {
        return heroDamage;
    }

    public override List<SpentCampTO> GetSpentBonusCamps()
    {
        return spentBonusCamps;
    }
}
