/// <summary>
/// Fetches notifications, optionally bounded by an end timestamp, and on success replaces the
/// matching time range of the game's feed collection with the returned history.
/// </summary>
public class GetFeedsCommand : RpcCommand
{
	private long? endTimestamp;

	public GetFeedsCommand(long? endTimestamp = null)
	{
		this.endTimestamp = endTimestamp;
	}

	public override com.torvinex.panda.proto.BaseReq buildReq()
	{
		com.torvinex.panda.proto.ReqGetNotifications reqGetNotifications = new com.torvinex.panda.proto.ReqGetNotifications();
		if (endTimestamp != null)
		{
			reqGetNotifications.endTime = endTimestamp.Value;
		}

		com.torvinex.panda.proto.BaseReq BaseReq = new com.torvinex.panda.proto.BaseReq();
		BaseReq.type = com.torvinex.panda.proto.ReqRepType.REQ_GET_NOTIFICATIONS;
		BaseReq.reqGetNotifications = reqGetNotifications;
		return BaseReq;
	}

	protected override void onResponseSuccess(com.torvinex.panda.proto.BaseResp baseResponse)
	{
		FeedCollection collection = GameManager.instance.FeedCollection;
		com.torvinex.panda.proto.RespGetNotifications respGetNotifications = baseResponse.respGetNotifications;

		//clear out the old ones
		collection.ClearRange(respGetNotifications.startTime, endTimestamp ?? ((long) ServerTime.GetInstance().GetCurrentTimeLong()) + 1000L * 60L * 60L);
		// The range cleared above runs from the response's startTime to endTimestamp or, when none
		// was given, to the current server time plus 1000*60*60, so old entries in that window are
		// dropped before the returned ones are added.
		collection.AddHistoryFeed(respGetNotifications.historicNotifications, false);
		base.onResponseSuccess(baseResponse);
	}

	protected override void onResponseError(com.torvinex.panda.proto.BaseResp response)
	{
		//no need to show annoying popup, might be outdated client version
		GameManager.instance.FeedCollection.Clear();
		Logger.Warn(ErrorCode.FEED_ERROR, "Failed to load feed. Audit changes may not work properly...");
	}
}
