/*
 * Requests a video ad reward, stamping the request with the current server time. When mocked, it
 * waits three seconds, picks a weighted gacha reward from the game config and delivers it as a
 * successful `respClaimGacha` response.
 */
using System.Collections;
using com.torvinex.panda.proto;
using com.torvinex.network;
using UnityEngine;

public class ClaimVideoAdRewardCommand : RpcCommand
{
    public ClaimVideoAdRewardCommand()
    {
    }

    public override BaseReq buildReq()
    {
        long timeNow = ServerTime.GetInstance().GetCurrentTimeLong();

        var req1 = new ReqClaimVideoAdReward
        {
            claimTime = timeNow
        };

        var baseReq = new BaseReq
        {
            type = ReqRepType.claimVideoAdReward,
            reqClaimVideoAdReward = req1,
        };

        return baseReq;
    }

    protected override void HandleMocked()
    {
        GameManager.instance.GetCoroutineHelper().StartCoroutine( MockDelayed() );
    }

    IEnumerator MockDelayed()
    {
        yield return new WaitForSeconds(3f);
        var baseResp = new BaseResp();
        var resp = new RespClaimGacha();

        foreach (var gacha in GameManager.instance.gameConfig.gachas)
        {
            // The total sums `probabilityPoints` over every gacha reward, not just those of one
            // gacha.
            var probabilityTotal = 0;
            foreach (var gachaReward in GameManager.instance.gameConfig.gachaRewards)
            {
                probabilityTotal += gachaReward.probabilityPoints;
            }

            var probabilityChoice =  NonBattleRandomGenerator.GetInstance().Range(1, probabilityTotal);
            var counter = 0;
            // Weighted pick over the running sum. With weights 10, 30 and 60 and a choice of 35,
            // the counter reads 10 and then 40, so the second reward is chosen.
            foreach (var gachaReward in GameManager.instance.gameConfig.gachaRewards)
            {
                counter += gachaReward.probabilityPoints;
                if (counter >= probabilityChoice)
                {
                    resp.gachaRewardTemplateId = gachaReward.id;
                    break;
                }
            }
            // Only the first gacha is used. With no gachas configured, the response goes out with
            // no reward id set.
            break;
        }

        baseResp.respClaimGacha = resp;
        onResponseSuccess( baseResp );
    }
}
