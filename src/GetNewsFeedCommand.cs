/// <summary>
/// Asks whether a news feed newer than the given version exists. The mocked path answers at once
/// that none exists, tagging the response with the news-feed type.
/// </summary>
public class GetNewsFeedCommand : RpcCommand
{
	readonly int _currVersion;

	public GetNewsFeedCommand(int version)
	{
		_currVersion = version;
	}

	protected override void HandleMocked()
	{
		com.torvinex.panda.proto.BaseResp baseResp = new com.torvinex.panda.proto.BaseResp();
		baseResp.type = com.torvinex.panda.proto.ReqRepType.REQ_GET_NEWS_FEED;

		com.torvinex.panda.proto.RespGetNewsFeed respGetNewsFeed = new com.torvinex.panda.proto.RespGetNewsFeed();
		// Reporting false means the mock never offers new content, whatever version was passed in.
		respGetNewsFeed.newNewsFeedExists = false;
		baseResp.respGetNewsFeed = respGetNewsFeed;
		onSuccess(baseResp);
	}

	public override com.torvinex.panda.proto.BaseReq buildReq()
	{
		com.torvinex.panda.proto.ReqGetNewsFeed reqGetNewsFeed = new com.torvinex.panda.proto.ReqGetNewsFeed();
		reqGetNewsFeed.currentVersion = this._currVersion;

		com.torvinex.panda.proto.BaseReq baseReq = new com.torvinex.panda.proto.BaseReq();
		baseReq.type = com.torvinex.panda.proto.ReqRepType.REQ_GET_NEWS_FEED;
		baseReq.reqGetNewsFeed = reqGetNewsFeed;
		return baseReq;
	}
}
