/*
 * Requests enrolment in a personal tournament by contest ID; in mocked mode it answers itself with
 * a successful response.
 */
using com.torvinex.panda.proto;
using System;

public class EnrollPersonalTournamentCommand : RpcCommand
{
	private PersonalTournamentContestHelper helper;

	public EnrollPersonalTournamentCommand(PersonalTournamentContestHelper helper)
	{
		this.helper = helper;
	}

	public override BaseReq buildReq()
	{
		ReqEnrollTournament reqEnrollPersonalTournament = new ReqEnrollTournament();
		reqEnrollPersonalTournament.contestId = helper.template.id;
		BaseReq baseRequest = new BaseReq();
		baseRequest.type = ReqRepType.REQ_ENROLL_TOURNAMENT;
		baseRequest.reqEnrollTournament = reqEnrollPersonalTournament;
		return baseRequest;
	}

	/// <summary>
	/// Builds a fake response with status 0 and passes it straight to onResponseSuccess, with no
	/// server round trip.
	/// </summary>
	protected override void HandleMocked()
	{
        BaseResp resp = new BaseResp();
		RespEnrollTournament respEnrollTournament = new RespEnrollTournament();
		Random random = new Random();

		respEnrollTournament.status = 0;
		// The room ID is "roomid" plus a random non-negative int, so mocked enrolments get varying
		// room IDs.
		respEnrollTournament.tournamentRoomId = "roomid" + random.Next();

		resp.respEnrollTournament = respEnrollTournament;

		onResponseSuccess(resp);
	}
}
