// Stands in for the game's server, social part: clans with their members, roles, join requests and
// recruiting, clan chat, global chat, the clan feed and troop requests, held for the server's run and
// shared by every client connected to it. What one player does reaches the others as the client reads it:
// clan and personal notifications ride on the answer to each player's next audit batch (the client sends
// one every few seconds), global chat messages newer than the request's lastGlobalChatId ride on it too,
// and a clan's history is answered at sync and to GetNotifications.
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.panda.proto;

namespace Server
{
	public partial class Answers
	{
		private class Note
		{
			public long seq;
			public string clanId;
			public bool history;
			public HashSet<string> to;
			public NotificationTO n;
		}

		private class JoinRequest
		{
			public string clanId;
			public string clide;
			public ClanMembershipRequestTO to;
		}

		private readonly List<Note> notes = new List<Note>();
		private readonly Dictionary<string, long> delivered = new Dictionary<string, long>();
		private readonly List<JoinRequest> joinRequests = new List<JoinRequest>();
		private readonly Dictionary<string, TroopRequestTO> troopRequests = new Dictionary<string, TroopRequestTO>();
		private readonly List<GlobalChatTO> reportedChats = new List<GlobalChatTO>();
		private long noteSeq;
		private long lastNoteTime;

		partial void Social()
		{
			On(r => r.reqGetAllClans, (c, q) =>
			{
				RespGetAllClans resp = new RespGetAllClans();
				resp.clans.AddRange(clans.Values);
				c.resp.respGetAllClans = resp;
			});
		}

		internal List<GlobalChatTO> ReportedChats()
		{
			return new List<GlobalChatTO>(reportedChats);
		}

		partial void ApplySocial(Player p, BaseAuditChange change)
		{
			if (change.approveJoinClan != null)
			{
				DecideJoinRequest(p, change.approveJoinClan.targetClide, true);
			}
			if (change.declineJoinClan != null)
			{
				DecideJoinRequest(p, change.declineJoinClan.targetClide, false);
			}
			if (change.inviteToJoinClan != null && ClanOf(p) != null && IsElderOrLeader(p.profile.clanRole))
			{
				// An invitation lets its target in even where the clan takes no requests.
				Player target = Find(change.inviteToJoinClan.targetClide);
				if (target != null && target.profile.clanId != p.profile.clanId && ClanOf(p).members.Count < config.globalSettings.maxMembersPerClan)
				{
					JoinAndTell(target, ClanOf(p));
				}
			}
			if (change.startRecruitment != null)
			{
				StartRecruitment(p, change.startRecruitment);
			}
			if (change.reportOffensiveGlobalChat != null && change.reportOffensiveGlobalChat.offensiveChat != null)
			{
				reportedChats.Add(change.reportOffensiveGlobalChat.offensiveChat);
				Console.WriteLine("global chat " + change.reportOffensiveGlobalChat.offensiveChat.id + " of " + change.reportOffensiveGlobalChat.offensiveChat.senderClide + " reported by " + p.profile.clide);
			}
			if (change.requestTroops != null)
			{
				RequestTroops(p, change.requestTroops.message);
			}
			if (change.skipTroopRequest != null)
			{
				// The premium spent arrives as the change's resourcesAfter; the wait is over.
				p.profile.lastTroopRequestTime = 0;
			}
			if (change.donateTroop != null)
			{
				Donate(p, change.donateTroop.requesterClide, change.donateTroop.troopRefID, change.donateTroop.variationRefId);
			}
			if (change.rallyTheAlliance != null && ClanOf(p) != null)
			{
				MessageTO message = new MessageTO { timestamp = Now(), messageKey = "FdMsgRallyClan", senderClide = p.profile.clide, messageType = MessageTypeTO.MsgRallyClan };
				message.messageParams.Add(new MessageParamTO { name = "username", value = p.profile.username });
				Tell(p.profile.clanId, true, Members(ClanOf(p)), new NotificationTO { notificationType = NotificationType.Message, message = message });
			}
		}

