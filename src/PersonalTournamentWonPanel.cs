/*
 * Shows the rewards won when a personal tournament ends. Show queues the panel on the root UI and
 * hands it the contest and the end notification; Start later calls Populate, so both fields are
 * set before it runs. Populate fills the titles and builds one reward symbol per visible reward,
 * or closes the panel at once when there is no contest. Closing also opens the rewards history tab
 * when any reward was shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class PersonalTournamentWonPanel : GameUiPanel {

	private ActivePersonalContest contest;
    private PersonalTournamentEndNotificationTO notification;

	public UILabel TitleLabel;
	public UILabel SubTitleLabel;
	public GameObject Table;
    public UIDraggablePanel DragPanel;
    public UIGrid Grid;
    private int numRewards = 0;

    void Start() {
		Populate();
	}

    public static PersonalTournamentWonPanel Show(ActivePersonalContest contest, PersonalTournamentEndNotificationTO to) {
        PersonalTournamentWonPanel panel = RootUI.QueuePanelOnRoot("UI/PersonalTournamentWonPanel") as PersonalTournamentWonPanel;
        panel.contest = contest;
        panel.notification = to;
        return panel;
    }

    private void Populate() {
		if (contest != null) {
            if (this.TitleLabel) {
                this.TitleLabel.text = Lang.GetString("CONGRATULATIONS");
            }
            if (this.SubTitleLabel) {
                this.SubTitleLabel.text = contest.helper.GetContestOverHeader();
            }
            
            PopulateRewards(notification.rewardIds);
        }
		else {
			Close();
		}
	}

    /// <summary>
    /// Ids that have no template in the game config, or whose reward is not visible, are dropped.
    /// numRewards counts only the rewards that remain.
    /// </summary>
    private void PopulateRewards(List<string> rewardIds) {
        GameObject rewardPrefab = ResourcesCache.Load( "UI/symbols/ContestRewardSymbol" ) as GameObject;
        List<ContestRewardTemplate> rewards = new List<ContestRewardTemplate>();
        foreach (string rewardId in rewardIds) {
            ContestRewardTemplate reward = GameManager.instance.gameConfig.FindContestRewardById(rewardId);
            if (reward != null  && ContestRewardHelper.IsVisibleReward(reward)) {
                rewards.Add(reward);
            }
        }

        int rewardCount = rewards.Count;
        numRewards = rewardCount;
        for (int i = 0; i < rewardCount; ++i) {
            ContestRewardTemplate reward = rewards[i];
            GameObject obj = NGUITools.AddChild(this.Table, rewardPrefab);
            ContestRewardDisplaySymbol symbol = obj.GetComponent<ContestRewardDisplaySymbol>();
            symbol.SetReward(reward, ContestRewardDisplaySymbol.RewardState.Won);
        }
        if (Grid != null) {
            Grid.sorted = true;
            Grid.Reposition();
            Vector3 gridPos = Grid.transform.localPosition;
            // Shifts the grid left by half its width so the row is centred. For example, 3 rewards
            // with a cellWidth of 100 move it 100 units left.
            gridPos.x -= Grid.cellWidth * (rewards.Count - 1) * 0.5f;
            Grid.transform.localPosition = gridPos;
        }
        
    }

    public void RoomClicked() {
		RoomLeaderboardPanel.Show(contest);
	}

    /// <summary>
    /// Destroy takes effect at the end of the frame, so the history tab is still added after it.
    /// </summary>
    public void Close() {
        UnityEngine.Object.Destroy(gameObject);
        if (numRewards > 0) {
            HistoryHUD.AddToRootUI("TabRewards");
        }
    }

    public void ContinueClicked() {
        Close();
    }
}
