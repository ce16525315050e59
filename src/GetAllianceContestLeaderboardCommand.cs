/*
 * Requests one page of a contest's clan leaderboard from a contest ID, start index and page size;
 * in mocked mode it answers itself with 20 made-up clans.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class GetAllianceContestLeaderboardCommand : RpcCommand
{
    private int start;
    private int num;
    private string contestId;

    public GetAllianceContestLeaderboardCommand(string contestId, int startIndex, int numClans)
    {
        Debug.Log("Get clan contest leaderboard starting at " + startIndex);
        this.start = startIndex;
        this.num = numClans;
        this.contestId = contestId;
    }

    public override BaseReq buildReq()
    {
        ReqGetContestLeaderboard reqGetClanLeaderboard = new ReqGetContestLeaderboard();
        reqGetClanLeaderboard.numOfClans = num;
        reqGetClanLeaderboard.startIndex = start;
        reqGetClanLeaderboard.contestId = this.contestId;
        BaseReq baseRequest = new BaseReq();
        baseRequest.type = ReqRepType.REQ_GET_CONTEST_LEADERBOARD;
        baseRequest.reqGetContestLeaderboard = reqGetClanLeaderboard;
        return baseRequest;
    }

    /// <summary>
    /// The mocked response is delivered synchronously through onResponseSuccess and ignores the
    /// requested start, size and contest ID.
    /// </summary>
    protected override void HandleMocked()
    {
        BaseResp resp = new BaseResp();
        RespGetContestLeaderboard respGetAllianceContestLeaderboard = new RespGetContestLeaderboard();
        // Mock clans get IDs equal to their names and scores 9990 to 10009 rising with the index,
        // all with the same open-clan flag settings.
        for (int i = 0; i < 20; i++)
        {
            ClanLeaderboardTO clan = new ClanLeaderboardTO();
            clan.name = "The heros of alabama" + i;
            clan.score = 9990 + i;
            clan.id = clan.name;
            // finishAt is now plus 1000 × 10^r − 10000 with r random in [0, 6], so it lies between
            // 9000 before now and 999,990,000 after; for example, r = 1 gives exactly now.
            clan.finishAt = ServerTime.GetInstance().GetCurrentTimeLong() +
                            (long) (1000*Mathf.Pow(10, Random.Range(0f, 6f)) - 10000);
            ClanSettingsTO clanSettings = new ClanSettingsTO();
            clanSettings.clanType = ClanTypeTO.CT_OPENED;
            clanSettings.flagSetting = new ClanFlagSettingTO();
            clanSettings.flagSetting.flag = "FlagBasic01";
            clanSettings.flagSetting.flagColor = "red";
            clanSettings.flagSetting.flagIcon = "EmblemSword";
            clanSettings.flagSetting.flagIconColor = "blue";
            clan.clanSettings = clanSettings;
            respGetAllianceContestLeaderboard.topClans.Add(clan);
        }

        resp.respGetContestLeaderboard = respGetAllianceContestLeaderboard;

        onResponseSuccess(resp);
    }
}
