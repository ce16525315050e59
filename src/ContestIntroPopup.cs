/*
 * Invites the player to enroll in a contest, showing its welcome texts and the rewards that can be
 * won. Show creates the popup, stores the close callback and calls Setup, which closes at once if
 * no contest is given. Update keeps checking server time and closes the popup once registration
 * has ended. Enrolling goes through the active contest's helper, and both the success and the
 * second callback end in Close.
 */
using UnityEngine;
using System.Collections.Generic;

public class ContestIntroPopup : MonoBehaviour {
    ContestHelper contestHelper;
    public UILabel TitleLabel;
    public UILabel SubTitleLabel;
    public GameObject Table;
	public UIDraggablePanel DragPanel;
	public UIGrid Grid;

    public GameObject viewMyRoomButton;
    public GameObject enrollNowButton;

    /// <summary>
    /// Set by Show before Setup runs, so a Close triggered inside Setup still fires it.
    /// </summary>
    System.Action OnClose;

    void Setup(ContestHelper contest)
    {
        contestHelper = contest;
        if (contestHelper != null)
        {

            if (TitleLabel)
            {
                // Labels keep their prefab text when the localized string comes back empty.
                string titleText = Lang.GetString(contestHelper.template.welcomeTitle);
                if (!string.IsNullOrEmpty(titleText))
                    TitleLabel.text = titleText;
            }
            if (SubTitleLabel)
            {
                string subTitleText = Lang.GetString(contestHelper.template.welcomeSubtitle);
                if (!string.IsNullOrEmpty(subTitleText))
                    SubTitleLabel.text = subTitleText;
            }

            PopulateRewards();
        }
        else
        {
            // With no contest the popup closes immediately; Update then has nothing to compare and
            // does no more.
            Close();
        }
	}

	void Update() {
		System.DateTime now = ServerTime.GetInstance().GetCurrentTime();
		// Once server time passes the registration end, the invitation is no longer valid and the
		// popup closes itself.
		if(contestHelper != null && now > contestHelper.GetRegistrationEndTime()) {
			Close();
		}
	}

    void PopulateRewards() {
        GameObject prefab = ResourcesCache.Load("UI/symbols/ContestRewardSymbol") as GameObject;

        List<com.torvinex.panda.proto.ContestRewardTemplate> showable = new List<com.torvinex.panda.proto.ContestRewardTemplate>();
        // rewardsToShow is a comma-separated list of reward ids; ids the game config cannot find
        // are skipped.
        if (!string.IsNullOrEmpty(contestHelper.template.rewardsToShow))
        {
            string[] rawIds = StringUtils.SplitByComma(contestHelper.template.rewardsToShow);
            foreach (string rawId in rawIds)
            {
                com.torvinex.panda.proto.ContestRewardTemplate reward = GameManager.instance.gameConfig.FindContestRewardById(rawId);
                if (reward != null)
                    showable.Add(reward);
            }
        }

        // If no listed id resolved, fall back to every template reward that is not a contest
        // unlock, ordered by the helper's sortRewards.
        if (showable.Count == 0)
        {
            foreach (com.torvinex.panda.proto.ContestRewardTemplate reward in contestHelper.template.rewards)
            {
                if (!ContestRewardHelper.IsContestUnlock(reward))
                    showable.Add(reward);
            }

            contestHelper.sortRewards(showable);
        }

        foreach (com.torvinex.panda.proto.ContestRewardTemplate reward in showable)
        {
            GameObject go = NGUITools.AddChild(Table, prefab);
            ContestRewardDisplaySymbol symbol = go.GetComponent<ContestRewardDisplaySymbol>();
            symbol.SetReward(reward, ContestRewardDisplaySymbol.RewardState.CanWin);
        }

		if(Grid != null) {
			Grid.Reposition();
			var localPosition = Grid.transform.localPosition;
			// Shifts the grid left by half its width to center it, e.g. three rewards with a
			// cellWidth of 100 move it 100 units left.
			localPosition.x -= Grid.cellWidth * (showable.Count - 1) * .5f;
			Grid.transform.localPosition = localPosition;
		}
    }

	public void Close() {
		// Unity's bool check is false once the object has been destroyed, so a late call does not
		// run the callback or Destroy a second time.
		if(this) {
	        if (OnClose != null)
	            OnClose();

	        Destroy(gameObject);
	    }
    }

    public static ContestIntroPopup Show(ContestHelper contest, System.Action onClose = null)
    {
        GameUiPanel ui = RootUI.AddPanelToTopOfRoot("UI/PersonalContestIntroDialog");
        ContestIntroPopup comp = ui.GetComponent<ContestIntroPopup>();
        comp.OnClose = onClose;
        comp.Setup(contest);
        return comp;
    }

    public void ContinueClicked() {
        // Passes OnEnroll and Close as the two callbacks of the enroll request; timers are
        // refreshed right away and again in OnEnroll.
        ContestHelper.GetActive(GameManager.instance.profile).Enroll(OnEnroll, Close);
        WorldView.current.RefreshContestTimers();
    }

    void OnEnroll(ActiveContest obj) {
		WorldView.current.RefreshContestTimers();
        Close();
    }

    /// <summary>
    /// Opens the war contribution leaderboard only when the player belongs to a clan.
    /// </summary>
    public void StatsClicked() {
		Clan clan = GameManager.instance.profile.GetClan();
		if(clan != null) {
	        WarContributionLeaderboardPanel.Show(clan, false, 0);
		}
    }
}
