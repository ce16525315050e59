/*
 * Requests one page of the global clan leaderboard from a start index and a clan count; in mocked
 * mode it answers at once with 20 made-up clans.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class GetClanLeaderboardCommand : RpcCommand
{
	private int start;
	private int num;

	public GetClanLeaderboardCommand(int startIndex, int numClans)
	{
        // This is logged on construction, not when the request is sent.
        Debug.Log("Get clan leaderboard starting at " + startIndex);
		this.start = startIndex;
		this.num = numClans;
	}

	public override BaseReq buildReq()
	{
		ReqGetClanLeaderboard reqGetClanLeaderboard = new ReqGetClanLeaderboard();
		reqGetClanLeaderboard.numOfClans = num;
		reqGetClanLeaderboard.startIndex = start;
        BaseReq baseRequest = new BaseReq();
        baseRequest.type = ReqRepType.REQ_GET_CLAN_LEADERBOARD;
        baseRequest.reqGetClanLeaderboard = reqGetClanLeaderboard;
        return baseRequest;
    }

    /// <summary>
    /// Mocked mode skips the server and calls onResponseSuccess directly, ignoring start and num.
    /// </summary>
    protected override void HandleMocked()
    {
        BaseResp resp = new BaseResp();
        RespGetClanLeaderboard respGetClanLeaderboard = new RespGetClanLeaderboard();
        // Each mock clan uses its name as its ID, scores 9990 plus its index (9990 to 10009), and
        // shares one open-clan flag setup; unlike the contest mock, finishAt is not set.
        for(int i = 0; i < 20; i++)
        {
            ClanLeaderboardTO clan = new ClanLeaderboardTO();
            clan.name = "The heros of alabama" + i;
            clan.score = 9990 + i;
            clan.id = clan.name;
            ClanSettingsTO clanSettings = new ClanSettingsTO();
            clanSettings.clanType = ClanTypeTO.CT_OPENED;
            clanSettings.flagSetting = new ClanFlagSettingTO();
            clanSettings.flagSetting.flag = "FlagBasic01";
            clanSettings.flagSetting.flagColor = "red";
            clanSettings.flagSetting.flagIcon = "EmblemSword";
            clanSettings.flagSetting.flagIconColor = "blue";
            clan.clanSettings = clanSettings;
            respGetClanLeaderboard.topClans.Add(clan);
        }

        resp.respGetClanLeaderboard = respGetClanLeaderboard;

        onResponseSuccess(resp);
    }
}