		/// <summary>Notifications for this player not yet delivered, and global chat newer than the request's last id, on the answer.</summary>
		private void Deliver(Call c)
		{
			if (c.player == null)
			{
				return;
			}
			string clide = c.player.profile.clide;
			long last;
			delivered.TryGetValue(clide, out last);
			NotificationsTO n = c.resp.notifications ?? new NotificationsTO();
			n.notifications.AddRange(notes.Where(note => note.seq > last && note.to.Contains(clide)).Select(note => note.n));
			delivered[clide] = noteSeq;
			string lastChat = c.req.lastGlobalChatId ?? "";
			n.notifications.AddRange(GlobalChatNotes().Where(g => string.CompareOrdinal(g.globalChat.id, lastChat) > 0));
			c.resp.notifications = n;
		}

		/// <summary>The history of the player's clan and the recent global chat; what came before counts as delivered.</summary>
		private NotificationsTO Historic(Player p)
		{
			NotificationsTO n = new NotificationsTO();
			if (p.profile.clanId != null)
			{
				n.notifications.AddRange(notes.Where(note => note.history && note.clanId == p.profile.clanId).Select(note => note.n));
			}
			n.notifications.AddRange(GlobalChatNotes());
			delivered[p.profile.clide] = noteSeq;
			return n;
		}

		private IEnumerable<NotificationTO> GlobalChatNotes()
		{
			return globalChat.Skip(Math.Max(0, globalChat.Count - config.globalSettings.maxGlobalChatFeedItemCount))
				.Select(chat => new NotificationTO { notificationType = NotificationType.GlobalChat, timestamp = chat.timestamp, sequencedTimestamp = chat.id, globalChat = chat });
		}

		private void Tell(string clanId, bool history, IEnumerable<string> to, NotificationTO n)
		{
			// Each note gets its own time, later than the one before: the client orders the feed and
			// matches donation updates to their request by it.
			long now = Math.Max(Now(), lastNoteTime + 1);
			lastNoteTime = now;
			noteSeq++;
			n.timestamp = now;
			n.sequencedTimestamp = now.ToString("D13") + noteSeq.ToString("D6");
			notes.Add(new Note { seq = noteSeq, clanId = clanId, history = history, to = new HashSet<string>(to), n = n });
			Console.WriteLine(DateTime.UtcNow.ToString("HH:mm:ss") + " " + n.notificationType + " of " + clanId + " for " + string.Join(",", notes[notes.Count - 1].to));
		}

		private static IEnumerable<string> Members(ClanTO clan)
		{
			return clan == null ? Enumerable.Empty<string>() : clan.members.Select(m => m.clide).ToList();
		}

		/// <summary>A membership change of one player, told to the clan's members and the player (the client joins or leaves on its own).</summary>
		private void TellMembership(Player p, ClanTO clan, MembershipStatus status, bool queued)
		{
			MembershipTO membership = new MembershipTO { membershipID = p.profile.clanMembershipID, timestamp = Now(), clanId = clan.id, clanName = clan.name, clide = p.profile.clide, status = status };
			Tell(clan.id, false, Members(clan).Concat(new[] { p.profile.clide }), new NotificationTO
			{
				notificationType = queued ? NotificationType.QueuedMembershipChange : NotificationType.MembershipChange,
				membershipChange = membership
			});
		}

		private void TellRole(ClanTO clan, Player target)
		{
			Tell(clan.id, false, Members(clan), new NotificationTO { notificationType = NotificationType.ClanRolesChanged, clanRolesChanged = new ClanRoleChangeTO { clide = target.profile.clide, clanRole = target.profile.clanRole } });
		}

		private static bool IsElderOrLeader(ClanRoleTO role)
		{
			return role == ClanRoleTO.Elder || role == ClanRoleTO.Leader;
		}

