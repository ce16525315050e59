/*
 * Fills one rival row of the territory war side bar: progress, name, flag, the gas reward for its
 * position and a position label. Its more button opens the clan context menu.
 */
using UnityEngine;

public class TerritorySideBarClanSymbol : SymbolDefinition
{
    public ProgressBarViewComp progressBar;
    public UILabel PositionLabel;
    public UILabel nameLabel;
    public UILabel rewardLabel;
    public GameObject rewardHolder;
    public ClanFlagSymbol flag;
    public Transform ContextPosition;

    private Clan clan;

    public void SetRival(TerritoryState state, com.torvinex.panda.proto.ClanWarRivalTO rival, int progress, int maxPoints, int positionIndex, int playerClanCastleLevel)
    {
        progressBar.SetValue(progress, maxPoints);

        // Finds or creates the clan by id and refreshes it from the rival data, so OnMoreClicked
        // can pass it on.
        clan = ClanHandler.GetInstance().FindOrCreateClan(rival.clanId, rival.clanName);
        clan.InitFromRivalTO(rival);

        nameLabel.text = rival.clanName;
        
        if ((bool)flag)
        {
            flag.DrawUsingSettings(new FlagSettings(rival.clanFlagSetting));
        }

        // positionIndex is zero-based, so the reward lookup gets position plus one; index 0 asks
        // for position 1, while the label key uses TwPosition0.
        int reward = GameManager.instance.gameConfig.GetGasRewardForTerritoryWar(playerClanCastleLevel, positionIndex + 1);
        UIUtils.SetActiveIfExists(rewardHolder, reward > 0);
        if ((bool)rewardLabel && reward > 0)
        {
            rewardLabel.text = StringUtils.AddCommasToNumber(reward);
        }

        if (PositionLabel != null)
        {
            PositionLabel.text = Lang.GetString("TwPosition" + positionIndex);
        }
    }

    public virtual void OnMoreClicked()
    {
        ClanWarContextMenu.AddToRootUI(ContextPosition.position, clan);
    }
}
