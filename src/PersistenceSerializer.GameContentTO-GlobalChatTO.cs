/*
 * Converts five message types to and from the protobuf wire format, as part of the
 * PersistenceSerializer type model, using one static Write and Read pair per type. Write emits
 * each known field as a header plus value in field-number order and skips null strings, some empty
 * strings and a false flag. It then re-emits any unknown fields kept from an earlier read. Read
 * loops over field headers and dispatches by field number. It creates the target object on the
 * first field when none was passed in, and parks unrecognised fields as extension data so the next
 * Write can carry them through. GlobalChatTO nests its flagSetting as a length-delimited
 * sub-message, handled by the Write or Read overload for that field's type between paired start
 * and end sub-item calls.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class PersistenceSerializer : TypeModel
{

		private static void Write(com.torvinex.panda.proto.GameContentTO obj, global::ProtoBuf.ProtoWriter writer)
		{
#pragma warning disable CS0169, CS0649
			global::com.torvinex.panda.proto.GameContentTO target = obj;
#pragma warning restore CS0169, CS0649
			// Only the exact type is accepted, because a subtype's extra members would be silently
			// dropped; ThrowUnexpectedSubtype throws instead. rawJSON is skipped when null or
			// empty, so a read of the output never sees field 1 for "", and rawJSON keeps whatever
			// the constructor or a passed-in object holds.
			if(obj.GetType()!=typeof(global::com.torvinex.panda.proto.GameContentTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.GameContentTO), obj.GetType());			if(target.rawJSON != null && target.rawJSON != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(target.rawJSON, writer);
			}
			if(target.rawGameConfig != null && target.rawGameConfig != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(target.rawGameConfig, writer);
			}
			// Writes back the unknown fields that Read stored through reader.AppendExtensionData,
			// so a read-then-write round trip keeps fields these methods have no case for.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static com.torvinex.panda.proto.GameContentTO Read(com.torvinex.panda.proto.GameContentTO obj, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the message or of the current sub-item,
			// which ends the loop; inside a sub-item this is what stops reading at its length
			// boundary.
			while((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
#pragma warning disable CS0169, CS0649
					case 1:
					// A caller may pass an existing object to merge into; when obj is null it is
					// created here and registered with NoteObject before any value is set. If a
					// field number repeats, the later value overwrites the earlier one.
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GameContentTO(), reader);obj.rawJSON = reader.ReadString();break;
					case 2:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GameContentTO(), reader);obj.rawGameConfig = reader.ReadString();break;
#pragma warning restore CS0169, CS0649
					default:
					// Unknown field numbers still force the object to exist, because their raw
					// bytes are attached to it for later re-emission.
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GameContentTO(), reader);
					reader.AppendExtensionData(obj);
					break;
				}
			}
			// A message with no fields at all still yields a fresh non-null instance rather than
			// null.
			if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GameContentTO(), reader);
			return obj;
		}

		private static void Write(com.torvinex.panda.proto.GameMacroTO obj, global::ProtoBuf.ProtoWriter writer)
		{
#pragma warning disable CS0169, CS0649
			global::com.torvinex.panda.proto.GameMacroTO target = obj;
#pragma warning restore CS0169, CS0649
			// A null list writes nothing. Otherwise each element becomes its own field-1 record
			// rather than one packed block, so ["a","b"] produces two header-and-string pairs.
			if(obj.GetType()!=typeof(global::com.torvinex.panda.proto.GameMacroTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.GameMacroTO), obj.GetType());			if(target.macroArguments != null)
			{
				List<string> macroArguments = target.macroArguments;
				foreach(string value in macroArguments)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(value, writer);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static com.torvinex.panda.proto.GameMacroTO Read(com.torvinex.panda.proto.GameMacroTO obj, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
#pragma warning disable CS0169, CS0649
					case 1:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GameMacroTO(), reader);
					List<string> macroArguments = obj.macroArguments;
					if(macroArguments == null) macroArguments = new List<string>();
					// FieldNumber is the header just consumed by ReadFieldHeader.
					int num = reader.FieldNumber;
					// The first value's header was already read, so the loop reads a value first
					// and then keeps going while TryReadFieldHeader finds the same field number
					// next. A run of N consecutive entries is therefore taken in one pass, and any
					// other header is left for the outer loop.
					do {macroArguments.Add(reader.ReadString());}
						while (reader.TryReadFieldHeader(num));break;
#pragma warning restore CS0169, CS0649
					default:
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GameMacroTO(), reader);
					reader.AppendExtensionData(obj);
					break;
				}
			}
			if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GameMacroTO(), reader);
			return obj;
		}

		private static void Write(com.torvinex.panda.proto.GenericBuildingRewardTO obj, global::ProtoBuf.ProtoWriter writer)
		{
#pragma warning disable CS0169, CS0649
			global::com.torvinex.panda.proto.GenericBuildingRewardTO target = obj;
#pragma warning restore CS0169, CS0649
			if(obj.GetType()!=typeof(global::com.torvinex.panda.proto.GenericBuildingRewardTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.GenericBuildingRewardTO), obj.GetType());			if(target.buildingTemplateId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(target.buildingTemplateId, writer);
			}
			// timeDays is written on every call, even when it is 0, so field 2 always appears in
			// the output, unlike the optional string field.
			int timeDays = (int)target.timeDays;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(timeDays, writer);
			bool claimed = (bool)target.claimed;
			// claimed is emitted as field 20 only when true. A missing field 20 on read leaves
			// claimed as the object already had it, normally false.
			if(claimed != false)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(claimed, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static com.torvinex.panda.proto.GenericBuildingRewardTO Read(com.torvinex.panda.proto.GenericBuildingRewardTO obj, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
#pragma warning disable CS0169, CS0649
					case 1:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GenericBuildingRewardTO(), reader);obj.buildingTemplateId = reader.ReadString();break;
					case 2:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GenericBuildingRewardTO(), reader);
					int intVal_timeDays = reader.ReadInt32();
					obj.timeDays = intVal_timeDays;break;
					case 20:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GenericBuildingRewardTO(), reader);
					// A varint of 0 reads as false and any non-zero value reads as true.
					bool boolVal_claimed = reader.ReadBoolean();
					obj.claimed = boolVal_claimed;break;
#pragma warning restore CS0169, CS0649
					default:
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GenericBuildingRewardTO(), reader);
					reader.AppendExtensionData(obj);
					break;
				}
			}
			if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GenericBuildingRewardTO(), reader);
			return obj;
		}

		private static void Write(com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange obj, global::ProtoBuf.ProtoWriter writer)
		{
#pragma warning disable CS0169, CS0649
			global::com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange target = obj;
#pragma warning restore CS0169, CS0649
			// Only null skips defenderClide; an empty string is still written as field 1, unlike
			// rawJSON.
			if(obj.GetType()!=typeof(global::com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange), obj.GetType());			if(target.defenderClide != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(target.defenderClide, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange Read(com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange obj, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
#pragma warning disable CS0169, CS0649
					case 1:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange(), reader);obj.defenderClide = reader.ReadString();break;
#pragma warning restore CS0169, CS0649
					default:
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange(), reader);
					reader.AppendExtensionData(obj);
					break;
				}
			}
			if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GiveUpPickedDefenderAuditChange(), reader);
			return obj;
		}

		private static void Write(com.torvinex.panda.proto.GlobalChatTO obj, global::ProtoBuf.ProtoWriter writer)
		{
#pragma warning disable CS0169, CS0649
			global::com.torvinex.panda.proto.GlobalChatTO target = obj;
#pragma warning restore CS0169, CS0649
			if(obj.GetType()!=typeof(global::com.torvinex.panda.proto.GlobalChatTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.GlobalChatTO), obj.GetType());			if(target.id != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(target.id, writer);
			}
			// timestamp is always written as a plain varint. A negative value is sign-extended to
			// ten bytes on the wire, while small positive values take one or two.
			long timestamp = (long)target.timestamp;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(timestamp, writer);
			if(target.message != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(target.message, writer);
			}
			if(target.senderClide != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(target.senderClide, writer);
			}
			if(target.senderName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(target.senderName, writer);
			}
			// senderXp and senderLevel are both written unconditionally, even when zero, as int32
			// varints in fields 6 and 7.
			int senderXp = (int)target.senderXp;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(senderXp, writer);
			int senderLevel = (int)target.senderLevel;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(senderLevel, writer);
			// clanId and clanName skip empty strings as well as null, whereas id, message,
			// senderClide and senderName skip only null.
			if(target.clanId != null && target.clanId != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(target.clanId, writer);
			}
			if(target.clanName != null && target.clanName != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(target.clanName, writer);
			}
			if(target.flagSetting != null)
			{
				// The header uses the String wire type because a sub-message is length-delimited.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
				// StartSubItem opens the length-prefixed region, the nested Write fills it, and
				// EndSubItem closes it with the token. The three calls must stay in this order and
				// be paired, or the enclosing message's framing breaks.
				global::ProtoBuf.SubItemToken token_flagSetting = global::ProtoBuf.ProtoWriter.StartSubItem(target.flagSetting, writer);
				Write(target.flagSetting, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token_flagSetting, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static com.torvinex.panda.proto.GlobalChatTO Read(com.torvinex.panda.proto.GlobalChatTO obj, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
#pragma warning disable CS0169, CS0649
					case 1:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GlobalChatTO(), reader);obj.id = reader.ReadString();break;
					case 2:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GlobalChatTO(), reader);
					long longVal_timestamp = reader.ReadInt64();
					obj.timestamp = longVal_timestamp;break;
					case 3:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GlobalChatTO(), reader);obj.message = reader.ReadString();break;
					case 4:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GlobalChatTO(), reader);obj.senderClide = reader.ReadString();break;
					case 5:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GlobalChatTO(), reader);obj.senderName = reader.ReadString();break;
					case 6:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GlobalChatTO(), reader);
					int intVal_senderXp = reader.ReadInt32();
					obj.senderXp = intVal_senderXp;break;
					case 7:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GlobalChatTO(), reader);
					int intVal_senderLevel = reader.ReadInt32();
					obj.senderLevel = intVal_senderLevel;break;
					case 8:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GlobalChatTO(), reader);obj.clanId = reader.ReadString();break;
					case 9:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GlobalChatTO(), reader);obj.clanName = reader.ReadString();break;
					case 10:
					if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GlobalChatTO(), reader);
					// The current flagSetting is passed to the nested Read so that incoming
					// sub-fields merge into an existing instance instead of replacing it.
					var flagSetting = obj.flagSetting;
					// StartSubItem limits the reader to the sub-message's length, so the nested
					// Read's loop stops at its end. EndSubItem must get the same token to restore
					// the outer message's bounds.
					global::ProtoBuf.SubItemToken flagSetting_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					var actualSubValue_z5 = Read(flagSetting, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(flagSetting_token, reader);
					// The nested Read creates an instance when none exists, so the result is
					// assigned back here; the null check guards the assignment.
					if(actualSubValue_z5 != null)
						obj.flagSetting = actualSubValue_z5;break;
#pragma warning restore CS0169, CS0649
					default:
					// An unknown field number in a chat message is kept as raw extension data on
					// the object, not dropped.
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GlobalChatTO(), reader);
					reader.AppendExtensionData(obj);
					break;
				}
			}
			// When the stream holds no fields, an empty GlobalChatTO is returned; its timestamp,
			// senderXp and senderLevel stay at their defaults.
			if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.GlobalChatTO(), reader);
			return obj;
		}
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
