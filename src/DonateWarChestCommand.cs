/*
 * Donates an amount of one resource to the clan war chest over RPC. buildReq tracks an analytics
 * event and sends the resource and amount. On a successful result, onResponseSuccess spends from
 * the profile only what the server reports as taken, and only if it is the resource that was
 * requested. It then stores the returned war chest on the player's clan.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class DonateWarChestCommand : RpcCommand
{
	private ResourceTypes resource;
	private int amount;

	public DonateWarChestCommand(ResourceTypes resourceType, int resourceAmount)
	{
		this.resource = resourceType;
		this.amount = resourceAmount;
	}
	
	public override BaseReq buildReq()
	{
		Dictionary<string, object> eventAttributes = TerritoryWarHelper.GetAnalyticParams();
		eventAttributes["cost"] = this.amount;
		eventAttributes["purchase_category"] = "warchest";
		eventAttributes["currency"] = resource.ToString().ToLower();

		Analytics.TrackEvent(Analytics.WAR_CHEST_DONATE, eventAttributes);

		ReqDonateWarChest donateWarChestReq = new ReqDonateWarChest();
		donateWarChestReq.resourceToDonate = new ResourceTO();
		donateWarChestReq.resourceToDonate.amount = this.amount;
		donateWarChestReq.resourceToDonate.resourceType = ResourceTypesUtil.ToTransferObject(resource);

		BaseReq baseRequest = new BaseReq();
		baseRequest.type = ReqRepType.REQ_DONATE_WARCHEST;
		baseRequest.reqDonateWarChest = donateWarChestReq;
		return baseRequest;
	}

	protected override void onResponseSuccess(BaseResp response)
	{
		if (response != null && response.respDonateWarChest != null && response.respDonateWarChest.result == WarChestDonationResult.WARCHEST_DONATION_SUCCESS)
		{
			int resourceTaken = 0; ;
			ResourceTypes takenResourceType = resource;
			RespDonateWarChest respWarChest = response.respDonateWarChest;
			// If the response omits resourceTaken, resourceTaken stays 0 and nothing is spent, but
			// the war chest is still updated.
			if (respWarChest.resourceTaken != null)
			{
				resourceTaken = respWarChest.resourceTaken.amount;
				takenResourceType = ResourceTypesUtil.FromTransferObject(respWarChest.resourceTaken.resourceType);
			}

			if (resourceTaken > 0)
			{
				// A mismatched resource type is only logged; the profile is not charged in that
				// case.
				if (takenResourceType != resource)
				{
					Logger.ErrorCh("comms", ErrorCode.DONATE_WARCHEST_ERROR, "Tried to donate " + resource + " but response said that " + takenResourceType + " was donated");
				}
				else
				{
					GameManager.instance.profile.SpendResource(takenResourceType, resourceTaken);
					GameManager.instance.profile.SpawnResourceCarrierForDonatingToWarchest(takenResourceType);
				}
			}
			
			Clan clan = GameManager.instance.profile.GetClan();
			if (clan != null)
			{
				clan.SetWarChest(respWarChest.latestWarChest);
			}
		}	
		
		// The base handler runs for every response, including failed results and a null response.
		base.onResponseSuccess(response);
	}
}
