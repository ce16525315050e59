/*
 * Drives the server's Answers object in process, with no socket. Each helper builds a BaseReq,
 * sends it with the client's ticket as authentication and asserts an OK status. Clan moves go as
 * audit changes, and each reply carries the notifications due to that player since the previous
 * audit. Clan reads the clan back so membership and roles can be checked. Each test logs in its
 * own players and then checks joining rules, role changes and kicks, or troop donations.
 */
using System.Linq;
using com.torvinex.network.proto;
using com.torvinex.panda.proto;
using Xunit;

/// <summary>
/// The clan rules the server stand-in keeps for every client: who joins how (clan type, recruiting
/// trophies), who may promote, demote or kick whom, and troop requests within the portal's space.
/// </summary>
public class SocialRulesTests
{
	/// <summary>
	/// xUnit makes a new instance of the class for each test, so each test gets its own server
	/// state with no shared clans or players.
	/// </summary>
	private readonly Server.Answers server = new Server.Answers();

	/// <summary>
	/// Holds what later requests need: the ticket, sent as authentication, and the clide, used as a
	/// target or to find the player among members.
	/// </summary>
	private class Client
	{
		public string ticket;
		public string clide;
	}

	private Client Login(string device)
	{
		// Sent with no client, so no authentication; the device id is also used as the player's
		// name.
		RespAllInOneLogin login = Send(null, new BaseReq { reqAllInOneLogin = new ReqAllInOneLogin { deviceId = device, name = device } }).respAllInOneLogin;
		return new Client { ticket = login.authenticationTicket, clide = login.clide };
	}

	private BaseResp Send(Client c, BaseReq req)
	{
		// A null client sends no authentication, as a login needs. A refused clan move still
		// returns OK here, so the tests check refusals through clan state or notifications, not
		// through the status.
		BaseResp resp = server.Answer(new ClientServerMessageHeader { service = "test", authentication = c == null ? null : c.ticket }, req);
		Assert.Equal(ReqRepStatus.OK, resp.status);
		return resp;
	}

	/// <summary>One audit change, answered with what the player has been told since the last one.</summary>
	private NotificationsTO Audit(Client c, BaseAuditChange change = null)
	{
		ReqAuditChange audit = new ReqAuditChange();
		// With no change given, an empty BaseAuditChange is sent, so the call just collects the
		// player's pending notifications.
		audit.auditChanges.Add(change ?? new BaseAuditChange());
		return Send(c, new BaseReq { reqAuditChange = audit }).notifications;
	}

	private ClanTO Create(Client leader, string name, ClanTypeTO type)
	{
		return Send(leader, new BaseReq { reqCreateClan = new ReqCreateClan { name = name, clanSettings = new ClanSettingsTO { clanType = type } } }).respCreateClan.clan;
	}

	private ClanTO Clan(Client c, string id)
	{
		return Send(c, new BaseReq { reqGetClan = new ReqGetClan { clanId = id } }).respGetClan.clan;
	}

	private ClanRoleTO RoleOf(ClanTO clan, Client c)
	{
		// Single throws if the player is not a member, so every use also asserts membership.
		return clan.members.Single(m => m.clide == c.clide).role;
	}

	private NotificationsTO Join(Client c, ClanTO clan)
	{
		return Audit(c, new BaseAuditChange { requestJoinClan = new RequestJoinClan { clanId = clan.id } });
	}

