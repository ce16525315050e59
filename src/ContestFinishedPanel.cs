/*
 * Shows the end-of-contest result for a clan: the winning clan's name, its flag and its score in
 * contest tokens. AddToRootUI queues the panel on the root UI, stores the helper and result, and
 * fills the labels right away, so both must be non-null. Buttons either open the contest
 * leaderboard or close the panel. Closing runs the public onClose callback, which a caller can
 * assign on the returned instance, and then destroys the panel.
 */
using UnityEngine;

public class ContestFinishedPanel : GameUiPanel {
    /// <summary>
    /// Assigned by the caller after AddToRootUI returns; Close skips it when null.
    /// </summary>
    public System.Action onClose;
    public com.torvinex.panda.proto.ContestResultTO clanResultTo;
    private ContestHelper helper;

    public GameObject ContributionsButton;
    public ClanFlagSymbol ClanFlag;
    public UILabel victoryLabel;
    public UILabel contestEndedTitle;
    public LabelWithIconSymbol WarPointsSymbol;

    public static ContestFinishedPanel AddToRootUI(ContestHelper helper, com.torvinex.panda.proto.ContestResultTO to) {
        GameObject timerDialog = RootUI.QueuePanelOnRoot("UI/ContestFinished").gameObject;
        ContestFinishedPanel comp = timerDialog.GetComponent<ContestFinishedPanel>();
        comp.helper = helper;
        comp.clanResultTo = to;
        comp.populate();
        return comp;
    }

    /// <summary>
    /// Opens the contest leaderboard and leaves this panel open, unlike OnLeaderboardClicked.
    /// </summary>
    public void LeaderboardClicked() {
        LeaderboardPanel.Show(null, LeaderboardSelection.Contest);
    }

    void populate() {
        victoryLabel.text = Lang.GetString("WB_ClanVictorious", new System.Collections.Generic.Dictionary<string, string>{
            {"name", clanResultTo.clanName},
        });
        contestEndedTitle.text = helper.GetContestOverHeader();

        // The score and the localized token name are joined with a space, e.g. a score of 250
        // gives "250 " followed by the icon text.
        string contestTokensString = clanResultTo.score + " " + Lang.GetString(helper.template.contestIconTxt);
        WarPointsSymbol.Set(LabelWithIconType.WarPoints, contestTokensString);
        ClanFlag.DrawUsingSettings(clanResultTo.flag);
    }

    void OnContinueClicked() {
        Close();
    }

    public void OnLeaderboardClicked() {
        LeaderboardPanel.Show(null, LeaderboardSelection.Contest);
        Close();
    }

    /// <summary>
    /// Marks the background close request as handled by setting done; the panel itself is not
    /// destroyed here.
    /// </summary>
    public void CloseFromBackground(CloseResult close) {
        close.done = true;
    }

    void Close() {
        if (onClose != null)
            onClose();

        Destroy(gameObject);
    }


    void CreateFakeContest() {
        com.torvinex.panda.proto.ContestResultTO fakeContest = new com.torvinex.panda.proto.ContestResultTO();
        com.torvinex.panda.proto.ResourceTO resource = new com.torvinex.panda.proto.ResourceTO();
        resource.amount = 100;
        resource.resourceType = com.torvinex.panda.proto.ResourceTypeTO.CONTEST_TOKENS;
        fakeContest.clanId = "1";
        fakeContest.clanName = "FakeClan";
        fakeContest.flag = new com.torvinex.panda.proto.ClanFlagSettingTO();
        fakeContest.flag.flag = "FlagBasic01";
        fakeContest.flag.flagColor = "red";
        fakeContest.flag.flagIcon = "EmblemSword";
        fakeContest.flag.flagIconColor = "blue";
        fakeContest.score = 19999;
    }
}