		/// <summary>The client's own rules (UserProfile.CanPromote / CanDemoteOrKick): a leader promotes anyone but a leader, an elder only members; a member is demoted or kicked by an elder or the leader, an elder by the leader.</summary>
		internal static bool CanPromote(ClanRoleTO actor, ClanRoleTO target)
		{
			return IsElderOrLeader(actor) && (actor == ClanRoleTO.Leader || target == ClanRoleTO.None) && target != ClanRoleTO.Leader;
		}

		internal static bool CanDemoteOrKick(ClanRoleTO actor, ClanRoleTO target)
		{
			return (target == ClanRoleTO.None && IsElderOrLeader(actor)) || (target == ClanRoleTO.Elder && actor == ClanRoleTO.Leader);
		}

		/// <summary>Why a clan takes no request from this player, or null: fully closed, full, or recruiting above the player's trophies.</summary>
		private string JoinRefusal(Player p, ClanTO clan)
		{
			ClanTypeTO type = clan.clanSettings == null ? ClanTypeTO.ApprovalOnlyClan : clan.clanSettings.clanType;
			if (type == ClanTypeTO.NoRequestClan)
			{
				return "closed";
			}
			if (clan.members.Count >= config.globalSettings.maxMembersPerClan)
			{
				return "full";
			}
			if (clan.clanRecruitment != null && clan.clanRecruitment.expiryTime > Now() && p.profile.trophy < clan.clanRecruitment.minHonour)
			{
				return "below the recruiting trophies";
			}
			return null;
		}

		private void CreateClan(Call c, ReqCreateClan q)
		{
			string name = q.name == null ? "" : q.name.Trim();
			if (clans.Values.Any(k => string.Equals(k.name, name, StringComparison.OrdinalIgnoreCase)))
			{
				c.resp.respCreateClan = new RespCreateClan { hasExisting = true };
				return;
			}
			if (name.Length < 2 || name.Length > config.globalSettings.maxLengthOfClanName)
			{
				c.resp.respCreateClan = new RespCreateClan { hasInappropriateName = true };
				return;
			}
			LeaveAndTell(c.player);
			ClanTO clan = new ClanTO { id = "clan-" + nextId++, name = name, level = 1, clanSettings = q.clanSettings ?? new ClanSettingsTO { clanType = ClanTypeTO.OpenClan } };
			clans[clan.id] = clan;
			Join(c.player, clan, ClanRoleTO.Leader);
			c.player.profile.clanMembershipID = "membership-" + nextId++;
			c.resp.respCreateClan = new RespCreateClan { clan = clan };
		}

		/// <summary>Leaves the player's clan, if any, telling its members; a leader's place goes to an elder (else the longest member), an empty clan is gone.</summary>
		private void LeaveAndTell(Player p)
		{
			ClanTO clan = ClanOf(p);
			if (clan == null)
			{
				return;
			}
			bool wasLeader = p.profile.clanRole == ClanRoleTO.Leader;
			Leave(p);
			troopRequests.Remove(p.profile.clide);
			if (clan.members.Count == 0)
			{
				clans.Remove(clan.id);
				return;
			}
			TellMembership(p, clan, MembershipStatus.Cancelled, true);
			if (wasLeader)
			{
				ClanMemberTO next = clan.members.FirstOrDefault(m => m.role == ClanRoleTO.Elder) ?? clan.members[0];
				Player heir = Find(next.clide);
				if (heir != null)
				{
					SetRole(heir.profile, heir.profile.clide, ClanRoleTO.Leader);
					TellRole(clan, heir);
				}
			}
		}

		private void JoinAndTell(Player p, ClanTO clan)
		{
			LeaveAndTell(p);
			Join(p, clan, ClanRoleTO.None);
			p.profile.clanMembershipID = "membership-" + nextId++;
			TellMembership(p, clan, MembershipStatus.Approved, true);
		}

