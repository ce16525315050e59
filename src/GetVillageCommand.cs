/// <summary>
/// Requests the village information from the server given a village ID.
/// </summary>
public class GetVillageCommand : RpcCommand
{
	/// <summary>
	/// Holds the node name sent as nodeName; the constructor's parameter calls it a village name.
	/// </summary>
	private string villageId;
	private VillageCallback completeCallback;

	public GetVillageCommand(string villageName, VillageCallback callback)
	{
		villageId = villageName;
		completeCallback = callback;
	}

	public override com.torvinex.panda.proto.BaseReq buildReq()
	{
		com.torvinex.panda.proto.BaseReq baseReq = new com.torvinex.panda.proto.BaseReq();

		baseReq.type = com.torvinex.panda.proto.ReqRepType.REQ_GET_NODE_WORLD;
		baseReq.reqGetNodeWorld = new com.torvinex.panda.proto.ReqGetNodeWorld();
		baseReq.reqGetNodeWorld.nodeName = villageId;

		return baseReq;
	}

	protected override void onResponseSuccess(com.torvinex.panda.proto.BaseResp response)
	{
		com.torvinex.panda.proto.RespGetNodeWorld respGetWorld = response.respGetNodeWorld;
		// Without respGetNodeWorld in the response the callback is skipped entirely, though the
		// base handler still runs.
		if (respGetWorld != null)
		{
			Village village = null;
			if (respGetWorld.village != null)
			{
				village = new Village(respGetWorld.village);
			}
			else
			{
				Logger.ErrorCh("world", ErrorCode.ASSET_ERROR, "Village id " + villageId + " does not exist");
			}


			// The callback receives null when the server returned no village, after the error has
			// been logged.
			if (completeCallback != null)
			{
				completeCallback(village);
			}
		}

		base.onResponseSuccess(response);
	}

	protected override void onResponseError(com.torvinex.panda.proto.BaseResp response)
	{
		Logger.ErrorCh("world", ErrorCode.ASSET_ERROR, "Error fetching village id " + villageId);
		if (completeCallback != null)
		{
			// Callers get null on failure too, so a callback must handle null whether the request
			// failed or found nothing.
			completeCallback(null);
		}
		base.onResponseError(response);
	}
}
