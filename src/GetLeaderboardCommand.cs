/// <summary>
/// Requests a page of the player leaderboard from startIndex for numPlayers entries. The mocked
/// path ignores the page bounds and answers at once with two fixed profiles, listed highest trophy
/// count first.
/// </summary>
public class GetLeaderboardCommand : RpcCommand
{
	private int startIndex;
	private int players;
	public GetLeaderboardCommand(int start, int numPlayers)
	{
		startIndex = start;
		players = numPlayers;
	}

	public override com.torvinex.panda.proto.BaseReq buildReq()
	{
		com.torvinex.panda.proto.ReqGetLeaderboard request = new com.torvinex.panda.proto.ReqGetLeaderboard();
		request.numOfPlayers = players;
		request.startIndex = startIndex;

		com.torvinex.panda.proto.BaseReq BaseReq = new com.torvinex.panda.proto.BaseReq();
		BaseReq.type = com.torvinex.panda.proto.ReqRepType.REQ_GET_LEADERBOARD;
		BaseReq.reqGetLeaderboard = request;
		return BaseReq;
	}

	protected override void HandleMocked()
	{
		var randomResponse = new com.torvinex.panda.proto.BaseResp();
		var respGetLeaderboard = new com.torvinex.panda.proto.RespGetLeaderboard();
		var p = new com.torvinex.panda.proto.ProfileTO(); 
		p.clide = "afsfaf";
		p.username = "Offline top player 1";
		p.trophy = 812641;
		respGetLeaderboard.topPlayers.Add(p);
		
		// Reassigning p does not alter the first profile, which is already referenced by
		// topPlayers.
		p = new com.torvinex.panda.proto.ProfileTO(); 
		p.clide = "asfafsffa";
		p.username = "Top player 2";
		p.trophy = 2757;
		respGetLeaderboard.topPlayers.Add(p);

		randomResponse.respGetLeaderboard = respGetLeaderboard;
		onResponseSuccess(randomResponse);
	}
}
