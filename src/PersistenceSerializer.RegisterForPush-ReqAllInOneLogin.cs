/*
 * Reads and writes protobuf messages by hand for a push registration, three audit-change messages,
 * a report-type enum and an all-in-one login request, as static overloads on the
 * PersistenceSerializer type model. Each Write first rejects any subtype of the exact message
 * type. It then emits known fields by number through ProtoWriter and finishes by appending any
 * extension data kept from an earlier read. Each Read loops over field headers, creates the target
 * on first need and registers it with NoteObject, and sends unknown field numbers into extension
 * data. Enum fields are mapped member by member, and a number that matches no member throws an
 * enum exception. Nested messages are framed by StartSubItem/EndSubItem token pairs wrapped around
 * the inner call.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Builds or fills a RegisterForPush from the reader. The value argument may be null; the
	/// object is then created the first time any field arrives, or at the end if the message
	/// carries no fields at all.
	/// </summary>
	private static global::com.torvinex.panda.proto.RegisterForPush Read(global::com.torvinex.panda.proto.RegisterForPush value, ProtoBuf.ProtoReader source)
	{
		// Declared outside the loop so it can carry the decoded enum to the assignment below; if
		// field 2 repeats, each occurrence overwrites the previous deviceType.
		global::com.torvinex.panda.proto.DeviceType gen_21 = default(global::com.torvinex.panda.proto.DeviceType);

		int fieldNum;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; each pass handles exactly one field.
		while ((fieldNum = source.ReadFieldHeader()) > 0) switch (fieldNum)
			{
			case 1:
				// Creating the instance lazily and calling NoteObject registers it with the reader
				// before any of its fields are filled.
				if (value == null) {
					global::com.torvinex.panda.proto.RegisterForPush gen_1 = new global::com.torvinex.panda.proto.RegisterForPush();
					ProtoReader.NoteObject(gen_1, source);
					value = gen_1;
				}

				// An alias of value taken after creation, so the assignment below targets the same
				// instance that is returned.
				global::com.torvinex.panda.proto.RegisterForPush gen_05 = value;
				var gen_2 = source.ReadString();
				// A null string leaves the existing deviceToken as it was rather than clearing it.
				if (gen_2 != null) {
					gen_05.deviceToken = gen_2;
				} else {
				}
				break;
			case 2:
				if (value == null) {
					global::com.torvinex.panda.proto.RegisterForPush gen_3 = new global::com.torvinex.panda.proto.RegisterForPush();
					ProtoReader.NoteObject(gen_3, source);
					value = gen_3;
				}

				global::com.torvinex.panda.proto.RegisterForPush gen_08 = value;
				var gen_4 = source.ReadInt32();
				// Only wire values 1 through 12 are accepted as DeviceType. For example, 5 is cast
				// straight to the enum, while 0 or 13 goes to ThrowEnumException.
				if (gen_4 >= 1 && gen_4 <= 12) {
					gen_21 = (global::com.torvinex.panda.proto.DeviceType)gen_4;
				} else {
					source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.DeviceType), gen_4);
				}
				// Reached only after a successful range check, because ThrowEnumException throws
				// on a rejected number and deviceType is then left unchanged.
				gen_08.deviceType = gen_21;
				break;
			// Unknown field numbers are not dropped: AppendExtensionData keeps their raw bytes on
			// the object so that a later Write can emit them again.
			default:
				if (value == null) {
					global::com.torvinex.panda.proto.RegisterForPush gen_5 = new global::com.torvinex.panda.proto.RegisterForPush();
					ProtoReader.NoteObject(gen_5, source);
					value = gen_5;
				}

				source.AppendExtensionData(value);
				break;
			}
		// A message with no fields still yields a new, registered object, so this method never
		// returns null.
		if (value == null) {
			global::com.torvinex.panda.proto.RegisterForPush gen_6 = new global::com.torvinex.panda.proto.RegisterForPush();
			ProtoReader.NoteObject(gen_6, source);
			value = gen_6;
		}

		return value;
	}
	/// <summary>
	/// Writes the audit change as field 1, an int32 varint, and field 2, a string.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange value, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is written; a derived instance is rejected by ThrowUnexpectedSubtype
		// rather than being written as its base type.
		if (value.GetType() != typeof(global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange), (value.GetType()));
		}

		// productionBuildingId is written unconditionally, so a value of 0 still costs a header
		// and one varint byte on the wire.
		int gen_12 = value.productionBuildingId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(gen_12, dest);
		var gen_13 = value.troopType;
		// A null troopType is left out entirely; an empty string is not null, so it is still
		// written as a zero-length field.
		if (gen_13 == null) {
		} else {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(gen_13, dest);
		}
		// Extension data captured by Read is appended after the known fields, which keeps fields
		// this serializer does not model.
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Counterpart of the Write above: field 1 is the building id and field 2 the troop type, each
	/// assigned as it arrives.
	/// </summary>
	private static global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange Read(global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange value, ProtoBuf.ProtoReader source)
	{
		int fieldNum;
		while ((fieldNum = source.ReadFieldHeader()) > 0) switch (fieldNum)
			{
			case 1:
				if (value == null) {
					global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange gen_11 = new global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange();
					ProtoReader.NoteObject(gen_11, source);
					value = gen_11;
				}
				// Reads straight into the member; if field 1 appears twice, the last value wins.
				value.productionBuildingId = source.ReadInt32();
				break;
			case 2:
				if (value == null) {
					global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange gen_14 = new global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange();
					ProtoReader.NoteObject(gen_14, source);
					value = gen_14;
				}

				global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange gen_15 = value;
				var gen_16 = source.ReadString();
				if (gen_16 != null) {
					gen_15.troopType = gen_16;
				} else {
				}
				break;
			default:
				if (value == null) {
					global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange gen_17 = new global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange();
					ProtoReader.NoteObject(gen_17, source);
					value = gen_17;
				}

				source.AppendExtensionData(value);
				break;
			}
		if (value == null) {
			global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange gen_18 = new global::com.torvinex.panda.proto.RemoveItemFromProductionQueueAuditChange();
			ProtoReader.NoteObject(gen_18, source);
			value = gen_18;
		}

		return value;
	}
	/// <summary>
	/// Writes a single int32 field followed by any retained extension data.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.RemoveObstacleAuditChange value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(global::com.torvinex.panda.proto.RemoveObstacleAuditChange)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RemoveObstacleAuditChange), (value.GetType()));
		}

		// buildingId is always written, even when it is 0, so a reader always finds field 1.
		int gen_27 = value.buildingId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(gen_27, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Uses the same lazy-create loop as the other readers, with one known field; every other
	/// number is kept as extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.RemoveObstacleAuditChange Read(global::com.torvinex.panda.proto.RemoveObstacleAuditChange value, ProtoBuf.ProtoReader source)
	{
		int fieldNum;
		while ((fieldNum = source.ReadFieldHeader()) > 0) switch (fieldNum)
			{
			case 1:
				if (value == null) {
					global::com.torvinex.panda.proto.RemoveObstacleAuditChange gen_26 = new global::com.torvinex.panda.proto.RemoveObstacleAuditChange();
					ProtoReader.NoteObject(gen_26, source);
					value = gen_26;
				}
				value.buildingId = source.ReadInt32();
				break;
			default:
				if (value == null) {
					global::com.torvinex.panda.proto.RemoveObstacleAuditChange gen_28 = new global::com.torvinex.panda.proto.RemoveObstacleAuditChange();
					ProtoReader.NoteObject(gen_28, source);
					value = gen_28;
				}

				source.AppendExtensionData(value);
				break;
			}
		if (value == null) {
			global::com.torvinex.panda.proto.RemoveObstacleAuditChange gen_29 = new global::com.torvinex.panda.proto.RemoveObstacleAuditChange();
			ProtoReader.NoteObject(gen_29, source);
			value = gen_29;
		}

		return value;
	}
	/// <summary>
	/// Writes the report with the offending chat nested as a sub-message in field 1.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange), (value.GetType()));
		}

		// The nested chat is written only when present; when it is null, field 1 is absent and a
		// reader keeps its existing offensiveChat.
		global::com.torvinex.panda.proto.GlobalChatTO gen_32 = value.offensiveChat;
		if (gen_32 == null) {
		} else {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			// StartSubItem returns a token that EndSubItem must receive after the inner Write.
			// Together they frame the GlobalChatTO bytes as one length-delimited field, so the two
			// calls must stay paired and in this order.
			SubItemToken gen_39 = ProtoWriter.StartSubItem(gen_32, dest);
			// Overload resolution picks the GlobalChatTO Write, so the nested message is written
			// with its own field numbering inside the sub-item.
			Write(gen_32, dest);
			ProtoWriter.EndSubItem(gen_39, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads field 1 as a nested GlobalChatTO sub-item; any other field is kept as extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange Read(global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange value, ProtoBuf.ProtoReader source)
	{
		int fieldNum;
		while ((fieldNum = source.ReadFieldHeader()) > 0) switch (fieldNum)
			{
			case 1:
				if (value == null) {
					global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange gen_36 = new global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange();
					ProtoReader.NoteObject(gen_36, source);
					value = gen_36;
				}

				global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange gen_33 = value;

				// The current offensiveChat, possibly null, is handed to the GlobalChatTO Read
				// overload as its starting value.
				global::com.torvinex.panda.proto.GlobalChatTO gen_34 = value.offensiveChat;
				// The token marks where the nested message ends, so the inner Read's field loop
				// stops there instead of running into the outer fields; EndSubItem then closes
				// that boundary.
				SubItemToken gen_35 = ProtoReader.StartSubItem(source);
				var gen_37 = Read(gen_34, source);
				ProtoReader.EndSubItem(gen_35, source);
				// A null result leaves the previous offensiveChat in place.
				if (gen_37 != null) {
					gen_33.offensiveChat = gen_37;
				} else {
				}
				break;
			default:
				if (value == null) {
					global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange gen_38 = new global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange();
					ProtoReader.NoteObject(gen_38, source);
					value = gen_38;
				}

				source.AppendExtensionData(value);
				break;
			}
		if (value == null) {
			global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange gen_40 = new global::com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange();
			ProtoReader.NoteObject(gen_40, source);
			value = gen_40;
		}

		return value;
	}
	/// <summary>
	/// Writes a report: an enum in field 1, two strings in fields 2 and 3, and a 64-bit timestamp
	/// in field 4, each left out when it holds its default.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReportToCSAgentAuditChange value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(global::com.torvinex.panda.proto.ReportToCSAgentAuditChange)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ReportToCSAgentAuditChange), (value.GetType()));
		}

		// Field 1 is skipped when reportType equals 0, so a reader that finds no field 1 keeps the
		// value the object already had.
		global::com.torvinex.panda.proto.ReportType gen_41 = value.reportType;
		if (gen_41 == 0) {
		} else {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// Wire numbers come from this explicit chain, not from a cast. For example,
			// OffensiveGlobalChat is written as 6 and OffensiveBehaviour as 5, and any member not
			// listed goes to ThrowEnumException.
			if (gen_41 == global::com.torvinex.panda.proto.ReportType.UnknownReportType) {
				ProtoWriter.WriteInt32(0, dest);
			} else if (gen_41 == global::com.torvinex.panda.proto.ReportType.OffensiveClanName) {
				ProtoWriter.WriteInt32(1, dest);
			} else if (gen_41 == global::com.torvinex.panda.proto.ReportType.OffensiveClanDescription) {
				ProtoWriter.WriteInt32(2, dest);
			} else if (gen_41 == global::com.torvinex.panda.proto.ReportType.OffensivePlayerName) {
				ProtoWriter.WriteInt32(3, dest);
			} else if (gen_41 == global::com.torvinex.panda.proto.ReportType.OffensiveClanChatMessage) {
				ProtoWriter.WriteInt32(4, dest);
			} else if (gen_41 == global::com.torvinex.panda.proto.ReportType.OffensiveGlobalChat) {
				ProtoWriter.WriteInt32(6, dest);
			} else if (gen_41 == global::com.torvinex.panda.proto.ReportType.OffensiveBehaviour) {
				ProtoWriter.WriteInt32(5, dest);
			} else {
				ProtoWriter.ThrowEnumException(dest, gen_41);
			}
		}
		// Null and empty strings are both left out, so a reader cannot tell them apart and keeps
		// whatever the member held before reading.
		var gen_42 = value.offensiveClide;
		if (gen_42 == null) {
		} else {
			if (gen_42 == "") {
			} else {
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(gen_42, dest);
			}
		}
		var gen_43 = value.offensiveClanId;
		if (gen_43 == null) {
		} else {
			if (gen_43 == "") {
			} else {
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(gen_43, dest);
			}
		}
		// The timestamp is written as a 64-bit varint only when it is nonzero; 0 is treated as
		// absent.
		long gen_44 = value.offensiveClanChatMessageTimestamp;
		if (gen_44 == 0) {
		} else {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt64(gen_44, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Counterpart of the Write above; only fields present on the wire are assigned, so absent ones
	/// keep the object's existing values.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReportToCSAgentAuditChange Read(global::com.torvinex.panda.proto.ReportToCSAgentAuditChange value, ProtoBuf.ProtoReader source)
	{
		// Holds the decoded enum across the switch; a number that matches no member throws before
		// the assignment below.
		global::com.torvinex.panda.proto.ReportType gen_63 = default(global::com.torvinex.panda.proto.ReportType);

		int fieldNum;
		while ((fieldNum = source.ReadFieldHeader()) > 0) switch (fieldNum)
			{
			case 1:
				if (value == null) {
					global::com.torvinex.panda.proto.ReportToCSAgentAuditChange gen_46 = new global::com.torvinex.panda.proto.ReportToCSAgentAuditChange();
					ProtoReader.NoteObject(gen_46, source);
					value = gen_46;
				}

				global::com.torvinex.panda.proto.ReportToCSAgentAuditChange gen_45 = value;

				var gen_47 = source.ReadInt32();
				// Each wire number is compared with the enum member's own integer value, so
				// decoding follows the enum definition rather than the literal numbers in the
				// Write chain.
				if (gen_47 == (int)global::com.torvinex.panda.proto.ReportType.UnknownReportType) {
					gen_63 = global::com.torvinex.panda.proto.ReportType.UnknownReportType;
				} else if (gen_47 == (int)global::com.torvinex.panda.proto.ReportType.OffensiveClanName) {
					gen_63 = global::com.torvinex.panda.proto.ReportType.OffensiveClanName;
				} else if (gen_47 == (int)global::com.torvinex.panda.proto.ReportType.OffensiveClanDescription) {
					gen_63 = global::com.torvinex.panda.proto.ReportType.OffensiveClanDescription;
				} else if (gen_47 == (int)global::com.torvinex.panda.proto.ReportType.OffensivePlayerName) {
					gen_63 = global::com.torvinex.panda.proto.ReportType.OffensivePlayerName;
				} else if (gen_47 == (int)global::com.torvinex.panda.proto.ReportType.OffensiveClanChatMessage) {
					gen_63 = global::com.torvinex.panda.proto.ReportType.OffensiveClanChatMessage;
				} else if (gen_47 == (int)global::com.torvinex.panda.proto.ReportType.OffensiveGlobalChat) {
					gen_63 = global::com.torvinex.panda.proto.ReportType.OffensiveGlobalChat;
				} else if (gen_47 == (int)global::com.torvinex.panda.proto.ReportType.OffensiveBehaviour) {
					gen_63 = global::com.torvinex.panda.proto.ReportType.OffensiveBehaviour;
				} else {
					source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.ReportType), gen_47);
				}
				gen_45.reportType = gen_63;
				break;
			case 2:
				if (value == null) {
					global::com.torvinex.panda.proto.ReportToCSAgentAuditChange gen_48 = new global::com.torvinex.panda.proto.ReportToCSAgentAuditChange();
					ProtoReader.NoteObject(gen_48, source);
					value = gen_48;
				}

				global::com.torvinex.panda.proto.ReportToCSAgentAuditChange gen_49 = value;
				var gen_50 = source.ReadString();
				if (gen_50 != null) {
					gen_49.offensiveClide = gen_50;
				} else {
				}
				break;
			case 3:
				if (value == null) {
					global::com.torvinex.panda.proto.ReportToCSAgentAuditChange gen_51 = new global::com.torvinex.panda.proto.ReportToCSAgentAuditChange();
					ProtoReader.NoteObject(gen_51, source);
					value = gen_51;
				}

				global::com.torvinex.panda.proto.ReportToCSAgentAuditChange gen_52 = value;
				var gen_53 = source.ReadString();
				if (gen_53 != null) {
					gen_52.offensiveClanId = gen_53;
				} else {
				}
				break;
			case 4:
				if (value == null) {
					global::com.torvinex.panda.proto.ReportToCSAgentAuditChange gen_54 = new global::com.torvinex.panda.proto.ReportToCSAgentAuditChange();
					ProtoReader.NoteObject(gen_54, source);
					value = gen_54;
				}
				// Read as a signed 64-bit varint, matching the WriteInt64 in Write; a repeated
				// field 4 overwrites the earlier value.
				value.offensiveClanChatMessageTimestamp = source.ReadInt64();
				break;
			default:
				if (value == null) {
					global::com.torvinex.panda.proto.ReportToCSAgentAuditChange gen_55 = new global::com.torvinex.panda.proto.ReportToCSAgentAuditChange();
					ProtoReader.NoteObject(gen_55, source);
					value = gen_55;
				}

				source.AppendExtensionData(value);
				break;
			}
		if (value == null) {
			global::com.torvinex.panda.proto.ReportToCSAgentAuditChange gen_56 = new global::com.torvinex.panda.proto.ReportToCSAgentAuditChange();
			ProtoReader.NoteObject(gen_56, source);
			value = gen_56;
		}

		return value;
	}
	/// <summary>
	/// Writes a bare ReportType as field 1 with no zero check, so UnknownReportType is still
	/// written as 0. The number mapping is the same chain used inside ReportToCSAgentAuditChange.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReportType value, ProtoBuf.ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (value == global::com.torvinex.panda.proto.ReportType.UnknownReportType) {
			ProtoWriter.WriteInt32(0, dest);
		} else if (value == global::com.torvinex.panda.proto.ReportType.OffensiveClanName) {
			ProtoWriter.WriteInt32(1, dest);
		} else if (value == global::com.torvinex.panda.proto.ReportType.OffensiveClanDescription) {
			ProtoWriter.WriteInt32(2, dest);
		} else if (value == global::com.torvinex.panda.proto.ReportType.OffensivePlayerName) {
			ProtoWriter.WriteInt32(3, dest);
		} else if (value == global::com.torvinex.panda.proto.ReportType.OffensiveClanChatMessage) {
			ProtoWriter.WriteInt32(4, dest);
		} else if (value == global::com.torvinex.panda.proto.ReportType.OffensiveGlobalChat) {
			ProtoWriter.WriteInt32(6, dest);
		} else if (value == global::com.torvinex.panda.proto.ReportType.OffensiveBehaviour) {
			ProtoWriter.WriteInt32(5, dest);
		} else {
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
	/// <summary>
	/// The incoming value is ignored, and the result depends only on the next int32 in the stream.
	/// For example, a wire number equal to the integer value of OffensiveClanName decodes to that
	/// member, while a number that matches no member throws.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReportType Read(global::com.torvinex.panda.proto.ReportType value, ProtoBuf.ProtoReader source)
	{
		var gen_62 = source.ReadInt32();
		global::com.torvinex.panda.proto.ReportType gen_60 = default(global::com.torvinex.panda.proto.ReportType);
		if (gen_62 == (int)global::com.torvinex.panda.proto.ReportType.UnknownReportType) {
			gen_60 = global::com.torvinex.panda.proto.ReportType.UnknownReportType;
		} else if (gen_62 == (int)global::com.torvinex.panda.proto.ReportType.OffensiveClanName) {
			gen_60 = global::com.torvinex.panda.proto.ReportType.OffensiveClanName;
		} else if (gen_62 == (int)global::com.torvinex.panda.proto.ReportType.OffensiveClanDescription) {
			gen_60 = global::com.torvinex.panda.proto.ReportType.OffensiveClanDescription;
		} else if (gen_62 == (int)global::com.torvinex.panda.proto.ReportType.OffensivePlayerName) {
			gen_60 = global::com.torvinex.panda.proto.ReportType.OffensivePlayerName;
		} else if (gen_62 == (int)global::com.torvinex.panda.proto.ReportType.OffensiveClanChatMessage) {
			gen_60 = global::com.torvinex.panda.proto.ReportType.OffensiveClanChatMessage;
		} else if (gen_62 == (int)global::com.torvinex.panda.proto.ReportType.OffensiveGlobalChat) {
			gen_60 = global::com.torvinex.panda.proto.ReportType.OffensiveGlobalChat;
		} else if (gen_62 == (int)global::com.torvinex.panda.proto.ReportType.OffensiveBehaviour) {
			gen_60 = global::com.torvinex.panda.proto.ReportType.OffensiveBehaviour;
		} else {
			source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.ReportType), gen_62);
		}
		return gen_60;
	}
	/// <summary>
	/// Writes the login request: loginBy as field 1, identity strings as fields 2 to 5, and device
	/// details plus name as fields 10 to 13.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ReqAllInOneLogin value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(global::com.torvinex.panda.proto.ReqAllInOneLogin)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ReqAllInOneLogin), (value.GetType()));
		}

		global::com.torvinex.panda.proto.LoginBy gen_76 = value.loginBy;
		// A loginBy of UNKNOWN is treated as the default and left out, so no field 1 is written
		// for it.
		if (gen_76 == global::com.torvinex.panda.proto.LoginBy.UNKNOWN) {
		} else {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			if (gen_76 == global::com.torvinex.panda.proto.LoginBy.UNKNOWN) {
				ProtoWriter.WriteInt32(1, dest);
			} else if (gen_76 == global::com.torvinex.panda.proto.LoginBy.CINTA) {
				ProtoWriter.WriteInt32(2, dest);
			} else if (gen_76 == global::com.torvinex.panda.proto.LoginBy.GAME_CENTER) {
				ProtoWriter.WriteInt32(3, dest);
			} else if (gen_76 == global::com.torvinex.panda.proto.LoginBy.GOOGLE_PLAY) {
				ProtoWriter.WriteInt32(4, dest);
			} else {
				ProtoWriter.ThrowEnumException(dest, gen_76);
			}
		}
		var gen_77 = value.deviceId;
		// Each string below is left out when it is null or empty; for example, an empty deviceId
		// produces no bytes for field 2.
		if (gen_77 == null) {
		} else {
			if (gen_77 == "") {
			} else {
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(gen_77, dest);
			}
		}
		var gen_78 = value.cinta;
		if (gen_78 == null) {
		} else {
			if (gen_78 == "") {
			} else {
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(gen_78, dest);
			}
		}
		var gen_79 = value.gameCenterId;
		if (gen_79 == null) {
		} else {
			if (gen_79 == "") {
			} else {
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(gen_79, dest);
			}
		}
		var gen_80 = value.googlePlayId;
		if (gen_80 == null) {
		} else {
			if (gen_80 == "") {
			} else {
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(gen_80, dest);
			}
		}
		// Field numbers jump from 5 to 10 here. The reader's case labels use the same numbers, so
		// both sides must change together.
		var gen_81 = value.deviceModel;
		if (gen_81 == null) {
		} else {
			if (gen_81 == "") {
			} else {
				ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
				ProtoWriter.WriteString(gen_81, dest);
			}
		}
		var gen_82 = value.deviceName;
		if (gen_82 == null) {
		} else {
			if (gen_82 == "") {
			} else {
				ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
				ProtoWriter.WriteString(gen_82, dest);
			}
		}
		var gen_83 = value.os;
		if (gen_83 == null) {
		} else {
			if (gen_83 == "") {
			} else {
				ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
				ProtoWriter.WriteString(gen_83, dest);
			}
		}
		var gen_84 = value.name;
		if (gen_84 == null) {
		} else {
			if (gen_84 == "") {
			} else {
				ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
				ProtoWriter.WriteString(gen_84, dest);
			}
		}
		// Unknown fields kept from a previous Read are written last, after field 13.
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads the login request. Fields 1 to 5 and 10 to 13 fill members, and any other number goes
	/// to extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.ReqAllInOneLogin Read(global::com.torvinex.panda.proto.ReqAllInOneLogin value, ProtoBuf.ProtoReader source)
	{
		// Keeps the last decoded LoginBy; a repeated field 1 overwrites it.
		global::com.torvinex.panda.proto.LoginBy gen_107 = default(global::com.torvinex.panda.proto.LoginBy);

		int fieldNum;
		while ((fieldNum = source.ReadFieldHeader()) > 0) switch (fieldNum)
			{
			case 1:
				if (value == null) {
					global::com.torvinex.panda.proto.ReqAllInOneLogin gen_85 = new global::com.torvinex.panda.proto.ReqAllInOneLogin();
					ProtoReader.NoteObject(gen_85, source);
					value = gen_85;
				}

				global::com.torvinex.panda.proto.ReqAllInOneLogin gen_86 = value;

				var gen_87 = source.ReadInt32();
				// Decoding compares with each member's integer value; a number that matches none
				// of UNKNOWN, CINTA, GAME_CENTER or GOOGLE_PLAY throws before loginBy is assigned.
				if (gen_87 == (int)global::com.torvinex.panda.proto.LoginBy.UNKNOWN) {
					gen_107 = global::com.torvinex.panda.proto.LoginBy.UNKNOWN;
				} else if (gen_87 == (int)global::com.torvinex.panda.proto.LoginBy.CINTA) {
					gen_107 = global::com.torvinex.panda.proto.LoginBy.CINTA;
				} else if (gen_87 == (int)global::com.torvinex.panda.proto.LoginBy.GAME_CENTER) {
					gen_107 = global::com.torvinex.panda.proto.LoginBy.GAME_CENTER;
				} else if (gen_87 == (int)global::com.torvinex.panda.proto.LoginBy.GOOGLE_PLAY) {
					gen_107 = global::com.torvinex.panda.proto.LoginBy.GOOGLE_PLAY;
				} else {
					source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.LoginBy), gen_87);
				}
				gen_86.loginBy = gen_107;
				break;
			case 2:
				if (value == null) {
					global::com.torvinex.panda.proto.ReqAllInOneLogin gen_88 = new global::com.torvinex.panda.proto.ReqAllInOneLogin();
					ProtoReader.NoteObject(gen_88, source);
					value = gen_88;
				}

				global::com.torvinex.panda.proto.ReqAllInOneLogin gen_89 = value;
				var gen_90 = source.ReadString();
				// As with every string field here, a null read leaves the member unchanged, and an
				// empty string is stored as it is.
				if (gen_90 != null) {
					gen_89.deviceId = gen_90;
				} else {
				}
				break;
			case 3:
				if (value == null) {
					global::com.torvinex.panda.proto.ReqAllInOneLogin gen_91 = new global::com.torvinex.panda.proto.ReqAllInOneLogin();
					ProtoReader.NoteObject(gen_91, source);
					value = gen_91;
				}

				global::com.torvinex.panda.proto.ReqAllInOneLogin gen_92 = value;
				var gen_93 = source.ReadString();
				if (gen_93 != null) {
					gen_92.cinta = gen_93;
				} else {
				}
				break;
			case 4:
				if (value == null) {
					global::com.torvinex.panda.proto.ReqAllInOneLogin gen_94 = new global::com.torvinex.panda.proto.ReqAllInOneLogin();
					ProtoReader.NoteObject(gen_94, source);
					value = gen_94;
				}

				global::com.torvinex.panda.proto.ReqAllInOneLogin gen_95 = value;
				var gen_96 = source.ReadString();
				if (gen_96 != null) {
					gen_95.gameCenterId = gen_96;
				} else {
				}
				break;
			case 5:
				if (value == null) {
					global::com.torvinex.panda.proto.ReqAllInOneLogin gen_97 = new global::com.torvinex.panda.proto.ReqAllInOneLogin();
					ProtoReader.NoteObject(gen_97, source);
					value = gen_97;
				}

				global::com.torvinex.panda.proto.ReqAllInOneLogin gen_98 = value;
				var gen_99 = source.ReadString();
				if (gen_99 != null) {
					gen_98.googlePlayId = gen_99;
				} else {
				}
				break;
			// Case 10 follows case 5 directly, matching the gap in the writer's field numbers.
			case 10:
				if (value == null) {
					global::com.torvinex.panda.proto.ReqAllInOneLogin gen_100 = new global::com.torvinex.panda.proto.ReqAllInOneLogin();
					ProtoReader.NoteObject(gen_100, source);
					value = gen_100;
				}

				global::com.torvinex.panda.proto.ReqAllInOneLogin gen_101 = value;
				var gen_102 = source.ReadString();
				if (gen_102 != null) {
					gen_101.deviceModel = gen_102;
				} else {
				}
				break;
			case 11:
				if (value == null) {
					global::com.torvinex.panda.proto.ReqAllInOneLogin gen_103 = new global::com.torvinex.panda.proto.ReqAllInOneLogin();
					ProtoReader.NoteObject(gen_103, source);
					value = gen_103;
				}

				global::com.torvinex.panda.proto.ReqAllInOneLogin gen_104 = value;
				var gen_105 = source.ReadString();
				if (gen_105 != null) {
					gen_104.deviceName = gen_105;
				} else {
				}
				break;
			case 12:
				if (value == null) {
					global::com.torvinex.panda.proto.ReqAllInOneLogin gen_106 = new global::com.torvinex.panda.proto.ReqAllInOneLogin();
					ProtoReader.NoteObject(gen_106, source);
					value = gen_106;
				}

				global::com.torvinex.panda.proto.ReqAllInOneLogin gen_108 = value;
				var gen_109 = source.ReadString();
				if (gen_109 != null) {
					gen_108.os = gen_109;
				} else {
				}
				break;
			case 13:
				if (value == null) {
					global::com.torvinex.panda.proto.ReqAllInOneLogin gen_110 = new global::com.torvinex.panda.proto.ReqAllInOneLogin();
					ProtoReader.NoteObject(gen_110, source);
					value = gen_110;
				}

				global::com.torvinex.panda.proto.ReqAllInOneLogin gen_111 = value;
				var gen_112 = source.ReadString();
				if (gen_112 != null) {
					gen_111.name = gen_112;
				} else {
				}
				break;
			// Numbers 6 to 9, and any above 13, land here and are kept as extension data.
			default:
				if (value == null) {
					global::com.torvinex.panda.proto.ReqAllInOneLogin gen_113 = new global::com.torvinex.panda.proto.ReqAllInOneLogin();
					ProtoReader.NoteObject(gen_113, source);
					value = gen_113;
				}

				source.AppendExtensionData(value);
				break;
			}
		// A message with no fields still produces a fresh, registered ReqAllInOneLogin, whose
		// members keep their constructor defaults.
		if (value == null) {
			global::com.torvinex.panda.proto.ReqAllInOneLogin gen_114 = new global::com.torvinex.panda.proto.ReqAllInOneLogin();
			ProtoReader.NoteObject(gen_114, source);
			value = gen_114;
		}

		return value;
	}

}
