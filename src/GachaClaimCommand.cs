/*
 * Asks the server to claim a gacha by id, with buildReq wrapping the id in a claim request. In
 * mocked mode a coroutine waits three seconds, then draws a reward by weighted random choice and
 * reports success.
 */
using System.Collections;
using UnityEngine;
using com.torvinex.panda.proto;

public class GachaClaimCommand : RpcCommand
{

	public GachaClaimComponent gatherResourceComponent;
    private string gachaId;

    public GachaClaimCommand(string gachaClaimedId)
    {
		gachaId = gachaClaimedId;
    }

	public override BaseReq buildReq ()
	{
		ReqClaimGacha reqClaimGacha = new ReqClaimGacha();
		reqClaimGacha.gachaId = gachaId;
		
		BaseReq baseReq = new BaseReq { @type = ReqRepType.REQ_CLAIM_GACHA };
		baseReq.reqClaimGacha = reqClaimGacha;
		
		return baseReq;
	}

	protected override void HandleMocked()
	{
		GameManager.instance.GetCoroutineHelper().StartCoroutine(MockDelayed());
	}
	
	private IEnumerator MockDelayed()
	{
		yield return new WaitForSeconds(3.0f);
		
		BaseResp baseResp = new BaseResp();
		RespClaimGacha resp = new RespClaimGacha();

		foreach(GachaTemplate t in GameManager.instance.gameConfig.gachas)
		{
			if(t.id == gachaId)
			{
				int total = 0;
				foreach(GachaRewardTemplate rt in GameManager.instance.gameConfig.gachaRewards)
				{
					total += rt.probabilityPoints;
				}
				
				// Weighted pick over every reward template: with points 5 and 15 the total is 20,
				// and a draw of 7 passes the first (sum 5) and stops at the second (sum 20).
				int result = NonBattleRandomGenerator.GetInstance().Range(1,total);

				int sum = 0;
				foreach(GachaRewardTemplate rt in GameManager.instance.gameConfig.gachaRewards)
				{
					sum += rt.probabilityPoints;

					if(sum >= result)
					{
						resp.gachaRewardTemplateId = rt.id;
						break;
					}
				}
				
				break;
			}
		}

		
		// If no gacha matches gachaId, the response is sent with no reward id set.
		baseResp.respClaimGacha = resp;
		
		this.onResponseSuccess(baseResp);
	}
}
