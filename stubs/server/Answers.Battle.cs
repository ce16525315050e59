// Stands in for the game's server, battle area: matchmaking (PlayersToAttack, AttackPlayer) and what a battle puts at
// stake (honour, war points), the trophies it moves, the battles
// saved by attackers (the replay, kept for this run with the defender's village as it was handed out, and
// the result in the defender's battle log), the loot taken from the defender, revenge and the last battle
// shared with the attacker's clan, the battle under way (the attacker's ongoing battle and session, for its recovery),
// a territory node's battle (a rival clan's member, the war energy it spends).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.torvinex.panda.proto;

namespace Server
{
	public partial class Answers
	{
		/// <summary>Defender clide -> the attacker it is handed to, from matchmaking until the battle is saved or released.</summary>
		private readonly Dictionary<string, string> heldBy = new Dictionary<string, string>();

		/// <summary>Attacker clide -> the defender's state as handed out (the replay's defenderState).</summary>
		private readonly Dictionary<string, PlayerStateTO> defenderAtStart = new Dictionary<string, PlayerStateTO>();

		/// <summary>Attacker clide -> the last defender matchmaking gave it (a "next" search gives another).</summary>
		private readonly Dictionary<string, string> lastOpponent = new Dictionary<string, string>();

		/// <summary>Attacker clide -> the result of its last battle saved (the one it can share).</summary>
		private readonly Dictionary<string, BattleResultTO> lastAttack = new Dictionary<string, BattleResultTO>();

		/// <summary>Matchmaking: the player nearest in trophies among those outside the attacker's clan, without a shield and not held by another
		/// attacker (not the one just given, if there is another); for a territory node of the attacker's war, among the members of
		/// the war's other clans (those with points on the node, if any).</summary>
		private RespPlayersToAttack PlayersToAttack(Player attacker, string territoryNodeId)
		{
			string clide = attacker.profile.clide;
			EndShield(attacker);
			foreach (string held in heldBy.Where(h => h.Value == clide).Select(h => h.Key).ToList())
			{
				heldBy.Remove(held);
			}
			string last;
			lastOpponent.TryGetValue(clide, out last);
			ClanTO clan = ClanOf(attacker);
			List<Player> free = players.Values.Where(p => p != attacker && (clan == null || p.profile.clanId != clan.id) && p.profile.shieldExpiry <= Now() && !heldBy.ContainsKey(p.profile.clide)).ToList();
			TerritoryNodeTO node = NodeOf(TerritoryWarOf(clan), territoryNodeId);
			if (node != null)
			{
				List<string> holders = node.clans.Where(k => k.clanId != clan.id).SelectMany(k => k.clides).ToList();
				free = free.Where(p => holders.Count > 0 ? holders.Contains(p.profile.clide) : WarOf(clan).rivals.Any(r => r.clanId == p.profile.clanId)).ToList();
			}
			Player pick = free.Where(p => free.Count == 1 || p.profile.clide != last)
				.OrderBy(p => Math.Abs(p.profile.trophy - attacker.profile.trophy)).ThenBy(p => p.profile.clide, StringComparer.Ordinal).FirstOrDefault();
			RespPlayersToAttack resp = new RespPlayersToAttack();
			if (pick != null)
			{
				resp.otherPlayers.Add(Rival(attacker, pick));
			}
			return resp;
		}

		/// <summary>An attack ends the attacker's shield, as the client's RemoveShield does.</summary>
		private void EndShield(Player attacker)
		{
			if (attacker.profile.shieldExpiry > Now()) Console.WriteLine("shield of " + attacker.profile.clide + " ended");
			attacker.profile.shieldExpiry = 0;
		}

		/// <summary>The defender handed to the attacker: held for it, its state kept for the replay.</summary>
		private PlayerRivalTO Rival(Player attacker, Player defender)
		{
			heldBy[defender.profile.clide] = attacker.profile.clide;
			lastOpponent[attacker.profile.clide] = defender.profile.clide;
			defenderAtStart[attacker.profile.clide] = Copy(StateOf(defender));
			return Staked(attacker, StateOf(defender));
		}

