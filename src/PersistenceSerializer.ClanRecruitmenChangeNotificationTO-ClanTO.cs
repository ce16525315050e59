/*
 * Encodes and decodes a group of clan-related transfer objects to and from the protobuf wire
 * format, using one hand-written Write/Read pair per type on this serializer model. Each Write
 * emits known fields in ascending field-number order, calls the Write overload for each nested
 * message inside a length-prefixed sub-item, and ends by appending any unknown fields kept from an
 * earlier read. Each Read loops over field headers until the stream ends, and creates the target
 * object only when it is first needed. Unknown field numbers go into the object's extension data,
 * so they survive a read-then-write round trip. The enum fields use fixed numeric codes that must
 * match between each Write and its Read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel {
	/// <summary>
	/// Writes the notification's one field, the recruitment sub-message, as field 1.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanRecruitmenChangeNotificationTO obj, ProtoWriter writer) {
		// Rejects derived types, so a subclass is never written as if it were this exact type and
		// its extra members are not silently dropped.
		if (obj.GetType() != typeof(com.torvinex.panda.proto.ClanRecruitmenChangeNotificationTO))
			TypeModel.ThrowUnexpectedSubtype(
				typeof(com.torvinex.panda.proto.ClanRecruitmenChangeNotificationTO),
				obj.GetType());
		com.torvinex.panda.proto.ClanRecruitmentTO recruitment = obj.recruitment;
		// A null recruitment writes nothing; the reader then leaves the target's recruitment as it
		// was.
		if (recruitment != null) {
			// Field 1 with wire type String gives header byte (1 << 3) | 2 = 10, followed by the
			// sub-message's length and then its bytes.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// StartSubItem and EndSubItem must be paired around the nested Write so the length
			// prefix covers exactly the bytes that Write produced.
			SubItemToken token = ProtoWriter.StartSubItem(recruitment, writer);
			Write(recruitment, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Known fields come first and the preserved unknown fields are appended after them.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Merges the stream into obj when obj is non-null, so fields missing from the stream keep
	/// their earlier values; when obj is null, a new instance is created.
	/// </summary>
	private static com.torvinex.panda.proto.ClanRecruitmenChangeNotificationTO Read(com.torvinex.panda.proto.ClanRecruitmenChangeNotificationTO obj, ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
			case 1:
				// The object is created lazily at its first field, and the new instance is
				// registered with the reader through NoteObject before anything is read into it.
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanRecruitmenChangeNotificationTO();
					ProtoReader.NoteObject(obj, reader);
				}
				// The existing recruitment is passed into the nested Read so that data merges into
				// it instead of replacing it.
				com.torvinex.panda.proto.ClanRecruitmentTO singleton =
					obj.recruitment;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.ClanRecruitmentTO recruitment = Read(singleton, reader);
				ProtoReader.EndSubItem(token, reader);
				// The nested Read shown here always returns a non-null object, so in practice this
				// assignment always runs.
				if (recruitment != null)
					obj.recruitment = recruitment;
				break;
			default:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanRecruitmenChangeNotificationTO();
					ProtoReader.NoteObject(obj, reader);
				}
				// Unrecognised field numbers are kept rather than skipped, so a later Write can
				// emit them again.
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// An empty stream, or one with zero field headers, still yields a fresh object, so this
		// Read never returns null.
		if (obj == null) {
			obj = new com.torvinex.panda.proto.ClanRecruitmenChangeNotificationTO();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// The string field is left out when it is null or empty, but expiryTime and minHonour are
	/// always written, even when they are zero.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanRecruitmentTO obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(com.torvinex.panda.proto.ClanRecruitmentTO))
			TypeModel.ThrowUnexpectedSubtype(
				typeof(com.torvinex.panda.proto.ClanRecruitmentTO),
				obj.GetType());
		string message = obj.message;
		// An empty message is treated like null here, so after a round trip it reads back as the
		// target's existing value rather than "".
		if (message != null && message != "") {
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			ProtoWriter.WriteString(message, writer);
		}
		long num = obj.expiryTime;
		// expiryTime is written as a plain int64 varint, not zigzag-encoded, so a negative value
		// takes the full ten bytes.
		ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
		ProtoWriter.WriteInt64(num, writer);
		int num1 = obj.minHonour;
		// A negative minHonour is also written as a sign-extended varint and takes ten bytes, as
		// protobuf does for int32.
		ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num1, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Uses the same lazy-create, merge and extension-data pattern as the notification Read, with
	/// each of fields 11 to 13 handled in its own case.
	/// </summary>
	private static com.torvinex.panda.proto.ClanRecruitmentTO Read(com.torvinex.panda.proto.ClanRecruitmentTO obj, ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
			case 11:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanRecruitmentTO();
					ProtoReader.NoteObject(obj, reader);
				}
				string message = reader.ReadString();
				// ReadString does not return null for a present field, so an explicitly written
				// empty string would overwrite the old value.
				if (message != null)
					obj.message = message;
				break;
			case 12:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanRecruitmentTO();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.expiryTime = reader.ReadInt64();
				break;
			case 13:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanRecruitmentTO();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.minHonour = reader.ReadInt32();
				break;
			default:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanRecruitmentTO();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			obj = new com.torvinex.panda.proto.ClanRecruitmentTO();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// The string field is skipped only when it is null, so an empty string is still written; the
	/// role is always written as field 2.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanRoleChangeTO obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(com.torvinex.panda.proto.ClanRoleChangeTO))
			TypeModel.ThrowUnexpectedSubtype(
				typeof(com.torvinex.panda.proto.ClanRoleChangeTO),
				obj.GetType());
		string clide = obj.clide;
		if (clide != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(clide, writer);
		}
		com.torvinex.panda.proto.ClanRoleTO clanRole = obj.clanRole;
		// The header is written before the switch, so an unknown enum value fails after the header
		// has already gone into the stream.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// The enum is mapped explicitly rather than cast: Leader is 2, Elder is 3 and None is 1.
		// For example, Leader is written as header byte 0x10 (field 2, varint) followed by 0x02.
		switch (clanRole) {
		case com.torvinex.panda.proto.ClanRoleTO.Leader:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case com.torvinex.panda.proto.ClanRoleTO.Elder:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case com.torvinex.panda.proto.ClanRoleTO.None:
			ProtoWriter.WriteInt32(1, writer);
			break;
		default:
			// Any value outside the three known members throws here instead of being written as a
			// raw number.
			ProtoWriter.ThrowEnumException(writer, clanRole);
			break;
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// The role codes read here mirror the ones Write uses; the two switches must be changed
	/// together or data will decode as the wrong role.
	/// </summary>
	private static com.torvinex.panda.proto.ClanRoleChangeTO Read(com.torvinex.panda.proto.ClanRoleChangeTO obj, ProtoReader reader) {
		// The variable is only a holding slot, because every path through the inner switch either
		// assigns it or throws.
		com.torvinex.panda.proto.ClanRoleTO clanRoleTO = default(com.torvinex.panda.proto.ClanRoleTO);
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
			case 1:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanRoleChangeTO();
					ProtoReader.NoteObject(obj, reader);
				}
				string clide = reader.ReadString();
				if (clide != null)
					obj.clide = clide;
				break;
			case 2:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanRoleChangeTO();
					ProtoReader.NoteObject(obj, reader);
				}
				int value = reader.ReadInt32();
				switch (value) {
				case 2:
					clanRoleTO = com.torvinex.panda.proto.ClanRoleTO.Leader;
					break;
				case 3:
					clanRoleTO = com.torvinex.panda.proto.ClanRoleTO.Elder;
					break;
				case 1:
					clanRoleTO = com.torvinex.panda.proto.ClanRoleTO.None;
					break;
				default:
					// ThrowEnumException throws, so an unknown code never reaches the assignment
					// below.
					reader.ThrowEnumException(typeof(com.torvinex.panda.proto.ClanRoleTO), value);
					break;
				}
				obj.clanRole = clanRoleTO;
				break;
			default:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanRoleChangeTO();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			obj = new com.torvinex.panda.proto.ClanRoleChangeTO();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes a bare role as field 1 with the same 2/3/1 codes as the role-change message.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanRoleTO role, ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (role) {
		case com.torvinex.panda.proto.ClanRoleTO.Leader:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case com.torvinex.panda.proto.ClanRoleTO.Elder:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case com.torvinex.panda.proto.ClanRoleTO.None:
			ProtoWriter.WriteInt32(1, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, role);
			break;
		}
	}

	/// <summary>
	/// Reads only the varint value; the caller must already have consumed the field header. The
	/// incoming role is replaced on every successful path.
	/// </summary>
	private static com.torvinex.panda.proto.ClanRoleTO Read(com.torvinex.panda.proto.ClanRoleTO role, ProtoReader reader) {
		int value = reader.ReadInt32();
		switch (value) {
		case 2:
			role = com.torvinex.panda.proto.ClanRoleTO.Leader;
			break;
		case 3:
			role = com.torvinex.panda.proto.ClanRoleTO.Elder;
			break;
		case 1:
			role = com.torvinex.panda.proto.ClanRoleTO.None;
			break;
		default:
			reader.ThrowEnumException(typeof(com.torvinex.panda.proto.ClanRoleTO), value);
			break;
		}
		return role;
	}

	/// <summary>
	/// Fields 6 to 10 are written in order; the three strings are skipped when null or empty, and
	/// the flag setting is skipped when null.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanSettingsTO obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(com.torvinex.panda.proto.ClanSettingsTO))
			TypeModel.ThrowUnexpectedSubtype(
				typeof(com.torvinex.panda.proto.ClanSettingsTO),
				obj.GetType());

		com.torvinex.panda.proto.ClanTypeTO clanType = obj.clanType;
		// ApprovalOnlyClan is never put on the wire, so a reader that sees no field 6 leaves
		// clanType unchanged, and the target's default then stands for this value.
		if (clanType != com.torvinex.panda.proto.ClanTypeTO.ApprovalOnlyClan) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			// The type codes are ApprovalOnlyClan 1, OpenClan 2 and NoRequestClan 3, matching the
			// Read switch below.
			switch (clanType) {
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
				ProtoWriter.ThrowEnumException(writer, clanType);
				break;
			}
		}
		string clanDescription = obj.clanDescription;
		if (clanDescription != null && clanDescription != "") {
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(clanDescription, writer);
		}
		string clanMotD = obj.clanMotD;
		if (clanMotD != null && clanMotD != "") {
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			ProtoWriter.WriteString(clanMotD, writer);
		}
		string clanWebsite = obj.clanWebsite;
		if (clanWebsite != null && clanWebsite != "") {
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(clanWebsite, writer);
		}
		com.torvinex.panda.proto.ClanFlagSettingTO flagSetting = obj.flagSetting;
		if (flagSetting != null) {
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			// The flag setting is nested as a length-prefixed sub-message under field 10.
			SubItemToken token = ProtoWriter.StartSubItem(flagSetting, writer);
			Write(flagSetting, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static com.torvinex.panda.proto.ClanSettingsTO Read(com.torvinex.panda.proto.ClanSettingsTO obj, ProtoReader reader) {
		// Like the role variable above, this is assigned on every path that does not throw.
		com.torvinex.panda.proto.ClanTypeTO clanTypeTO = default(com.torvinex.panda.proto.ClanTypeTO);
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
			case 6:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanSettingsTO();
					ProtoReader.NoteObject(obj, reader);
				}
				int value = reader.ReadInt32();
				switch (value) {
				case 1:
					clanTypeTO = com.torvinex.panda.proto.ClanTypeTO.ApprovalOnlyClan;
					break;
				case 2:
					clanTypeTO = com.torvinex.panda.proto.ClanTypeTO.OpenClan;
					break;
				case 3:
					clanTypeTO = com.torvinex.panda.proto.ClanTypeTO.NoRequestClan;
					break;
				default:
					reader.ThrowEnumException(typeof(com.torvinex.panda.proto.ClanTypeTO), value);
					break;
				}
				// clanType is assigned only when field 6 is present, which fits Write leaving
				// ApprovalOnlyClan out.
				obj.clanType = clanTypeTO;
				break;
			case 7:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanSettingsTO();
					ProtoReader.NoteObject(obj, reader);
				}
				string clanDescription = reader.ReadString();
				if (clanDescription != null)
					obj.clanDescription = clanDescription;
				break;
			case 8:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanSettingsTO();
					ProtoReader.NoteObject(obj, reader);
				}
				string clanMotD = reader.ReadString();
				if (clanMotD != null)
					obj.clanMotD = clanMotD;
				break;
			case 9:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanSettingsTO();
					ProtoReader.NoteObject(obj, reader);
				}
				string clanWebsite = reader.ReadString();
				if (clanWebsite != null)
					obj.clanWebsite = clanWebsite;
				break;
			case 10:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanSettingsTO();
					ProtoReader.NoteObject(obj, reader);
				}
				// The current flag setting is handed to the nested Read, so incoming data merges
				// into it.
				com.torvinex.panda.proto.ClanFlagSettingTO singleton =
					obj.flagSetting;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.ClanFlagSettingTO flagSetting = Read(singleton, reader);
				ProtoReader.EndSubItem(token, reader);
				if (flagSetting != null)
					obj.flagSetting = flagSetting;
				break;
			default:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanSettingsTO();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			obj = new com.torvinex.panda.proto.ClanSettingsTO();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// The nested settings are written as field 6, and the timestamp as field 7 only when it is
	/// non-zero.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO))
			TypeModel.ThrowUnexpectedSubtype(
				typeof(com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO),
				obj.GetType());

		com.torvinex.panda.proto.ClanSettingsTO clanSettings = obj.clanSettings;
		if (clanSettings != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(clanSettings, writer);
			Write(clanSettings, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		long timestamp = obj.timestamp;
		// A timestamp of zero is left out; on read, the target's timestamp is then left unchanged.
		if (timestamp != 0L) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt64(timestamp, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// The nested settings are read through the ClanSettingsTO Read above, which merges into any
	/// existing settings object.
	/// </summary>
	private static com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO Read(com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO obj, ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
			case 6:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO();
					ProtoReader.NoteObject(obj, reader);
				}
				com.torvinex.panda.proto.ClanSettingsTO singleton =
					obj.clanSettings;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// Field 6 here holds a whole settings sub-message, unlike field 6 inside
				// ClanSettingsTO, which is the clan type; field numbers are scoped per message.
				com.torvinex.panda.proto.ClanSettingsTO clanSettings = Read(singleton, reader);
				ProtoReader.EndSubItem(token, reader);
				if (clanSettings != null)
					obj.clanSettings = clanSettings;
				break;
			case 7:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.timestamp = reader.ReadInt64();
				break;
			default:
				if (obj == null) {
					obj = new com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			obj = new com.torvinex.panda.proto.ClanSettingsUpdatedNotificationTO();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes a clan as fields 1 to 22 and field 100. xp, level and trophies are always written,
	/// the other numeric fields only when they are non-zero, and nested messages and strings only
	/// when they are non-null; tournamentId is also skipped when it is empty.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanTO obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(com.torvinex.panda.proto.ClanTO))
			TypeModel.ThrowUnexpectedSubtype(
				typeof(com.torvinex.panda.proto.ClanTO),
				obj.GetType());

		// This one token is reused for each sub-message, which works because every StartSubItem is
		// closed by EndSubItem before the next one begins.
		SubItemToken token;
		// id and name are skipped only when they are null, so an empty string is still written as
		// a zero-length field.
		string id = obj.id;
		if (id != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(id, writer);
		}
		int num = obj.xp;
		// These three counters are written even when they are zero, so each one always adds at
		// least two bytes.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int num1 = obj.level;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num1, writer);
		int num2 = obj.trophies;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		List<com.torvinex.panda.proto.ClanMemberTO> members = obj.members;
		// Members are written as a repeated field: each element gets its own field-5 header and
		// its own length-prefixed sub-item. A null list or an empty list writes nothing.
		if (members != null)
			foreach (com.torvinex.panda.proto.ClanMemberTO clanMemberTO in members) {
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				token = ProtoWriter.StartSubItem(clanMemberTO, writer);
				// Each member uses the ClanMemberTO Write overload, which lives in another part of
				// this partial class.
				Write(clanMemberTO, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		com.torvinex.panda.proto.ClanSettingsTO clanSettingsTO = obj.clanSettings;
		if (clanSettingsTO != null) {
			// Field 6 uses the same settings encoding as the settings-updated notification.
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			token = ProtoWriter.StartSubItem(clanSettingsTO, writer);
			Write(clanSettingsTO, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		string name = obj.name;
		if (name != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		// Recruitment uses the same ClanRecruitmentTO encoding as the change notification, here
		// under field 8.
		com.torvinex.panda.proto.ClanRecruitmentTO clanRecruitment = obj.clanRecruitment;
		if (clanRecruitment != null) {
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			token = ProtoWriter.StartSubItem(clanRecruitment, writer);
			Write(clanRecruitment, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		int warsFought = obj.warsFought;
		// The war counters from field 9 onward are skipped when they are zero, so a reader that
		// merges into an existing clan keeps that clan's old non-zero values for any counter that
		// is now zero.
		if (warsFought != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warsFought, writer);
		}
		int warsWon = obj.warsWon;
		if (warsWon != 0) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warsWon, writer);
		}
		int warStreak = obj.warStreak;
		if (warStreak != 0) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warStreak, writer);
		}
		int warBestStreak = obj.warBestStreak;
		if (warBestStreak != 0) {
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warBestStreak, writer);
		}
		com.torvinex.panda.proto.ContestTO contest = obj.contest;
		if (contest != null) {
			ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
			token = ProtoWriter.StartSubItem(contest, writer);
			// The contest and war chest sub-messages are delegated to Write overloads defined
			// elsewhere in this class.
			Write(contest, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		com.torvinex.panda.proto.WarChestTO warChest = obj.warChest;
		if (warChest != null) {
			ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
			token = ProtoWriter.StartSubItem(warChest, writer);
			Write(warChest, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		int totalCastleLevel = obj.totalCastleLevel;
		if (totalCastleLevel != 0) {
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteInt32(totalCastleLevel, writer);
		}
		int territoryWarsFought = obj.territoryWarsFought;
		if (territoryWarsFought != 0) {
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteInt32(territoryWarsFought, writer);
		}
		int territoryWarsWon = obj.territoryWarsWon;
		if (territoryWarsWon != 0) {
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteInt32(territoryWarsWon, writer);
		}
		int territoryWarStreak = obj.territoryWarStreak;
		if (territoryWarStreak != 0) {
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			ProtoWriter.WriteInt32(territoryWarStreak, writer);
		}
		int territoryWarBestStreak = obj.territoryWarBestStreak;
		if (territoryWarBestStreak != 0) {
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteInt32(territoryWarBestStreak, writer);
		}
		// tournamentScore is a 64-bit field written as field 20, and only when it is non-zero.
		long tournamentScore = obj.tournamentScore;
		if (tournamentScore != 0L) {
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			ProtoWriter.WriteInt64(tournamentScore, writer);
		}
		string tournamentId = obj.tournamentId;
		// tournamentId follows the null-or-empty rule, unlike id and name just above.
		if (tournamentId != null && tournamentId != "") {
			ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
			ProtoWriter.WriteString(tournamentId, writer);
		}
		int totalWeightedCastleLevel = obj.totalWeightedCastleLevel;
		if (totalWeightedCastleLevel != 0) {
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
			ProtoWriter.WriteInt32(totalWeightedCastleLevel, writer);
		}
		// lastUpdateTime uses field number 100, so its header is the varint of (100 << 3) | 0 =
		// 800, which takes two bytes (0xA0 0x06).
		long lastUpdateTime = obj.lastUpdateTime;
		if (lastUpdateTime != 0L) {
			ProtoWriter.WriteFieldHeader(100, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lastUpdateTime, writer);
		}
		// Extension data is appended last, after field 100, so the preserved unknown fields follow
		// all of the known ones.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
