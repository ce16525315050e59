/*
 * Requests one page of a personal tournament's leaderboard, taking the contest id from the
 * helper's template. The mocked path waits three seconds, then builds the page with a random
 * generator seeded by startIndex, so repeating a page repeats its levels and clans, and appends
 * the player's own entry.
 */
using UnityEngine;
using System.Collections;
using System;
public class GetTournamentLeaderboardCommand : RpcCommand
{
	private PersonalTournamentContestHelper helper;
	private int startIndex;
	private int numPlayers;

	public GetTournamentLeaderboardCommand(PersonalTournamentContestHelper helper, int startIndex, int numPlayers)
	{
		this.helper = helper;
		this.startIndex = startIndex;
		this.numPlayers = numPlayers;
	}

	public override com.torvinex.panda.proto.BaseReq buildReq()
	{
		com.torvinex.panda.proto.ReqGetTournamentLeaderboard reqGetTournamentLeaderboard = new com.torvinex.panda.proto.ReqGetTournamentLeaderboard();
		reqGetTournamentLeaderboard.numOfPlayers = numPlayers;
		reqGetTournamentLeaderboard.startIndex = startIndex;
		// helper must be non-null here, while the mocked path tolerates a null helper and returns
		// an empty player list.
		reqGetTournamentLeaderboard.contestId = helper.template.id;

		com.torvinex.panda.proto.BaseReq BaseReq = new com.torvinex.panda.proto.BaseReq();
		BaseReq.type = com.torvinex.panda.proto.ReqRepType.REQ_GET_TOURNAMENT_LEADERBOARD;
		BaseReq.reqGetTournamentLeaderboard = reqGetTournamentLeaderboard;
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
		com.torvinex.panda.proto.RespGetTournamentLeaderboard resp = new com.torvinex.panda.proto.RespGetTournamentLeaderboard();

		ActivePersonalContest enrollment = ActiveContest.GetActiveEnrollment() as ActivePersonalContest;
		if (helper != null)
		{
			System.Random rand = new System.Random(startIndex);
			string roomid = enrollment != null ? enrollment.roomId : "roomid" + rand.Next(50);
			for (int i = 0, iEnd = numPlayers; i < iEnd; i++)
			{
				com.torvinex.panda.proto.PlayerTournamentTO tournamentPlayer = new com.torvinex.panda.proto.PlayerTournamentTO();
				tournamentPlayer.clide = "clide" + i;
				tournamentPlayer.contestId = helper.template.id;
				// The score depends on absolute rank, not on the page: rank 0 gets 10^6 = 1000000
				// and rank 100 gets 10^4.27, about 18620, so consecutive pages join into one
				// descending list.
				tournamentPlayer.score = (int)Math.Pow(10, 6F - (startIndex + i) * .0173F);
				tournamentPlayer.level = (int)Math.Pow(10, rand.NextDouble() * 2);
				tournamentPlayer.tournamentRoomId = roomid;
				// Names are taken by position i, so numPlayers above the 100 entries of
				// RANDOM_NAMES throws IndexOutOfRangeException.
				tournamentPlayer.username = GetTournamentRoomCommand.RANDOM_NAMES[i];
				tournamentPlayer.clanId = "clan" + rand.Next(50);
				// Next(0, 2) yields 0 or 1, so the clan name is the first or second
				// space-separated word of a random entry.
				tournamentPlayer.clanName = GetTournamentRoomCommand.RANDOM_NAMES[rand.Next(0, GetTournamentRoomCommand.RANDOM_NAMES.Length)].Split(' ')[rand.Next(0, 2)];

				resp.players.Add(tournamentPlayer);
			}
			resp.players.Add(GameManager.instance.profile.PopulateToPlayerTournamentTO());
		}

		baseResp.respGetTournamentLeaderboard = resp;
		onResponseSuccess(baseResp);
	}
}
