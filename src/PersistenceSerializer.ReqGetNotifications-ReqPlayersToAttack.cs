/*
 * Hand-written protobuf-net serialization for several request message types, as part of a
 * TypeModel subclass. Each Write method first rejects any object whose runtime type is not exactly
 * the expected type. It then writes each known field as a tag, a wire type and a value, skips
 * fields left at their default, and finally writes back any stored extension data. Each Read
 * method loops over field headers until the reader reports the end of the message. It creates the
 * target object only when first needed and registers it with the reader through NoteObject. Field
 * numbers it does not know are kept as extension data. The field numbers in each Write must match
 * the case labels in the matching Read, or values will be lost or sent to extension data.
 */
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Only field 2, endTime as a 64-bit varint, is recognised. For example, a stream holding
	/// fields 1 and 2 sets endTime from field 2 and keeps field 1 as raw extension data on the
	/// object.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReqGetNotifications Read(global::com.torvinex.panda.proto.ReqGetNotifications value, global::ProtoBuf.ProtoReader source) {
		int num;
		// ReadFieldHeader returns 0 at the end of the message or enclosing sub-item, which ends
		// the loop. A repeated field number simply runs its case again, so the last occurrence
		// wins.
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 2:
				// The object is created lazily, so a caller that passes an existing instance gets
				// the stream merged into it. Fields absent from the stream keep that instance's
				// prior values.
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetNotifications();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.endTime = source.ReadInt64();
				break;
			// Unrecognised fields are stored rather than skipped, so writing this object again
			// re-emits them through the writer's AppendExtensionData.
			default:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetNotifications();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		// A message with no fields at all still produces a new, registered instance, so this
		// method never returns null.
		if (value == null) {
			value = new global::com.torvinex.panda.proto.ReqGetNotifications();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// The exact-type check means that even a subclass of ReqGetProfile throws, because this
	/// routine only knows the fields declared on this type.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReqGetProfile value, global::ProtoBuf.ProtoWriter dest) {
		if ((object)value.GetType() != typeof(global::com.torvinex.panda.proto.ReqGetProfile)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ReqGetProfile), value.GetType());
		}
		string @clide = value.clide;
		// Only a null clide is omitted. An empty string is still written as a zero-length field 1,
		// unlike the fields below that test for both null and "".
		if (@clide != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(@clide, dest);
		}
		// Stored unknown fields are written after the known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads field 1 as clide. Any other field number goes to extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReqGetProfile Read(global::com.torvinex.panda.proto.ReqGetProfile value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetProfile();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqGetProfile reqGetProfile = value;
				string @clide = source.ReadString();
				// If ReadString gives back null, the existing clide is left in place rather than
				// cleared.
				if (@clide != null) {
					reqGetProfile.clide = @clide;
				}
				break;
			default:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetProfile();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) {
			value = new global::com.torvinex.panda.proto.ReqGetProfile();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Field 1 is numOfClans and field 2 is startIndex, both written as varints.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard value, global::ProtoBuf.ProtoWriter dest) {
		if ((object)value.GetType() != typeof(global::com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard), value.GetType());
		}
		int numOfClans = value.numOfClans;
		// Zero is not written. A reader that starts from a new object then sees the field's
		// default, so that object's 0 round-trips with no bytes at all.
		if (numOfClans != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(numOfClans, dest);
		}
		// Example: numOfClans 0 and startIndex 20 give only tag 2 followed by the varint 20.
		int startIndex = value.startIndex;
		if (startIndex != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(startIndex, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Mirrors the Write above: cases 1 and 2 read the same two int32 fields, and everything else
	/// becomes extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard Read(global::com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// ReadInt32 decodes the varint. A value that was omitted on write is never
				// assigned here.
				value.numOfClans = source.ReadInt32();
				break;
			case 2:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.startIndex = source.ReadInt32();
				break;
			default:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) {
			value = new global::com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Single string field 1, warId. It is written whenever it is non-null, including when it is
	/// empty.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReqGetTerritoryWarNodes value, global::ProtoBuf.ProtoWriter dest) {
		if ((object)value.GetType() != typeof(global::com.torvinex.panda.proto.ReqGetTerritoryWarNodes)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ReqGetTerritoryWarNodes), value.GetType());
		}
		string warId = value.warId;
		if (warId != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(warId, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads warId from field 1. The null check on the read string keeps any existing value.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReqGetTerritoryWarNodes Read(global::com.torvinex.panda.proto.ReqGetTerritoryWarNodes value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetTerritoryWarNodes();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqGetTerritoryWarNodes reqGetTerritoryWarNodes = value;
				string warId = source.ReadString();
				if (warId != null) {
					reqGetTerritoryWarNodes.warId = warId;
				}
				break;
			default:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetTerritoryWarNodes();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) {
			value = new global::com.torvinex.panda.proto.ReqGetTerritoryWarNodes();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Three fields: numOfPlayers (1) and startIndex (2) as varints, and contestId (3) as a
	/// length-delimited string.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard value, global::ProtoBuf.ProtoWriter dest) {
		if ((object)value.GetType() != typeof(global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard), value.GetType());
		}
		int numOfPlayers = value.numOfPlayers;
		if (numOfPlayers != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(numOfPlayers, dest);
		}
		int startIndex = value.startIndex;
		if (startIndex != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(startIndex, dest);
		}
		// contestId is skipped when it is null or empty, so those two cases produce identical
		// bytes. After a read, the field holds whatever the object had before.
		if (value.contestId != null && !(value.contestId == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(value.contestId, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Cases 1 to 3 mirror the Write above. Field order in the stream does not matter, because each
	/// case assigns its field independently.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard Read(global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.numOfPlayers = source.ReadInt32();
				break;
			case 2:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.startIndex = source.ReadInt32();
				break;
			case 3:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard reqGetTournamentLeaderboard = value;
				// The string is read into a local before assignment, so a null result leaves
				// contestId untouched.
				string contestId = source.ReadString();
				if (contestId != null) {
					reqGetTournamentLeaderboard.contestId = contestId;
				}
				break;
			default:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) {
			value = new global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Single string field 1, roomId. It is omitted only when null.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReqGetTournamentRoom value, global::ProtoBuf.ProtoWriter dest) {
		if ((object)value.GetType() != typeof(global::com.torvinex.panda.proto.ReqGetTournamentRoom)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ReqGetTournamentRoom), value.GetType());
		}
		string roomId = value.roomId;
		if (roomId != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(roomId, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads roomId from field 1. Other field numbers are preserved as extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReqGetTournamentRoom Read(global::com.torvinex.panda.proto.ReqGetTournamentRoom value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetTournamentRoom();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqGetTournamentRoom reqGetTournamentRoom = value;
				string roomId = source.ReadString();
				if (roomId != null) {
					reqGetTournamentRoom.roomId = roomId;
				}
				break;
			default:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqGetTournamentRoom();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) {
			value = new global::com.torvinex.panda.proto.ReqGetTournamentRoom();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Single string field 1, clanId. It is written whenever it is non-null.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReqLeaveClan value, global::ProtoBuf.ProtoWriter dest) {
		if ((object)value.GetType() != typeof(global::com.torvinex.panda.proto.ReqLeaveClan)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ReqLeaveClan), value.GetType());
		}
		string clanId = value.clanId;
		if (clanId != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(clanId, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads clanId from field 1, using the same lazy-create and null-skip pattern as the other
	/// string readers.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReqLeaveClan Read(global::com.torvinex.panda.proto.ReqLeaveClan value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqLeaveClan();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqLeaveClan reqLeaveClan = value;
				string clanId = source.ReadString();
				if (clanId != null) {
					reqLeaveClan.clanId = clanId;
				}
				break;
			default:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqLeaveClan();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) {
			value = new global::com.torvinex.panda.proto.ReqLeaveClan();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Writes fields 1, 2 and 4 to 10. Field number 3 is neither written here nor read below, so if
	/// it arrives it is kept as extension data.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReqLogin value, global::ProtoBuf.ProtoWriter dest) {
		if ((object)value.GetType() != typeof(global::com.torvinex.panda.proto.ReqLogin)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ReqLogin), value.GetType());
		}
		global::com.torvinex.panda.proto.LookupKeyType type = value.type;
		// An enum value of 0 writes nothing. For other values, the header for field 1 is written
		// first, and then the switch maps members 1 to 6 to the same integer. Example: type 3
		// emits tag 1 followed by varint 3. A value such as 7 reaches ThrowEnumException after the
		// header is already in the output.
		if (type != (global::com.torvinex.panda.proto.LookupKeyType)0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			switch (type) {
			case (global::com.torvinex.panda.proto.LookupKeyType)0:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case (global::com.torvinex.panda.proto.LookupKeyType)1:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case (global::com.torvinex.panda.proto.LookupKeyType)2:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case (global::com.torvinex.panda.proto.LookupKeyType)3:
				global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case (global::com.torvinex.panda.proto.LookupKeyType)4:
				global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			case (global::com.torvinex.panda.proto.LookupKeyType)5:
				global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				break;
			case (global::com.torvinex.panda.proto.LookupKeyType)6:
				global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
				break;
			}
		}
		// key is written whenever it is non-null, so an empty key is still sent as field 2.
		string key = value.key;
		if (key != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(key, dest);
		}
		// Fields 4 to 9 (code, cinta, deviceModel, deviceName, os, name) are each skipped when
		// null or empty. For these fields, an empty value and a missing value look the same to the
		// reader.
		if (value.code != null && !(value.code == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(value.code, dest);
		}
		if (value.cinta != null && !(value.cinta == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(value.cinta, dest);
		}
		if (value.deviceModel != null && !(value.deviceModel == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(value.deviceModel, dest);
		}
		if (value.deviceName != null && !(value.deviceName == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(value.deviceName, dest);
		}
		if (value.os != null && !(value.os == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(value.os, dest);
		}
		if (value.name != null && !(value.name == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(value.name, dest);
		}
		// The boolean is written only when true, so false costs no bytes and relies on the
		// reader's default.
		bool createIfNotExist = value.createIfNotExist;
		if (createIfNotExist) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(createIfNotExist, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Mirrors the Write above for fields 1, 2 and 4 to 10. Any other number, including 3, goes to
	/// extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReqLogin Read(global::com.torvinex.panda.proto.ReqLogin value, global::ProtoBuf.ProtoReader source) {
		// The enum is decoded into this local, which lives outside the loop. Each occurrence of
		// field 1 overwrites it before it is copied onto the object.
		global::com.torvinex.panda.proto.LookupKeyType type = default(global::com.torvinex.panda.proto.LookupKeyType);
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqLogin();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqLogin reqLogin = value;
				// The raw int32 must be 0 to 6. Any other number, such as 9, makes
				// ThrowEnumException report the enum type and that raw value instead of storing an
				// undefined member.
				int rawType = source.ReadInt32();
				switch (rawType) {
				case 0:
					type = (global::com.torvinex.panda.proto.LookupKeyType)0;
					break;
				case 1:
					type = (global::com.torvinex.panda.proto.LookupKeyType)1;
					break;
				case 2:
					type = (global::com.torvinex.panda.proto.LookupKeyType)2;
					break;
				case 3:
					type = (global::com.torvinex.panda.proto.LookupKeyType)3;
					break;
				case 4:
					type = (global::com.torvinex.panda.proto.LookupKeyType)4;
					break;
				case 5:
					type = (global::com.torvinex.panda.proto.LookupKeyType)5;
					break;
				case 6:
					type = (global::com.torvinex.panda.proto.LookupKeyType)6;
					break;
				default:
					source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.LookupKeyType), rawType);
					break;
				}
				// The assignment happens after the switch, so it is reached only when the raw
				// value matched a known member.
				reqLogin.type = type;
				break;
			case 2:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqLogin();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqLogin reqLogin2 = value;
				string key = source.ReadString();
				if (key != null) {
					reqLogin2.key = key;
				}
				break;
			case 4:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqLogin();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqLogin reqLogin3 = value;
				string code = source.ReadString();
				if (code != null) {
					reqLogin3.code = code;
				}
				break;
			case 5:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqLogin();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqLogin reqLogin4 = value;
				string cinta = source.ReadString();
				if (cinta != null) {
					reqLogin4.cinta = cinta;
				}
				break;
			case 6:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqLogin();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqLogin reqLogin5 = value;
				string deviceModel = source.ReadString();
				if (deviceModel != null) {
					reqLogin5.deviceModel = deviceModel;
				}
				break;
			case 7:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqLogin();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqLogin reqLogin6 = value;
				string deviceName = source.ReadString();
				if (deviceName != null) {
					reqLogin6.deviceName = deviceName;
				}
				break;
			case 8:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqLogin();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqLogin reqLogin7 = value;
				string os = source.ReadString();
				if (os != null) {
					reqLogin7.os = os;
				}
				break;
			case 9:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqLogin();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqLogin reqLogin8 = value;
				string name = source.ReadString();
				if (name != null) {
					reqLogin8.name = name;
				}
				break;
			case 10:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqLogin();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// Field 10 decodes to a boolean. The writer sends it only when true.
				value.createIfNotExist = source.ReadBoolean();
				break;
			default:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqLogin();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) {
			value = new global::com.torvinex.panda.proto.ReqLogin();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// All three string fields (weaponId 1, territoryNodeId 2, territoryWarId 3) are skipped when
	/// null or empty.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReqPlaceWarWeapon value, global::ProtoBuf.ProtoWriter dest) {
		if ((object)value.GetType() != typeof(global::com.torvinex.panda.proto.ReqPlaceWarWeapon)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ReqPlaceWarWeapon), value.GetType());
		}
		if (value.weaponId != null && !(value.weaponId == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(value.weaponId, dest);
		}
		if (value.territoryNodeId != null && !(value.territoryNodeId == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(value.territoryNodeId, dest);
		}
		if (value.territoryWarId != null && !(value.territoryWarId == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(value.territoryWarId, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads the three string fields by number. Each one keeps its prior value if the reader
	/// returns null.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReqPlaceWarWeapon Read(global::com.torvinex.panda.proto.ReqPlaceWarWeapon value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqPlaceWarWeapon();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqPlaceWarWeapon reqPlaceWarWeapon = value;
				string weaponId = source.ReadString();
				if (weaponId != null) {
					reqPlaceWarWeapon.weaponId = weaponId;
				}
				break;
			case 2:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqPlaceWarWeapon();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqPlaceWarWeapon reqPlaceWarWeapon2 = value;
				string territoryNodeId = source.ReadString();
				if (territoryNodeId != null) {
					reqPlaceWarWeapon2.territoryNodeId = territoryNodeId;
				}
				break;
			case 3:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqPlaceWarWeapon();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ReqPlaceWarWeapon reqPlaceWarWeapon3 = value;
				string territoryWarId = source.ReadString();
				if (territoryWarId != null) {
					reqPlaceWarWeapon3.territoryWarId = territoryWarId;
				}
				break;
			default:
				if (value == null) {
					value = new global::com.torvinex.panda.proto.ReqPlaceWarWeapon();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) {
			value = new global::com.torvinex.panda.proto.ReqPlaceWarWeapon();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// troops is a repeated message field 1, and territoryNodeId is string field 2. Each troop is
	/// written as its own length-delimited sub-message, so the list appears as one field-1 entry
	/// per element.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReqPlayersToAttack value, global::ProtoBuf.ProtoWriter dest) {
		if ((object)value.GetType() != typeof(global::com.torvinex.panda.proto.ReqPlayersToAttack)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ReqPlayersToAttack), value.GetType());
		}
		List<global::com.torvinex.panda.proto.TroopTO> troops = value.troops;
		// Both a null list and an empty list write nothing for field 1.
		if (troops != null) {
			foreach (global::com.torvinex.panda.proto.TroopTO troop in troops) {
				// The header must come before StartSubItem. The String wire type here marks a
				// length-prefixed sub-message, not text.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				// StartSubItem opens a length-delimited region, and the token it returns must be
				// passed to the matching EndSubItem. EndSubItem completes the length for the bytes
				// written in between, so the calls must stay strictly nested and in this order.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(troop, dest);
				// Overload resolution picks the TroopTO overload of Write, which writes the
				// element's own fields inside the open sub-item.
				Write(troop, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// territoryNodeId is skipped when null or empty and is written after all troops, following
		// field-number order.
		if (value.territoryNodeId != null && !(value.territoryNodeId == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(value.territoryNodeId, dest);
		}
		// Extension data comes last, after the repeated troops and field 2.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
}
