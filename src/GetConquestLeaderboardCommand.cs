/// <summary>
/// Requests a page of the territory-war clan leaderboard, starting at the given index and covering
/// the given number of clans. The mocked path ignores both values and at once returns twenty sample
/// clans, each with an open clan type and identical flag settings.
/// </summary>
public class GetConquestLeaderboardCommand : RpcCommand
{
	private int start;
	private int num;
	public GetConquestLeaderboardCommand(int startIndex, int numClans)
	{
		this.start = startIndex;
		this.num = numClans;
	}

	public override com.torvinex.panda.proto.BaseReq buildReq()
	{
		com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard request = new com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard();
		request.numOfClans = num;
		request.startIndex = start;

		com.torvinex.panda.proto.BaseReq BaseReq = new com.torvinex.panda.proto.BaseReq();
		BaseReq.type = com.torvinex.panda.proto.ReqRepType.REQ_GET_TERRITORY_WAR_LEADERBOARD;
		BaseReq.reqGetTerritoryWarLeaderboard = request;
		return BaseReq;
	}

	protected override void HandleMocked()
	{
		com.torvinex.panda.proto.BaseResp baseResp = new com.torvinex.panda.proto.BaseResp();
		com.torvinex.panda.proto.RespGetTerritoryWarLeaderboard resp = new com.torvinex.panda.proto.RespGetTerritoryWarLeaderboard();

		//populate some sample territory-war data
		for (int j = 0; j < 20; j++)
		{
			com.torvinex.panda.proto.ClanLeaderboardTO clanLeaderboard = new com.torvinex.panda.proto.ClanLeaderboardTO();

			clanLeaderboard.name = "ConquestLeader" + j;
			// Scores run from 9990 for j = 0 up to 10009 for j = 19, so the sample list is in
			// ascending score order; the id reuses the name, which keeps each id unique within the
			// response.
			clanLeaderboard.score = 9990 + j;
			clanLeaderboard.id = clanLeaderboard.name;

			com.torvinex.panda.proto.ClanSettingsTO clanSettings = new com.torvinex.panda.proto.ClanSettingsTO();
			clanSettings.clanType = com.torvinex.panda.proto.ClanTypeTO.CLAN_TYPE_OPEN;

			clanSettings.flagSetting = new com.torvinex.panda.proto.ClanFlagSettingTO();
			clanSettings.flagSetting.flag = "FlagBasic01";
			clanSettings.flagSetting.flagColor = "red";
			clanSettings.flagSetting.flagIcon = "EmblemSword";
			clanSettings.flagSetting.flagIconColor = "blue";
			clanLeaderboard.clanSettings = clanSettings;
			resp.topClans.Add(clanLeaderboard);
		}

		baseResp.respGetTerritoryWarLeaderboard = resp;
		// The mocked response is delivered synchronously, inside HandleMocked, unlike the
		// coroutine-delayed mocks of the tournament commands.
		onResponseSuccess(baseResp);
	}
}
