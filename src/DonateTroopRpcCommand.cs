/*
 * Builds the server request for donating a troop. buildReq copies the requester's clide and the
 * troop template ID into a ReqDonateTroop, adds the variation ID when one is given, and wraps it
 * in a BaseReq typed REQ_DONATE_TROOP.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class DonateTroopRpcCommand : RpcCommand
{
	private FeedTroopRequestItem troopRequest;
	private TroopTemplate troopTemplate;
	private EntityVariationTemplateWrapper variationTemplate;

	public DonateTroopRpcCommand(FeedTroopRequestItem troopRequest, TroopTemplate troopTemplate, EntityVariationTemplateWrapper variationTemplate)
	{
		this.troopRequest = troopRequest;
		this.troopTemplate = troopTemplate;
		this.variationTemplate = variationTemplate;
	}

	public override BaseReq buildReq()
	{
		ReqDonateTroop donateTroopReq = new ReqDonateTroop();
		donateTroopReq.requesterClide = troopRequest.RequesterClide; 
		donateTroopReq.troopRefID = troopTemplate.id;
		// Without a variation, variationRefId is left unset.
		if (this.variationTemplate != null)
		{
            donateTroopReq.variationRefId = this.variationTemplate.id;
        } 	
		BaseReq baseRequest = new BaseReq();
        baseRequest.type = ReqRepType.REQ_DONATE_TROOP;
		baseRequest.reqDonateTroop = donateTroopReq;
		return baseRequest;
	}
}
