/*
 * Protobuf-net read and write routines for several message types, picked by overload on the type
 * of their first argument. Each message Read loops over field headers, creates its instance lazily
 * on the first field and registers it through NoteObject, then dispatches on the tag. Nested
 * messages are framed by StartSubItem and EndSubItem around a recursive call to the matching
 * overload. Each message Write first checks the exact runtime type, then writes each field as a
 * header followed by its value. Unknown tags are collected by AppendExtensionData on read and
 * written back at the end of Write, so a read-then-write round trip keeps them.
 */
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Keys 81 to 86: the Read and Write methods no other piece holds, written from the classes' [ProtoMember] tags.
/// </summary>
public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Reads ClanTournamentTemplate, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.ClanTournamentTemplate Read(com.torvinex.panda.proto.ClanTournamentTemplate instance, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; each pass handles exactly one field.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// Created lazily so that an instance passed in by the caller is merged into rather
			// than replaced; NoteObject registers the new object with the reader's object tracking
			// before its fields are filled.
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.ClanTournamentTemplate();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			// A scalar tag that appears twice overwrites the earlier value, so the last occurrence
			// wins.
			case 1:
			{
				instance.id = reader.ReadString();
				continue;
			}
			case 2:
			{
				// startTime and endTime are taken as raw 64-bit varints; this code applies no unit
				// or conversion to them.
				instance.startTime = reader.ReadInt64();
				continue;
			}
			case 3:
			{
				instance.endTime = reader.ReadInt64();
				continue;
			}
			case 4:
			{
				instance.trackedAveId = reader.ReadString();
				continue;
			}
			case 5:
			{
				instance.nameKey = reader.ReadString();
				continue;
			}
			case 6:
			{
				instance.descKey = reader.ReadString();
				continue;
			}
			case 7:
			{
				instance.sideImage = reader.ReadString();
				continue;
			}
			case 8:
			{
				instance.tournamentType = reader.ReadString();
				continue;
			}
			default:
				// Any tag outside 1 to 8, for example 9, is stored in the instance's extension
				// data instead of being dropped.
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		// When there are no fields and no instance was passed in, a new default object is still
		// returned, so this method never returns null.
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.ClanTournamentTemplate();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes ClanTrophyChangeNotificationTO from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanTrophyChangeNotificationTO instance, ProtoWriter writer)
	{
		// Only the exact type is accepted; a subclass instance throws through
		// ThrowUnexpectedSubtype instead of being written as its base type.
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ClanTrophyChangeNotificationTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanTrophyChangeNotificationTO), instance.GetType());
		}
		string clanIdValue = instance.clanId;
		// Only null is skipped, so an empty clanId is still written as tag 1 with length 0.
		if (clanIdValue != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(clanIdValue, writer);
		}
		int clanTrophyValue = instance.clanTrophy;
		// Numeric fields are written even when they are 0, so tag 2 always appears on the wire.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(clanTrophyValue, writer);
		// Each list element becomes its own tag-3 field, length-prefixed by the sub-item token; an
		// empty list writes nothing, and the list itself must be non-null for the foreach.
		foreach (com.torvinex.panda.proto.ClanMemberTrophyChangeTO item in instance.memberTrophyChange)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Comes after the known fields, so tags kept from an earlier Read follow them on the wire.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads ClanTrophyChangeNotificationTO, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.ClanTrophyChangeNotificationTO Read(com.torvinex.panda.proto.ClanTrophyChangeNotificationTO instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.ClanTrophyChangeNotificationTO();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				instance.clanId = reader.ReadString();
				continue;
			}
			case 2:
			{
				instance.clanTrophy = reader.ReadInt32();
				continue;
			}
			case 3:
			{
				// Each tag-3 field reads a fresh element from null and appends it; the list is
				// never cleared, so merging into an existing instance adds to its entries.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.memberTrophyChange.Add(Read((com.torvinex.panda.proto.ClanMemberTrophyChangeTO)null, reader));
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
			instance = new com.torvinex.panda.proto.ClanTrophyChangeNotificationTO();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes ClanTypeTO as field 1 with the wire number its ProtoEnum value gives.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanTypeTO value, ProtoWriter writer)
	{
		// The header is always field 1; OpenClan, for example, is written as that header followed
		// by varint 2.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value)
		{
		case com.torvinex.panda.proto.ClanTypeTO.ApprovalOnlyClan:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case com.torvinex.panda.proto.ClanTypeTO.OpenClan:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case com.torvinex.panda.proto.ClanTypeTO.NoRequestClan:
			ProtoWriter.WriteInt32(3, writer);
			break;
		default:
			// Any other value, such as an int cast to ClanTypeTO with no named member, throws
			// instead of being written.
			ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
	}

	/// <summary>
	/// Reads ClanTypeTO; a wire number that no member has fails the read.
	/// </summary>
	private static com.torvinex.panda.proto.ClanTypeTO Read(com.torvinex.panda.proto.ClanTypeTO value, ProtoReader reader)
	{
		int num = reader.ReadInt32();
		// Reverse of the write mapping: for example, 3 gives NoRequestClan.
		switch (num)
		{
		case 1:
			return com.torvinex.panda.proto.ClanTypeTO.ApprovalOnlyClan;
		case 2:
			return com.torvinex.panda.proto.ClanTypeTO.OpenClan;
		case 3:
			return com.torvinex.panda.proto.ClanTypeTO.NoRequestClan;
		default:
			reader.ThrowEnumException(typeof(com.torvinex.panda.proto.ClanTypeTO), num);
			// The return only gives the method a value on every path after the throw call.
			return value;
		}
	}

	/// <summary>
	/// Writes ClanWarDeclaredTO from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanWarDeclaredTO instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ClanWarDeclaredTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanWarDeclaredTO), instance.GetType());
		}
		string initiatorClideValue = instance.initiatorClide;
		// initiatorClide and initiatorName are skipped only when null; empty strings are still
		// written.
		if (initiatorClideValue != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(initiatorClideValue, writer);
		}
		string initiatorNameValue = instance.initiatorName;
		if (initiatorNameValue != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(initiatorNameValue, writer);
		}
		long declaredTimeValue = instance.declaredTime;
		// declaredTime is always written as tag 3, even when it is 0.
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt64(declaredTimeValue, writer);
		com.torvinex.panda.proto.DeclareTypeTO declareTypeValue = instance.declareType;
		// Left out when it equals UnknownDeclareType, so a reader that sees no tag 4 leaves the
		// field as the new object holds it.
		if (declareTypeValue != com.torvinex.panda.proto.DeclareTypeTO.UnknownDeclareType)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)declareTypeValue, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads ClanWarDeclaredTO, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.ClanWarDeclaredTO Read(com.torvinex.panda.proto.ClanWarDeclaredTO instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.ClanWarDeclaredTO();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				instance.initiatorClide = reader.ReadString();
				continue;
			}
			case 2:
			{
				instance.initiatorName = reader.ReadString();
				continue;
			}
			case 3:
			{
				instance.declaredTime = reader.ReadInt64();
				continue;
			}
			case 4:
			{
				// The raw int is cast without a check, unlike ClanTypeTO's Read, so an unmapped
				// number becomes an unnamed enum value instead of failing.
				instance.declareType = (com.torvinex.panda.proto.DeclareTypeTO)reader.ReadInt32();
				continue;
			}
			default:
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.ClanWarDeclaredTO();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes ClanWarFinishedTO from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanWarFinishedTO instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ClanWarFinishedTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanWarFinishedTO), instance.GetType());
		}
		com.torvinex.panda.proto.ResourceTO resourceRewardValue = instance.resourceReward;
		// Single nested messages are written only when non-null, each length-prefixed between
		// StartSubItem and EndSubItem.
		if (resourceRewardValue != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(resourceRewardValue, writer);
			Write(resourceRewardValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		com.torvinex.panda.proto.ClanWarTO clanwarValue = instance.clanwar;
		if (clanwarValue != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(clanwarValue, writer);
			Write(clanwarValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		com.torvinex.panda.proto.ResourceTO topPlayersResourceRewardValue = instance.topPlayersResourceReward;
		if (topPlayersResourceRewardValue != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(topPlayersResourceRewardValue, writer);
			Write(topPlayersResourceRewardValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Repeated strings: one tag-4 field per entry, in list order.
		foreach (string item in instance.topPlayerClides)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(item, writer);
		}
		// Tags 5 to 8 repeat once per list element in list order, and are absent for empty lists.
		foreach (com.torvinex.panda.proto.ResourceTO item in instance.rewards)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (com.torvinex.panda.proto.ResourceTO item in instance.topPlayersResourceRewards)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (com.torvinex.panda.proto.BuildingRewardNotificationTO item in instance.buildingRewards)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (com.torvinex.panda.proto.BuildingRewardNotificationTO item in instance.topPlayerBuildingRewards)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads ClanWarFinishedTO, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.ClanWarFinishedTO Read(com.torvinex.panda.proto.ClanWarFinishedTO instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.ClanWarFinishedTO();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// Reads into the existing resourceReward when one is set, so repeated tag-1 fields
				// merge into a single object; the field is only replaced by a non-null result.
				com.torvinex.panda.proto.ResourceTO value = Read(instance.resourceReward, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.resourceReward = value;
				}
				continue;
			}
			case 2:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.ClanWarTO value = Read(instance.clanwar, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.clanwar = value;
				}
				continue;
			}
			case 3:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.ResourceTO value = Read(instance.topPlayersResourceReward, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.topPlayersResourceReward = value;
				}
				continue;
			}
			case 4:
			{
				// Each tag-4 field appends one string; duplicates are kept.
				instance.topPlayerClides.Add(reader.ReadString());
				continue;
			}
			case 5:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// Unlike the single-message tags 1 to 3, each of tags 5 to 8 starts from null and
				// appends a new element instead of merging.
				instance.rewards.Add(Read((com.torvinex.panda.proto.ResourceTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 6:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.topPlayersResourceRewards.Add(Read((com.torvinex.panda.proto.ResourceTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 7:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.buildingRewards.Add(Read((com.torvinex.panda.proto.BuildingRewardNotificationTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			case 8:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				instance.topPlayerBuildingRewards.Add(Read((com.torvinex.panda.proto.BuildingRewardNotificationTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			default:
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		// With no fields read and no instance passed in, an empty ClanWarFinishedTO is returned
		// rather than null.
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.ClanWarFinishedTO();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes ClanWarFlagChangeNotificationTO from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanWarFlagChangeNotificationTO), instance.GetType());
		}
		string clanIdValue = instance.clanId;
		// Unlike clanId in ClanTrophyChangeNotificationTO, an empty clanId is left out here as
		// well as a null one.
		if (clanIdValue != null && clanIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(clanIdValue, writer);
		}
		com.torvinex.panda.proto.ClanFlagSettingTO flagSettingValue = instance.flagSetting;
		// flagSetting is written as a length-prefixed tag-2 sub-message only when set.
		if (flagSettingValue != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(flagSettingValue, writer);
			Write(flagSettingValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Tags kept in the extension data from an earlier Read are written after the known fields.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

}
