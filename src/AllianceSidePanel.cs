/*
 * Drives the alliance (clan) sidebar: it shows a join-clan prompt when the player has no clan, and
 * otherwise shows a header, level, honour, XP bar and a set of tabs. Update polls the profile each
 * frame. When the clan reference changes, all tab content is torn down and rebuilt. When XP or
 * honour change, only the indicators are refreshed. Tab switching goes through GoToTab, which
 * reuses an existing child component of the requested type or calls a setup delegate to
 * instantiate a prefab under TabContents. The war tab picks one of several content types (contest,
 * conquest, armistice, clan war) from the current contest and war state. Contest status events
 * only set a flag, and the war tab is rebuilt on the next frame in which the panel is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class AllianceSidePanel : SideBarPanel
{
    /// <summary>
    /// Factory invoked by GoToTab only when no component of the requested tab type exists yet under
    /// TabContents; it is expected to instantiate and size the tab prefab.
    /// </summary>
    public delegate void SetUpTab();

    /// <summary>
    /// Currently selected tab; TrySetTab compares against it, so resetting it to None forces the
    /// next GoTo call to rebuild or reactivate content.
    /// </summary>
    private SideBarTab ActiveTab = SideBarTab.None;

    /// <summary>
    /// Clan last seen from the profile; CheckCurrentClan compares it by reference every frame to
    /// detect joining, leaving or switching clans.
    /// </summary>
    private Clan clan;

    public UILabel HeaderLabel;

    public GameObject TabsHolder;
    public GameObject TabContents;

    public UIButton ClanSettingsButton;

    public UIWidget Background;
    public UIWidget TabBarHeight;

    //indicators
    public SimpleLabelSymbol ClanLevel;
    public SimpleLabelSymbol ClanHonor;

    public List<UIButton> Tabs;

    public PlainProgressBarSymbol xpBar;

    /// <summary>
    /// Cached values that let Update skip indicator refreshes. lastXp starts at 0, so a clan with 0
    /// XP is not refreshed here until ActivateContent runs. Honour starts at -1 so that the first
    /// frame refreshes unless honour is -1.
    /// </summary>
    private int lastXp;
    private int lastHonour = -1;
    /// <summary>
    /// Set from the static contest event and consumed in Update only while the panel is open, so a
    /// hidden panel does not rebuild content nobody sees.
    /// </summary>
    private bool contestStatusInvalidated;  // manager received status update while sidebar was hidden.

    #region MonoBehaviour Methods

    void Start()
    {
        clan = GameManager.instance.profile.GetClan();
        // Both subscriptions are removed in OnDestroy. ContestHelper.OnStatusUpdate is static, so
        // without that removal a destroyed panel would keep receiving callbacks.
        GameManager.instance.FeedCollection.OnNewFeedItem += CollectionOnOnNewFeedItem;
        // Clears any content left in the scene so the first ActivateContent starts from an empty
        // TabContents.
        RemoveTabContent();
        UpdateSideText();
        ContestHelper.OnStatusUpdate += OnContestStatusUpdate;
    }

    void OnDestroy()
    {
        ContestHelper.OnStatusUpdate -= OnContestStatusUpdate;
        GameManager.instance.FeedCollection.OnNewFeedItem -= CollectionOnOnNewFeedItem;
    }

    void CheckCurrentClan()
    {
        // A clan change drops every cached tab, because existing tabs were populated with the old
        // clan. Content is rebuilt immediately only when the panel is open; otherwise it is
        // rebuilt when it next opens.
        Clan currentClan = GameManager.instance.profile.GetClan();

        if (this.clan != currentClan)
        {
            RemoveTabContent();
            clan = currentClan;
            UpdateSideText();
            if (IsOpen())
            {
                ActivateContent();
            }
        }
    }

    public void Update()
    {
        // Guards against the game manager or profile not being ready yet; the indicator checks
        // below still run against the last known clan.
        if (GameManager.instance != null && GameManager.instance.profile != null)
        {
            CheckCurrentClan();
        }

        if (clan != null)
        {
            // Indicators are refreshed only on change, comparing against the values recorded by
            // UpdateXpAndLevel and UpdateHonour.
            if (clan.XP != lastXp)
            {
                UpdateXpAndLevel(clan);
            }

            if (clan.GetClanHonourPoints() != lastHonour)
            {
                UpdateHonour(clan);
            }
        }

        if (IsOpen() && contestStatusInvalidated)
        {
            // The flag is cleared even when another tab is active; in that case the war tab is
            // built from current state the next time it is selected.
            contestStatusInvalidated = false;
            if (this.ActiveTab == SideBarTab.War)
            {
                RefreshWarTab();
            }
        }
    }

    public void LateUpdate()
    {
    }
    #endregion

    #region Swipe Methods

    public void OnDragMouseDown()
    {
        // Stops the world view from scrolling while the panel is being dragged; OnDragMouseUp
        // re-enables it.
        WorldView.current.DisableScrolling();
    }

    public void OnDragMouseUp()
    {
        WorldView.current.EnableScrolling();
    }

    #endregion

    #region Tabs

    MonoBehaviour getCurrentWarTab()
    {

        // Returns the first war-type component found anywhere under TabContents, including
        // inactive objects, trying the types in a fixed priority: contest, conquest, armistice,
        // clan war, then personal contest. Each loop returns on its first element, so at most one
        // instance is ever inspected. Returns null when none exist.
        AllianceContestTab[] scripts = this.TabContents.GetComponentsInChildren<AllianceContestTab>(true);
        for (int i = 0; i < scripts.Length; i++)
        {
            AllianceContestTab script = scripts[i];
            return script;
        }

        ConquestInProgressTab[] cScripts = this.TabContents.GetComponentsInChildren<ConquestInProgressTab>(true);
        for (int i = 0; i < cScripts.Length; i++)
        {
            ConquestInProgressTab script = cScripts[i];
            return script;
        }

        ArmisticeTab[] scriptsA = this.TabContents.GetComponentsInChildren<ArmisticeTab>(true);
        for (int i = 0; i < scriptsA.Length; i++)
        {
            ArmisticeTab script = scriptsA[i];
            return script;
        }

        ClanWarTab[] scripts2 = this.TabContents.GetComponentsInChildren<ClanWarTab>(true);
        for (int i = 0; i < scripts2.Length; i++)
        {
            ClanWarTab script = scripts2[i];
            return script;
        }

        PersonalContestTab[] scripts3 = this.TabContents.GetComponentsInChildren<PersonalContestTab>(true);
        for (int i = 0; i < scripts3.Length; i++)
        {
            PersonalContestTab script = scripts3[i];
            return script;
        }

        return null;
    }

    private void GoToTab<T>(SideBarTab tabType, SetUpTab setUpFunc) where T : MonoBehaviour, ISideBarTabContents
    {
        // Nothing happens if the tab is already active. Otherwise an existing instance of T
        // (possibly deactivated by SetTab) is reactivated and refreshed, and the setup delegate
        // runs only when no instance exists. Only the first instance found is used.
        if (TrySetTab(tabType))
        {
            T[] scripts = TabContents.GetComponentsInChildren<T>(true);
            for (int i = 0; i < scripts.Length; i++)
            {
                T script = scripts[i];
                NGUITools.SetActive(script.gameObject, true);
                script.RefreshContents();
                return;
            }

            if (setUpFunc != null)
            {
                setUpFunc();
            }
        }
    }

    // More code for swapping tabs.
    private void GoToWarTab<T>(SetUpTab setUpFunc) where T : MonoBehaviour, ISideBarTabContents
    {
        // All war variants share the single War tab slot, so a war tab of a different type is
        // destroyed before switching. It is detached from its parent first because Unity defers
        // Destroy to the end of the frame, and GetComponentsInChildren would otherwise still find
        // it.
        MonoBehaviour activeWarTab = getCurrentWarTab();

        if (activeWarTab != null && !(activeWarTab is T))
        {
            activeWarTab.gameObject.transform.parent = null;
            Destroy(activeWarTab.gameObject);
        }

        GoToTab<T>(SideBarTab.War, setUpFunc);
    }


    // BEGIN present individual tabs.

    public void GotoChatTab()
    {
        // The chat tab is built once. Later visits reuse it through GoToTab and only refresh it.
        // Creating it marks the chat as read by setting the rooster time.
        GoToTab<SideBarChatTab>(SideBarTab.Chat, delegate
        {
            GameObject content = NGUITools.AddChild(TabContents, ResourcesCache.Load("UI/sidebar/SideBarChatTab") as GameObject);
            content.transform.localPosition = Vector3.zero;
            content.SendMessage("SetHeight", GetContentHeight(), SendMessageOptions.DontRequireReceiver);
            content.SendMessage("RefreshTabContent", SendMessageOptions.DontRequireReceiver);
            SetRoosterTimeToNow();
        });
    }

    public void GotoWarTab()
    {
        // Decides the war tab variant. An active contest that uses the sidebar wins. Otherwise, an
        // in-progress war shows conquest content when a template can be built, and falls back to
        // the clan war tab when it cannot. With no war in progress, an armistice or territory-war
        // cooldown is shown when one exists, and the clan war tab otherwise.
        ContestHelper currentContest = ContestHelper.GetActive(GameManager.instance.profile);
        if (currentContest != null && currentContest.UseSidebar())
        {
            this.DisplayContest(currentContest);
        }
        else
        {
            UserProfile userProfile = GameManager.instance.profile;
            ClanWar clanWar = userProfile != null ? userProfile.GetClanWar() : null;

            

            if (clanWar != null&& clanWar.Status == ClanWarStatusTO.IN_PROGRESS)
            {
                ConquestInProgressTemplate template = CreateConquestInProgressTemplate(clanWar);
                if(template != null)
                {
                    this.DisplayConquestInProgress(template);
                }
                else
                {
                    DisplayWarTab();
                }
            }
            else
            {
                ArmisticeTemplate coolDown = CalculateArmisticeOrTwCooldown();
                if(coolDown != null)
                {
                    this.DisplayArmistice(coolDown);
                }
                else
                {
                    DisplayWarTab();
                }
            }
        }
    }

    public void GotoPerksTab()
    {
        GoToTab<PerksTab>(SideBarTab.Perks, delegate
        {
            GameObject content = NGUITools.AddChild(TabContents, ResourcesCache.Load("UI/sidebar/perks/PerksTab") as GameObject);
            content.transform.localPosition = Vector3.zero;
            content.SendMessage("SetHeight", GetContentHeight(), SendMessageOptions.DontRequireReceiver);

            PerksTab perksTab = content.GetComponent<PerksTab>();
            perksTab.Populate(GameManager.instance.profile.GetClan());
        });
    }

    public void GotoLeaderboardTab()
    {
        GoToTab<ClanLeaderboardTab>(SideBarTab.Leaderboard, delegate
        {
            GameObject content = NGUITools.AddChild(TabContents, ResourcesCache.Load("UI/sidebar/leaderboard/ClanLeaderboardTab") as GameObject);
            content.transform.localPosition = Vector3.zero;
            content.SendMessage("SetHeight", GetContentHeight(), SendMessageOptions.DontRequireReceiver);

            ClanLeaderboardTab leaderboard = content.GetComponent<ClanLeaderboardTab>();
            leaderboard.Clan = GameManager.instance.profile.GetClan();
        });
    }

    public void GotoWarchestTab()
    {
        GoToTab<SideBarWarchestTab>(SideBarTab.Warchest, delegate
        {
            GameObject content = NGUITools.AddChild(TabContents, ResourcesCache.Load("UI/sidebar/SideBarWarchestTab") as GameObject);
            content.transform.localPosition = Vector3.zero;
            content.SendMessage("SetHeight", GetContentHeight(), SendMessageOptions.DontRequireReceiver);

            SideBarWarchestTab warchestTab = content.GetComponent<SideBarWarchestTab>();
            if (warchestTab != null)
            {
                warchestTab.Clan = GameManager.instance.profile.GetClan();
            }
        });
    }
    // END present individual tabs.

    private ArmisticeTemplate CalculateArmisticeOrTwCooldown()
    {
        // A configured active armistice always takes priority over a computed cooldown.
        ArmisticeTemplate armistice = GameManager.instance.gameConfig.GetActiveArmistice();
        if (armistice != null)
        {
            return armistice;
        }
        else  //cool down period before registration process.
        {
            DateTime startTime, nextDeclareTime;
            TerritoryWarTemplate nextWarType;
            // A cooldown is synthesized only when the next war type is a territory war, the start
            // and next declare times can be computed, and the declare time is still in the future.
            // The template spans from startTime to nextDeclareTime in Unix milliseconds and takes
            // its texts and image from the next war template.
            if (GameManager.instance.gameConfig.CheckActiveWarTypeWhenNotInWar() == DeclareTypeTO.TERRITORY_WAR &&
                TerritoryWarHelper.GetTerritoryWarStartAndNextDeclareTime(out startTime, out nextDeclareTime, out nextWarType, 0.01f) &&
                nextDeclareTime > ServerTime.GetInstance().GetCurrentTime())
            {
                return new ArmisticeTemplate
                {
                    startTime = DateUtils.DateTimeToUnixMSTimestamp(startTime),
                    endTime = DateUtils.DateTimeToUnixMSTimestamp(nextDeclareTime),
                    sideBarTextKey = nextWarType.cooldownText,
                    id = "TwCooldown",
                    sideBarImage = nextWarType.cooldownImage,
                    headerTextKey = nextWarType.cooldownHeader
                };
            }
        }

        return null;
    }

    private ConquestInProgressTemplate CreateConquestInProgressTemplate(ClanWar war)
    {
        // Conquest content is shown only for territory wars the player's profile is not eligible
        // for. Returning null makes GotoWarTab fall back to the regular clan war tab.
        if (war != null && war.IsTerritoryWar() && !GameManager.instance.profile.IsInEligibleClanWar)
        {
            return new ConquestInProgressTemplate
            {
                startTime = DateUtils.DateTimeToUnixMSTimestamp(war.StartTime),
                endTime = DateUtils.DateTimeToUnixMSTimestamp(war.EndTime)
            };
        }

        return null;
    }

    private void DisplayContest(ContestHelper currentContest)
    {
        GoToWarTab<AllianceContestTab>(delegate
        {
            // If the contest supplies no prefab path, nothing is created, but TrySetTab has
            // already marked War as the active tab, so the War slot stays empty.
            string tabPrefab = currentContest.GetWarTabPrefab();
            if (!string.IsNullOrEmpty(tabPrefab))
            {
                GameObject content = NGUITools.AddChild(TabContents, ResourcesCache.Load(tabPrefab) as GameObject);
                AllianceContestTab script = content.GetComponent<AllianceContestTab>();
                if (script != null) script.Populate(this.clan);

                content.transform.localPosition = Vector3.zero;
                content.SendMessage("SetHeight", GetContentHeight(), SendMessageOptions.DontRequireReceiver);
            }
        });
    }

    private void DisplayConquestInProgress(ConquestInProgressTemplate conquest)
    {
        GoToWarTab<ConquestInProgressTab>(delegate
        {
            GameObject content = NGUITools.AddChild(TabContents, ResourcesCache.Load("UI/sidebar/ConquestInProgressTab") as GameObject);
            if (content != null)
            {
                ConquestInProgressTab script = content.GetComponent<ConquestInProgressTab>();
                if (script != null) script.Populate(conquest,null);

                content.transform.localPosition = Vector3.zero;
                content.SendMessage("SetHeight", GetContentHeight(), SendMessageOptions.DontRequireReceiver);
            }
        });
    }

    private void DisplayArmistice(ArmisticeTemplate armistice)
    {
        GoToWarTab<ArmisticeTab>(delegate
        {
            GameObject content = NGUITools.AddChild(TabContents, ResourcesCache.Load("UI/sidebar/ArmisticeTab") as GameObject);
            if (content != null)
            {
                ArmisticeTab script = content.GetComponent<ArmisticeTab>();
                if (script != null) script.Populate(armistice, null);

                content.transform.localPosition = Vector3.zero;
                content.SendMessage("SetHeight", GetContentHeight(), SendMessageOptions.DontRequireReceiver);
            }
        });
    }

    private void DisplayWarTab()
    {
        GoToWarTab<ClanWarTab>(delegate
        {
            GameObject content = NGUITools.AddChild(TabContents, ResourcesCache.Load("UI/sidebar/war/ClanWarTab") as GameObject);
            content.transform.localPosition = Vector3.zero;
            content.SendMessage("SetHeight", GetContentHeight(), SendMessageOptions.DontRequireReceiver);

            ClanWarTab clanWarTab = content.GetComponent<ClanWarTab>();
            clanWarTab.Populate(GameManager.instance.profile.GetClan());
        });
    }

    private void OnContestStatusUpdate()
    {
        // Only records the change; Update performs the actual rebuild, so updates arriving while
        // the panel is hidden are coalesced.
        contestStatusInvalidated = true;
    }

    private void RefreshWarTab()
    {
        // Destroys whichever war variant exists (detached first, so the lookups below do not find
        // it). It also clears ActiveTab so that TrySetTab accepts War again and the variant is
        // chosen afresh from current state.
        MonoBehaviour activeWarTab = getCurrentWarTab();

        if(activeWarTab != null)
        {
            activeWarTab.gameObject.transform.parent = null;
            Destroy(activeWarTab.gameObject);            
        }

        this.ActiveTab = SideBarTab.None;
        this.GotoWarTab();
    }

    private float GetContentHeight()
    {
        // Height left for tab content below the tab bar. Example: background height 800, content
        // offset -120 and tab bar height 60 give 800 - (120 + 60) = 620. Abs is applied because
        // the offset is measured downward as a negative y.
        return Background.transform.localScale.y - (Mathf.Abs(TabContents.transform.localPosition.y) + TabBarHeight.transform.localScale.y);
    }

    private bool TrySetTab(SideBarTab tab)
    {
        if (ActiveTab != tab)
        {
            SetTab(tab);
            // Each real tab switch dismisses any open perk info popup.
            PerkContextInfo.RemoveInstance();
            return true;
        }

        return false;
    }

    // Set the tab properties.
    private void SetTab(SideBarTab tab)
    {
        // Swap out the old tab.
        DeactivateTabContent();
        // Old content is only deactivated, not destroyed, so GoToTab can reactivate it later. The
        // previously active button is re-enabled and the new one disabled, so the selected tab
        // cannot be clicked again.
        SetTabButton(ActiveTab, true);
        ActiveTab = tab;
        SetTabButton(tab, false);
    }

    private void SetTabButton(SideBarTab tab, bool enable)
    {
        // Tab enum values index directly into Tabs. Values outside the list, including negatives,
        // are ignored, so a tab without a button is silently skipped.
        int tabNumber = (int)tab;
        if (tabNumber >= 0 && Tabs.Count > tabNumber)
        {
            // Configure button.
            UIButton tabButton = Tabs[tabNumber];
            tabButton.isEnabled = enable;
            tabButton.SendMessage("UpdateState", SendMessageOptions.DontRequireReceiver);
        }
    }

    // Switch the tab button sprite.
    public void SetTabButtonSprite(SideBarTab tab, string spriteName)
    {
        int tabNumber = (int)tab;
        if (tabNumber >= 0 && Tabs.Count > tabNumber)
        {
            // Configure button sprite.
            UIButton tabButton = Tabs[tabNumber];
            // Only Simple-type sprites take the new icon; sliced or tiled sprites on the button,
            // such as its frame, keep their sprite.
            UISprite[] sprites = tabButton.GetComponentsInChildren<UISprite>();
            for (int i = 0; i < sprites.Length; ++i)
            {
                UISprite sprite = sprites[i];
                if (sprite.type == UIBasicSprite.Type.Simple)
                {
                    sprite.spriteName = spriteName;
                }
            }
        }
    }
    #endregion

    #region Show/Hide

    void DeactivateTabContent()
    {
        UIUtils.SetActivateAllChildren(TabContents, false);
    }

    public override void RemoveTabContent()
    {
        UIUtils.RemoveAllChildren(TabContents, true);
    }

    void ActivateContent()
    {
        try
        {
            if (Background != null)
            {
                // Forces the stretch component to recompute now, so Background's scale is current
                // before content heights are derived from it. A failure here is logged and the
                // rest of the activation continues.
                UIStretch backgroundBorder = Background.GetComponent<UIStretch>();
                if (backgroundBorder != null)
                {
                    backgroundBorder.Start();
                    backgroundBorder.Update();
                }
            }
        }
        catch (System.Exception e)
        {
            Logger.WarnCh("UI", "Error getting UIStretch component of side bar background: " + e);
        }

        // Deactivates any existing content and clears the selection, so the branches below always
        // pick the tab to show.
        this.SetTab(SideBarTab.None);

        if (clan == null)
        {
            ClanSettingsButton.gameObject.SetActive(false);
            TabsHolder.SetActive(false);

			ClanLevel.SetText(string.Empty,false);

            if (ClanHonor)
            {
                ClanHonor.SetText(string.Empty, false);
            }

            this.SetTab(SideBarTab.None);
            GameObject content = NGUITools.AddChild(TabContents, ResourcesCache.Load("UI/sidebar/SideBarJoinClanTab") as GameObject);
            content.transform.localPosition = Vector3.zero;
            // With no clan the tab bar is hidden, so the join prompt gets the full height below
            // the content offset. Example: 800 - 120 = 680, without subtracting the tab bar.
            float height = this.Background.transform.localScale.y - Mathf.Abs(TabContents.transform.localPosition.y);
            content.SendMessage("SetHeight", height, SendMessageOptions.DontRequireReceiver);

            if (xpBar != null)
            {
                xpBar.gameObject.SetActive(false);
            }
        }
        else
        {
            ClanSettingsButton.gameObject.SetActive(true);

            ClanWar currentWar = clan.ClanWar;
            ContestTemplate currentContestTemplate = ContestHelper.GetActiveContestTemplate(GameManager.instance.profile);
            // The War tab shows the contest's own icon only when no war is in progress, a contest
            // template exists and it provides an icon; otherwise it uses the default clan war
            // icon.
            bool isTerritoryWar = (currentWar == null || currentWar.Status != ClanWarStatusTO.IN_PROGRESS) 
                                        && currentContestTemplate != null;
            this.SetTabButtonSprite(SideBarTab.War, isTerritoryWar && !string.IsNullOrEmpty(currentContestTemplate.sideBarTabIcon) ? currentContestTemplate.sideBarTabIcon : "IconClanWar");

            // A clan with no members has not had its details loaded. Tabs stay hidden until
            // OnFetchClanSuccess calls ActivateContent again with the loaded clan.
            if (clan.GetMembers().Count == 0)
            {
                FetchMoreClanDetails();
            }
            else //already filled out
            {
                TabsHolder.SetActive(true);
                if (this.ActiveTab == SideBarTab.None)
                {
                    // ActiveTab was reset above, so opening the panel with loaded clan details
                    // lands on the chat tab.
                    this.GotoChatTab();
                }
                else if (this.ActiveTab == SideBarTab.Chat)       // Hitting Show sets the rooster time. It's not extra but cannot be only place it happens, for keeping track of if chat is open
                {
                    SetRoosterTimeToNow();
                }
            }

            if (xpBar != null)
            {
                xpBar.gameObject.SetActive(true);
            }

            UpdateXpAndLevel(clan);
            UpdateHonour(clan);
        }
    }

    private void UpdateSideText()
    {
        if (clan == null)
        {
            this.HeaderLabel.text = Lang.GetString("join_a_clan");
        }
        else
        {
            this.HeaderLabel.text = clan.GetName();
        }
    }

    private void UpdateXpAndLevel(Clan theClan)
    {
        if(theClan != null)
        {
            // Show clan XP.
            if (this.ClanLevel != null)
            {
                this.ClanLevel.SetText("" + theClan.Level);
            }
            else
            {
                Logger.Error(ErrorCode.ASSET_ERROR, "Couldn't set clan level as the ClanLevel ui element was null.");
            }

            if (this.xpBar != null)
            {
                if (this.xpBar.progressBar != null)
                {
                    if (theClan.NextClanLevel != null)
                    {
                        // The bar shows current XP against the XP required for the next level. It
                        // is left unchanged when the clan has no next level.
                        this.xpBar.progressBar.SetValue(theClan.XP, theClan.NextClanLevel.xpRequired, false);
                    }
                }
                else
                {
                    Logger.Error(ErrorCode.ASSET_ERROR, "Couldn't set clan xp as the XpBar progress bar ui element was null.");
                }
            }
            else
            {
                Logger.Error(ErrorCode.ASSET_ERROR, "Couldn't set clan xp as the XpBar ui element was null.");
            }

            // Recorded even when UI elements are missing, so Update does not retry and log every
            // frame.
            lastXp = theClan.XP;
        }
        else
        {
            Logger.Error(ErrorCode.ASSET_ERROR, "Couldn't update the clan xp and level because clan was null.");
        }
        
    }

	private void UpdateHonour(Clan theClan)
    {
        if (ClanHonor != null)
            ClanHonor.SetText("" + theClan.GetClanHonourPoints());

        // Like lastXp, recorded regardless of whether the label exists.
        lastHonour = theClan.GetClanHonourPoints();
    }

    private void FetchMoreClanDetails()
    {
        clan.LoadDetails(new fetchedClanDetailsDelegate(OnFetchClanSuccess));
    }

    public void OnFetchClanSuccess(Clan updatedClan)
    {
        // Unity's overloaded bool check: the fetch callback can arrive after this panel was
        // destroyed, in which case it does nothing.
        if (this)
        {
            // With mocked comms an existing clan is kept; otherwise the fetched clan replaces it.
            if (clan != null && GameManager.instance.mockedComms)
            {
                // Do not use updated clan, for mock network jsons formats differ
            }
            else
            {
                clan = updatedClan;
            }

            // If the fetch still yields no members, content is not rebuilt; this prevents
            // ActivateContent from fetching again in a loop.
            if (clan.GetMembers().Count > 0)
            {
                ActivateContent();
            }
            else
            {
                Logger.Error(ErrorCode.CLAN_ERROR, "FetchMoreClanDetails returned zero members...");
            }
        }
    }

    public void OnSettingsClicked()
    {
        ClanDetails.AddToRootUIWithClan(clan, ClanJoinType.Unknown);
    }

    public void OnSearchClicked()
    {
        SearchClanPanel.AddToRootUI();
    }

    #endregion

    private void CollectionOnOnNewFeedItem(BaseFeedItem feedItem)
    {
        // The unread badge is recalculated only when the chat cannot currently be seen, meaning
        // the panel is closed or another tab is active.
        if (!IsOpen() || ActiveTab != SideBarTab.Chat )
        {
            UpdateRooster();

        }
    }

    protected override int GetRoosterCount(List<BaseFeedItem> items, DateTime lastOpened)
    {
        if (items == null)
        {
            return 0;
        }

        int count = 0;
        for (int i = 0; i < items.Count; i++)
        {
            BaseFeedItem item = items[i];
            // Counts items the chat tab would show that are newer than the last time it was opened
            // and count towards the badge. Example: of three chat items, two are newer than
            // lastOpened and one of those doesn't count, giving 1.
            if (SideBarChatTab.IsFeedApplicable(item) && item.Timestamp > lastOpened && item.CountsTowardsRooster())
            {
                count++;
            }
        }

        return count;
    }


    #region Contest Status Method

    void RefreshWarTabInDelay(float waitTime)
    {
        StartCoroutine(RefreshWarTabTask(waitTime));
    }

    IEnumerator RefreshWarTabTask(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // The delay may outlast clan membership, so the rebuild is skipped if the player no longer
        // has a clan.
        if (GameManager.instance.profile.GetClan() != null)
        {
            this.RefreshWarTab();
        }
    }

    public void RefreshWarTabRequest(float delay = 0)
    {
        // A delay of zero or less refreshes immediately in the same frame.
        if (delay > 0)
        {
            RefreshWarTabInDelay(delay);
        }
        else
        {
            RefreshWarTab();
        }
    }

    #endregion
    public override void OnOpenedBySlider()
    {
        base.OnOpenedBySlider();

        ActivateContent();

        // Resyncs button states for tab indices 0 to 4 after activation: the active tab's button
        // is disabled and the others enabled. Indices without a button are skipped by
        // SetTabButton's bounds check.
        for(int index = 0; index < 5; index++)
        {
            if((int)ActiveTab == index)
            {
                SetTabButton((SideBarTab)index, false);
            }
            else
            {
                SetTabButton((SideBarTab)index, true);
            }
        }
    }
}