		/// <summary>What the battle puts at stake for the attacker, which the game scales by the stars earned (BattleManager.BuildOutcome):
		/// the settings' honourGain at three stars (a third of it a star), honourLoss lost at none, and, in a clan, the war points of an attack.</summary>
		private PlayerRivalTO Staked(Player attacker, PlayerStateTO defender)
		{
			return new PlayerRivalTO { playerState = defender, attackerHonourGain = Settings.honourGain, attackerhonourLoss = -Settings.honourLoss, attackerWarPointGain = ClanOf(attacker) == null ? 0 : WarPointsPerAttack() };
		}

		/// <summary>The player's trophies (and its clan's) moved by the honour a battle earned, as the game keeps them: never below 0.</summary>
		private void AddTrophies(Player p, int earned)
		{
			int before = p.profile.trophy;
			p.profile.trophy = Math.Max(0, before + earned);
			Console.WriteLine("trophies of " + p.profile.clide + ": " + before + " -> " + p.profile.trophy);
			ClanTO clan = ClanOf(p);
			ClanMemberTO member = clan == null ? null : clan.members.FirstOrDefault(m => m.clide == p.profile.clide);
			if (member != null)
			{
				member.trophies = p.profile.trophy;
				clan.trophies = clan.members.Sum(m => m.trophies);
			}
		}

		private static T Copy<T>(T to)
		{
			PersistenceSerializer serializer = new PersistenceSerializer();
			using (MemoryStream ms = new MemoryStream())
			{
				serializer.Serialize(ms, to);
				ms.Position = 0;
				return (T)serializer.Deserialize(ms, null, typeof(T));
			}
		}

