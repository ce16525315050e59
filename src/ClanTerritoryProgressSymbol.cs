/*
 * Shows one rival clan's territory points as a progress bar with the clan's name and flag. The
 * first SetRival works out the points from a TerritoryState and passes them to the second, which
 * updates the bar on every call but redraws the name and flag only when the rival's clan id
 * changes.
 */
using UnityEngine;

public class ClanTerritoryProgressSymbol : SymbolDefinition
{
    public ProgressBarViewComp progressBar;
    public UILabel nameLabel;
    public ClanFlagSymbol flag;
    private string rivalId;
    
    public void SetRival(TerritoryState state, com.torvinex.panda.proto.ClanWarRivalTO rival, int maxPoints)
    {
        int progress = state.CalculateTerritoryPointsForClanId(rival.clanId);
        SetRival(rival, maxPoints, progress, state);
    }
    
    public void SetRival(com.torvinex.panda.proto.ClanWarRivalTO rival, int maxPoints, int progress, TerritoryState state)
    {
        progressBar.SetValue(progress, maxPoints, false);
        if (rival.clanId != rivalId)
        {
            nameLabel.text = rival.clanName;
            // With a state, the flag comes from the state's lookup for this clan id; without one,
            // it comes from the rival record.
            if (state != null)
            {
                flag.DrawUsingSettings(state.GetFlagSettingsForClanId(rival.clanId));
            }
            else
            {
                flag.DrawUsingSettings(rival.clanFlagSetting);
            }
            rivalId = rival.clanId;
        }
    }
}
