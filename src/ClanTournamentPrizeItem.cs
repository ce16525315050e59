/*
 * A prize entry that shows either a cost or a reward text with its icon. Each setter shows its own
 * elements and hides the others, so the last call wins.
 */
using UnityEngine;

public class ClanTournamentPrizeItem : MonoBehaviour
{
    #region Editor

    public CurrencyLabelSymbol CostLabel;
    public UILabel RewardText;
    public UISprite RewardIcon;

    #endregion

    #region Unity LifeCycle

    // Use this for initialization
    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {

    }

    #endregion

    /// <summary>
    /// Shows the cost label and hides the reward text and icon.
    /// </summary>
    public void SetCost(Cost cost)
    {
        if (CostLabel != null)
        {
            CostLabel.SetCost(cost);
            CostLabel.gameObject.SetActive(true);
        }
        if (RewardText != null)
        {
            RewardText.gameObject.SetActive(false);
        }
        if (RewardIcon != null)
        {
            RewardIcon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The argument is a localization key, not display text. This shows the text and icon and hides
    /// the cost.
    /// </summary>
    public void SetRewardText(string textIdent)
    {
        if (RewardText != null)
        {
            RewardText.text = Lang.GetString(textIdent);
            RewardText.gameObject.SetActive(true);
        }
        if (RewardIcon != null)
        {
            RewardIcon.gameObject.SetActive(true);
        }
        if (CostLabel != null)
        {
            CostLabel.gameObject.SetActive(false);
        }
    }
}
