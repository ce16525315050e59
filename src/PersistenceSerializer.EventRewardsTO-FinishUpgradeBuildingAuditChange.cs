/*
 * Converts seven message types and one enum between objects and protobuf wire format. Each message
 * type has a Write that emits its set fields in tag order, and a Read that consumes field headers
 * until the current message ends. Writes for nested messages bracket the child with StartSubItem
 * and EndSubItem so the child's bytes get a length prefix. The reads mirror that bracketing before
 * recursing into the child's Read. Each message Read creates its object on the first field,
 * registers it with the reader, and returns a non-null object, merging into the one passed in when
 * there is one.
 */
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Keys 121 to 128: the Read and Write methods no other piece holds, written from the classes' [ProtoMember] tags.
/// </summary>
public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Writes EventRewardsTO from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.EventRewardsTO instance, ProtoWriter writer)
	{
		// Exact type match: a subclass is rejected before anything is written, because only this
		// type's tags are known here.
		if (instance.GetType() != typeof(com.torvinex.panda.proto.EventRewardsTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.EventRewardsTO), instance.GetType());
		}
		// rewards must be non-null, and so must each item, since the item's own Write calls
		// GetType on it. An empty list writes no field 1 at all. Each entry becomes its own
		// field-1 record, so two rewards produce two headers, not one packed block.
		foreach (com.torvinex.panda.proto.EventRewardTO item in instance.rewards)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// StartSubItem opens a length-prefixed region and EndSubItem closes it once the nested
			// Write has finished. The token must go back to the matching EndSubItem, and sub-items
			// must be ended in the order they were started.
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads EventRewardsTO, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.EventRewardsTO Read(com.torvinex.panda.proto.EventRewardsTO instance, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 when the current message or sub-item has no bytes left, which
		// ends the loop. For a nested message, that boundary is the length opened by the caller's
		// StartSubItem.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// The object is made only once a field arrives. NoteObject registers it with the
			// reader straight after construction, before any of its fields are filled.
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.EventRewardsTO();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// Each field 1 reads a fresh EventRewardTO, because null is passed and nothing is
				// merged, and appends it to rewards. Reading into an instance that already has
				// rewards keeps the old entries and adds the new ones after them, with no
				// duplicate check.
				instance.rewards.Add(Read((com.torvinex.panda.proto.EventRewardTO)null, reader));
				ProtoReader.EndSubItem(token, reader);
				continue;
			}
			default:
				// Any tag this Read does not know is kept as raw bytes on the instance, so the
				// matching Write can re-emit it.
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		// A message with no fields, such as a zero-length sub-item, still yields a new object
		// here, so callers never receive null from this Read.
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.EventRewardsTO();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes EventRewardTO from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.EventRewardTO instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.EventRewardTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.EventRewardTO), instance.GetType());
		}
		// clide is written whenever it is non-null, even if empty, whereas the other two strings
		// also skip the empty string. An empty clide costs two bytes, 0x0A 0x00.
		string clideValue = instance.clide;
		if (clideValue != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(clideValue, writer);
		}
		string timeSequenceIdValue = instance.timeSequenceId;
		if (timeSequenceIdValue != null && timeSequenceIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(timeSequenceIdValue, writer);
		}
		string rewardIdValue = instance.rewardId;
		if (rewardIdValue != null && rewardIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(rewardIdValue, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads EventRewardTO, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.EventRewardTO Read(com.torvinex.panda.proto.EventRewardTO instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.EventRewardTO();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				// A repeated tag simply overwrites, so if field 1 appears twice the last value
				// wins.
				instance.clide = reader.ReadString();
				continue;
			}
			case 2:
			{
				instance.timeSequenceId = reader.ReadString();
				continue;
			}
			case 3:
			{
				instance.rewardId = reader.ReadString();
				continue;
			}
			default:
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.EventRewardTO();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes FacebookClideTO from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.FacebookClideTO instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.FacebookClideTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.FacebookClideTO), instance.GetType());
		}
		string facebookIdValue = instance.facebookId;
		if (facebookIdValue != null && facebookIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(facebookIdValue, writer);
		}
		// Here clide is omitted when empty as well as when null, unlike in EventRewardTO. An empty
		// clide on this type therefore reads back as whatever the new object holds.
		string clideValue = instance.clide;
		if (clideValue != null && clideValue != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(clideValue, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads FacebookClideTO, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.FacebookClideTO Read(com.torvinex.panda.proto.FacebookClideTO instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.FacebookClideTO();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				instance.facebookId = reader.ReadString();
				continue;
			}
			case 2:
			{
				instance.clide = reader.ReadString();
				continue;
			}
			default:
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.FacebookClideTO();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes FeatureFlagTemplate from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.FeatureFlagTemplate instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.FeatureFlagTemplate))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.FeatureFlagTemplate), instance.GetType());
		}
		string idValue = instance.id;
		if (idValue != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(idValue, writer);
		}
		// The enabled fields are ints written only when nonzero. Any nonzero value, not just 1, is
		// sent, and the Read below assigns it back unchanged.
		int enabledDevBuildValue = instance.enabledDevBuild;
		if (enabledDevBuildValue != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(enabledDevBuildValue, writer);
		}
		int enabledFullReleaseBuildValue = instance.enabledFullReleaseBuild;
		if (enabledFullReleaseBuildValue != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(enabledFullReleaseBuildValue, writer);
		}
		int enabledDebugUserDevValue = instance.enabledDebugUserDev;
		if (enabledDebugUserDevValue != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(enabledDebugUserDevValue, writer);
		}
		int enabledDebugUserFullReleaseValue = instance.enabledDebugUserFullRelease;
		if (enabledDebugUserFullReleaseValue != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(enabledDebugUserFullReleaseValue, writer);
		}
		string macroConditionsValue = instance.macroConditions;
		if (macroConditionsValue != null && macroConditionsValue != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(macroConditionsValue, writer);
		}
		// startTime and endTime are 64-bit values sent as plain varints, and 0 is left out. A
		// positive value using all 63 bits takes nine bytes, and a negative one takes ten.
		long startTimeValue = instance.startTime;
		if (startTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt64(startTimeValue, writer);
		}
		long endTimeValue = instance.endTime;
		if (endTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt64(endTimeValue, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads FeatureFlagTemplate, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.FeatureFlagTemplate Read(com.torvinex.panda.proto.FeatureFlagTemplate instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.FeatureFlagTemplate();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				instance.id = reader.ReadString();
				continue;
			}
			case 2:
			{
				instance.enabledDevBuild = reader.ReadInt32();
				continue;
			}
			case 3:
			{
				instance.enabledFullReleaseBuild = reader.ReadInt32();
				continue;
			}
			case 4:
			{
				instance.enabledDebugUserDev = reader.ReadInt32();
				continue;
			}
			case 5:
			{
				instance.enabledDebugUserFullRelease = reader.ReadInt32();
				continue;
			}
			case 6:
			{
				instance.macroConditions = reader.ReadString();
				continue;
			}
			case 7:
			{
				instance.startTime = reader.ReadInt64();
				continue;
			}
			case 8:
			{
				instance.endTime = reader.ReadInt64();
				continue;
			}
			default:
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.FeatureFlagTemplate();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes Features as field 1 with the wire number its ProtoEnum value gives.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.Features value, ProtoWriter writer)
	{
		// The enum writes its own field-1 header, then the number chosen by the switch. For
		// Features.CLAN_WAR the bytes are 0x08 (field 1, varint) and 0x04.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// The switch maps each named member to a fixed wire number, so the number written depends
		// on which member is passed, not on its underlying integer.
		switch (value)
		{
		case com.torvinex.panda.proto.Features.UNKNOWN_FEATURE:
			ProtoWriter.WriteInt32(0, writer);
			break;
		case com.torvinex.panda.proto.Features.PVP:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case com.torvinex.panda.proto.Features.LEADERBOARD:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case com.torvinex.panda.proto.Features.CLAN_LEADERBOARD:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case com.torvinex.panda.proto.Features.CLAN_WAR:
			ProtoWriter.WriteInt32(4, writer);
			break;
		case com.torvinex.panda.proto.Features.CLAN_SEARCH:
			ProtoWriter.WriteInt32(5, writer);
			break;
		case com.torvinex.panda.proto.Features.CLAN_RECOMMENDATION:
			ProtoWriter.WriteInt32(6, writer);
			break;
		case com.torvinex.panda.proto.Features.CLAN_WAR_CONTRIBUTION:
			ProtoWriter.WriteInt32(7, writer);
			break;
		case com.torvinex.panda.proto.Features.CONTEST_LEADERBOARD:
			ProtoWriter.WriteInt32(8, writer);
			break;
		case com.torvinex.panda.proto.Features.HALL_OF_FAME:
			ProtoWriter.WriteInt32(9, writer);
			break;
		case com.torvinex.panda.proto.Features.VIRAL_OFFERS:
			ProtoWriter.WriteInt32(10, writer);
			break;
		case com.torvinex.panda.proto.Features.TOURNAMENT_REWARD:
			ProtoWriter.WriteInt32(11, writer);
			break;
		case com.torvinex.panda.proto.Features.TOURNAMENT_ENROLL:
			ProtoWriter.WriteInt32(12, writer);
			break;
		case com.torvinex.panda.proto.Features.TAPJOY:
			ProtoWriter.WriteInt32(13, writer);
			break;
		case com.torvinex.panda.proto.Features.LEAGUES:
			ProtoWriter.WriteInt32(14, writer);
			break;
		case com.torvinex.panda.proto.Features.SYNC_PLAYER_CASTLE_LEVEL_WITH_CLAN:
			ProtoWriter.WriteInt32(15, writer);
			break;
		default:
			// A value not named above, such as an arbitrary integer cast to Features, throws
			// instead of writing a number.
			ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
	}

	/// <summary>
	/// Reads Features; a wire number that no member has fails the read.
	/// </summary>
	private static com.torvinex.panda.proto.Features Read(com.torvinex.panda.proto.Features value, ProtoReader reader)
	{
		// Only the number is read here, so the caller must already have consumed the field header.
		int num = reader.ReadInt32();
		switch (num)
		{
		case 0:
			return com.torvinex.panda.proto.Features.UNKNOWN_FEATURE;
		case 1:
			return com.torvinex.panda.proto.Features.PVP;
		case 2:
			return com.torvinex.panda.proto.Features.LEADERBOARD;
		case 3:
			return com.torvinex.panda.proto.Features.CLAN_LEADERBOARD;
		case 4:
			return com.torvinex.panda.proto.Features.CLAN_WAR;
		case 5:
			return com.torvinex.panda.proto.Features.CLAN_SEARCH;
		case 6:
			return com.torvinex.panda.proto.Features.CLAN_RECOMMENDATION;
		case 7:
			return com.torvinex.panda.proto.Features.CLAN_WAR_CONTRIBUTION;
		case 8:
			return com.torvinex.panda.proto.Features.CONTEST_LEADERBOARD;
		case 9:
			return com.torvinex.panda.proto.Features.HALL_OF_FAME;
		case 10:
			return com.torvinex.panda.proto.Features.VIRAL_OFFERS;
		case 11:
			return com.torvinex.panda.proto.Features.TOURNAMENT_REWARD;
		case 12:
			return com.torvinex.panda.proto.Features.TOURNAMENT_ENROLL;
		case 13:
			return com.torvinex.panda.proto.Features.TAPJOY;
		case 14:
			return com.torvinex.panda.proto.Features.LEAGUES;
		case 15:
			return com.torvinex.panda.proto.Features.SYNC_PLAYER_CASTLE_LEVEL_WITH_CLAN;
		default:
			// ThrowEnumException raises an exception for any number outside 0 to 15. The return
			// below only ends the method, and value is not otherwise used.
			reader.ThrowEnumException(typeof(com.torvinex.panda.proto.Features), num);
			return value;
		}
	}

	/// <summary>
	/// Writes FinaliseTerritoryNodeAuditChange from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.FinaliseTerritoryNodeAuditChange instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.FinaliseTerritoryNodeAuditChange))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.FinaliseTerritoryNodeAuditChange), instance.GetType());
		}
		string warIdValue = instance.warId;
		// Both ids are written whenever they are non-null, so an empty string is still sent as a
		// present field.
		if (warIdValue != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(warIdValue, writer);
		}
		string nodeIdValue = instance.nodeId;
		if (nodeIdValue != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(nodeIdValue, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads FinaliseTerritoryNodeAuditChange, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.FinaliseTerritoryNodeAuditChange Read(com.torvinex.panda.proto.FinaliseTerritoryNodeAuditChange instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.FinaliseTerritoryNodeAuditChange();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				instance.warId = reader.ReadString();
				continue;
			}
			case 2:
			{
				instance.nodeId = reader.ReadString();
				continue;
			}
			default:
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.FinaliseTerritoryNodeAuditChange();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes FinishTrainingTroopAuditChange from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.FinishTrainingTroopAuditChange instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.FinishTrainingTroopAuditChange))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.FinishTrainingTroopAuditChange), instance.GetType());
		}
		string troopTypeValue = instance.troopType;
		if (troopTypeValue != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(troopTypeValue, writer);
		}
		// productionBuildingId has no omit check, so field 2 is written for every instance. An id
		// of 0 still appears as 0x10 0x00, and a reader always sees the field.
		int productionBuildingIdValue = instance.productionBuildingId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(productionBuildingIdValue, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads FinishTrainingTroopAuditChange, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.FinishTrainingTroopAuditChange Read(com.torvinex.panda.proto.FinishTrainingTroopAuditChange instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.FinishTrainingTroopAuditChange();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				instance.troopType = reader.ReadString();
				continue;
			}
			case 2:
			{
				instance.productionBuildingId = reader.ReadInt32();
				continue;
			}
			default:
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.FinishTrainingTroopAuditChange();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes FinishUpgradeBuildingAuditChange from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.FinishUpgradeBuildingAuditChange instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.FinishUpgradeBuildingAuditChange))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.FinishUpgradeBuildingAuditChange), instance.GetType());
		}
		// Each building is nested as its own length-prefixed message through the BuildingTO Write
		// overload. A null building writes nothing for its tag.
		com.torvinex.panda.proto.BuildingTO buildingBeforeValue = instance.buildingBefore;
		if (buildingBeforeValue != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(buildingBeforeValue, writer);
			Write(buildingBeforeValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		com.torvinex.panda.proto.BuildingTO buildingAfterValue = instance.buildingAfter;
		if (buildingAfterValue != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(buildingAfterValue, writer);
			Write(buildingAfterValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads FinishUpgradeBuildingAuditChange, merging into instance when one is passed. Unknown tags go to the extension data.
	/// </summary>
	private static com.torvinex.panda.proto.FinishUpgradeBuildingAuditChange Read(com.torvinex.panda.proto.FinishUpgradeBuildingAuditChange instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.FinishUpgradeBuildingAuditChange();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (num)
			{
			case 1:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// The current buildingBefore is passed in so that, if field 1 appears more than
				// once, later data merges into the same object instead of starting a new one.
				com.torvinex.panda.proto.BuildingTO value = Read(instance.buildingBefore, reader);
				ProtoReader.EndSubItem(token, reader);
				// Only a non-null result is assigned, so a null return leaves the existing
				// building in place.
				if (value != null)
				{
					instance.buildingBefore = value;
				}
				continue;
			}
			case 2:
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// Same merge rule for buildingAfter under tag 2.
				com.torvinex.panda.proto.BuildingTO value = Read(instance.buildingAfter, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					instance.buildingAfter = value;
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
			instance = new com.torvinex.panda.proto.FinishUpgradeBuildingAuditChange();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

}