	[Fact]
	public void ClanTypeAndRecruitingTrophiesDecideHowARequestIsAnswered()
	{
		Client leader = Login("leader"), open = Login("a"), asking = Login("b"), declined = Login("c"), low = Login("d");
		ClanTO openClan = Create(leader, "Open Ones", ClanTypeTO.OpenClan);
		// An open clan approves at once: the joiner is told Approved, and the clan counts the
		// leader plus the joiner, 2.
		Assert.Contains(Join(open, openClan).notifications, n => n.notificationType == NotificationType.QueuedMembershipChange && n.membershipChange.status == MembershipStatus.Approved);
		Assert.Equal(2, Clan(leader, openClan.id).members.Count);

		Client approver = Login("approver");
		ClanTO approval = Create(approver, "Ask First", ClanTypeTO.ApprovalOnlyClan);
		Join(asking, approval);
		Join(declined, approval);
		// In an approval-only clan, requests add no one; the creator stays alone until a request
		// is approved.
		Assert.Single(Clan(approver, approval.id).members);
		// Both pending requests reach the approver as MembershipRequest notifications on its next
		// audit.
		Assert.Equal(2, Audit(approver).notifications.Count(n => n.notificationType == NotificationType.MembershipRequest));
		Audit(approver, new BaseAuditChange { approveJoinClan = new ApproveJoinClan { targetClide = asking.clide } });
		Audit(approver, new BaseAuditChange { declineJoinClan = new DeclineJoinClan { targetClide = declined.clide } });
		// An approved joiner enters with role None.
		Assert.Equal(ClanRoleTO.None, RoleOf(Clan(approver, approval.id), asking));
		// The declined player hears of it on its own next audit.
		Assert.Contains(Audit(declined).notifications, n => n.notificationType == NotificationType.MembershipChange && n.membershipChange.status == MembershipStatus.Declined);
		Assert.DoesNotContain(Clan(approver, approval.id).members, m => m.clide == declined.clide);

		Client closer = Login("closer");
		ClanTO closed = Create(closer, "Nobody Else", ClanTypeTO.NoRequestClan);
		Join(low, closed);
		// A no-request clan ignores the join, and its creator stays the only member.
		Assert.Single(Clan(closer, closed.id).members);

		// Recruiting above the player's trophies (a new player has none) turns the request away.
		Audit(leader, new BaseAuditChange { startRecruitment = new StartRecruitmentAuditChange { message = "strong ones", minHonour = 100 } });
		// low is a new player with no trophies, so it is below the minimum of 100 set just above.
		Join(low, openClan);
		Assert.DoesNotContain(Clan(leader, openClan.id).members, m => m.clide == low.clide);
		// The recommendations leave out a clan whose minimum the player does not reach.
		Assert.DoesNotContain(Send(low, new BaseReq { reqRecommendClan = new ReqRecommendClan() }).respRecommendClan.clans, k => k.id == openClan.id);

		// An empty name is flagged as inappropriate, and a name that differs from an existing
		// clan's only in case counts as existing.
		Assert.True(Send(low, new BaseReq { reqCreateClan = new ReqCreateClan { name = "" } }).respCreateClan.hasInappropriateName);
		Assert.True(Send(low, new BaseReq { reqCreateClan = new ReqCreateClan { name = "open ones" } }).respCreateClan.hasExisting);
	}

	[Fact]
	public void OnlyTheRolesAboveATargetPromoteDemoteOrKickIt()
	{
		Client leader = Login("leader"), elder = Login("elder"), member = Login("member"), other = Login("other");
		ClanTO clan = Create(leader, "Ranks", ClanTypeTO.OpenClan);
		Join(elder, clan);
		Join(member, clan);
		Join(other, clan);
		Audit(member, new BaseAuditChange { changeRole = new ChangeRoleAuditChange { targetClide = other.clide, role = ClanRoleTO.Elder } });
		// A plain member's promotion had no effect, so other still has role None.
		Assert.Equal(ClanRoleTO.None, RoleOf(Clan(leader, clan.id), other));
		Audit(leader, new BaseAuditChange { changeRole = new ChangeRoleAuditChange { targetClide = elder.clide, role = ClanRoleTO.Elder } });
		// Once promoted, the elder may raise a plain member to Elder.
		Audit(elder, new BaseAuditChange { changeRole = new ChangeRoleAuditChange { targetClide = other.clide, role = ClanRoleTO.Elder } });
		ClanTO now = Clan(leader, clan.id);
		Assert.Equal(ClanRoleTO.Elder, RoleOf(now, elder));
		Assert.Equal(ClanRoleTO.Elder, RoleOf(now, other));

		// An elder neither demotes nor kicks an elder, nor makes a leader; the leader does.
		Audit(elder, new BaseAuditChange { changeRole = new ChangeRoleAuditChange { targetClide = other.clide, role = ClanRoleTO.None } });
		Audit(elder, new BaseAuditChange { kickFronmClan = new KickFromClan { targetClide = other.clide } });
		Audit(elder, new BaseAuditChange { changeRole = new ChangeRoleAuditChange { targetClide = other.clide, role = ClanRoleTO.Leader } });
		// None of the elder's three moves against another elder took effect.
		Assert.Equal(ClanRoleTO.Elder, RoleOf(Clan(leader, clan.id), other));
		Audit(member, new BaseAuditChange { kickFronmClan = new KickFromClan { targetClide = other.clide } });
		// A plain member can't kick an elder either.
		Assert.Contains(Clan(leader, clan.id).members, m => m.clide == other.clide);
		// An elder may kick a plain member, and the kicked player learns of it on its next audit.
		Audit(elder, new BaseAuditChange { kickFronmClan = new KickFromClan { targetClide = member.clide } });
		Assert.Contains(Audit(member).notifications, n => n.membershipChange != null && n.membershipChange.clide == member.clide && n.membershipChange.status == MembershipStatus.Kicked);
		Audit(leader, new BaseAuditChange { demoteFromElder = new DemoteFromElder { targetClide = other.clide } });
		// Making someone Leader hands the role over: the old leader drops to Elder, as the last
		// assert shows.
		Audit(leader, new BaseAuditChange { changeRole = new ChangeRoleAuditChange { targetClide = elder.clide, role = ClanRoleTO.Leader } });
		now = Clan(leader, clan.id);
		Assert.DoesNotContain(now.members, m => m.clide == member.clide);
		Assert.Equal(ClanRoleTO.None, RoleOf(now, other));
		Assert.Equal(ClanRoleTO.Leader, RoleOf(now, elder));
		Assert.Equal(ClanRoleTO.Elder, RoleOf(now, leader));
	}

