/*
 * Shows the local player's clan's finishing place and its resource reward once a territory war has
 * ended. Labels are filled in a single pass, triggered from Start, from every frame's Update, or
 * as soon as the notification property is assigned, and only after the notification is set. The
 * place comes from the order of the Scores list when that list holds the player's clan. Otherwise
 * it is rebuilt from each rival's territory points through WarPlacingUtils. The reward text
 * depends on whether the notification carries a resource reward with a positive amount.
 */
using System.Collections.Generic;
using UnityEngine;

public class TerritoryWarWinnerElement : MonoBehaviour
{
    /// <summary>
    /// Notification that drives both labels; nothing is shown while it is null.
    /// </summary>
    [HideInInspector] 
    private com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedTo;

    /// <summary>
    /// Ordered ranking: a clan at index i is shown as place i + 1.
    /// </summary>
    public List<WarPlacingUtils.RivalScorePair> Scores;

    public UILabel PlaceLabel;
    public UILabel WinngsLabel;
    
    private int place;
    /// <summary>
    /// Set after the first successful fill, so assigning a different notification later does not
    /// refresh the labels.
    /// </summary>
    private bool hasPopulated;

    public com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO TerritoryWarFinishedTo
    {
        get { return territoryWarFinishedTo; }
        set
        {
            territoryWarFinishedTo = value;
            // Calling Update here fills the labels at once instead of waiting for the next frame.
            Update();
        }
    }

    void Start ()
    {
        Update();
    }


    void Update()
    {
        if (TerritoryWarFinishedTo != null && !hasPopulated)
        {
            // place must be stored before UpdatePlaceLabel runs, because that method reads the
            // field rather than taking a parameter.
            place = GetPlaceInWar();
            UpdatePlaceLabel();
            UpdateRewardLabel();

            hasPopulated = true;
        }
    }

    private void UpdatePlaceLabel()
    {
        if (PlaceLabel != null)
        {
            // Only places 1 to 4 have texts; any other value, including the 0 returned when no
            // placing is found, logs a warning and leaves the label unchanged.
            switch (place)
            {
                case 1:
                    PlaceLabel.text = Lang.GetString("TerritoryWarFinishedPlace1");
                    break;
                
                case 2:
                    PlaceLabel.text = Lang.GetString("TerritoryWarFinishedPlace2");
                    break;
                
                case 3:
                    PlaceLabel.text = Lang.GetString("TerritoryWarFinishedPlace3");
                    break;

                case 4:
                    PlaceLabel.text = Lang.GetString("TerritoryWarFinishedPlace4");
                    break;

                default:
                    Logger.Warn("TerritoryWarWinnerElement doesn't support showing position for '" + place + "'.");
                    break;
            }
        }        
    }

    private int GetPlaceInWar()
    {
        if (Scores != null)
        {
            // The first match wins; e.g. the player's clan at index 2 gives place 3.
            for (int i = 0; i < Scores.Count; i++)
            {
                if (Scores[i].ClanId == GameManager.instance.profile.GetClanId())
                {
                    return i + 1;
                }
            }
        }

        // Fallback used when Scores is null or does not contain the player's clan.
        ClanWarPosition clanWarPosition = null;

        List<WarPlacingUtils.RivalScorePair> rivalScores = new List<WarPlacingUtils.RivalScorePair>();
        foreach(com.torvinex.panda.proto.ClanWarRivalTO rival in territoryWarFinishedTo.clanWar.rivals)
        {
            // A rival with no result entry is skipped after a warning, so it takes no place in the
            // ranking.
            com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO clanResult = territoryWarFinishedTo.territoryWarFinishedResults.clanResults.Find(o => o.clanId == rival.clanId);
            if (clanResult != null)
            {
                rivalScores.Add(new WarPlacingUtils.RivalScorePair(rival.clanId, clanResult.territoryPoints));
            }
            else
            {
                Logger.Warn("Couldn't find clan results for '" + rival.clanId + "' when deciding place in territory wars.");
            }
        }

        WarPlacingUtils.PlacingInfo info = WarPlacingUtils.CreatePlacingInfoFromRivalScores(rivalScores);
        if (info != null)
        {
            clanWarPosition = info.GetPlacingForClanId(GameManager.instance.profile.GetClanId());
        }
        else
        {
            Logger.Error(ErrorCode.TERRITORY_WAR_ERROR, "Player clan wasn't in the territory war placing info!");
        }

        // 0 signals that no position could be resolved.
        return clanWarPosition != null ? clanWarPosition.Position : 0;
    }

    private void UpdateRewardLabel()
    {
        if (TerritoryWarFinishedTo != null && TerritoryWarFinishedTo.resourceReward != null)
        {
            Cost cost = CreateCostFromResourceReward(TerritoryWarFinishedTo.resourceReward);
            // cost cannot be null here because resourceReward was checked; an amount of 0 or less
            // shows the no-reward text.
            if (cost.amount > 0)
            {
                WinngsLabel.text = Lang.GetString("AllianceWonReward", new Dictionary<string, string> { { "amount", cost.GetLocalString() } });
            }
            else
            {
                WinngsLabel.text = Lang.GetString("AllianceWonNoReward");
            }
        }
        else
        {
            WinngsLabel.text = Lang.GetString("AllianceWonNoReward");
        }
    }

    private Cost CreateCostFromResourceReward(com.torvinex.panda.proto.ResourceTO resourceReward)
    {
        Cost cost = null;
        // Returns null for a null reward.
        if (resourceReward != null)
        {
            ResourceTypes resourceType = ResourceTypesUtil.FromTransferObject(resourceReward.resourceType);
            cost = new Cost(resourceReward.amount, resourceType);
        }
        return cost;
    }
}
