/*
 * Lists each clan member's war contribution in a table, highest first. Show adds the panel to the
 * root UI and fills it at once. Populate puts a leader header before the first row and a second
 * header after the configured number of leader rows. It names every child from a running index so
 * the sorted UITable keeps that order. The reward type comes from the clan war reward for the
 * clan's honour points.
 */
using System.Collections.Generic;
using UnityEngine;

public class WarContributionLeaderboardPanel : GameUiPanel
{
	public GameObject tableObject;
    bool populated = false;

    public static WarContributionLeaderboardPanel Show(Clan clan, bool shouldShowReward = true, int bonusAmount = 0)
    {
        WarContributionLeaderboardPanel panel = RootUI.AddPanelToTopOfRoot("UI/WarContributionLeaderboard") as WarContributionLeaderboardPanel;
        panel.Populate(clan, shouldShowReward, bonusAmount);
        return panel;
    }

    void Start()
    {
    }

    Clan GenerateFakeClan()
    {
        return null;
    }

    void Populate(Clan clan, bool shouldShowReward, int bonusAmountForLeader)
    {
        populated = true;
        var numLeaders = GameManager.instance.gameConfig.globalSettings.warNumLeaders;
        var reward = GameManager.instance.gameConfig.GetRewardForClanWar(clan.GetClanHonourPoints());
        // If no reward matches the clan's honour points, the header shows Premium as the reward
        // type.
        ResourceTypes rewardType = (reward != null) ? reward.type : ResourceTypes.Premium;

        var table = tableObject.GetComponent<UITable>();
        var headerItem = ResourcesCache.Load("UI/WarContributionHeader") as GameObject;
        var contributionItem = ResourcesCache.Load("UI/WarContributionItem") as GameObject;

        List<ClanMember> clanMembers = clan.GetMembers();
        // Sorts descending by contributionPoints, e.g. 50, 30, 10, so the leader rows come first.
        clanMembers.Sort(delegate(ClanMember p1, ClanMember p2) { return p2.contributionPoints.CompareTo(p1.contributionPoints); });

        var index = 0;
        int prefix = 1;
        foreach (ClanMember member in clanMembers)
        {
            GameObject item = null;
            // index counts headers as well as rows. With warNumLeaders 3, the leader header is 0,
            // members take 1 to 3, the second header is 4 and the fourth member is 5. With
            // warNumLeaders 0 no second header appears, because index is already 2 when it is
            // checked.
            if (index == 0)
            {
                item = NGUITools.AddChild(tableObject, headerItem);
                var header = item.GetComponent<WarContributionHeader>();
                if (header)
                {
                    // The leader header shows the bonus only when rewards are shown and the bonus
                    // is not zero.
                    header.Populate(true, shouldShowReward && bonusAmountForLeader != 0, bonusAmountForLeader, rewardType);
                }
                item.name = StringUtils.PrefixZeroes(index, 3);
                
                ++index;
            }
            else if (index == numLeaders + 1)
            {
                item = NGUITools.AddChild(tableObject, headerItem);
                var header = item.GetComponent<WarContributionHeader>();
                if (header)
                {
                    header.Populate(false, false, 0, rewardType);
                }
                item.name = StringUtils.PrefixZeroes(index, 3);
                
                ++index;
            }
            
            item = NGUITools.AddChild(tableObject, contributionItem);
            var contribItem = item.GetComponent<WarContributionItem>();
            if (contribItem)
            {
                // prefix counts members only, so the displayed places run 1, 2, 3 even though
                // index skips the header slots.
                contribItem.SetMember(member, prefix++);
            }
            var cellBackgroundAlternator = item.GetComponent<CellBackgroundAlternater>();
            if (cellBackgroundAlternator)
            {
                cellBackgroundAlternator.SetListIndex(index);
            }
            // Names built from index let the sorted table lay out headers and rows in the order
            // they were added.
            item.name = StringUtils.PrefixZeroes(index, 3);
            
            ++index;
        }

        table.sorted = true;
        table.Reposition();
    }

	void Close()
    {
        Destroy(this.gameObject);
    }
}
