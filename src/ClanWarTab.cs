/*
 * Shows the clan's war state in a sidebar tab and runs the static declare-war flow. Populate
 * stores the clan, subscribes to its war's status event and calls Refresh. Refresh picks an
 * IWarInfoProvider, hides every sub-panel, then shows the ones that match the war status, along
 * with stats, wins text and the declare button. The status event only sets a flag, which Update
 * turns into a Refresh or a full reload on the next frame; Update also re-checks the reload
 * condition about once a second. SetHeight lays out positions and stores the height in heightSet
 * so active content created later gets the same height.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

// Token: 0x02000565 RID: 1381
public class ClanWarTab : MonoBehaviour, ISideBarTabContents
{
    // Token: 0x06002F2B RID: 12075 RVA: 0x0002F5A3 File Offset: 0x0002D7A3
    private void Awake()
    {
    }

    // Token: 0x06002F2C RID: 12076 RVA: 0x00164418 File Offset: 0x00162618
    public void Update()
    {
        // The status event handler only sets this flag, so all rebuilding happens here in Update
        // rather than inside the event callback.
        if (this.statusChanged)
        {
            this.statusChanged = false;
            // When a contest sidebar should be used, the whole war tab is rebuilt through
            // SideBarBase, with 0.5f passed, instead of refreshing this instance in place.
            if (this.ReloadIsRequired())
            {
                SideBarBase.FindAndRefreshWarTab(base.transform, 0.5f);
            }
            else
            {
                this.Refresh();
            }
        }

        // Polls the reload condition even when no status event arrives. At 60 fps the timer passes
        // 1 after about 61 frames.
        this.reloadCheckTimer += Time.deltaTime;
        if (this.reloadCheckTimer > 1f)
        {
            // The timer is reset to 0 rather than reduced by 1, so any time past the threshold is
            // dropped.
            this.reloadCheckTimer = 0f;
            if (this.ReloadIsRequired())
            {
                SideBarBase.FindAndRefreshWarTab(base.transform, 0.5f);
            }
        }
    }

    // Token: 0x06002F2D RID: 12077 RVA: 0x001644AC File Offset: 0x001626AC
    private void OnDestroy()
    {
        // Unsubscribes so the war's event no longer holds a reference to this destroyed tab.
        this.removeWarHandler();
    }

    // Token: 0x06002F2E RID: 12078 RVA: 0x0002F5A5 File Offset: 0x0002D7A5
    public void ClanWarOnOnStatusChanged()
    {
        // Unity's bool conversion is false once the component is destroyed, so an event arriving
        // after destruction changes nothing.
        if (this)
        {
            this.statusChanged = true;
        }
    }

    // Token: 0x06002F2F RID: 12079 RVA: 0x0002F5B6 File Offset: 0x0002D7B6
    public void removeWarHandler()
    {
        // With no stored war there is no subscription to remove.
        if (this.war != null)
        {
            this.war.OnStatusChanged -= new Action(this.ClanWarOnOnStatusChanged);
        }
    }

    // Token: 0x06002F30 RID: 12080 RVA: 0x00164524 File Offset: 0x00162724
    public void Populate(Clan clan)
    {
        // The handler is removed from the previous war before the new one is stored, so repeated
        // Populate calls leave one subscription on the current war.
        this.removeWarHandler();
        this.clan = clan;
        // clan must not be null here, because its ClanWar is read directly.
        this.war = clan.ClanWar;
        if (this.war != null)
        {
            this.war.OnStatusChanged += new Action(this.ClanWarOnOnStatusChanged);
        }
        this.Refresh();
    }

    // Token: 0x06002F31 RID: 12081 RVA: 0x00164578 File Offset: 0x00162778
    private void Refresh()
    {
        // The provider is built from the war stored before the re-read below, while the panels use
        // the clan's current war.
        IWarInfoProvider warInfoProvider = WarInfoProvider.CreateWarInfoProvider(this.war);
        this.war = null;
        if (this.clan != null)
        {
            // Because war is only read from a non-null clan, a non-null war below always comes
            // with a non-null clan.
            this.war = this.clan.ClanWar;
        }

        // All optional panels are hidden first. Only those turned on below for the current status
        // end up visible, and a status not matched below shows none of the three main panels.
        UIUtils.SetActiveIfExists(this.noWarPanel, false);
        UIUtils.SetActiveIfExists(this.activeWarContent, false);
        UIUtils.SetActiveIfExists(this.waitingPanel, false);
        UIUtils.SetActiveIfExists(this.noWarPicture, false);
        UIUtils.SetActiveIfExists(this.LoWGrid, false);
        if (this.war != null)
        {
        	if (this.clan != null)
        	{
        		// This runs on every refresh that has a clan and a war, whatever the status.
        		this.clan.NudgeServerToFinishWarOrContestIfRequired();
        	}
        	
            if (this.war.Status == ClanWarStatusTO.CLAN_WAR_IN_PROGRESS)
            {
                // The active content is created from a prefab on the first in-progress refresh. It
                // must exist before the next two lines, which use it directly.
                this.EnsureActiveWarContentPopulated(warInfoProvider);
                UIUtils.SetActiveIfExists(this.activeWarContent, true);
                this.activeWarContent.Populate(this.clan);
            }
            else if (this.war.Status == ClanWarStatusTO.CLAN_WAR_NO_WAR || this.war.Status == ClanWarStatusTO.CLAR_WAR_JUST_ENDED)
            {
                // CLAR_WAR_JUST_ENDED is handled the same as CLAN_WAR_NO_WAR: the no-war picture
                // plus the no-war panel, filled with the provider's texts and reward.
                this.DrawNoWarPicture(warInfoProvider);
                UIUtils.SetActiveIfExists(this.noWarPanel, true);
                this.noWarPanel.Populate(this.war, this.clan);
            }
            else if (this.war.Status == ClanWarStatusTO.CLAN_WAR_ENROLLED)
            {
                // An enrolled clan sees the no-war picture and the waiting panel instead of the
                // no-war panel.
                this.DrawNoWarPicture(warInfoProvider);
                UIUtils.SetActiveIfExists(this.waitingPanel, true);
                this.waitingPanel.Populate(this.war);
            }

            // Stats appear only outside an active war, and only once the clan has fought at least
            // one war.
            bool showStats = (this.war.Status == ClanWarStatusTO.CLAR_WAR_JUST_ENDED || this.war.Status == ClanWarStatusTO.CLAN_WAR_NO_WAR || this.war.Status == ClanWarStatusTO.CLAN_WAR_ENROLLED) && this.clan.WarsFought > 0;
            UIUtils.SetActiveIfExists(this.WarStatsHolder, showStats);
            // Territory info is shown only when config's not-in-war type is territory war and the
            // clan is in one of the two statuses that allow declaring.
            bool showTerritoryInfo = GameManager.instance.gameConfig.CheckActiveWarTypeWhenNotInWar() == DeclareTypeTO.DECLARE_TERRITORY_WAR && (this.war.Status == ClanWarStatusTO.CLAR_WAR_JUST_ENDED || this.war.Status == ClanWarStatusTO.CLAN_WAR_NO_WAR);
            UIUtils.SetActiveIfExists(this.TerritoryWarInfoHolder, showTerritoryInfo);

            // Among the providers in this document, only LegendsOfWarInfoProvider can return true,
            // and only while its tournament is active.
            UIUtils.SetActiveIfExists(this.LoWGrid, warInfoProvider.ShouldShowRankingButton());

            // The total line is always present; streak, conquest total and conquest streak lines
            // are added only when positive. Example: WarStreak 0, ConquestWarsWon 2,
            // ConquestWarStreak 1 gives three lines: total, conquest total, conquest streak.
            string winsText = Clan.GetWarWinTotalString(clan.WarsWon, clan.WarsFought);
            if (this.clan.WarStreak > 0) {
                winsText = winsText + "\n" + Clan.GetWarStreakString(this.clan.WarStreak, this.clan.WarBestStreak);
            }
            if (this.clan.ConquestWarsWon > 0)
            {
                winsText = winsText + "\n" + Clan.GetConquestWarWinTotalString(this.clan.ConquestWarsWon, this.clan.ConquestWarsFought);
            }
            if (this.clan.ConquestWarStreak > 0)
            {
                winsText = winsText+ "\n" + Clan.GetConquestWarStreakString(this.clan.ConquestWarStreak, this.clan.ConquestWarBestStreak);
            }
            // The label is optional; when it is missing or destroyed, the text is built but not
            // shown.
            if (this.WarWinsLabel)
            	this.WarWinsLabel.text = winsText;
        }
        else
        {
            // With no war, the no-war panel is shown but not populated, and the picture is shown
            // without DrawNoWarPicture, so its image path is left as it was.
            UIUtils.SetActiveIfExists(this.noWarPicture, true);
            UIUtils.SetActiveIfExists(this.noWarPanel, true);
            UIUtils.SetActiveIfExists(this.WarStatsHolder, false);
            UIUtils.SetActiveIfExists(this.TerritoryWarInfoHolder, false);
            UIUtils.SetActiveIfExists(this.LoWGrid, false);
        }
        // The grid is laid out again after its children were shown or hidden above.
        if (this.TopGrid != null)
        {
            this.TopGrid.Reposition();
        }

        if (this.noWarPicture != null)
        {
            // The alpha clip shader is applied again on every refresh, when the picture has that
            // component.
            UIImageWithPathSymbol pathSym = this.noWarPicture.GetComponent<UIImageWithPathSymbol>();
            if (pathSym)
                pathSym.ApplyAlphaClipShader();
        }

        // The button is visible in exactly the cases DeclareWar accepts: no war, CLAN_WAR_NO_WAR
        // or CLAR_WAR_JUST_ENDED. Its text comes from the provider even when it is hidden.
        bool showDeclareButton = this.war == null || this.war.Status == ClanWarStatusTO.CLAR_WAR_JUST_ENDED || this.war.Status == ClanWarStatusTO.CLAN_WAR_NO_WAR;
        UIUtils.SetActiveIfExists(this.DeclareWarButton, showDeclareButton);
        this.DeclareWarButton.SetText(warInfoProvider.NoWarDeclareButtonText, false);
    }

    // Token: 0x06002F32 RID: 12082 RVA: 0x001648B4 File Offset: 0x00162AB4
    private void EnsureActiveWarContentPopulated(IWarInfoProvider warInfoProvider)
    {
        // Created once only. Later refreshes reuse this instance even if a different provider
        // would name another prefab.
        if (this.activeWarContent == null)
        {
            string warPrefab = warInfoProvider.ClanTabWarActiveTabPrefab;
            // An active contest replaces the provider's prefab with its own when that path is
            // non-empty.
            ContestHelper helper = ContestHelper.GetActive(GameManager.instance.profile);
            if (helper != null)
            {
                string contestWarPrefab = helper.GetWarTabActiveStatePrefab();
                if (!string.IsNullOrEmpty(contestWarPrefab))
                {
                    warPrefab = contestWarPrefab;
                }
            }

            GameObject resource = Resources.Load(warPrefab) as GameObject;
            // The new object is parented to ActiveWarTabHolder when it is assigned, otherwise to
            // this tab's own object.
            GameObject gameObject = NGUITools.AddChild((!this.ActiveWarTabHolder) ? base.gameObject : this.ActiveWarTabHolder, resource);
            this.activeWarContent = gameObject.GetComponent<ClanWarActiveTabContent>();
            // Applies the last height from SetHeight, which only forwards to content that already
            // existed. The value is 0 if SetHeight was never called.
            this.activeWarContent.SetHeight(this.heightSet);
        }
    }

    // Token: 0x06002F33 RID: 12083 RVA: 0x001649A4 File Offset: 0x00162BA4
    private void DrawNoWarPicture(IWarInfoProvider warInfoProvider)
    {
        UIUtils.SetActiveIfExists(this.noWarPicture, true);
        // The picture is shown even when the image or provider is missing; only the path update is
        // skipped.
        if (this.noWarImage != null && warInfoProvider != null)
        {
            string path = warInfoProvider.ClanWarTabNoWarPicturePath;

            ContestHelper helper = ContestHelper.GetActive(GameManager.instance.profile);
            // A war-dependent contest with a non-empty enrolledGraphic overrides the provider's
            // picture path.
            if (helper != null && helper.IsWarDependentContest() &&
                !string.IsNullOrEmpty(helper.template.enrolledGraphic))
            {
                path = helper.template.enrolledGraphic;
            }
            this.noWarImage.SetPath(path);
        }
    }

    // Token: 0x06002F34 RID: 12084 RVA: 0x0002F5F6 File Offset: 0x0002D7F6
    private bool ReloadIsRequired()
    {
        // The result depends only on the contest sidebar check, not on the war; the war status is
        // logged, or "none" when there is no war.
        if (ContestHelper.ShouldUseContestSideBar())
        {
            Debug.Log("CheckReloadRequired " + (this.war != null ? this.war.Status.ToString() : "none"));
            return true;
        }

        return false;
    }

    // Token: 0x06002F35 RID: 12085 RVA: 0x0002F62B File Offset: 0x0002D82B
    public void TerritoryWarsInfoClicked()
    {
        GameManager.instance.Triggers.ShowPrompt("territoryWarsSlide", null);
    }

    // Token: 0x06002F36 RID: 12086 RVA: 0x0001455F File Offset: 0x0001275F
    public void DeclareWarClicked()
    {
        // Declaring is ignored while a reload is due. On success, Repopulate rebuilds the tab from
        // the profile's clan.
        if (!this.ReloadIsRequired())
        {
            ClanWarTab.DeclareWar(new System.Action(this.Repopulate));
        }
    }

    private void Repopulate()
    {
        // Uses the profile's current clan rather than the stored one, so the tab follows the
        // player's clan.
        Clan playerClan = GameManager.instance.profile.GetClan();
        Populate(playerClan);
    }

    // Token: 0x06002F37 RID: 12087 RVA: 0x00164A4C File Offset: 0x00162C4C
    public void SetHeight(int height)
    {
        // The tab is moved down by the bottom marker offset plus the height; the holder gets the
        // opposite offset so it stays put. Example: marker y -100 and height 400 give tabY -300.
        float markerY = this.bottomMarker.transform.localPosition.y;
        float tabY = -markerY - (float)height;
        base.gameObject.transform.localPosition = new Vector3(0f, tabY, 0f);
        if (this.ActiveWarTabHolder)
        {
            // The holder gets the opposite offset (-tabY), which cancels the tab's own move.
            this.ActiveWarTabHolder.transform.localPosition = new Vector3(0f, -tabY, -2f);
        }

        if (this.TopGrid != null)
        {
            Vector3 localPosition = this.TopGrid.transform.localPosition;
            // TopGrid sits at -tabY and moves 10 units lower when the territory info holder is
            // active. That holder's state comes from the last Refresh.
            localPosition.y = -tabY;
            if (UIUtils.GetActiveIfExists(this.TerritoryWarInfoHolder))
            {
                localPosition.y -= 10f;
            }

            this.TopGrid.transform.localPosition = localPosition;
            this.TopGrid.Reposition();
        }

        int heightLeft = height;
        Vector3 picturePosition = this.noWarPicture.transform.localPosition;
        // Picture y is half the height minus 532. Example: height 400 gives 200 - 532 = -332.
        picturePosition.y = (float)heightLeft * 0.5f - 532f;
        this.noWarPicture.transform.localPosition = picturePosition;
        UIPanel component = this.noWarPicture.GetComponent<UIPanel>();
        Vector4 clipRange = component.clipRange;
        // NGUI clipRange holds centre x, centre y, width and height, so the clip centre y becomes
        // -4 and the clip height becomes height + 4. Example: height 400 gives a height of 404.
        clipRange.y = -4f;
        clipRange.w = (float)(heightLeft + 4);
        component.clipRange = clipRange;
        if (this.activeWarContent != null)
        {
            // Existing content is resized now; content created later reads heightSet instead.
            this.activeWarContent.SetHeight(height);
        }

        this.heightSet = height;
    }

    /// <summary>
    /// Static, so it can run without a tab instance. It returns silently when there is no clan, no
    /// war, or a status other than CLAN_WAR_NO_WAR and CLAR_WAR_JUST_ENDED.
    /// </summary>
    public static void DeclareWar(System.Action callback)
    {
        Clan clan = GameManager.instance.profile.GetClan();
        if (clan == null || clan.ClanWar == null)
        {
            return;
        }

        ClanWarStatusTO status = clan.ClanWar.Status;
        if (status != ClanWarStatusTO.CLAR_WAR_JUST_ENDED && status != ClanWarStatusTO.CLAN_WAR_NO_WAR)
        {
            return;
        }

        // A true result here ends the flow before the role check.
        if (FeatureEnabledRequirment.CheckAndShowDialog(Features.CLAN_WAR))
        {
            return;
        }

        // Built now but run only after confirmation. It reads the static declareType, which
        // ShowConfirmDialog sets before calling back.
        System.Action doDeclare = delegate()
        {
            bool canDeclare = true;
            if (ClanWarTab.declareType == DeclareTypeTO.DECLARE_TERRITORY_WAR)
            {
                DateTime warStart;
                DateTime nextDeclareTime;
                TerritoryWarTemplate template;
                // Two cooldowns are checked in order: the next declare time from the territory war
                // template, then the profile's own wait. The first one that blocks shows its
                // dialog, and the second is then skipped.
                if (TerritoryWarHelper.GetTerritoryWarStartAndNextDeclareTime(out warStart, out nextDeclareTime, out template, 0f))
                {
                    DateTime now = ServerTime.GetInstance().GetCurrentTime();
                    if (nextDeclareTime > now)
                    {
                        Dictionary<string, string> cooldownArgs = new Dictionary<string, string>();
                        // Example: next declare time 10:30 and current server time 10:00 pass a
                        // 30-minute span to the formatter.
                        cooldownArgs.Add("time", DateUtils.CreateFriendlyTimeSpanString(nextDeclareTime - now, false));
                        BasicDialog.Show(Lang.GetString("ConquestDeclareAttemptCooldown", cooldownArgs, null, true));
                        canDeclare = false;
                    }
                }

                if (canDeclare)
                {
                    TimeSpan joinCooldown = GameManager.instance.profile.TimeUntilCanDeclareTerritoryWar();
                    if (joinCooldown > TimeSpan.Zero)
                    {
                        Dictionary<string, string> joinArgs = new Dictionary<string, string>();
                        joinArgs.Add("time", DateUtils.CreateFriendlyTimeSpanString(joinCooldown, false));
                        BasicDialog.Show(Lang.GetString("ConquestDeclareAttemptJoinCooldown", joinArgs, null, true));
                        canDeclare = false;
                    }
                }
            }

            if (canDeclare)
            {
                // The command is executed, then the popup and callback follow at once; the
                // callback runs only on this path.
                DeclareWarCommand command = new DeclareWarCommand(ClanWarTab.declareType);
                command.execute();
                Dictionary<string, string> popupArgs = new Dictionary<string, string>();
                popupArgs["clan"] = GameManager.instance.profile.GetClan().GetName();
                BasicDialog.Show(Lang.GetString("DeclareWarPopup", popupArgs, null, true), Lang.GetString("DeclareWarPopupButton", popupArgs, null, true), (BasicDialogClosedHandle)null, true);
                callback();
            }
        };

        ClanRoleTO role = GameManager.instance.profile.GetClanRole();
        // Only leaders and co-leaders reach the requirement check; every other role gets the
        // warNotLeader dialog.
        if (role == ClanRoleTO.CO_LEADER || role == ClanRoleTO.LEADER)
        {
            // When CanStartClanWar passes, the confirm dialog opens, and doDeclare runs only if
            // the player answers yes.
            RequirementNotMetDialog.TryOperation(new RequirementCheck(() => RequirementChecker.CanStartClanWar(clan)), null, null, new System.Action(delegate()
            {
                ClanWarTab.ShowConfirmDialog(new BasicDialogClosedHandle(delegate(bool yes)
                {
                    if (yes)
                    {
                        doDeclare();
                    }
                }));
            }), null);
        }
        else
        {
            BasicDialog.Show(Lang.GetString("warNotLeader", null, true));
        }
    }

    private static void ShowConfirmDialog(BasicDialogClosedHandle confirmCallback)
    {
        DeclareTypeTO activeType = GameManager.instance.gameConfig.CheckActiveWarTypeWhenNotInWar();
        // With both types available, choosing regular war confirms at once, while choosing
        // territory war goes through the conquest confirm panel first.
        if (activeType == DeclareTypeTO.DECLARE_BOTH)
        {
            DeclareChoicePanel.Show(new System.Action(delegate()
            {
                ClanWarTab.declareType = DeclareTypeTO.DECLARE_WAR;
                confirmCallback(true);
            }), new System.Action(delegate()
            {
                ClanWarTab.declareType = DeclareTypeTO.DECLARE_TERRITORY_WAR;
                ConquestConfirmPanel.Show(confirmCallback);
            }));
        }
        else if (activeType == DeclareTypeTO.DECLARE_TERRITORY_WAR)
        {
            ClanWarTab.declareType = DeclareTypeTO.DECLARE_TERRITORY_WAR;
            ConquestConfirmPanel.Show(confirmCallback);
        }
        else
        {
            // Every other config value falls back to a regular war with a basic yes/no dialog.
            // declareType stays set between calls.
            ClanWarTab.declareType = DeclareTypeTO.DECLARE_WAR;
            BasicDialog.Show(Lang.GetString("declareWarConfirm", null, true), Lang.GetString("declareWarOk", null, true), Lang.GetString("declareWarCancel", null, true), confirmCallback, true);
        }
    }

    /// <summary>
    /// Public entry for rebuilding the contents without changing the stored clan.
    /// </summary>
    public void RefreshContents()
    {
        this.Refresh();
    }

    private void LoWRankingClicked()
    {
        // The leaderboard opens only while a Legends of War tournament is active; otherwise the
        // click does nothing.
        if (ClanTournamentHelper.HasActiveLegendsOfWarTournament())
        {
            LeaderboardPanel.Show(null, LeaderboardSelection.ClanTournament);
        }
    }

    // Token: 0x040026CA RID: 9930
    public GameObject ActiveWarTabHolder;

    // Token: 0x040026CB RID: 9931
    public NoClanWarTab noWarPanel;

    // Token: 0x040026CC RID: 9932
    public WaitingForRivalsTab waitingPanel;

    // Token: 0x040026CD RID: 9933
    public GameObject noWarPicture;

    // Token: 0x040026CE RID: 9934
    public UIImageWithPathSymbol noWarImage;

    // Token: 0x040026CF RID: 9935
    public SimpleButtonSymbol DeclareWarButton;

    // Token: 0x040026D0 RID: 9936
    public GameObject WarStatsHolder;

    // Token: 0x040026D1 RID: 9937
    public UILabel WarWinsLabel;

    // Token: 0x040026D2 RID: 9938
    private Clan clan;

    // Token: 0x040026D3 RID: 9939
    private ClanWar war;

    // Token: 0x040026D4 RID: 9940
    public GameObject bottomMarker;

    // Token: 0x040026D6 RID: 9942
    public GameObject TerritoryWarInfoHolder;

    // Token: 0x040026D7 RID: 9943
    public UIGrid TopGrid;

    // Token: 0x040026D8 RID: 9944
    public UIGrid LoWGrid;

    // Token: 0x040026DA RID: 9946
    private bool statusChanged;

    // Token: 0x040026DB RID: 9947
    private float reloadCheckTimer;

    // Token: 0x040026E0 RID: 9952
    private ClanWarActiveTabContent activeWarContent;

    // Token: 0x040026E1 RID: 9953
    private int heightSet;

    // Token: 0x040026E2 RID: 9954
    private static DeclareTypeTO declareType = DeclareTypeTO.DECLARE_WAR;
}
