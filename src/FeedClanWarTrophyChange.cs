/*
 * Wraps a clan war trophy change in a feed item with no UI that returns false from
 * CountsTowardsRooster.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class FeedClanWarTrophyChange : BaseFeedItem
{
    private com.torvinex.panda.proto.ClanWarTrophyChangeTO trophyChange;

    public static FeedClanWarTrophyChange CreateFromTO(com.torvinex.panda.proto.ClanWarTrophyChangeTO to)
    {
        return new FeedClanWarTrophyChange
        {
            trophyChange = to
        };
    }

    public override bool Process(bool isHistoric)
    {
        // Historic entries are skipped so replayed feed history leaves war points alone; live ones
        // update them only while the player's clan is in a war.
        if(!isHistoric) 
        {
            Clan clan = GameManager.instance.profile.GetClan();
            if(clan != null && clan.IsInClanWar)
            {
                clan.ClanWar.UpdateWarPoints(trophyChange.clanId, trophyChange.warPoints);
            }
        }
        return false;
    }

    public override bool CountsTowardsRooster()
    {
        return false;
    }

    public override GameObject CreateUiAndAttachTo(GameObject parentUi)
    {
        return null;
    }

}
