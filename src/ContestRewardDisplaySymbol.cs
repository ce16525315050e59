/*
 * Shows one contest reward in one of four states. SetReward switches the won, can-win and lost
 * containers and writes a localised state word on the top label. When a reward template is held,
 * it also sets the completed tick, the reward name and the image through ContestRewardHelper and
 * ContestHelper. Optional parts are checked before use so prefabs may leave them unassigned;
 * topLabel is used without a check.
 */
using UnityEngine;

public class ContestRewardDisplaySymbol : SymbolDefinition {
    public enum RewardState {
        Won,
        Lost,
        CanWin,
        AlreadyWon
    }

    public GameObject WonContainer;
    public GameObject CanWinContainer;
    public GameObject LostContainer;
    public UILabel topLabel;
    public UILabel bottomLabel;
    public UIImageWithPathSymbol Image;
    public GameObject CompletedTick;
    public bool showTopLabel = true;

    protected com.torvinex.panda.proto.ContestRewardTemplate template;
    
    public void Awake()
    {
    }

    void Start()
    {
    }

    public virtual void SetReward(com.torvinex.panda.proto.ContestRewardTemplate template, RewardState rewardState) {
        if (WonContainer) {
            WonContainer.SetActive(rewardState == RewardState.Won);
        }
        
        if (CanWinContainer) {
            CanWinContainer.SetActive(rewardState == RewardState.CanWin);
        }

        if (LostContainer) {
            // AlreadyWon shares the lost container; only the top label text tells the two apart.
            LostContainer.SetActive(rewardState == RewardState.Lost || rewardState == RewardState.AlreadyWon);
        }

        switch (rewardState) {
            case RewardState.CanWin:
                topLabel.text = Lang.GetString("WIN");
                break;
            case RewardState.Lost:
                topLabel.text = Lang.GetString("LOST");
                break;
            case RewardState.Won:
                topLabel.text = Lang.GetString("WON");
                break;
            case RewardState.AlreadyWon:
                topLabel.text = Lang.GetString("ALREADYWON");
                break;
        }
        
        // The label text is set even when showTopLabel is false; only its game object is hidden.
        topLabel.gameObject.SetActive(showTopLabel);

        if (template != null) {
            
            if (CompletedTick) {
                // The tick shows only for Won, not for AlreadyWon.
                CompletedTick.SetActive(rewardState == RewardState.Won);
            }
            
            string bottomText = ContestRewardHelper.GetRewardName(template);
            
            if (bottomLabel != null) {
                bottomLabel.text = bottomText;
            }

            if (Image) {
                ContestHelper.PopulateImageForReward(Image, template);
            }
        }
    }
}
