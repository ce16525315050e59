/*
 * Requests a page of a clan tournament's leaderboard by tournament ID, start index and count. In
 * mocked mode HandleMocked starts a coroutine on the game's coroutine helper. After waiting three
 * seconds, that coroutine delivers a made-up page of 20 clans through onResponseSuccess, so the
 * mock arrives later, as a server reply would.
 */
using System.Collections;
using com.torvinex.panda.proto;
using UnityEngine;

public class GetClanTournamentLeaderboardCommand : RpcCommand
{
    private string clanTournamentId;
    private int startIndex;
    private int numOfClans;

    public GetClanTournamentLeaderboardCommand(string tournamentId, int start, int clanCount)
    {
        this.clanTournamentId = tournamentId;
        this.startIndex = start;
        this.numOfClans = clanCount;
    }

    public override BaseReq buildReq()
    {
        ReqGetClanTournamentLeaderboard reqGetClanTournamentLeaderboard = new ReqGetClanTournamentLeaderboard();
        reqGetClanTournamentLeaderboard.clanTournamentId = this.clanTournamentId;
        reqGetClanTournamentLeaderboard.startIndex = this.startIndex;
        reqGetClanTournamentLeaderboard.numOfClans = this.numOfClans;
        BaseReq baseRequest = new BaseReq();
        baseRequest.type = ReqRepType.REQ_GET_CLAN_TOURNAMENT_LEADERBOARD;
        baseRequest.reqGetClanTournamentLeaderboard = reqGetClanTournamentLeaderboard;
        return baseRequest;
    }

    protected override void HandleMocked()
    {
        GameManager.instance.GetCoroutineHelper().StartCoroutine(MockDelayed());
    }

    private IEnumerator MockDelayed()
    {
        // WaitForSeconds uses scaled game time, so the delay stretches when the time scale is
        // lowered and never ends while Time.timeScale is 0.
        yield return new WaitForSeconds(3);

        BaseResp baseResp = new BaseResp();
        RespGetClanTournamentLeaderboard resp = new RespGetClanTournamentLeaderboard();
        
        // The tournament ID is echoed back only when the config lists at least one clan
        // tournament; otherwise the response leaves it unset.
        if (GameManager.instance.gameConfig.clanTournaments.Count > 0)
        {
            resp.clanTournamentId = this.clanTournamentId;
        }

        // Scores fall with the index, from 9990 down to 9971, so the list arrives in descending
        // order.
        for (int i = 0; i < 20; i++)
        {
            ClanLeaderboardTO clan = new ClanLeaderboardTO();
            clan.name = "Ninja Deluxe " + i;
            clan.score = 9990 - i;
            clan.id = clan.name;
            // Same spread as the contest mock: between 9000 before now and 999,990,000 after.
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
            resp.topClans.Add(clan);
        }

        baseResp.respGetClanTournamentLeaderboard = resp;
        onResponseSuccess(baseResp);
    }
}
