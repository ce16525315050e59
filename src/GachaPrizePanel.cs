/*
 * Shows a reward won from a gacha. Both AddToRootUI overloads spawn the panel, store the gacha and
 * reward, load the reward symbol prefab and call Populate. Populate adds a single reward symbol to
 * the grid and fills the "you have won" line from its label. The video overload first builds a
 * GachaTemplate from the video gacha's group id and text keys, so the rest of the panel, including
 * RankingClicked, works on one type.
 */
using com.torvinex.panda.proto;
using System.Collections.Generic;
using UnityEngine;

//The panel that pops up when you win something from a GACHA
public class GachaPrizePanel : GameUiPanel
{
    GachaTemplate gacha = null;
    GachaRewardTemplate reward = null;

    public UILabel TitleLabel;
    public UILabel SubTitleRankLabel;
    public UILabel SubTitlePrizesLabel;
    public UIGrid RewardGrid;
    public GameObject RewardPrefab;

    /// <summary>
    /// Placed with AddPanelToTopOfRoot and the VideoGachaWonPanel prefab, where the other overload
    /// uses QueuePanelOnRoot and GachaWonPanel; returns null if the prefab lacks this component.
    /// </summary>
    public static GachaPrizePanel AddToRootUI(VideoGachaTemplate videoGacha, GachaRewardTemplate reward)
    {
        GameObject panelGo = RootUI.AddPanelToTopOfRoot("UI/VideoGachaWonPanel").gameObject;
        GachaPrizePanel howToPlayPanel = panelGo.GetComponent<GachaPrizePanel>();
        if (howToPlayPanel != null)
        {
            //Populate a fake GachaTemplate from the gacha/contest template
            GachaTemplate gacha = new GachaTemplate();
            gacha.id = videoGacha.gachaRewardGroupId;
            gacha.nameKey = videoGacha.nameKey;
            gacha.descKey = videoGacha.descKey;

            howToPlayPanel.gacha = gacha;
            howToPlayPanel.reward = reward;

            // Overrides any inspector RewardPrefab, and must be set before Populate because
            // AddReward instantiates it.
            howToPlayPanel.RewardPrefab = Resources.Load("UI/Symbols/AllianceTournamentRewardSymbol") as GameObject;
            howToPlayPanel.Populate();
        }
        return howToPlayPanel;
    }

    public static GachaPrizePanel AddToRootUI(GachaTemplate gacha, GachaRewardTemplate reward)
    {
        GameObject panelGo = RootUI.QueuePanelOnRoot("UI/GachaWonPanel").gameObject;
        GachaPrizePanel howToPlayPanel = panelGo.GetComponent<GachaPrizePanel>();
        if (howToPlayPanel != null)
        {
            howToPlayPanel.gacha = gacha;
            howToPlayPanel.reward = reward;

            howToPlayPanel.RewardPrefab = Resources.Load("UI/Symbols/AllianceTournamentRewardSymbol") as GameObject;
            howToPlayPanel.Populate();
        }
        return howToPlayPanel;

    }

    /// <summary>
    /// Adds nothing unless both gacha and reward are set.
    /// </summary>
    private void Populate()
    {
        if (gacha != null && reward != null)
        {
            AddReward(reward);
        }
    }

    private void SetPrize(string prizeName)
    {
        if (SubTitlePrizesLabel != null)
        {
            SubTitlePrizesLabel.text = Lang.GetString("Text_Gacha_Youhavewon",
                new Dictionary<string, string> { { "prizename", prizeName } });
        }
    }

    private void RankingClicked()
    {
        if (gacha != null)
        {
            GachaBuildingInfoPanel.Create(gacha);
        }
    }

    private void ContinueClicked()
    {
        Close();
    }

    private void Close()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Copies the reward's fields into a ContestRewardTemplate, because
    /// ContestRewardDisplaySymbol.SetReward takes that type. If the spawned child lacks that symbol
    /// it is destroyed and false is returned.
    /// </summary>
    private bool AddReward(GachaRewardTemplate reward)
    {
        bool added = false;
        if (RewardGrid != null)
        {
            GameObject rewardGO = NGUITools.AddChild(RewardGrid.gameObject, RewardPrefab);
            if (rewardGO != null)
            {
                ContestRewardTemplate contestReward = new ContestRewardTemplate();
                contestReward.id = reward.id;
                contestReward.rewardDescKey = reward.rewardDescKey;
                contestReward.rewardImage = reward.rewardImage;
                contestReward.rewardNameKey = reward.rewardNameKey;
                contestReward.rewardObject = reward.rewardObject;
                contestReward.rewardType = reward.rewardType;
                contestReward.rewardQuantity = reward.rewardQuantity;
                contestReward.rewardTimeDays = reward.rewardTimeDays;
                ContestRewardDisplaySymbol rewardFrame = rewardGO.GetComponent<ContestRewardDisplaySymbol>();
                if (rewardFrame != null)
                {
                    rewardFrame.SetReward(contestReward, ContestRewardDisplaySymbol.RewardState.Won);
                    // Uses the symbol's bottom label after SetReward, so the subtitle names the
                    // prize exactly as the symbol shows it.
                    SetPrize(rewardFrame.bottomLabel.text);
                    RewardGrid.Reposition();
                    added = true;
                }
                else
                {
                    Destroy(rewardGO);
                }
            }
        }
        return added;
    }
}
