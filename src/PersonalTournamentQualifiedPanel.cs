/*
 * Congratulates the player on qualifying from one personal tournament into the next. Show queues
 * the panel and only stores the previous contest, the next contest and the end notification;
 * Populate runs later from Start, once those fields are set. It shows the rewards won, listed by
 * id in the notification, as a centered row of symbols, and fills a fixed set of labels with the
 * next contest's prizes by finishing position. The count of rewards shown decides whether closing
 * also opens the rewards history.
 */
using UnityEngine;
using System.Collections.Generic;

public class PersonalTournamentQualifiedPanel : GameUiPanel {
    private ActivePersonalContest previousContest;
    private ContestHelper nextContest;
    private com.torvinex.panda.proto.PersonalTournamentEndNotificationTO notification;
    public UILabel TitleLabel;
    public UILabel SubTitleLabel;
    public UILabel NextHeader;
    public UILabel NextDetail;
    /// <summary>
    /// Fixed slots for the next contest's prizes; the list is filled in order and surplus slots are
    /// blanked.
    /// </summary>
    public List<UILabel> NextPrizes;
    public GameObject Table;
    public UIDraggablePanel DragPanel;
    public UIGrid Grid;

    /// <summary>
    /// Number of won rewards actually displayed; Close uses it to decide whether to open the
    /// rewards history.
    /// </summary>
    private int numRewards;

    // Use this for initialization
    void Start()
    {
        Populate();
    }

    public static PersonalTournamentQualifiedPanel Show(ActivePersonalContest previousContest, com.torvinex.panda.proto.PersonalTournamentEndNotificationTO to, ContestHelper nextContest)
    {
        PersonalTournamentQualifiedPanel comp = RootUI.QueuePanelOnRoot("UI/PersonalTournamentQualPanel") as PersonalTournamentQualifiedPanel;
        comp.previousContest = previousContest;
        comp.nextContest = nextContest;
        comp.notification = to;
        return comp;
    }

    void Populate()
    {
        // Without a previous contest there is nothing to report, so the panel closes right away.
        if (previousContest != null)
        {
            if (TitleLabel)
            {
                TitleLabel.text = Lang.GetString("CONGRATULATIONS");
            }

            // notification is read here, so Show's caller must pass a non-null one whenever
            // previousContest is set.
            PopulateRewards(notification.rewardIds);
            PopulateNextContest();
        }
        else
        {
            Close();
        }
    }

    void PopulateNextContest()
    {
        // With no next contest the subtitle, header, detail and prize labels keep their prefab
        // text.
        if (nextContest != null)
        {
            UIUtils.SetLabel(SubTitleLabel, Lang.GetString("QualifiedForTournament", new System.Collections.Generic.Dictionary<string, string>{
                {"tournament", nextContest.GetContestName()},
            }));

            if (NextHeader)
            {
                NextHeader.text = nextContest.GetContestNameInCaps();
            }

            if (NextDetail)
            {
                NextDetail.text = nextContest.GetContestName();
            }

            List<com.torvinex.panda.proto.ContestRewardTemplate> visible = new List<com.torvinex.panda.proto.ContestRewardTemplate>();
            foreach (com.torvinex.panda.proto.ContestRewardTemplate template in nextContest.template.rewards)
            {
                if(ContestRewardHelper.IsVisibleReward(template))
                    visible.Add(template);
            }
            // Orders prizes by the best position they cover, so the slot for first place comes
            // first.
            visible.Sort((com.torvinex.panda.proto.ContestRewardTemplate p1, com.torvinex.panda.proto.ContestRewardTemplate p2) =>
            {
                PositionRange p1Range = ContestRewardHelper.GetPositionRange(p1);
                return p1Range.min.CompareTo(ContestRewardHelper.GetPositionRange(p2).min);
            });

            int i = 0;
            if (NextPrizes != null)
            {
                foreach (UILabel prizeLabel in NextPrizes)
                {
                    // Rewards beyond the number of prize labels are not shown.
                    if (i < visible.Count)
                    {
                        com.torvinex.panda.proto.ContestRewardTemplate reward = visible[i];
                        PositionRange posRange = ContestRewardHelper.GetPositionRange(reward);
                        // A single position uses the one-position text, e.g. range 1–1 gives pos
                        // "1"; otherwise range 2–5 gives minPos "2" and maxPos "5".
                        if (posRange.min == posRange.max)
                        {
                            prizeLabel.text = Lang.GetString("TournamentPrizeListingOnePos", new System.Collections.Generic.Dictionary<string, string>{
                                {"pos", "" + posRange.min},
                                {"prize", ContestRewardHelper.GetRewardName(reward)},
                            });
                        }
                        else
                        {
                            prizeLabel.text = Lang.GetString("TournamentPrizeListingMultiPos", new System.Collections.Generic.Dictionary<string, string>{
                                {"minPos", "" + posRange.min},
                                {"maxPos", "" + posRange.max},
                                {"prize", ContestRewardHelper.GetRewardName(reward)},
                            });
                        }
                    }
                    else
                    {
                        prizeLabel.text = string.Empty;
                    }
                    ++i;
                }
            }
        }
    }

    void PopulateRewards(List<string> rewardIds)
    {
        GameObject prefab = ResourcesCache.Load("UI/symbols/ContestRewardSymbol") as GameObject;

        List<com.torvinex.panda.proto.ContestRewardTemplate> showable = new List<com.torvinex.panda.proto.ContestRewardTemplate>();
        foreach (string rewardId in rewardIds)
        {
            com.torvinex.panda.proto.ContestRewardTemplate reward = GameManager.instance.gameConfig.FindContestRewardById(rewardId);
            // Ids not found in the game config and rewards that are not visible are dropped, and
            // they do not count toward numRewards.
            if (reward != null && ContestRewardHelper.IsVisibleReward(reward))
                showable.Add(reward);
        }

        int count = showable.Count;
        this.numRewards = count;
        for (int i = 0; i < count; ++i)
        {
            com.torvinex.panda.proto.ContestRewardTemplate template = showable[i];
            GameObject go = NGUITools.AddChild(Table, prefab);
            ContestRewardDisplaySymbol symbol = go.GetComponent<ContestRewardDisplaySymbol>();
            symbol.SetReward(template, ContestRewardDisplaySymbol.RewardState.Won);
        }

        if (Grid != null)
        {
            // Asks the grid to order its children when it repositions, then centers the row by
            // shifting it left half its width, e.g. two rewards at cellWidth 120 move it 60 units.
            Grid.sorted = true;
            Grid.Reposition();
            var localPosition = Grid.transform.localPosition;
            localPosition.x -= Grid.cellWidth * (showable.Count - 1) * .5f;
            Grid.transform.localPosition = localPosition;
        }
    }

    public void RoomClicked()
    {
        RoomLeaderboardPanel.Show(previousContest);
    }

    public void Close()
    {
        // Unity defers Destroy to the end of the frame, so the history check below still runs on
        // this object.
        Destroy(gameObject);
        if (this.numRewards > 0)
        {
            // Opens the rewards history tab only when at least one won reward was displayed.
            HistoryHUD.AddToRootUI("TabRewards");
        }
    }

    public void ContinueClicked()
    {
        Close();
    }
}