	[Fact]
	public void ATroopRequestTakesDonationsUpToThePortalSpaceAndTheDonorLimit()
	{
		Client requester = Login("requester"), donor = Login("donor"), stranger = Login("stranger");
		ClanTO clan = Create(requester, "Givers", ClanTypeTO.OpenClan);
		Join(donor, clan);
		Audit(requester, new BaseAuditChange { requestTroops = new RequestTroopsAuditChange() });
		// The request reaches clanmates as a notification that carries its capacity.
		TroopRequestTO request = Audit(donor).notifications.Single(n => n.notificationType == NotificationType.TroopRequest).troopRequest;
		// The starting village's guildhall gives 10 spaces; swordsmen take one each.
		Assert.Equal(10, request.cap);
		// A player outside the requester's clan is refused before any space is checked.
		Assert.Equal(TroopDonationStatus.RequesterInDiffClan, Send(stranger, new BaseReq { reqDonateTroop = new ReqDonateTroop { requesterClide = requester.clide, troopRefID = "TRP_swordsman_1" } }).respDonateTroop.acceptStatus);
		// Five swordsmen at one space each use 5 of the cap of 10.
		for (int i = 0; i < 5; i++)
		{
			Audit(donor, new BaseAuditChange { donateTroop = new DonateTroopAuditChange { requesterClide = requester.clide, troopRefID = "TRP_swordsman_1" } });
		}
		// With 5 of the 10 spaces used, this donor's archer is refused as NoEnoughDonationSpace.
		Assert.Equal(TroopDonationStatus.NoEnoughDonationSpace, Send(donor, new BaseReq { reqDonateTroop = new ReqDonateTroop { requesterClide = requester.clide, troopRefID = "TRP_archer_1" } }).respDonateTroop.acceptStatus);
		NotificationsTO told = Audit(requester);
		// The requester's latest donation notification lists all five donations, and the synced
		// profile holds the same five troops.
		Assert.Equal(5, told.notifications.Last(n => n.notificationType == NotificationType.TroopDonation).troopDonation.troopDonations.Count);
		Assert.Equal(5, Send(requester, new BaseReq { reqSyncProfile = new ReqSyncProfile() }).respSyncProfile.playerState.donatedTroops.Count);
		// A second request within the block time is not taken.
		Audit(requester, new BaseAuditChange { requestTroops = new RequestTroopsAuditChange() });
		// The donor hears of no new request.
		Assert.DoesNotContain(Audit(donor).notifications, n => n.notificationType == NotificationType.TroopRequest);
	}
}
