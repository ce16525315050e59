/*
 * Converts troop donations between the game's model and the TroopDonationTO transfer object. The
 * requester is not stored on the model, so it has to be passed in when building a transfer object.
 * Times travel as Unix millisecond timestamps and become DateTime values on the way back.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class TroopDonation{
    public string DonatorName;
    public string DonatorClide;
    public string troopID;
    public string variationID;
    public bool used;
    public DateTime time;
    public TroopDonation(){
        
    }

    public TroopDonationTO CreateTO(string requesterClide){
        var to = new TroopDonationTO {
            troopRefID = this.troopID, 
            used = used,
            timestamp = DateUtils.DateTimeToUnixMSTimestamp(time),
            donatorClide = this.DonatorClide, 
            donatorName = this.DonatorName, 
            requesterClide = requesterClide, 
            variationRefId = variationID
        };

        return to;
    }

    public void PopulateFromTO(TroopDonationTO to){
        this.DonatorName =to.donatorName;
        this.DonatorClide = to.donatorClide;
        this.troopID = to.troopRefID;
        this.variationID=to.variationRefId;
        this.used = to.used;
        this.time = DateUtils.UnixTimeStampToDateTime(to.timestamp);
    }

    public static TroopDonation FromTO(TroopDonationTO donatedTroop){
        TroopDonation result = new TroopDonation();
        result.PopulateFromTO(donatedTroop);
        return result;
    }

    /// <summary>
    /// The result keeps the input order, one model per transfer object, and the same field mapping
    /// as FromTO.
    /// </summary>
    public static List<TroopDonation> CreateFromList(List<TroopDonationTO> list){
        List<TroopDonation> result = new List<TroopDonation>();

        foreach (TroopDonationTO to in list) {
            TroopDonation troopDonation = new TroopDonation();
            troopDonation.PopulateFromTO(to);
            result.Add(troopDonation);
        }

        return result;
    }

}
