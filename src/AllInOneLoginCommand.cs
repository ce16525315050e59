/*
 * Builds the login request that carries the login method, device details read from Unity's
 * SystemInfo, the device id and contributions from each logged-in strategy. When comms are mocked
 * it answers locally with a canned OK response instead. It also names the analytics timer used for
 * the login.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class AllInOneLoginCommand : UserServiceRpcCommand
{
    private List<LoginStrategy> strategies;
    /// <summary>
    /// The LB_PERSISTED default is always replaced by the value passed to the constructor.
    /// </summary>
    public LoginBy loginBy = LoginBy.LB_PERSISTED;

    public AllInOneLoginCommand(List<LoginStrategy> strategies, LoginBy loginBy)
    {
        this.strategies = strategies;
        this.loginBy = loginBy;
    }

    public override BaseReq buildReq()
    {
        ReqAllInOneLogin allInOneLogin = new ReqAllInOneLogin();
        allInOneLogin.loginBy = loginBy;
        allInOneLogin.deviceModel = SystemInfo.deviceModel;
        allInOneLogin.deviceName = SystemInfo.deviceName;
        allInOneLogin.os = SystemInfo.operatingSystem;
        allInOneLogin.deviceId = UniqueDevice.Id;

        // Only strategies reporting isLoggedIn add their data, in list order; an empty list sends
        // device details only.
        foreach (LoginStrategy strategy in strategies)
        {
            if (strategy.isLoggedIn())
            {
                strategy.addToLoginRequest(allInOneLogin);
            }
        }

        BaseReq req = new BaseReq()
        {
            type = ReqRepType.REQ_ALL_IN_ONE_LOGIN,
            reqAllInOneLogin = allInOneLogin
        };
        return req;
    }

    protected override void HandleMocked()
    {
        // Builds a successful response locally, with an empty authentication value and a fixed
        // clide, so the success path runs without a server.
        RespAllInOneLogin respAllInOneLogin = new RespAllInOneLogin();
        respAllInOneLogin.authenticationTicket = string.Empty;
        respAllInOneLogin.clide = "offlineuserclide";

        var baseResp = new BaseResp();
        baseResp.type = ReqRepType.REQ_ALL_IN_ONE_LOGIN;
        baseResp.status = ReqRepStatus.OK_200;
        baseResp.respAllInOneLogin = respAllInOneLogin;

        this.onSuccess(baseResp);
    }

    public override string analyticsTimer()
    {
        return "Perf.LoginToGame";
    }
}
