/*
 * Requests a tournament room by id, and holds the shared RANDOM_NAMES list that the tournament
 * leaderboard mock also draws from. The mocked path ignores roomId: after three seconds it looks
 * up the active contest for the player's profile and, if there is one, fills a room with 40 to 59
 * fake players plus the player's own entry before passing the response to onResponseSuccess. With
 * no active contest the response carries no players.
 */
using System;
using System.Collections;
using UnityEngine;

public class GetTournamentRoomCommand : RpcCommand
{
	/// <summary>
	/// Public and mutable; buildReq reads it only when called, so a change made before building
	/// changes the request.
	/// </summary>
	public string roomId;

	public GetTournamentRoomCommand(string roomId)
	{
		this.roomId = roomId;
	}

	public override com.torvinex.panda.proto.BaseReq buildReq()
	{
		com.torvinex.panda.proto.ReqGetTournamentRoom reqGetTournamentRoom = new com.torvinex.panda.proto.ReqGetTournamentRoom();
		reqGetTournamentRoom.roomId = roomId;

		com.torvinex.panda.proto.BaseReq BaseReq = new com.torvinex.panda.proto.BaseReq();
		BaseReq.type = com.torvinex.panda.proto.ReqRepType.REQ_GET_TOURNAMENT_ROOM;
		BaseReq.reqGetTournamentRoom = reqGetTournamentRoom;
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
		com.torvinex.panda.proto.RespGetTournamentRoom resp = new com.torvinex.panda.proto.RespGetTournamentRoom();
		ContestHelper contest = ContestHelper.GetActive(GameManager.instance.profile);

		ActivePersonalContest enrollment = ActiveContest.GetActiveEnrollment() as ActivePersonalContest;
		if (contest != null)
		{
			System.Random rand = new System.Random();
			// An enrolled player keeps the real room id; otherwise one random id is made, so all
			// fake players share a single room id.
			string roomid = enrollment != null ? enrollment.roomId : "roomid" + rand.Next();
			// Next(40, 60) gives 40 to 59 players, which stays below the 100 names indexed by i
			// below.
			var nPlayers = rand.Next(40, 60);
			for (int i = 0, iEnd = nPlayers; i < iEnd; i++)
			{
				com.torvinex.panda.proto.PlayerTournamentTO tournamentPlayer = new com.torvinex.panda.proto.PlayerTournamentTO();
				tournamentPlayer.clide = "clide" + i;
				tournamentPlayer.contestId = contest.template.id;
				// The exponent, not the score, is uniform, so half the players score under 10^2.5,
				// about 316, while a few approach 99999; levels span 1 to 99.
				tournamentPlayer.score = (int)Math.Pow(10, rand.NextDouble() * 5);
				tournamentPlayer.level = (int)Math.Pow(10, rand.NextDouble() * 2);
				tournamentPlayer.tournamentRoomId = roomid;
				tournamentPlayer.username = RANDOM_NAMES[i];
				tournamentPlayer.clanId = "clan" + i;
				tournamentPlayer.clanName = RANDOM_NAMES[rand.Next(0, RANDOM_NAMES.Length)].Split(' ')[rand.Next(0, 2)];

				resp.players.Add(tournamentPlayer);
			}
			// The list is unsorted: fake players come in index order with random scores, and the
			// player's own entry is last.
			resp.players.Add(GameManager.instance.profile.PopulateToPlayerTournamentTO());
		}

		baseResp.respGetTournamentRoom = resp;
		onResponseSuccess(baseResp);
	}

	/// <summary>
	/// Static and public so that GetTournamentLeaderboardCommand can draw from it; its 100 entries
	/// bound how many fake players can be named by index.
	/// </summary>
	public static string[] RANDOM_NAMES = new string[]{
		"Clyde Chaffin","Mitchell Molander","Minda Mirsky","Isobel Irish",
		"Tyron Turberville","Tiesha Toscano","Barabara Brevard",
		"Phil Platt","Enola Eddinger","Eliza Edelman","Kevin Kofoed",
		"Karine Klingman","Juli Judy","Louise Lanctot","Lakesha Luz",
		"Darnell Dingess","Collen Commons","Felton Flore","Lorriane Lovick",
		"Adolph Ackley","Teri Tricarico","Loree Lattimore","Trish Theodore",
		"Everette Erhart","Leandro Lueck","Leatrice Lonergan","Kimberley Kraft",
		"Nickole Nims","Remedios Reifsteck","Librada Legere","Dedra Daw",
		"Michel Maciel","Carley Campanelli","Forest Farrel","Marsha Mart",
		"Suzette Soja","Giselle Gariepy","Lettie Laramie","Andrea Au",
		"Celeste Chadbourne","Lionel Lamay","Tamar Tolan","Sara Stuber",
		"Rafael Rudie","Shani Schwager","Debra Dixion","Iola Inge",
		"Siu Sloss","Timmy Tackitt","Berna Bowler","Christian Cardello",
		"Dollie Degennaro","Reagan Rutz","Anastacia Alber", "Sharolyn Sloan",
		"Annette Abel", "Lili Leon", "Ken Krenz", "Portia Paquet",
		"Lauryn Lepage", "Garland Gammons", "Fernanda Fleitas", "An Armistead",
		"Clay Chatham", "Macy Martz", "Gia Garraway", "Karrie Krupp",
		"Jeffie Joseph", "Rosenda Rigo", "Thora Tomasi", "Jewel Jacques",
		"Alexander Aldinger", "Valorie Vassell", "Vince Verdugo", "Josephina Judy",
		"Earlene Espinoza", "Karan Kellerman", "Yuk Yarger", "Kellye Kemp",
		"Annis Aumann", "Dallas Dimitri", "Tempie Tollison", "Christiane Chamlee",
		"Polly Press", "Guillermo Gerardi", "Melody Mcelhannon", "Lynette Laurin",
		"Russell Redel", "Lelia Landin","Tawana Tomas","Katherina Kriegel","Todd Trinh",
		"Lance Lofthouse", "Jeremiah Jost", "Ruth Ritenour", "Ming Marable",
		"Cinthia Carlen", "Santana Strobl", "Reina Rodman", "Jay Judson"
	};
}
