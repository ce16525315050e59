/*
 * Requests a battle replay by id, with buildReq putting the id into a replay request. Mocked mode
 * answers at once with the response from GenerateFakeTO.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class GetBattleReplay : RpcCommand
{
    public string replayID;

    public GetBattleReplay( string replayId)
    {
        this.replayID = replayId;
    }

    protected override void HandleMocked()
    {
        BaseResp faceMeshList = new BaseResp();
        faceMeshList.respGetBattleReplay = GenerateFakeTO();
        onResponseSuccess(faceMeshList);
    }

    public override BaseReq buildReq()
    {
        ReqGetBattleReplay reqGetBattleReplay = new ReqGetBattleReplay();
        reqGetBattleReplay.replayID = replayID;

        BaseReq baseReq = new BaseReq { @type = ReqRepType.REQ_GET_BATTLE_REPLAY };
        baseReq.reqGetBattleReplay = reqGetBattleReplay;
        return baseReq;
    }

    public static RespGetBattleReplay GenerateFakeTO()
    {
        // The fake response has no fields set, so mocked callers receive an empty replay.
        RespGetBattleReplay resp = new RespGetBattleReplay();
        return resp;
    }
}
