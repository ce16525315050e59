/*
 * Shows the post-battle summary: result text, stars, honor and war points, resource bars, the
 * troops spent, and a row of slides that scroll sideways. Start reads the outcome from the battle
 * manager and decides which optional slides are shown. It gives each shown slide the next index in
 * this order: territory war, war progress, stolen collectable, skill XP. It then starts a
 * coroutine that steps the slide panel forward and back. Drags snap through OnSlidesDragFinished,
 * and forward steps and drags both pass through OnArrivingAtSlide. A press, or the Done, Replay or
 * Retry handlers, stop the rotation through flags the coroutine polls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleResultOverlay : BaseWorldComponent 
{
    public UILabel resultLabel;

    public UIGrid Slides;
    public UIDraggablePanel SlidesDraggablePanel;
    public GameObject ItemCollectedSlide;
    public GameObject WarProgressSlide;
    public BattleResultTerritoryWarsSlide TerritoryWarSlide;
    public BattleResultSkillXpSlide SkillXpSlide;


    public UILabel castleLabel;
    public UILabel honorLabel;
    
    public UILabel destructionLabel;
    public CurrencyBarSymbol LiquidBar;
    public CurrencyBarSymbol SolidBar;
    public StarsEarnedViewComp starsEarnedViewComp;
    public UIGrid troopsGrid;
    public LabelWithIconSymbol WarPointsSymbol;
    public GameObject skillXpHolder;
    public UILabel skillXpLabel;

    /// <summary>
    /// Seconds between automatic slide steps; the stop checks also run only after each wait, so a
    /// stop takes effect within this delay.
    /// </summary>
    private static float SlideAnimationDelaySecs = 4.0f;
    private BattleOutcome battleOutcome;
    private BattleManager battleManager;

    /// <summary>
    /// Also the upper bound for clamping drag targets and for the forward loop of
    /// SlideRotationCoroutine.
    /// </summary>
    private int numOfSlides;  // holds how many slides to show
    /// <summary>
    /// Indices of optional slides default to 0, the score slide, when that slide is not shown. So
    /// OnArrivingAtSlide can match slide 0 against an absent slide; CheckSlideIsComplete waits
    /// only for a skill XP slide that is shown.
    /// </summary>
    private int territoryWarSlideIndex;
    private int lootSlideIndex;
    private int warSlideIndex;
    private int skillXpSlideIndex;
    /// <summary>
    /// Set only when the war progress slide is built; AddNewScoresToWarEffort applies no points
    /// while it is unset.
    /// </summary>
    private ClanWarScoresElement clanWarScoreElement;
    /// <summary>
    /// Updated by drags and forward automatic steps only, since backward steps call slideToIndex
    /// alone; drag maths and CheckSlideIsComplete read this value.
    /// </summary>
    private int currentSlideIndex;
    
    /// <summary>
    /// Set by OnPress; once true, the rotation coroutine ends at its next check and is not
    /// restarted.
    /// </summary>
    private bool animationFinished = false;

    public GameObject retryButton;

    public GameObject WarProgressPlaceholder;

    public UILabel stolenCollectableLabel;
    public UISprite stolenCollectableSprite;
    public GameObject stolenBackground;
    public GameObject stolenHeader;

    /// <summary>
    /// Becomes true only at the end of Start. Each button handler clears it so the coroutine, which
    /// runs on the GameManager's helper rather than on this component, stops on its own.
    /// </summary>
    private bool shouldContinueCoroutine = false;
    /// <summary>
    /// Makes AddNewScoresToWarEffort run its body once, however often slide warSlideIndex is
    /// reached.
    /// </summary>
    private bool hasAddedWarScores = false;

    void Start()
    {
        battleManager = GetBattleManager();
        numOfSlides = 1;  // score slide is always on
        battleOutcome = battleManager.GetOutcome();
        int starsEarned = battleManager.GetStarsEarned();

        GameWorld world = getWorld();
        // Fake honor nodes replace the outcome's trophy count below, before TryInitBattleResults
        // formats honorLabel.
        bool isFakeHonourBattle =  world.battleNode != null && world.battleNode.IsFakeHonorNode();

        if (TerritoryWarSlide != null)
        {
            bool shouldShowTerritoryWar = (battleOutcome.TerritoryNode != null);
            UIUtils.SetActiveIfExists(TerritoryWarSlide.gameObject,shouldShowTerritoryWar );            
            if (shouldShowTerritoryWar)
            {
                TerritoryWarSlide.SetBattleOutcome(battleOutcome);
                
                // The territory war slide is checked first, so when shown it always takes index 1,
                // right after the score slide.
                this.territoryWarSlideIndex = numOfSlides;
                numOfSlides++;
            }
        }

        bool wasVictory = true;

        // battle failed
        if (starsEarned <= 0)
        {
            resultLabel.text = Lang.GetString("BattleResultsOverlayFailedText!");
            wasVictory = false;

            if (isFakeHonourBattle)
            {
                // A lost fake honor battle shows zero honor; a won one shows the profile's honour
                // value instead of the outcome's.
                battleOutcome.attackTrophiesEarned = 0;
            }
        }
        else
        {
            if (starsEarned == 1)
            {
                resultLabel.text = Lang.GetString("BattleResultsOverlayText1Star");
            }
            else if (starsEarned == 2)
            {
                resultLabel.text= Lang.GetString("BattleResultsOverlayText2Star");
            }
            else
            {
                // Any count of three or more stars uses the three-star text.
                resultLabel.text= Lang.GetString("BattleResultsOverlayText3Star");
            }

            if (isFakeHonourBattle)
            {
                battleOutcome.attackTrophiesEarned = GameManager.instance.profile.honour;
            }
        }

        {
            SoundEngine.PostEvent(wasVictory ? "battle_won" : "battle_lost");
        }

        // This must follow the trophy overrides above. Each TryInit call after it takes
        // numOfSlides by ref, stores it as its slide's index and increments it. Example: war
        // progress and skill XP shown, territory war not shown, gives warSlideIndex 1,
        // skillXpSlideIndex 2, numOfSlides 3.
        TryInitBattleResults();
        TryInitWarProgressSlide(ref numOfSlides);
        TryInitLookStolenSlide(ref numOfSlides);
        TryInitSkillXpSlide(ref numOfSlides);

        SlidesDraggablePanel.onDragFinished = OnSlidesDragFinished;
        // Runs after every optional slide has been enabled or disabled, so the grid lays out the
        // final set.
        Slides.Reposition();

        // Retry is offered only for PVE battles in which the castle was not destroyed.
        if (battleManager.IsPVE() && !battleOutcome.castleDestroyed)
        {
            UIUtils.SetActiveIfExists(retryButton,true);
        }
        else
        {
            UIUtils.SetActiveIfExists(retryButton,false);
        }
        

        GameManager.instance.navigation.SetContext(com.torvinex.panda.proto.StateContext.BattleCompleted, starsEarned.ToString());
        shouldContinueCoroutine = true;
        // The coroutine does not run on this component, so CheckShouldContinueCoroutine also tests
        // the component itself for destruction.
        GameManager.instance.GetCoroutineHelper().StartCoroutine(SlideRotationCoroutine());
    }

    /// <summary>
    /// Fills the score slide. Example: 25 trophies gives "+25" followed by the honor text, 0 gives
    /// "0", and a negative count keeps its minus sign.
    /// </summary>
    void TryInitBattleResults()
    {
        int starsEarned = battleManager.GetStarsEarned();
        starsEarnedViewComp.SetStars(starsEarned);

        string honorString = (battleOutcome.attackTrophiesEarned + " " + GameConfig.GetHonorText());
        if (battleOutcome.attackTrophiesEarned > 0)
        {
            honorString = "+" + honorString;
        }
        honorLabel.text = honorString;

        if(destructionLabel != null)
        { 
            destructionLabel.text = Lang.GetString("BattleResultsOverlayDestructionLabel", new Dictionary<string, string>() { { "percentageComplete", battleOutcome.percentageComplete.ToString() } });
        }

        CastleOrSkillXpLabel();

        int liquidMax = battleOutcome.GetTotalResourceStealable(ResourceTypes.Liquid);
        int solidMax = battleOutcome.GetTotalResourceStealable(ResourceTypes.Solid);
        if (LiquidBar != null && SolidBar != null)
        {
            // Both bars are reset to zero without animation, then animated up to the amount stolen
            // out of the stealable total, for instance from 0 to 1200 of 5000.
            LiquidBar.SetValue(0, liquidMax, false);
            SolidBar.SetValue(0, solidMax, false);

            LiquidBar.SetValue(battleOutcome.GetTotalResourceStolen(ResourceTypes.Liquid), liquidMax, true);
            SolidBar.SetValue(battleOutcome.GetTotalResourceStolen(ResourceTypes.Solid), solidMax, true);
        }

        GameWorld world = getWorld();
        bool isFakeHonourBattle =  world.battleNode != null && world.battleNode.IsFakeHonorNode();

        // PVE battles hide honor unless the node is a fake honor node.
        if (battleManager.IsPVE() && !isFakeHonourBattle)
        {
            honorLabel.gameObject.SetActive(false);
        }

        // War points show only when non-zero and the battle manager allows them; otherwise the
        // symbol is cleared and hidden.
        if (battleOutcome.attackWarPointsEarned != 0 && battleManager.ShouldShowWarPoints())
        {
            UIUtils.SetActiveIfExists(WarPointsSymbol,true);
            string WarPointstring = (battleOutcome.attackWarPointsEarned + " " + ContestHelper.GetWarPointText());
            if (battleOutcome.attackWarPointsEarned > 0)
            {
                WarPointstring = "+" + WarPointstring;
            }
            WarPointsSymbol.Set(LabelWithIconType.WarPoints, WarPointstring);
        }
        else
        {
            WarPointsSymbol.Set(LabelWithIconType.WarPoints, string.Empty);
            UIUtils.SetActiveIfExists(WarPointsSymbol,false);
        }

        PopulateTroopsItems();
    }

    /// <summary>
    /// For PVE, the castle label shows the node template's fail string when the outcome has zero
    /// stars and its success string otherwise. For other battles, a player who owns the skill tree
    /// sees the skill XP holder in place of the castle label. It reads the earned amount, or "0"
    /// when skill XP did not change this session.
    /// </summary>
    void CastleOrSkillXpLabel()
    {
        castleLabel.text = string.Empty;
        UIUtils.SetActiveIfExists(skillXpHolder,false);

        if (battleManager.IsPVE())
        {
            UIUtils.SetActiveIfExists(skillXpHolder,false);

            if (castleLabel != null)
            {
                if (battleOutcome.stars == 0)
                {
                    castleLabel.text = NodeTemplateHelper.GetFailString(battleManager.GetBattleNode().nodeTemplate);
                }
                else
                {
                    castleLabel.text = NodeTemplateHelper.GetSuccessString(battleManager.GetBattleNode().nodeTemplate);
                }
            }
        }
        else 
        {
            if (GameManager.instance.profile.SkillPoints.DoesPlayerOwnKamiTree())
            {
                UIUtils.SetActiveIfExists(castleLabel,false);
                UIUtils.SetActiveIfExists(skillXpHolder,true);
                if (skillXpLabel != null)
                {
                    if (GameManager.instance.profile.SkillPoints.HasSkillXpChangedInSession())
                    {
                        skillXpLabel.text = Lang.GetString("SkillXpReceived", new Dictionary<string, string>() { { "amount", battleOutcome.skillXpEarned.ToString() } });
                    }
                    else
                    {
                        skillXpLabel.text = "0";
                    }
                    
                }
            }
        }
    }

    void TryInitWarProgressSlide(ref int slideIndex)
    {
        GameWorld world = getWorld();
        bool isFakeHonourBattle =  world.battleNode != null && world.battleNode.IsFakeHonorNode();

        // Shown for non-PVE or fake honor battles while the profile is in an eligible clan war and
        // not in an active territory war.
        bool shouldShowWarProgress = (!battleManager.IsPVE() || isFakeHonourBattle) && GameManager.instance.profile.IsInEligibleClanWar 
                                    && !GameManager.instance.profile.IsInActiveTerritoryWar();

        if (shouldShowWarProgress)
        {

            // The score element is built from the war state captured at battle start; this
            // battle's points are added later by AddNewScoresToWarEffort.
            clanWarScoreElement = ClanWarScoresElement.AddToParent(WarProgressPlaceholder, battleManager.warStateAtStartOfBattle);

            warSlideIndex = slideIndex++;
        }
        else
        {
            UIUtils.SetActiveIfExists(WarProgressSlide,false);
        }
    }

    void TryInitLookStolenSlide(ref int slideIndex)
    {
        // Needs a destroyed castle plus a stolen collectable entry whose collectable is set.
        bool shouldShowStolenCollectable = battleOutcome.castleDestroyed && battleOutcome.stolenCollectable != null && battleOutcome.stolenCollectable.collectable != null;

        if (shouldShowStolenCollectable)
        {
            stolenCollectableLabel.text = GameConfigHelper.GetLocalName(battleOutcome.stolenCollectable.collectable);
            if (battleOutcome.stolenCollectable.collectable.sprite != null && stolenCollectableSprite != null)
            {
                UIAtlasList.ChangeUISpriteByPath(stolenCollectableSprite, battleOutcome.stolenCollectable.collectable.sprite);
            }
            lootSlideIndex = slideIndex++;
        }
        else
        {
            ItemCollectedSlide.SetActive(false);
        }
    }

    void TryInitSkillXpSlide(ref int slideIndex)
    {
        bool skillXpEnabled = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.EarningSkillXP);
        bool skillXpSlideWillBeShown = false;

        if (skillXpEnabled) 
        {
            UserSkillPoints playerSkillPoints = GameManager.instance.profile.SkillPoints;
            bool hasPlayerReachedMaxLevel = playerSkillPoints.IsMaxSkillPoint();
            bool playerOwnsKamiTree = playerSkillPoints.DoesPlayerOwnKamiTree();
            // Needs the skill XP feature flag, positive earned XP, a player below the max skill
            // level, and ownership of the skill tree.
            if (battleOutcome.skillXpEarned > 0 && !hasPlayerReachedMaxLevel && playerOwnsKamiTree)
            {
                skillXpSlideWillBeShown = true;
                skillXpSlideIndex = slideIndex++;
            }
        } 

        UIUtils.SetActiveIfExists(SkillXpSlide,skillXpSlideWillBeShown); 
        
        // The outcome is handed to the slide even when the slide stays hidden.
        if(SkillXpSlide != null) 
        {
            SkillXpSlide.battleOutcome = battleOutcome;
        }       
    }
    
    /// <summary>
    /// Snaps the panel to a slide after a drag, magnifying the move made since the last snap by
    /// seven in total. Example: cellWidth 400, currentSlideIndex 1, panel x -460. Distance 460 is
    /// 60 past slide 1, so distance becomes 460 + 360 = 820. That is 2.05 cells, which rounds to
    /// slide 2, clamped to the last slide, and the panel springs to x -800 with strength 13.
    /// </summary>
    private void OnSlidesDragFinished()
    {
        float cellWidth = Slides.cellWidth;
        Vector3 currentLocalPosition = SlidesDraggablePanel.transform.localPosition;
        float distance = -currentLocalPosition.x;
        
        float distanceChangedSinceLastScroll = (distance - (currentSlideIndex * cellWidth));
        
        distance += distanceChangedSinceLastScroll * 6.0f;        
        
        float distanceInRects = distance / cellWidth;
        int slideIndex = Mathf.Clamp((int)Mathf.Round(distanceInRects), 0, numOfSlides - 1);
        OnArrivingAtSlide(slideIndex);
        
        currentLocalPosition.x = -slideIndex * cellWidth;
        SpringPanel.Begin(SlidesDraggablePanel.gameObject, currentLocalPosition, 13.0f);
    }

    /// <summary>
    /// Springs the panel so slide N sits at x = -N * cellWidth, with a softer strength than drag
    /// snapping; nothing happens if the panel reference is missing.
    /// </summary>
    private void slideToIndex(int slideAnimationSlideIndex)
    {
        if(SlidesDraggablePanel)
        {
            float cellWidth = Slides.cellWidth;
            Vector3 currentLocalPosition = SlidesDraggablePanel.transform.localPosition;

            currentLocalPosition.x = -slideAnimationSlideIndex * cellWidth;
            SpringPanel.Begin(SlidesDraggablePanel.gameObject, currentLocalPosition, 10.0f);
        }
    }

    /// <summary>
    /// When no war slide is shown, warSlideIndex is 0, so arriving at the score slide calls
    /// AddNewScoresToWarEffort. That call marks the scores as added and applies nothing, because
    /// clanWarScoreElement is unset.
    /// </summary>
    private void OnArrivingAtSlide(int slideIndex)
    {
        if (slideIndex == warSlideIndex)
        {
            AddNewScoresToWarEffort();
        }
    
        currentSlideIndex = slideIndex;
    }         

    /// <summary>
    /// Ping-pongs across the slides: with three slides, the panel moves 0, 1, 2, 1, 0, then
    /// repeats, one step per delay. A step is taken only when CheckSlideIsComplete allows it;
    /// otherwise the same step is retried after another delay. With a single slide, the outer check
    /// fails and the coroutine ends at once.
    /// </summary>
    private IEnumerator SlideRotationCoroutine()
    {

        while (CheckShouldContinueCoroutine())
        {
            int slideAnimationSlideIndex = 0;
            int delta;

            while (slideAnimationSlideIndex < numOfSlides - 1)
            {
                yield return new WaitForSeconds(SlideAnimationDelaySecs);

                if (CheckAnimationFinished())
                {
                    yield break;
                }
                
                if(CheckSlideIsComplete())
                {
                    slideAnimationSlideIndex = delta = slideAnimationSlideIndex + 1;
                    slideToIndex(delta);
                    OnArrivingAtSlide(slideAnimationSlideIndex);
                }
            }

            // Backward steps skip OnArrivingAtSlide, so the war scores are only ever triggered
            // going forward or by a drag.
            while (slideAnimationSlideIndex > 0)
            {
                yield return new WaitForSeconds(SlideAnimationDelaySecs);

                if (CheckAnimationFinished())
                {
                    yield break;
                }
                if(CheckSlideIsComplete())
                {
                    slideAnimationSlideIndex = delta = slideAnimationSlideIndex - 1;
                    slideToIndex(delta);
                }
            }
        }
        
    }

    /// <summary>
    /// Only the skill XP slide can hold the rotation, and only while it is active and has not
    /// reported SlideComplete.
    /// </summary>
    private bool CheckSlideIsComplete()
    {
        if (currentSlideIndex == skillXpSlideIndex && SkillXpSlide.gameObject.activeSelf)
        {
            return SkillXpSlide.SlideComplete;
        }
        return true;
    }

    private bool CheckAnimationFinished()
    {
        return !shouldContinueCoroutine || animationFinished;
    }

    private bool CheckShouldContinueCoroutine()
    {
        // The bare component check turns false once Unity has destroyed this overlay.
        return this && shouldContinueCoroutine && numOfSlides > 1 && !animationFinished;
    }

    void OnPress()
    {
        // Tapped while animation is running
        animationFinished = true;
    }

    /// <summary>
    /// Adds the attacker's war points to the player's clan and the defender's war points to the
    /// defender's clan in the start-of-battle war state. It then refreshes the score element.
    /// </summary>
    void AddNewScoresToWarEffort()
    {
        if (!hasAddedWarScores)
        {            
            hasAddedWarScores = true;

            if (battleManager != null && battleManager.warStateAtStartOfBattle != null)
            {
                ClanWar clanWar = battleManager.warStateAtStartOfBattle;

                if (clanWarScoreElement && clanWar != null)
                {
                    Clan clan = GameManager.instance.profile.GetClan();
                    if(clan != null)
                    {
                        clanWar.AddWarPointsToClan(clan.GetId(), battleOutcome.attackWarPointsEarned);
                    }

                    Clan enemyClan = battleManager.GetDefenderProfile().GetClan();
                    if(enemyClan != null)
                    {
                        clanWar.AddWarPointsToClan(enemyClan.GetId(), battleOutcome.defenceWarPointsEarned);
                    }
                    

                    clanWarScoreElement.UpdateTrophies(true);
                }
            }
        }
    }

    /// <summary>
    /// Adds one grid item per troopsSpent key: heroes use the hero prefab and
    /// SetPostBattleHeroTemplate, other types use the troop prefab with SetOutcomeMode and their
    /// spent count. Donated and bonus troops each add one more item with a count of 1.
    /// </summary>
    private void PopulateTroopsItems()
    {
        // Setup the deployed troops
        GameObject battleResultTroopItemPrefab = ResourcesCache.Load("UI/BattleResultTroopItem") as GameObject;

        GameConfig gameConfig = GameManager.instance.gameConfig;
        int numberOfTroopsPopulated = 0;
        foreach (string type in battleOutcome.troopsSpent.Keys)
        {
            // The count includes keys whose template lookup returns null and so add no item; it
            // drives the centring below.
            numberOfTroopsPopulated++;
            GameObject deployedTroopTemp;
            BattleDeployTroopItem script;
            if (!gameConfig.IsHeroTemplate(type))
            {
                TroopTemplate template = gameConfig.getTroopTemplate(type, true);
                if (template != null)
                {
                    deployedTroopTemp = (GameObject)NGUITools.AddChild(troopsGrid.gameObject, battleResultTroopItemPrefab);
                    script = deployedTroopTemp.GetComponent<BattleDeployTroopItem>();
                    script.SetBattleManager(battleManager);
                    script.SetTemplate(template, SpendTroopType.Regular);
                    script.SetOutcomeMode(battleOutcome.troopsSpent[type]);
                }
            }
            else
            {
                com.torvinex.panda.proto.HeroTemplate heroTemplate = gameConfig.getHeroTemplate(type, true);
                if (heroTemplate != null)
                {
                    GameObject battleResultItemPrefab = ResourcesCache.Load("UI/BattleResultHeroItem") as GameObject;
                    if (battleResultItemPrefab != null)
                    {
                        deployedTroopTemp = (GameObject)NGUITools.AddChild(troopsGrid.gameObject, battleResultItemPrefab);
                        script = deployedTroopTemp.GetComponent<BattleDeployTroopItem>();
                        script.SetBattleManager(battleManager);
                        script.SetPostBattleHeroTemplate(heroTemplate, battleOutcome.troopsSpent[type]);

                    }
                }
            }
        }

        if (battleOutcome.spentDonatedAttackingTroops)
        {
            numberOfTroopsPopulated++;
            GameObject deployedTroopTemp = (GameObject)NGUITools.AddChild(troopsGrid.gameObject, battleResultTroopItemPrefab);
            BattleDeployTroopItem script = deployedTroopTemp.GetComponent<BattleDeployTroopItem>();
            script.SetBattleManager(battleManager);
            script.SetDonatedTroops();
            script.SetOutcomeMode(1);
        }

        if (battleOutcome.spentBonusTroops)
        {
            numberOfTroopsPopulated++;
            GameObject deployedTroopTemp = (GameObject)NGUITools.AddChild(troopsGrid.gameObject, battleResultTroopItemPrefab);
            BattleDeployTroopItem script = deployedTroopTemp.GetComponent<BattleDeployTroopItem>();
            script.SetBattleManager(battleManager);
            script.SetBonusTroops();
            // While camp splitting is active, the bonus troop item is told not to show as used.
            bool showUsed = !GameManager.instance.IsCampSplittingActive();
            script.SetOutcomeMode(1,showUsed);
        }

        troopsGrid.Reposition();

        // center them
        Vector3 position = troopsGrid.transform.localPosition;
        // Shifts the grid left by half the span from the first to the last cell. Example: 5 items
        // at cellWidth 100 move it left by 200, so the middle item sits at the original x.
        position.x -= troopsGrid.cellWidth * (numberOfTroopsPopulated-1) * 0.5f;
        troopsGrid.transform.localPosition = position;
    }

    public void DoneClicked()
    {
        // Each button handler clears the rotation flag before leaving, so the coroutine stops at
        // its next check.
        shouldContinueCoroutine = false;
        battleManager.ReturnHomeAfterBattle();
    }

    public void ReplayClicked()
    {
        shouldContinueCoroutine = false;
        GameManager.instance.StartReplay(GetBattleManager().GetOutcome(), !battleManager.IsPVE(), true, false, battleManager.GetBattleNode());
    }

    public void RetryClicked()
    {
        shouldContinueCoroutine = false;
        BattleHelper.StartBattleNode(GetBattleManager().GetBattleNode().nodeTemplate.id, GameManager.instance.profile);
    }
}
