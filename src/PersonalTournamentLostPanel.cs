/*
 * Tells the player they were knocked out of a personal tournament, with the helper's lose text, a
 * countdown to the contest's end and the tournament's leaderboard image. Show queues the panel on
 * the root UI, stores the contest and fills it at once, so the contest and its helper must be
 * non-null. Buttons can open the contest or room leaderboards; closing only destroys the panel.
 */
using UnityEngine;

public class PersonalTournamentLostPanel : GameUiPanel {
    private ActivePersonalContest contest;
    public UILabel headerLabel;
    public UILabel subHeaderLabel;
    public UIImageWithPathSymbol imageSymbol;
    public UILabel countdownLabel;

    public static PersonalTournamentLostPanel Show(ActivePersonalContest contest, com.torvinex.panda.proto.PersonalTournamentEndNotificationTO to) {
        PersonalTournamentLostPanel comp = RootUI.QueuePanelOnRoot("UI/PersonalTournamentLostPanel") as PersonalTournamentLostPanel;
        comp.contest = contest;
        comp.populate();
        return comp;
    }

    private void populate()
    {
        headerLabel.text = Lang.GetString("TournamentLostHeader");
        subHeaderLabel.text = contest.helper.GetLoseText();

        // An empty time string clears the countdown label instead of showing the template with a
        // blank time.
        string timeString = contest.helper.GetFriendlyTimeStringUntilContestEnds();
        if(!string.IsNullOrEmpty(timeString))
            UIUtils.SetLabel(countdownLabel, Lang.GetString("WarReturnTime", new System.Collections.Generic.Dictionary<string, string>{
                {"time", timeString},
            }));
        else
            UIUtils.SetLabel(countdownLabel, string.Empty);

        imageSymbol.SetPath(contest.helper.template.leaderboardGraphic);
    }

    public void ContinueClicked() {
        Close();
    }

    /// <summary>
    /// Opens the contest leaderboard and closes this panel in the same click.
    /// </summary>
    public void StatsClicked()
    {
        LeaderboardPanel.Show(null, LeaderboardSelection.Contest);
        Close();
    }

    /// <summary>
    /// Marks the background close request as handled by setting done; the panel stays open.
    /// </summary>
    public void CloseFromBackground(CloseResult close) {
        close.done = true;
    }

    void Close() {
        Destroy(gameObject);
    }

    public void RoomClicked()
    {
        RoomLeaderboardPanel.Show(contest);
    }
}
