/*
 * Converts several message types to and from the protobuf wire format for the shared serializer:
 * PlayerRivalTO, PlayerStateTO, PlayerStateTOList and PlayerTournamentTO are read and written, and
 * ProcessQueuedNotificationAuditChange is written. The methods are overloads of Read and Write,
 * chosen by static type, and the one ProtoReader or ProtoWriter is threaded through every call. A
 * nested message is framed by StartSubItem and EndSubItem around a recursive call. PlayerStateTO
 * tag 16 holds a PlayerRivalTO whose tag 1 holds a PlayerStateTO, so the two Read methods, and the
 * Write methods, can recurse into each other.
 */
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Keys 203 to 207: the Read and Write methods no other piece holds, written from the classes' [ProtoMember] tags.
/// </summary>
public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Reads PlayerRivalTO, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.PlayerRivalTO Read(com.torvinex.panda.proto.PlayerRivalTO instance, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 once the current sub-item's length or the stream is used up,
		// so the loop only consumes this message's own fields and then hands control back to the
		// caller's EndSubItem.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// The instance is created on the first field rather than up front, so a caller that
			// passes an existing object gets its fields merged in place. NoteObject registers the
			// new object with the reader before any child is read.
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.PlayerRivalTO();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				// StartSubItem reads the length prefix and bounds the reader to it. EndSubItem
				// must follow the nested Read, or the rest of this message is parsed from the
				// wrong position.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// The current playerState is passed in, so a second tag 1 in the stream merges
				// into the object built by the first instead of replacing it.
				com.torvinex.panda.proto.PlayerStateTO value = Read(instance.playerState, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.playerState = value;
				}
				continue;
			}
			case 2:
			{
				// Scalars are simply assigned, so if tag 2 appears twice, for example with 5 and
				// then 9, the field ends up as 9.
				instance.attackerHonourGain = reader.ReadInt32();
				continue;
			}
			case 3:
			{
				instance.attackerhonourLoss = reader.ReadInt32();
				continue;
			}
			case 4:
			{
				instance.attackerWarPointGain = reader.ReadInt32();
				continue;
			}
			case 5:
			{
				instance.attackerWarPointLoss = reader.ReadInt32();
				continue;
			}
			case 6:
			{
				// Tags 6 to 9 are 32-bit floats. The matching Write must use the fixed 32-bit wire
				// type for these tags to be read back correctly.
				instance.ltRatio = reader.ReadSingle();
				continue;
			}
			case 7:
			{
				instance.ltCushion = reader.ReadSingle();
				continue;
			}
			case 8:
			{
				instance.attackPower = reader.ReadSingle();
				continue;
			}
			case 9:
			{
				instance.defencePower = reader.ReadSingle();
				continue;
			}
			case 10:
			{
				instance.ghost = reader.ReadBoolean();
				continue;
			}
			case 11:
			{
				instance.defenderCombatScoreDefence = reader.ReadInt32();
				continue;
			}
			case 12:
			{
				instance.validation = reader.ReadBoolean();
				continue;
			}
			case 13:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// Each tag 13 occurrence builds a fresh WeaponBonusTO from null and appends it in
				// stream order. This relies on weaponBonus already being a non-null list.
				instance.weaponBonus.Add(Read((com.torvinex.panda.proto.WeaponBonusTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 14:
			{
				instance.defenderCastleLevel = reader.ReadInt32();
				continue;
			}
			case 15:
			{
				instance.warPointByFormula = reader.ReadBoolean();
				continue;
			}
			case 16:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.personalPerks.Add(Read((com.torvinex.panda.proto.PersonalPerkTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 17:
			{
				instance.attackerMaximumSkillXpGain = reader.ReadInt32();
				continue;
			}
			case 18:
			{
				instance.currentPerksVersion = reader.ReadInt32();
				continue;
			}
			default:
				// Any tag not listed above is kept as extension data on the instance, and
				// AppendExtensionData in Write emits it again, so unknown fields survive a read
				// and write round trip.
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		// A message with no fields never enters the loop. This step still returns a new empty
		// object, so a caller never gets null.
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.PlayerRivalTO();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes PlayerStateTO from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.PlayerStateTO instance, ProtoWriter writer)
	{
		// Only the exact type is accepted. A subclass throws here rather than being written with
		// its extra members silently dropped.
		if (instance.GetType() != typeof(com.torvinex.panda.proto.PlayerStateTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PlayerStateTO), instance.GetType());
		}
		// A null child writes nothing. On reading, an absent tag leaves whatever child the target
		// instance already had.
		com.torvinex.panda.proto.ProfileTO profileValue = instance.profile;
		if (profileValue != null)
		{
			// Header with the length-delimited wire type first, then StartSubItem, the child's own
			// Write, and EndSubItem, which fills in the length once the child's size is known.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(profileValue, writer);
			Write(profileValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		com.torvinex.panda.proto.WorldTO worldValue = instance.world;
		if (worldValue != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(worldValue, writer);
			Write(worldValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// A repeated field writes one header per element, in list order, and an empty list writes
		// nothing. Read appends each element back in the same order.
		foreach (com.torvinex.panda.proto.TroopTO item in instance.troops)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (com.torvinex.panda.proto.HeroTO item in instance.heroes)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		com.torvinex.panda.proto.ProfileDataTO profileDataValue = instance.profileData;
		if (profileDataValue != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(profileDataValue, writer);
			Write(profileDataValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (com.torvinex.panda.proto.TroopDonationTO item in instance.donatedTroops)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		com.torvinex.panda.proto.ClanTO clanValue = instance.clan;
		if (clanValue != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(clanValue, writer);
			Write(clanValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		com.torvinex.panda.proto.ClanWarTO clanWarValue = instance.clanWar;
		if (clanWarValue != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(clanWarValue, writer);
			Write(clanWarValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		com.torvinex.panda.proto.TerritoryWarTO territoryWarTOValue = instance.territoryWarTO;
		if (territoryWarTOValue != null)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(territoryWarTOValue, writer);
			Write(territoryWarTOValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (com.torvinex.panda.proto.NodeProgressTO item in instance.nodeProgress)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (com.torvinex.panda.proto.PersonalPerkTO item in instance.personalPerks)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (com.torvinex.panda.proto.HeroBattleAvailabilityTO item in instance.heroBattleAvailabilities)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (com.torvinex.panda.proto.BattleResultTO item in instance.battleResults)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (com.torvinex.panda.proto.ContestResultTO item in instance.contestResults)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		com.torvinex.panda.proto.PlayerTournamentTO playerTournamentTOValue = instance.playerTournamentTO;
		if (playerTournamentTOValue != null)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(playerTournamentTOValue, writer);
			Write(playerTournamentTOValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// This is the recursive edge: the PlayerRivalTO written here writes its own PlayerStateTO
		// under tag 1, and so on, as deep as the object graph goes.
		com.torvinex.panda.proto.PlayerRivalTO battleSessionValue = instance.battleSession;
		if (battleSessionValue != null)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(battleSessionValue, writer);
			Write(battleSessionValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Unknown fields held from an earlier Read are written after all known tags.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads PlayerStateTO, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.PlayerStateTO Read(com.torvinex.panda.proto.PlayerStateTO instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.PlayerStateTO();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.ProfileTO value = Read(instance.profile, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.profile = value;
				}
				continue;
			}
			case 2:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.WorldTO value = Read(instance.world, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.world = value;
				}
				continue;
			}
			case 3:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.troops.Add(Read((com.torvinex.panda.proto.TroopTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 4:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.heroes.Add(Read((com.torvinex.panda.proto.HeroTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 5:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.ProfileDataTO value = Read(instance.profileData, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.profileData = value;
				}
				continue;
			}
			case 6:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.donatedTroops.Add(Read((com.torvinex.panda.proto.TroopDonationTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 7:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.ClanTO value = Read(instance.clan, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.clan = value;
				}
				continue;
			}
			case 8:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.ClanWarTO value = Read(instance.clanWar, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.clanWar = value;
				}
				continue;
			}
			case 9:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.TerritoryWarTO value = Read(instance.territoryWarTO, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.territoryWarTO = value;
				}
				continue;
			}
			case 10:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.nodeProgress.Add(Read((com.torvinex.panda.proto.NodeProgressTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 11:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.personalPerks.Add(Read((com.torvinex.panda.proto.PersonalPerkTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 12:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.heroBattleAvailabilities.Add(Read((com.torvinex.panda.proto.HeroBattleAvailabilityTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 13:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.battleResults.Add(Read((com.torvinex.panda.proto.BattleResultTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 14:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.contestResults.Add(Read((com.torvinex.panda.proto.ContestResultTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 15:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.PlayerTournamentTO value = Read(instance.playerTournamentTO, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.playerTournamentTO = value;
				}
				continue;
			}
			case 16:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// Passing the existing battleSession lets a repeated tag 16 merge into it, and
				// this call recurses back into the PlayerRivalTO Read above.
				com.torvinex.panda.proto.PlayerRivalTO value = Read(instance.battleSession, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.battleSession = value;
				}
				continue;
			}
			default:
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.PlayerStateTO();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes PlayerStateTOList from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.PlayerStateTOList instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.PlayerStateTOList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PlayerStateTOList), instance.GetType());
		}
		// A list wrapper with one repeated field: each PlayerStateTO becomes its own tag 1
		// sub-item, read back by the PlayerStateTO Read in order.
		foreach (com.torvinex.panda.proto.PlayerStateTO item in instance.playerStates)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads PlayerStateTOList, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.PlayerStateTOList Read(com.torvinex.panda.proto.PlayerStateTOList instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.PlayerStateTOList();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// Each element starts from null, so elements never merge with each other; three
				// tag 1 items give three list entries.
				instance.playerStates.Add(Read((com.torvinex.panda.proto.PlayerStateTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			default:
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.PlayerStateTOList();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes PlayerTournamentTO from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.PlayerTournamentTO instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.PlayerTournamentTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PlayerTournamentTO), instance.GetType());
		}
		// Tags 1 to 3 are only checked for null, so an empty string is still written as a header
		// plus a zero length. Tags 6, 7, 8 and 11 below skip empty strings too.
		string clideValue = instance.clide;
		if (clideValue != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(clideValue, writer);
		}
		string tournamentRoomIdValue = instance.tournamentRoomId;
		if (tournamentRoomIdValue != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(tournamentRoomIdValue, writer);
		}
		string contestIdValue = instance.contestId;
		if (contestIdValue != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(contestIdValue, writer);
		}
		// score is written even when it is 0, so merging a message that holds a score of 0 into an
		// existing instance resets that instance's score to 0. The same holds for level under tag
		// 9.
		int scoreValue = instance.score;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(scoreValue, writer);
		foreach (string item in instance.rewardId)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(item, writer);
		}
		string usernameValue = instance.username;
		// A null or empty username writes nothing, so on reading the target keeps its previous
		// value.
		if (usernameValue != null && usernameValue != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(usernameValue, writer);
		}
		string clanIdValue = instance.clanId;
		if (clanIdValue != null && clanIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(clanIdValue, writer);
		}
		string clanNameValue = instance.clanName;
		if (clanNameValue != null && clanNameValue != "")
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			ProtoWriter.WriteString(clanNameValue, writer);
		}
		int levelValue = instance.level;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
		ProtoWriter.WriteInt32(levelValue, writer);
		bool rewardedValue = instance.rewarded;
		// Only true is written. Merging a message whose rewarded is false into an instance with
		// true therefore leaves it true.
		if (rewardedValue != false)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(rewardedValue, writer);
		}
		string tiebreakerValue = instance.tiebreaker;
		if (tiebreakerValue != null && tiebreakerValue != "")
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			ProtoWriter.WriteString(tiebreakerValue, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads PlayerTournamentTO, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.PlayerTournamentTO Read(com.torvinex.panda.proto.PlayerTournamentTO instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.PlayerTournamentTO();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				instance.clide = reader.ReadString();
				continue;
			}
			case 2:
			{
				instance.tournamentRoomId = reader.ReadString();
				continue;
			}
			case 3:
			{
				instance.contestId = reader.ReadString();
				continue;
			}
			case 4:
			{
				instance.score = reader.ReadInt32();
				continue;
			}
			case 5:
			{
				// Each tag 5 string is appended, so a repeated rewardId keeps every value in
				// stream order.
				instance.rewardId.Add(reader.ReadString());
				continue;
			}
			case 6:
			{
				instance.username = reader.ReadString();
				continue;
			}
			case 7:
			{
				instance.clanId = reader.ReadString();
				continue;
			}
			case 8:
			{
				instance.clanName = reader.ReadString();
				continue;
			}
			case 9:
			{
				instance.level = reader.ReadInt32();
				continue;
			}
			case 10:
			{
				instance.rewarded = reader.ReadBoolean();
				continue;
			}
			case 11:
			{
				instance.tiebreaker = reader.ReadString();
				continue;
			}
			default:
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.PlayerTournamentTO();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes ProcessQueuedNotificationAuditChange from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange instance, ProtoWriter writer)
	{
		// Writes three optional tags: a timestamp string (written when non-null, even if empty)
		// and two nested building messages, each framed as a sub-item.
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange), instance.GetType());
		}
		string sequencedTimestampValue = instance.sequencedTimestamp;
		if (sequencedTimestampValue != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(sequencedTimestampValue, writer);
		}
		com.torvinex.panda.proto.BuildingTO buildingAddedValue = instance.buildingAdded;
		if (buildingAddedValue != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(buildingAddedValue, writer);
			Write(buildingAddedValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		com.torvinex.panda.proto.BuildingUpgradedTO buildingUpgradedValue = instance.buildingUpgraded;
		if (buildingUpgradedValue != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(buildingUpgradedValue, writer);
			Write(buildingUpgradedValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

}
