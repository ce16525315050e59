/*
 * Shows a rival clan's war points on a bar running from negCap to plusCap, with the clan's name
 * and flag. SetRival also finds or creates the rival's Clan object through ClanHandler, and
 * OnMoreClicked passes that object to the war context menu, so SetRival must run first.
 */
using UnityEngine;

public class ClanWarLeaderboardSymbol : SymbolDefinition {
    public ProgressBarViewComp progressBar;
    public UILabel nameLabel;
    public ClanFlagSymbol flag;
    public Transform ContextPosition;
    Clan clan;
    
    public void SetRival(com.torvinex.panda.proto.ClanWarRivalTO rival, int plusCap, int negCap)
    {
        // Example: warPoints 30, negCap -20 and plusCap 80 give offset -20 and a value of 50 out
        // of 100.
        int diff = rival.warPoints - negCap;
        int cap = plusCap - negCap;

        if (cap > 0)
        {
            progressBar.SetOffset(negCap);
            progressBar.SetValue(diff, cap, true);
        }
        else if(rival.warPoints <= 0)
        {
            progressBar.SetOffset(rival.warPoints);
            progressBar.SetValue(0, 1, true);
        }
        else
        {
            progressBar.SetValue(rival.warPoints, rival.warPoints, true);
        }
                
        clan = ClanHandler.GetInstance().FindOrCreateClan(rival.clanId, rival.clanName);
        // The Clan object is filled from the rival record so the context menu has its details.
        clan.InitFromRivalTO(rival);
        
        nameLabel.text = rival.clanName;
        flag.DrawUsingSettings(new FlagSettings(rival.clanFlagSetting));
    }
    
    public void OnMoreClicked()
    {
        ClanWarContextMenu.AddToRootUI(this.ContextPosition.position, clan, false);
    }
}