		/// <summary>An open clan takes the player at once; one that asks for approval gets a request its elders decide; else refused.</summary>
		private void RequestJoin(Player p, string clanId)
		{
			ClanTO clan;
			if (!clans.TryGetValue(clanId ?? "", out clan) || clan.id == p.profile.clanId)
			{
				return;
			}
			LeaveAndTell(p);
			string refusal = JoinRefusal(p, clan);
			if (refusal != null)
			{
				Console.WriteLine("join request of " + p.profile.clide + " to " + clan.id + " refused: " + refusal);
				Tell(clan.id, false, new[] { p.profile.clide }, new NotificationTO
				{
					notificationType = NotificationType.MembershipChange,
					membershipChange = new MembershipTO { timestamp = Now(), clanId = clan.id, clanName = clan.name, clide = p.profile.clide, status = MembershipStatus.Declined }
				});
				return;
			}
			if (clan.clanSettings != null && clan.clanSettings.clanType == ClanTypeTO.OpenClan)
			{
				JoinAndTell(p, clan);
				return;
			}
			joinRequests.RemoveAll(r => r.clide == p.profile.clide);
			JoinRequest request = new JoinRequest
			{
				clanId = clan.id,
				clide = p.profile.clide,
				to = new ClanMembershipRequestTO { membershipID = "request-" + nextId++, senderClide = p.profile.clide, senderName = p.profile.username, timestamp = Now(), status = MembershipStatus.Requested }
			};
			joinRequests.Add(request);
			Tell(clan.id, true, Members(clan), new NotificationTO { notificationType = NotificationType.MembershipRequest, membershipRequest = request.to });
		}

		private void DecideJoinRequest(Player actor, string targetClide, bool approve)
		{
			ClanTO clan = ClanOf(actor);
			JoinRequest request = joinRequests.FirstOrDefault(r => clan != null && r.clanId == clan.id && r.clide == targetClide);
			Player target = Find(targetClide);
			if (request == null || target == null || !IsElderOrLeader(actor.profile.clanRole))
			{
				return;
			}
			joinRequests.Remove(request);
			if (approve && clan.members.Count >= config.globalSettings.maxMembersPerClan)
			{
				approve = false;
			}
			request.to.status = approve ? MembershipStatus.Approved : MembershipStatus.Declined;
			Tell(clan.id, true, Members(clan), new NotificationTO
			{
				notificationType = NotificationType.ProcessedMembershipRequests,
				processedMembershipRequest = new ClanMembershipRequestResultTO { membershipID = request.to.membershipID, approved = approve, timestamp = Now(), status = request.to.status, actionClide = actor.profile.clide, actionName = actor.profile.username }
			});
			if (approve)
			{
				JoinAndTell(target, clan);
			}
			else
			{
				Tell(clan.id, false, new[] { targetClide }, new NotificationTO
				{
					notificationType = NotificationType.MembershipChange,
					membershipChange = new MembershipTO { timestamp = Now(), clanId = clan.id, clanName = clan.name, clide = targetClide, status = MembershipStatus.Declined }
				});
			}
		}

		private void Kick(Player actor, string targetClide)
		{
			ClanTO clan = ClanOf(actor);
			Player target = Find(targetClide);
			if (clan == null || target == null || target.profile.clanId != clan.id || !CanDemoteOrKick(actor.profile.clanRole, target.profile.clanRole))
			{
				return;
			}
			Leave(target);
			troopRequests.Remove(targetClide);
			TellMembership(target, clan, MembershipStatus.Kicked, true);
		}

		/// <summary>Promotion to elder (within the elder limit) or to leader (the leader steps down to elder), or demotion, as the roles allow.</summary>
		private void ChangeRole(Player actor, string targetClide, ClanRoleTO role)
		{
			ClanTO clan = ClanOf(actor);
			Player target = Find(targetClide);
			if (clan == null || target == null || target == actor || target.profile.clanId != clan.id)
			{
				return;
			}
			ClanRoleTO current = target.profile.clanRole;
			bool promotion = role == ClanRoleTO.Leader || (role == ClanRoleTO.Elder && current == ClanRoleTO.None);
			bool allowed = promotion
				? CanPromote(actor.profile.clanRole, current) && (role != ClanRoleTO.Leader || actor.profile.clanRole == ClanRoleTO.Leader)
					&& (role != ClanRoleTO.Elder || clan.members.Count(m => IsElderOrLeader(m.role)) < config.globalSettings.maxEldersPerClan)
				: role != current && CanDemoteOrKick(actor.profile.clanRole, current);
			if (!allowed)
			{
				return;
			}
			if (role == ClanRoleTO.Leader)
			{
				SetRole(actor.profile, actor.profile.clide, ClanRoleTO.Elder);
				TellRole(clan, actor);
			}
			SetRole(actor.profile, targetClide, role);
			TellRole(clan, target);
		}

