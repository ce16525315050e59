/*
 * A leaderboard separator for one reward tier, with a name label and a prize button. The name
 * comes from an override when one is set, otherwise from the reward's localized name key. The
 * prize button appears only for rewards with content, and ShowPrizes opens the prize window at the
 * separator's position.
 */
using System;
using UnityEngine;

public class ClanTournamentLeaderboardSeparator : MonoBehaviour
{
    #region Editor

    public UILabel NameLabel;
    public SimpleButtonSymbol PrizeButton;

    #endregion

    #region members
    String overrideName = null;
    private com.torvinex.panda.proto.ClanTournamentRewardTemplate reward;
    #endregion

    // Use this for initialization
    void Awake()
    {
        
    }
    
    /// <summary>
    /// Stores the override and shows it at once. Because SetReward also checks overrideName, the
    /// override wins whichever of the two is called first.
    /// </summary>
    public void SetNameOverride(String name)
    {
        overrideName = name;

        if (NameLabel != null && overrideName != null)
        {
            UIUtils.SetActiveIfExists(NameLabel, true);
            NameLabel.text = overrideName;
        }
    }

    public void SetReward(com.torvinex.panda.proto.ClanTournamentRewardTemplate tierReward)
    {
        reward = tierReward;

        // With a reward the label is always set: override, then localized key, then an empty
        // string when the key is empty.
        if (reward != null)
        {
            //show the name
            if (NameLabel != null)
            {
                if (overrideName != null)
                {
                    NameLabel.text = overrideName;
                }
                else if (!String.IsNullOrEmpty(reward.rewardNameKey))
                {
                    NameLabel.text = Lang.GetString(reward.rewardNameKey);
                }
                else
                {
                    NameLabel.text = string.Empty;
                }
            }

            //show the prize button
            if (PrizeButton != null)
            {
                // The prize button is shown only when the helper reports that the reward has
                // content to display.
                PrizeButton.gameObject.SetActive(ClanTournamentHelper.RewardHasContent(reward));
            }
        }
        else
        {
            // Without a reward the label is hidden unless an override exists, and the prize button
            // is always hidden.
            if (overrideName != null)
            {
                NameLabel.text = overrideName;
                UIUtils.SetActiveIfExists(NameLabel, true);
            }
            else
            {
                UIUtils.SetActiveIfExists(NameLabel, false);
            }

            if (PrizeButton != null)
            {
                PrizeButton.gameObject.SetActive(false);
            }
        }
    }



    void ShowPrizes()
    {
        Vector3 position = gameObject.transform.position;
        position.x = position.x * -1; //The Alliance Tournament Leaderboard is built in reverse
        PrizeInformationWindow.AddToRootUI(position, reward);
    }


}
