/*
 * Presents the results of a finished alliance contest: a title with the contest name, a subtitle
 * that depends on how many rewards were earned, and every reward marked as won or lost. Show
 * creates the popup on top of the root UI and calls Set, which closes straight away when the
 * contest or its helper is missing. Rewards are compared against the contest's maximum points.
 * Closing runs the optional callback and destroys the popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class ContestOverPopup : MonoBehaviour {
    public UILabel TitleLabel;
    public UILabel SubTitleLabel;
    public GameObject Table;
	public UIDraggablePanel DragPanel;
	public UIGrid Grid;

    System.Action OnClose;

	void Start () {
	}

    void Set(ActiveAllianceContest contest, System.Action onClose = null)
    {
        // Stored first so that the Close in the missing-contest branch still runs the callback.
        OnClose = onClose;

		if(contest != null && contest.helper != null) {
            ContestHelper helper = contest.helper;

            if (TitleLabel)
            {
                string contestName = helper.GetContestNameInCaps();
                TitleLabel.text = Lang.GetString("ContestOverHeader", new System.Collections.Generic.Dictionary<string, string>{
                    {"namecaps", contestName},
                });
            }
			if(SubTitleLabel) {
                // Selects one of three strings by count: 0 uses the none text, 1 the single text,
                // and any other count fills "num", e.g. 3 gives the plural text with "3".
                int numRewardsEarned = helper.GetNumRewardsEarnedForPoints(contest.GetMaxPoints());
                if (numRewardsEarned == 0)
                {
                    SubTitleLabel.text = Lang.GetString("ContestOverSubtitleNone");
                }
                else if (numRewardsEarned == 1)
                {
                    SubTitleLabel.text = Lang.GetString("ContestOverSubtitleSingle");
                }
                else
                {
                    SubTitleLabel.text = Lang.GetString("ContestOverSubtitle", new System.Collections.Generic.Dictionary<string, string>{
                        {"num", "" + numRewardsEarned},
                    });
                }
			}

			PopulateRewards(helper, contest.GetMaxPoints());
		} else {
			Close ();
		}
	}

	/// <summary>
	/// Sorts the template's reward list itself by pointsThreshold ascending, then adds one symbol
	/// per reward in that order.
	/// </summary>
	void PopulateRewards(ContestHelper helper, int clanPoints) {
		GameObject prefab = ResourcesCache.Load("UI/symbols/ContestRewardSymbol") as GameObject;

        List<com.torvinex.panda.proto.ContestRewardTemplate> rewards = helper.template.rewards;
        
        int count = rewards.Count;

        rewards.Sort((com.torvinex.panda.proto.ContestRewardTemplate p1, com.torvinex.panda.proto.ContestRewardTemplate p2) => {
            return p1.pointsThreshold.CompareTo(p2.pointsThreshold);
        });

		for(int i = 0; i < count; ++i) {
            com.torvinex.panda.proto.ContestRewardTemplate rewardTemplate = rewards[i];
            GameObject go = NGUITools.AddChild(Table, prefab);
            ContestRewardDisplaySymbol symbol = go.GetComponent<ContestRewardDisplaySymbol>();
            // A reward counts as won when the points reach its threshold, e.g. 500 points against
            // thresholds 200, 500 and 800 gives Won, Won, Lost.
            ContestRewardDisplaySymbol.RewardState state = clanPoints >= rewardTemplate.pointsThreshold ? ContestRewardDisplaySymbol.RewardState.Won : ContestRewardDisplaySymbol.RewardState.Lost;
            symbol.showTopLabel = state == ContestRewardDisplaySymbol.RewardState.Won;
            symbol.SetReward(rewardTemplate, state);
		}

		if(Grid != null) {
			Grid.Reposition();
			var localPosition = Grid.transform.localPosition;
            // Half the grid width, used to center the row, e.g. four rewards at cellWidth 80 give
            // an offset of 120.
            float offset = Grid.cellWidth * (rewards.Count - 1) * .5f;
            Debug.Log("Stupid ngui" + offset);
            localPosition.x -= offset;
			Grid.transform.localPosition = localPosition;
		}
	}

    public void Close()
    {
        if (OnClose != null)
            OnClose();

        Destroy(gameObject);
    }

    public static ContestOverPopup Show(ActiveAllianceContest contest, System.Action onClose = null)
    {
        GameUiPanel ui = RootUI.AddPanelToTopOfRoot("UI/ContestOverDialog");
        ContestOverPopup comp = ui.GetComponent<ContestOverPopup>();
        comp.Set(contest, onClose);
        return comp;
    }

    public void ContinueClicked() {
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