		/// <summary>The settings the client changed (it sends the unchanged texts as null, which arrive empty); the type by the leader only.</summary>
		private void UpdateSettings(Player actor, ClanSettingsTO settings)
		{
			ClanTO clan = ClanOf(actor);
			if (clan == null || settings == null || !IsElderOrLeader(actor.profile.clanRole))
			{
				return;
			}
			clan.clanSettings = clan.clanSettings ?? new ClanSettingsTO();
			ClanSettingsTO to = clan.clanSettings;
			to.clanMotD = string.IsNullOrEmpty(settings.clanMotD) ? to.clanMotD : settings.clanMotD;
			if (actor.profile.clanRole == ClanRoleTO.Leader)
			{
				to.clanDescription = string.IsNullOrEmpty(settings.clanDescription) ? to.clanDescription : settings.clanDescription;
				to.clanWebsite = string.IsNullOrEmpty(settings.clanWebsite) ? to.clanWebsite : settings.clanWebsite;
				to.clanType = settings.clanType;
				to.flagSetting = settings.flagSetting ?? to.flagSetting;
			}
			Tell(clan.id, false, Members(clan), new NotificationTO { notificationType = NotificationType.ClanSettingsUpdated, clanSettingsUpdated = new ClanSettingsUpdatedNotificationTO { clanSettings = to, timestamp = Now() } });
		}

		private void StartRecruitment(Player actor, StartRecruitmentAuditChange change)
		{
			ClanTO clan = ClanOf(actor);
			if (clan == null || !IsElderOrLeader(actor.profile.clanRole) || (clan.clanSettings != null && clan.clanSettings.clanType == ClanTypeTO.NoRequestClan)
				|| clan.members.Count >= config.globalSettings.maxMembersPerClan * config.globalSettings.recruitmentCapClanSize)
			{
				return;
			}
			clan.clanRecruitment = new ClanRecruitmentTO { message = change.message, minHonour = change.minHonour, expiryTime = Now() + config.globalSettings.recruitmentDurationMins * 60000L };
			Tell(clan.id, true, Members(clan), new NotificationTO { notificationType = NotificationType.Recruitment, recruitment = new ClanRecruitmenChangeNotificationTO { recruitment = clan.clanRecruitment } });
		}

		private void SendClanChat(Player p, string message)
		{
			ClanTO clan = ClanOf(p);
			if (clan == null)
			{
				return;
			}
			ChatTO chat = new ChatTO { timestamp = Now(), message = message, senderClide = p.profile.clide, senderName = p.profile.username };
			Tell(clan.id, true, Members(clan), new NotificationTO { notificationType = NotificationType.ClanChat, chat = chat });
		}

		private void SendGlobalChat(Player p, string message)
		{
			ClanTO clan = ClanOf(p);
			globalChat.Add(new GlobalChatTO
			{
				id = (nextId++).ToString("D9"), message = message, senderClide = p.profile.clide, senderName = p.profile.username, senderLevel = p.profile.level, senderXp = p.profile.xp,
				clanId = clan == null ? null : clan.id, clanName = clan == null ? null : clan.name, flagSetting = clan == null || clan.clanSettings == null ? null : clan.clanSettings.flagSetting, timestamp = Now()
			});
		}

