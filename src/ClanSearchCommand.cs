/*
 * Builds the clan search request from a clan name. In mocked mode it makes up a response locally
 * and hands it to onResponseSuccess, the same place a real reply would go.
 */
using System;
using com.torvinex.panda.proto;
using UnityEngine;

/// <summary>
/// Given some search criteria this command will attempt to locate some clans for the user to join
/// </summary>
public class ClanSearchCommand : RpcCommand
{
    public string clanName;

    public ClanSearchCommand(string clanName)
    {
        this.clanName = clanName;
    }

    public override com.torvinex.panda.proto.BaseReq buildReq()
    {
        ReqSearchClan reqSearchClan = new ReqSearchClan();
        reqSearchClan.clanname = clanName;
        return new BaseReq { type = ReqRepType.SearchClan, reqSearchClan = reqSearchClan };
    }

    protected override void HandleMocked()
    {
        BaseResp baseResp = new BaseResp();

        RespSearchClan respSearchClan = new RespSearchClan();
        // The mock always returns exactly two clans. For clanName "Foo" they are "Foo0" with 9990
        // trophies and "Foo1" with 9991. Random.Range with int arguments excludes the upper bound,
        // so each level falls in 1 to 19.
        for (int i = 0; i < 2; i++)
        {
            ClanTO clanTO = new ClanTO();
            clanTO.name = clanName + i;
            clanTO.trophies = 9990 + i;
            clanTO.level = UnityEngine.Random.Range(1, 20);

            respSearchClan.clans.Add(clanTO);
        }

        baseResp.respSearchClan = respSearchClan;

        onResponseSuccess(baseResp);
    }
}
