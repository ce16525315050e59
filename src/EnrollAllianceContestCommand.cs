/*
 * Sends a request to enrol the player's clan in the contest held by the given ContestHelper, first
 * tracking an analytics event with the clan ID and honour points.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class EnrollAllianceContestCommand : RpcCommand
{
	private ContestHelper helper;
	
	public EnrollAllianceContestCommand(ContestHelper helper)
	{
		this.helper = helper;
	}

	public override BaseReq buildReq()
	{
		// The clan is read only for the analytics attributes; the request itself carries just the
		// contest ID.
		Clan playerClan = GameManager.instance.profile.GetClan();

		Analytics.TrackEvent(Analytics.ALLIANCE_CONTEST_ENROLLED,
			new Dictionary<string, object> {
				{"clan_id", playerClan.clanId},
				{"alliance_honor", playerClan.GetClanHonourPoints()}
			});

		ReqEnrollContest reqEnrollContest = new ReqEnrollContest();
		reqEnrollContest.contestId = helper.template.id;
		BaseReq baseRequest = new BaseReq();
        baseRequest.type = ReqRepType.REQ_ENROLL_CONTEST;
        baseRequest.reqEnrollContest = reqEnrollContest;
        return baseRequest;
	}
}