		/// <summary>Open clans the player may join, those recruiting first; the player's own clan left out.</summary>
		private IEnumerable<ClanTO> Recommended(Player p)
		{
			return clans.Values.Where(k => k.id != p.profile.clanId && JoinRefusal(p, k) == null)
				.OrderByDescending(k => k.clanRecruitment != null && k.clanRecruitment.expiryTime > Now()).ThenByDescending(k => k.trophies);
		}

		/// <summary>The space of the requester's alliance portal (its guildhall template) less the donated troops it holds.</summary>
		private int FreeDonationSpace(Player p)
		{
			int space = 0;
			foreach (BuildingTO b in p.state.world.buildings)
			{
				BuildingTemplateTo template = config.buildings.FirstOrDefault(t => t.entityTo != null && t.entityTo.id == b.refID);
				space += template == null ? 0 : template.donatedTroopCapacity;
			}
			return space - p.state.donatedTroops.Where(d => !d.used).Sum(d => SpaceOf(d.troopRefID));
		}

		private int SpaceOf(string troopRefId)
		{
			TroopTemplateTo template = config.troops.FirstOrDefault(t => t.entityTo != null && t.entityTo.id == troopRefId);
			return template == null ? 0 : template.spaceUsed;
		}

		private void RequestTroops(Player p, string message)
		{
			ClanTO clan = ClanOf(p);
			int cap = FreeDonationSpace(p);
			bool blocked = Now() < p.profile.lastTroopRequestTime + config.globalSettings.troopRequestBlockMinutes * 60000L;
			if (clan == null || cap <= 0 || blocked)
			{
				Console.WriteLine("troop request of " + p.profile.clide + " refused: " + (clan == null ? "no clan" : cap <= 0 ? "no portal space" : "requested recently"));
				return;
			}
			p.profile.lastTroopRequestTime = Now();
			TroopRequestTO request = new TroopRequestTO { timestamp = Now(), requesterName = p.profile.username, requesterClide = p.profile.clide, cap = cap, message = message };
			troopRequests[p.profile.clide] = request;
			Tell(clan.id, true, Members(clan), new NotificationTO { notificationType = NotificationType.TroopRequest, troopRequest = request });
		}

		/// <summary>One troop given to a clan member's open request, within its cap and the donor's limit; the requester's portal holds it.</summary>
		private TroopDonationStatus Donate(Player donor, string requesterClide, string troopRefId, string variationRefId)
		{
			Player requester = Find(requesterClide);
			TroopRequestTO request;
			if (requester == null)
			{
				return TroopDonationStatus.RequesterNotFound;
			}
			if (ClanOf(requester) == null)
			{
				return TroopDonationStatus.RequesterNotInClan;
			}
			if (requester.profile.clanId != donor.profile.clanId || requester == donor)
			{
				return TroopDonationStatus.RequesterInDiffClan;
			}
			int space = SpaceOf(troopRefId);
			if (!troopRequests.TryGetValue(requesterClide, out request) || request.donations.Sum(d => SpaceOf(d.troopRefID)) + space > request.cap
				|| request.donations.Count(d => d.donatorClide == donor.profile.clide) + 1 > config.globalSettings.maxTroopDonation)
			{
				return TroopDonationStatus.NoEnoughDonationSpace;
			}
			TroopDonationTO donation = new TroopDonationTO { requesterClide = requesterClide, timestamp = Now(), donatorName = donor.profile.username, donatorClide = donor.profile.clide, troopRefID = troopRefId, variationRefId = variationRefId };
			request.donations.Add(donation);
			requester.state.donatedTroops.Add(donation);
			donor.profile.troopsDonated++;
			foreach (ClanMemberTO member in ClanOf(donor).members.Where(m => m.clide == donor.profile.clide))
			{
				member.troopsDonated++;
			}
			TroopDonationNotificationTO update = new TroopDonationNotificationTO();
			update.troopDonations.AddRange(request.donations);
			Tell(requester.profile.clanId, false, Members(ClanOf(donor)), new NotificationTO { notificationType = NotificationType.TroopDonation, troopDonation = update });
			return TroopDonationStatus.RequestAccepted;
		}
	}
}
