/*
 * Asks the server for recommended clans by sending an empty ReqRecommendClan. HandleMocked instead
 * answers locally with generated clans.
 */
using System;
using UnityEngine;
using com.torvinex.panda.proto;

public class RecommandClanCommand : RpcCommand
{
    public RecommandClanCommand()
    {
    }

    public override global::com.torvinex.panda.proto.BaseReq buildReq()
    {
        ReqRecommendClan reqRecommendClan = new ReqRecommendClan();
        return new global::com.torvinex.panda.proto.BaseReq()
        {
            type = global::com.torvinex.panda.proto.ReqRepType.RECOMMEND_CLAN,
            reqRecommendClan = reqRecommendClan
        };
    }

    protected override void HandleMocked()
    {
        BaseResp resp = new BaseResp();
        RespRecommendClan respRecommendClan = new RespRecommendClan();

        // Generates ten fake clans: names end in their index, trophies run from 9990 to 9999, and
        // Random.Range with int bounds gives levels 1 to 19 because the upper bound is exclusive.
        for (int i = 0; i < 10; i++)
        {

            ClanTO clan = new ClanTO();
            clan.name = "The heros of alabama" + i;
            clan.trophies = 9990 + i;
            clan.level = UnityEngine.Random.Range(1, 20);
            respRecommendClan.clans.Add(clan);
        }

        resp.respRecommendClan = respRecommendClan;
        onResponseSuccess(resp);
    }
}