		partial void ApplyBattle(Player p, BaseAuditChange change)
		{
			// A territory node's battle spends the war's energy, refused without enough as the client's RequirementChecker
			// refuses it (EnergyState.CanSpend); the server keeps the energy as the client reports it after the spend or a recharge.
			BattleStartAuditChange start = change.battleStart;
			if (start != null && !string.IsNullOrEmpty(start.territoryNodeId))
			{
				EnergyStateTO held = p.profile.energy != null && start.energyBefore != null && p.profile.energy.warId == start.energyBefore.warId ? p.profile.energy : start.energyBefore;
				EnergyTemplate energy = held == null ? null : config.energy.FirstOrDefault(e => e.id == held.id);
				if (energy == null || held.quantity < energy.spendingNumber || start.energyAfter == null)
				{
					Refuse(p, change, "no energy for territory node " + start.territoryNodeId);
				}
				p.profile.energy = start.energyAfter;
				Console.WriteLine("battle " + p.profile.clide + " on territory node " + start.territoryNodeId + ": energy " + held.quantity + " -> " + start.energyAfter.quantity);
			}
			if (change.rechargeEnergy != null && change.rechargeEnergy.newEnergyState != null)
			{
				p.profile.energy = change.rechargeEnergy.newEnergyState;
				Console.WriteLine("energy of " + p.profile.clide + " recharged to " + p.profile.energy.quantity);
			}
			if (change.payForBattle != null)
			{
				foreach (string released in change.payForBattle.defendersToRelease)
				{
					heldBy.Remove(released);
				}
			}
			// The battle under way is kept for the attacker's next login (its recovery) until its result is saved,
			// or a new search's payment gives it up.
			PlayerStateTO atStart;
			if (change.battleStart != null && defenderAtStart.TryGetValue(p.profile.clide, out atStart) && atStart.profile.clide == change.battleStart.defenderClide)
			{
				p.profile.ongingBattle = new OngoingBattleTO { defenderClide = atStart.profile.clide, startTime = Now() };
				p.state.battleSession = Staked(p, atStart);
			}
			if (change.battleUpdate != null && p.profile.ongingBattle != null && p.profile.ongingBattle.defenderClide == change.battleUpdate.defenderClide)
			{
				p.profile.ongingBattle.battleInputs.AddRange(change.battleUpdate.battleInputs);
			}
			if (change.saveBattle != null || change.payForBattle != null)
			{
				p.profile.ongingBattle = null;
				p.state.battleSession = null;
			}
			if (change.shareLastBattle != null)
			{
				ShareLastBattle(p, change.shareLastBattle.message);
			}
			SaveBattleAuditChange save = change.saveBattle;
			if (save == null || save.battleResult == null || save.battleReplay == null)
			{
				return;
			}
			BattleResultTO result = save.battleResult;
			Player defender = Find(result.defenderClide);
			if (defenderAtStart.TryGetValue(p.profile.clide, out atStart) && atStart.profile.clide == result.defenderClide)
			{
				save.battleReplay.defenderState = atStart;
				defenderAtStart.Remove(p.profile.clide);
			}
			string id = "replay-" + nextId++;
			save.battleReplay.replayId = id;
			result.replayID = id;
			replays[id] = save.battleReplay;
			lastAttack[p.profile.clide] = result;
			int solid = result.stolenSolid.Sum(t => t.amount);
			int liquid = result.stolenLiquid.Sum(t => t.amount);
			Console.WriteLine("battle " + p.profile.clide + " attacked " + result.defenderClide + ": " + result.damagePercent + "%, took Solid " + solid + ", Liquid " + liquid + "; " + id);
			AddTrophies(p, result.attackTrophiesEarned);
			if (defender == null)
			{
				return;
			}
			heldBy.Remove(defender.profile.clide);
			// The defender's trophies move the other way (its battle log shows them).
			result.defendTrophiesEarned = -result.attackTrophiesEarned;
			AddTrophies(defender, result.defendTrophiesEarned);
			// The defender loses what the attacker took from its buildings.
			Take(defender.profile, ResourceTypeTO.Solid, solid);
			Take(defender.profile, ResourceTypeTO.Liquid, liquid);
			// The defender's traps keep the charges the battle left them (BattleOutcome's trapsRemaining, by building id).
			foreach (BuildingTrapRemainingTO trap in result.trapsRemaining == null ? new List<BuildingTrapRemainingTO>() : result.trapsRemaining.trapsRemaining)
			{
				BuildingTO b = defender.state.world.buildings.Find(x => x.id == trap.buildingId);
				if (b != null) b.trapChargesRemaining = trap.trapCharges;
			}
			// Attacking back the one who attacked you is the revenge on those attacks.
			foreach (BattleResultTO defended in p.state.battleResults.Where(b => b.attackerClide == defender.profile.clide))
			{
				defended.revenged = true;
			}
		}

		/// <summary>The player's last battle told to its clan (the clan feed) with the player's message (Base64, as sent);
		/// without a clan or a battle saved nothing is shared.</summary>
		private void ShareLastBattle(Player p, string message)
		{
			ClanTO clan = ClanOf(p);
			BattleResultTO last;
			if (clan == null || !lastAttack.TryGetValue(p.profile.clide, out last))
			{
				return;
			}
			SharedBattleTO shared = new SharedBattleTO
			{
				replayID = last.replayID, senderClide = p.profile.clide, senderName = p.profile.username, message = message,
				timestamp = Now(), battleContentVersion = last.contentVersion, contentTime = last.contentTime
			};
			Console.WriteLine("battle " + p.profile.clide + " shared " + last.replayID + " with " + clan.id);
			Tell(clan.id, true, Members(clan), new NotificationTO { notificationType = NotificationType.SharedBattle, sharedBattle = shared });
		}

		private static void Take(ProfileTO profile, ResourceTypeTO type, int amount)
		{
			ResourceTO resource = profile.resources.FirstOrDefault(r => r.resourceType == type);
			if (resource != null)
			{
				resource.amount = Math.Max(0, resource.amount - amount);
			}
		}
	}
}
