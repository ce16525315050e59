/*
 * Lets a clan choose between a classic war and a conquest (territory war). Show loads the panel
 * prefab, stores the two callbacks and calls Populate, which fills the streak text, both options'
 * headers, prizes and buttons, and records the conquest cooldown times. Each frame, Update closes
 * the panel if the clan's war has moved into planning or preparation, and refreshes the conquest
 * description. The conquest button is enabled only after the next allowed declare time has passed;
 * until then it shows a cooldown text. Picking either option runs its callback and then destroys
 * the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random=UnityEngine.Random;

public class DeclareChoicePanel: GameUiPanel {
    public Action OnWar;
    public Action OnConquest;
    public UILabel streakLabel;

    public UILabel conquestHeader;
    public UILabel conquestDesc;
    public UILabel conquestWin;
    public CurrencyLabelSymbol conquestPrize;
    public SimpleButtonSymbol conquestButton;

    public UILabel classicHeader;
    public UILabel classicDesc;
    public UILabel classicWin;
    public CurrencyLabelSymbol classicPrize;
    public SimpleButtonSymbol classicButton;

    private DateTime startTime;
    private DateTime endTime;
    private DateTime nextDeclareTime;

	void Start() { 
	} // dummy function

    public void Update() {
        Clan clan = GameManager.instance.profile.GetClan();
        if (clan != null) {
            ClanWar curWar = clan.ClanWar;
            if (curWar != null) {
                var status = curWar.Status;
                // A war already in planning or preparation means the choice is settled elsewhere,
                // so the panel removes itself.
                if (status == com.torvinex.panda.proto.ClanWarStatusTO.PLANNING || status == com.torvinex.panda.proto.ClanWarStatusTO.PREPARATION) {
                    Close();
                }
            }
        }

        this.UpdateConquestDescText();
    }

    public void WarClick() {
        if (OnWar != null) {
            OnWar();
        }
        Close();
    }

    public void ConquestClick() {
        if (OnConquest != null) {
            OnConquest();
        }
        Close();
    }

    /// <summary>
    /// Clears the callbacks before destroying the panel so a second click in the same frame cannot
    /// run them again.
    /// </summary>
    private void Close() {
        OnWar = null;
        OnConquest = null;
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// If Populate never got a declare time from TerritoryWarHelper, nextDeclareTime stays at its
    /// default minimum, so conquest counts as available.
    /// </summary>
    private bool canDeclareConquest() {
        return nextDeclareTime < ServerTime.GetInstance().GetCurrentTime();
    }



	/// <summary>
	/// Builds the "time" and "totalTime" values for the cooldown text. For example, with a start of
	/// 10:00, an end of 14:00 and a server time of 12:30, "time" spans 1.5 hours and "totalTime"
	/// spans 4 hours. Once the end has passed, "time" stays empty.
	/// </summary>
	private Dictionary<string, string> GetAdditions(DateTime startTime, DateTime endTime) {
        string timeLeftString = string.Empty;
		DateTime serverTime = ServerTime.GetInstance().GetCurrentTime();
        if  (endTime >= serverTime) {
            timeLeftString= DateUtils.CreateFriendlyTimeSpanString(endTime - serverTime, false);
        }
		
        string totalTimeString = string.Empty;
		totalTimeString = DateUtils.CreateFriendlyTimeSpanString(endTime - startTime, false);

		Dictionary<string, string> parms = new Dictionary<string, string>();
		parms.Add("time", timeLeftString);
		parms.Add("totalTime", totalTimeString);
		return parms;
	}

    /// <summary>
    /// Runs on Populate and on every frame, so the button unlocks as soon as the cooldown ends,
    /// without reopening the panel.
    /// </summary>
    private void UpdateConquestDescText() {
        if (this.canDeclareConquest()) {
            TerritoryWarInfoProvider twInfoProvider = new TerritoryWarInfoProvider(null);
            this.conquestDesc.text = twInfoProvider.NoWarDescriptionText;
            this.conquestButton.SetEnabled(true);
        }
        else {
            Dictionary<string, string> additions = this.GetAdditions(this.startTime, this.endTime);
            this.conquestDesc.text = Lang.GetString("TwCooldownDescShort", additions);
            this.conquestButton.SetEnabled(false);
        }
    }

    public void Populate() {
        string streakText = string.Empty;
        Clan clan = GameManager.instance.profile.GetClan();
        if (clan != null) {
            streakText += Clan.GetWarWinTotalString(clan.WarsWon, clan.WarsFought);
            if (clan.WarStreak > 0) {
                streakText += " - " + Clan.GetWarStreakString(clan.WarStreak, clan.WarBestStreak);
            }
        }
        this.streakLabel.text = streakText;

        DateTime startTime, nextDeclareTime;
        com.torvinex.panda.proto.TerritoryWarTemplate template;
        // startTime and endTime are stored only while the next declare time is still ahead.
        // Otherwise they keep their earlier values, which the cooldown text does not use because
        // conquest is then available.
        if (TerritoryWarHelper.GetTerritoryWarStartAndNextDeclareTime(out startTime, out nextDeclareTime, out template, 0.01f)) {
            this.nextDeclareTime = nextDeclareTime;
            if (this.nextDeclareTime > ServerTime.GetInstance().GetCurrentTime()) {
                this.startTime = startTime;
                this.endTime = this.nextDeclareTime;
            }
		}

        ClanWarInfoProvider classInfoProvider = new ClanWarInfoProvider(null);
        this.classicHeader.text = classInfoProvider.NoWarHeaderText;
        this.classicDesc.text = classInfoProvider.NoWarDescriptionText;
        this.classicWin.text = classInfoProvider.NoWarWinText;
        this.classicPrize.SetCost(new Cost(classInfoProvider.GetNoWarWinRewardForClan(clan), classInfoProvider.GetResourceType(clan)));
        this.classicButton.SetText(classInfoProvider.NoWarDeclareButtonText);

        TerritoryWarInfoProvider territoryInfoProvider = new TerritoryWarInfoProvider(null);
        this.conquestHeader.text = territoryInfoProvider.NoWarHeaderText;
        this.conquestWin.text = territoryInfoProvider.NoWarWinText;
        this.conquestPrize.SetCost(new Cost(territoryInfoProvider.GetNoWarWinRewardForClan(clan), territoryInfoProvider.GetResourceType(clan)));
        this.conquestButton.SetText(territoryInfoProvider.NoWarDeclareButtonText);

        this.UpdateConquestDescText();
    }

    public static void Show(Action war, Action conquest) {
        string panelString = "UI/DeclareWarOrConquest";
        GameUiPanel panel = RootUI.AddPanelToTopOfRoot(panelString);
        if (panel != null) {
            DeclareChoicePanel choice = panel.GetComponent<DeclareChoicePanel>();
            if (choice != null) {
                choice.OnWar = war;
                choice.OnConquest = conquest;
                choice.Populate();
            }
        }
    }

    public void OnConquestInfoClicked() {
        GameManager.instance.Triggers.ShowPrompt("territoryWarsSlide");
    }
}
