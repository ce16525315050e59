/*
 * Shows the rewards a gacha template can give. Create adds the gacha info panel to the top of the
 * UI root without blur, stores the template, loads the reward symbol prefab and calls Populate.
 * Populate fetches the template's rewards, sorts them and adds a display symbol for each one. It
 * then sets the title and description, using the number of symbols added, and centres the grid.
 * The continue button closes the panel.
 */
using UnityEngine;
using System; 
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class GachaBuildingInfoPanel : GameUiPanel
{
    public UILabel TitleLabel;

    public UILabel DetailsLabel;

    public DialogPaneSymbol Dialog;

    public UIGrid Grid;

    public GameObject RewardPrefab;

    public SimpleButtonSymbol ContinueButton;

    public GachaTemplate gacha;

    public void SetEntity(TileEntity entity)
    {

    }

    public static GachaBuildingInfoPanel Create(GachaTemplate gachaTemplate)
    {
        var panel = CreateUsingTemplate(gachaTemplate, false);
        return panel;
    }

    private static GachaBuildingInfoPanel CreateUsingTemplate(GachaTemplate gachaTemplate, bool useBlur)
    {
        string uiPath = "UI/BuildingInfoGacha";
        var panel = RootUI.AddPanelToTopOfRoot(uiPath, new PanelOptions(useBlur));
        var generalInfo = panel.GetComponent<GachaBuildingInfoPanel>();
        if (generalInfo != null)
        {
            generalInfo.gacha = gachaTemplate;
            // RewardPrefab has to be assigned before Populate, because AddReward instantiates it
            // for every reward.
            generalInfo.RewardPrefab = Resources.Load("UI/Symbols/AllianceTournamentRewardSymbol") as GameObject;

            // Load the rewards
            generalInfo.Populate();
        }

        return generalInfo;
    }

    public void Close()
    {
        if (this)
        {
            UIUtils.Destroy(gameObject);
        }
    }

    public void ContinueClicked()
    {
        Close();
    }

    
    public void Populate()
    {
        if(gacha != null)
        {
            // Rewards are looked up by the gacha template's id.
            List<GachaRewardTemplate> rewards = GameManager.instance.gameConfig.GetVideoGachaRewards(gacha.id);
            // Sort rewards to display in probability order
            rewards.Sort(SortRewards);
           
            // Counts only the rewards whose symbol was set up; the count drives the description
            // text and the grid centring.
            int rewardCount = 0;
            foreach( var reward in rewards)
            {
                if( AddReward(reward) ) 
                {
                    ++rewardCount;
                }
            }

             // Update gacha description text and title
            if(TitleLabel != null)
            {
                TitleLabel.text = Lang.GetString(gacha.nameKey);
            }

            if(DetailsLabel != null)
            {
                // Fills the "prizecount" placeholder in the localized description.
                var posStrings = new Dictionary<string, string>() { { "prizecount", rewardCount.ToString() } };
                DetailsLabel.text = Lang.GetString(gacha.descKey, posStrings);
            }

            if(Grid != null)
            {
                Grid.Reposition();
                var localPos = Grid.transform.localPosition;
                // Moves the grid left by half the span between its first and last cells. For
                // example, with a cell width of 100 and 5 rewards it moves 200 left; with 1 reward
                // it does not move.
                localPos.x -= (Grid.cellWidth * (rewardCount-1) * 0.5f);
                Grid.transform.localPosition = localPos;
            }
        }
    }

    int SortRewards(GachaRewardTemplate a, GachaRewardTemplate b)
    {
        // Ascending by probabilityPoints, so 10, 50, 5 sorts to 5, 10, 50.
        return a.probabilityPoints.CompareTo(b.probabilityPoints);
    }

    private bool AddReward(GachaRewardTemplate reward)
    {
        bool addedReward = false;
        if(Grid != null)
        {
            var AwardsPrincipleDisplay = NGUITools.AddChild(Grid.gameObject, RewardPrefab);
            if(AwardsPrincipleDisplay != null)
            {
                // Convert data type
                var reward_converted = new ContestRewardTemplate();
                // The display symbol takes a ContestRewardTemplate, so the shared fields are
                // copied across one by one; probabilityPoints, gachaId and winOnce are not carried
                // over.
                reward_converted.id = reward.id;
                reward_converted.rewardDescKey = reward.rewardDescKey;
                reward_converted.rewardImage = reward.rewardImage;
                reward_converted.rewardNameKey = reward.rewardNameKey;
                reward_converted.rewardObject = reward.rewardObject;
                reward_converted.rewardType = reward.rewardType;
                reward_converted.rewardQuantity = reward.rewardQuantity;
                reward_converted.rewardTimeDays = reward.rewardTimeDays;


                var details = GameManager.instance.profile.GetGachaClaimDetailsForId(reward.gachaId);
                ContestRewardDisplaySymbol.RewardState rewardState = ContestRewardDisplaySymbol.RewardState.CanWin;
                // Only winOnce rewards that the profile has already claimed show as won. Every
                // other reward, including those with no claim details, shows as winnable.
                if(reward.winOnce && details != null)
                {
                    if(details.HasClaimedPrize(reward.id))
                    {
                        rewardState = ContestRewardDisplaySymbol.RewardState.AlreadyWon;
                    }
                }

                var rewardSymbol = AwardsPrincipleDisplay.GetComponent<ContestRewardDisplaySymbol>();
                if(rewardSymbol != null)
                {
                    rewardSymbol.SetReward(reward_converted, rewardState);
                    addedReward = true;
                }
                else
                {
                    // Wasn't a reward component
                    GameObject.DestroyObject(AwardsPrincipleDisplay);
                }
            }
        }

        return addedReward;
    }
}
