/*
 * Requests the player's league room, with no parameters in the request. The mocked path waits
 * three seconds, then builds a room for the first configured league with a random number of fake
 * players plus the player's own entry, and passes it to onResponseSuccess.
 */
using System;
using System.Collections;
using UnityEngine;

public class GetLeagueRoomCommand : RpcCommand
{
	public GetLeagueRoomCommand()
	{
	}

	public override com.torvinex.panda.proto.BaseReq buildReq()
	{
		com.torvinex.panda.proto.ReqGetLeagueRoom reqGetLeagueRoom = new com.torvinex.panda.proto.ReqGetLeagueRoom();

		com.torvinex.panda.proto.BaseReq BaseReq = new com.torvinex.panda.proto.BaseReq();
		BaseReq.type = com.torvinex.panda.proto.ReqRepType.REQ_GET_LEAGUE_ROOM;
		BaseReq.reqGetLeagueRoom = reqGetLeagueRoom;
		return BaseReq;
	}

	protected override void HandleMocked()
	{
		GameManager.instance.GetCoroutineHelper().StartCoroutine(MockDelayed());
	}

	private IEnumerator MockDelayed()
	{
		yield return new WaitForSeconds(3f);
		com.torvinex.panda.proto.BaseResp baseResp = new com.torvinex.panda.proto.BaseResp();
		com.torvinex.panda.proto.RespGetLeagueRoom resp = new com.torvinex.panda.proto.RespGetLeagueRoom();
		// With no leagues configured, leagueTemplateId is never assigned, and every fake player
		// copies that same unassigned value.
		if(GameManager.instance.gameConfig.leagues.Count > 0)
			resp.leagueTemplateId = GameManager.instance.gameConfig.leagues[0].id;
		System.Random rand = new System.Random();
		// Next(20, 50) excludes the upper bound, so the room gets 20 to 49 fake players before the
		// player's own entry is appended.
		for (int i = 0, iEnd = rand.Next(20, 50); i < iEnd; i++)
		{
			com.torvinex.panda.proto.PlayerTournamentTO leaguePlayer = new com.torvinex.panda.proto.PlayerTournamentTO();
			leaguePlayer.clide = "clide" + i;
			leaguePlayer.contestId = resp.leagueTemplateId;
			// Raising 10 to a uniform value in [0, 5) spreads scores logarithmically from 1 to
			// 99999; the level uses [0, 2), giving 1 to 99.
			leaguePlayer.score = (int)Math.Pow(10, rand.NextDouble() * 5);
			leaguePlayer.level = (int)Math.Pow(10, rand.NextDouble() * 2);
			leaguePlayer.tournamentRoomId = resp.leagueTemplateId;
			leaguePlayer.username = "user " + i;
			leaguePlayer.clanId = "clan" + i;
			leaguePlayer.clanName = "clan" + i;

			resp.players.Add(leaguePlayer);
		}
		resp.players.Add(GameManager.instance.profile.PopulateToPlayerTournamentTO());

		baseResp.respGetLeagueRoom = resp;
		onResponseSuccess(baseResp);
	}
}
