/*
 * Feed item grouping troop donations made toward one request. It is built either from a server
 * list of donation records or locally from a single troop template and the donating profile.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class FeedTroopDonationItem : BaseFeedItem
{

	public override bool Process (bool isHistoric){
		
		return false;
	}
	
	public override GameObject CreateSideBarUi (GameObject parentUi)
	{

		return null;
	}
	
	public static FeedTroopDonationItem CreateFromTO(List<TroopDonationTO> toList)
	{
		FeedTroopDonationItem item = new FeedTroopDonationItem();
				
		item.donations = new List<TroopDonation>();

        // The first record supplies the item's timestamp and requester; with an empty list both
        // stay unset and donations stays empty.
        if (toList.Count > 0)
        {
		    item.Timestamp = DateUtils.UnixTimeStampToDateTime(toList[0].timestamp);
            item.RequesterClide = toList[0].requesterClide;
        }
		
		// Each record becomes one TroopDonation in list order, keeping its own timestamp and used
		// flag.
		foreach (TroopDonationTO donationTO in toList) {
            TroopDonation donationItem = new TroopDonation();
			donationItem.time = DateUtils.UnixTimeStampToDateTime(donationTO.timestamp);
			donationItem.DonatorName = donationTO.donatorName;
			donationItem.DonatorClide = donationTO.donatorClide;
			donationItem.troopID = donationTO.troopRefID;
			donationItem.used = donationTO.used;
			item.donations.Add(donationItem);
		}
		
		return item;
	}
	
	public string RequesterClide;
	public List<TroopDonation> donations;

    public static FeedTroopDonationItem CreateFromTemplateAndProfile(TroopTemplate template, UserProfile profile, DateTime time)
    {
        FeedTroopDonationItem item = new FeedTroopDonationItem();

        item.Timestamp = time;
        // A locally built item has no requester id and exactly one unused donation stamped with
        // the given time.
        item.RequesterClide = string.Empty;

        item.donations = new List<TroopDonation>();

        TroopDonation donationItem = new TroopDonation();
        donationItem.DonatorName = profile.username;
        donationItem.DonatorClide = profile.clide;
        donationItem.troopID = template.id;
        donationItem.time = time;
        donationItem.used = false;
        item.donations.Add(donationItem);

        return item;
    }
}
