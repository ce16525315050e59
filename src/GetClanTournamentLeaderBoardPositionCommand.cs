/*
 * Sends a request for one clan tournament's leaderboard position, carrying only the tournament id
 * given to the constructor. The mocked path waits three seconds on a coroutine and then feeds a
 * fixed response into onResponseSuccess, as the server path would.
 */
using System.Collections;
using UnityEngine;

public class GetClanTournamentLeaderBoardPositionCommand : RpcCommand
{
	readonly string clanTournamentId;

	public GetClanTournamentLeaderBoardPositionCommand(string tournamentId)
	{
		this.clanTournamentId = tournamentId;
	}

	public override com.torvinex.panda.proto.BaseReq buildReq()
	{
		com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition reqGetClanTournamentLeaderBoardPosition = new com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition();
		reqGetClanTournamentLeaderBoardPosition.clanTournamentId = this.clanTournamentId;
		com.torvinex.panda.proto.BaseReq BaseReq = new com.torvinex.panda.proto.BaseReq();
		BaseReq.type = com.torvinex.panda.proto.ReqRepType.REQ_GET_CLAN_TOURNAMENT_LEADER_BOARD_POSITION;
		BaseReq.reqGetClanTournamentLeaderBoardPosition = reqGetClanTournamentLeaderBoardPosition;
		return BaseReq;
	}

	protected override void HandleMocked()
	{
		// The coroutine is started through the game's coroutine helper, so the mocked response
		// arrives after a delay rather than within this call.
		GameManager.instance.GetCoroutineHelper().StartCoroutine(MockDelayed());
	}

	private IEnumerator MockDelayed()
	{
		yield return new WaitForSeconds(3f);
		com.torvinex.panda.proto.BaseResp baseResp = new com.torvinex.panda.proto.BaseResp();
		com.torvinex.panda.proto.RespGetClanTournamentLeaderBoardPosition resp = new com.torvinex.panda.proto.RespGetClanTournamentLeaderBoardPosition();
		var clan = GameManager.instance.profile.GetClan();
		resp.clanTournamentId = this.clanTournamentId;
		// A player without a clan gets an empty clan id instead of a null dereference on clan.
		resp.currentPlayerClanId = clan != null ? clan.GetId() : string.Empty;
		resp.currentPlayerClanScore = 1337;
		resp.currentPlayerClanPosition = 13;

		baseResp.respGetClanTournamentLeaderBoardPosition = resp;
		onResponseSuccess(baseResp);
	}
}
