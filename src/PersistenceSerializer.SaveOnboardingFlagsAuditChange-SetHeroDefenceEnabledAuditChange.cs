/*
 * Serializes and deserializes several audit-change, chat, season and session message types in
 * protobuf wire format, using protobuf-net's ProtoWriter and ProtoReader. Each Write method writes
 * its fields in field-number order and then re-emits any extension data the object kept from an
 * earlier read. Each Read method loops over field headers until the current message or sub-item
 * ends, creates the target object when the first field arrives if none was passed in, and stores
 * unknown field numbers as extension data. Nested messages and list elements go through
 * StartSubItem/EndSubItem around a recursive call to the matching Write or Read overload. Passing
 * an existing instance to Read merges the incoming fields into it instead of creating a new one.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer: TypeModel
{
private static void Write(SaveOnboardingFlagsAuditChange obj, ProtoWriter writer)
{
	// The exact-type check rejects derived types, because this writer only knows the fields
	// declared on SaveOnboardingFlagsAuditChange and would silently drop a subclass's extra data.
	if (obj.GetType() != typeof(SaveOnboardingFlagsAuditChange)) ThrowUnexpectedSubtype(typeof(SaveOnboardingFlagsAuditChange), obj.GetType());
	{
		List<int> var = obj.flags;
		if (var != null)
		{
			// Flags are written unpacked: each element gets its own field-1 varint header. For
			// example, flags [3, 5] become the bytes 08 03 08 05, where 08 is (1 << 3) | 0 for
			// field 1 with the varint wire type.
			foreach (int cur in var)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(cur, writer);
			}
		}
	}
	// Unknown fields captured by AppendExtensionData during a read are written back here, so
	// fields from a newer schema survive a read-then-write round trip.
	ProtoWriter.AppendExtensionData(obj, writer);
}
private static SaveOnboardingFlagsAuditChange Read(SaveOnboardingFlagsAuditChange obj, ProtoReader reader)
{
	int fieldNumber;
	// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which ends
	// the loop.
	while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch (fieldNumber)
		{
			case 1:
				// The object is created lazily, so a caller-supplied instance is reused and fields
				// are merged into it. NoteObject registers each new instance with the reader.
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SaveOnboardingFlagsAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				{
					List<int> var = obj.flags;
					if (var == null) var = new List<int>();
					// The reader accepts both encodings of a repeated int: one varint per header,
					// or a single length-delimited packed block (wire type String) such as 0A 02
					// 03 05 for [3, 5].
					if (reader.WireType != WireType.String)
					{
						int num = reader.FieldNumber;
						// TryReadFieldHeader consumes the next header only if it carries the same
						// field number, so a run of consecutive field-1 entries is read in one
						// pass. Entries that come later, after other fields, come back through
						// case 1.
						do {
							 var.Add(((int)reader.ReadInt32()));
						} while (reader.TryReadFieldHeader(num));
					}
					else
					{
						// The packed block is a sub-item, so HasSubValue stops at its length
						// boundary rather than at the end of the outer message.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) var.Add(((int)reader.ReadInt32()));
						ProtoReader.EndSubItem(token, reader);
					}
				}
				break;
			default:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SaveOnboardingFlagsAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				// Unknown field numbers are stored on the object instead of being skipped, so
				// Write can re-emit them.
				reader.AppendExtensionData(obj);
				break;
		}
	}
	// A message with no fields at all still yields a fresh instance, never null.
	if (obj == null)
	{
		obj = new global::com.torvinex.panda.proto.SaveOnboardingFlagsAuditChange();
		ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}
private static void Write(SaveProgressAuditChange obj, ProtoWriter writer)
{
	if (obj.GetType() != typeof(SaveProgressAuditChange)) ThrowUnexpectedSubtype(typeof(SaveProgressAuditChange), obj.GetType());
	{
		PlayerStateTO var = obj.playerState;
		if (var != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// The nested PlayerStateTO is written length-prefixed. StartSubItem and EndSubItem
			// bracket the recursive Write so that its length can be filled in.
			SubItemToken token = ProtoWriter.StartSubItem(var, writer);
			Write(var, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}
	{
		// Timestamp is written even when it is 0, unlike the zero-skipping int and long fields
		// elsewhere in this class.
		long var = obj.timestamp;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(var, writer);
	}
	ProtoWriter.AppendExtensionData(obj, writer);
}
private static SaveProgressAuditChange Read(SaveProgressAuditChange obj, ProtoReader reader)
{
	int fieldNumber;
	while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch (fieldNumber)
		{
			case 1:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SaveProgressAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				{
					global::com.torvinex.panda.proto.SaveProgressAuditChange container = obj;
					PlayerStateTO var = obj.playerState;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The current playerState is passed in, so a repeated field 1 merges into the
					// existing nested object rather than replacing it.
					var = Read(var, reader);
					ProtoReader.EndSubItem(token, reader);						
					if (var != null) container.playerState = var;
				}
				break;
			case 2:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SaveProgressAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.timestamp = reader.ReadInt64();
				break;
			default:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SaveProgressAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null)
	{
		obj = new global::com.torvinex.panda.proto.SaveProgressAuditChange();
		ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}
private static void Write(SeasonTemplate obj, ProtoWriter writer)
{
	if (obj.GetType() != typeof(SeasonTemplate)) ThrowUnexpectedSubtype(typeof(SeasonTemplate), obj.GetType());
	{
		string var = obj.id;
		if (var != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(var, writer);
		}
	}
	{
		int var = obj.active;
		// Zero values for active, dateStart and dateEnd are omitted, so a reader sees no header
		// for them and leaves the target's existing value untouched.
		if (var != default)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(var, writer);
		}
	}
	{
		long var = obj.dateStart;
		if (var != default)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt64(var, writer);
		}
	}
	{
		long var = obj.dateEnd;
		if (var != default)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt64(var, writer);
		}
	}
	ProtoWriter.AppendExtensionData(obj, writer);
}
private static SeasonTemplate Read(SeasonTemplate obj, ProtoReader reader)
{
	int fieldNumber;
	while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch (fieldNumber)
		{
			case 1:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SeasonTemplate();
					ProtoReader.NoteObject(obj, reader);
				}
				{
					global::com.torvinex.panda.proto.SeasonTemplate container = obj;
					string var = reader.ReadString();
					// A string read from field 1 overwrites id. A null result leaves the previous
					// value in place.
					if (var != null) container.id = var;
				}
				break;
			case 2:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SeasonTemplate();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.active = reader.ReadInt32();
				break;
			case 3:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SeasonTemplate();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.dateStart = reader.ReadInt64();
				break;
			case 4:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SeasonTemplate();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.dateEnd = reader.ReadInt64();
				break;
			default:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SeasonTemplate();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null)
	{
		obj = new global::com.torvinex.panda.proto.SeasonTemplate();
		ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}
private static void Write(SelectBadgeAuditChange obj, ProtoWriter writer)
{
	if (obj.GetType() != typeof(SelectBadgeAuditChange)) ThrowUnexpectedSubtype(typeof(SelectBadgeAuditChange), obj.GetType());
	{
		string var = obj.badgeId;
		// Only null is skipped here. An empty badgeId is still written as field 1 with length 0
		// (bytes 0A 00).
		if (var != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(var, writer);
		}
	}
	ProtoWriter.AppendExtensionData(obj, writer);
}
private static SelectBadgeAuditChange Read(SelectBadgeAuditChange obj, ProtoReader reader)
{
	int fieldNumber;
	while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch (fieldNumber)
		{
			case 1:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SelectBadgeAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				{
					global::com.torvinex.panda.proto.SelectBadgeAuditChange container = obj;
					string var = reader.ReadString();
					if (var != null) container.badgeId = var;
				}
				break;
			default:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SelectBadgeAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null)
	{
		obj = new global::com.torvinex.panda.proto.SelectBadgeAuditChange();
		ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}
private static void Write(SelectCollectableTO obj, ProtoWriter writer)
{
	if (obj.GetType() != typeof(SelectCollectableTO)) ThrowUnexpectedSubtype(typeof(SelectCollectableTO), obj.GetType());
	{
		// As with badgeId, an empty collectableId is written with a zero length and only null is
		// omitted.
		string var = obj.collectableId;
		if (var != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(var, writer);
		}
	}
	ProtoWriter.AppendExtensionData(obj, writer);
}
private static SelectCollectableTO Read(SelectCollectableTO obj, ProtoReader reader)
{
	int fieldNumber;
	while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch (fieldNumber)
		{
			case 1:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SelectCollectableTO();
					ProtoReader.NoteObject(obj, reader);
				}
				{
					global::com.torvinex.panda.proto.SelectCollectableTO container = obj;
					string var = reader.ReadString();
					if (var != null) container.collectableId = var;
				}
				break;
			default:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SelectCollectableTO();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null)
	{
		obj = new global::com.torvinex.panda.proto.SelectCollectableTO();
		ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}
private static void Write(SelectHeroAuditChange obj, ProtoWriter writer)
{
	if (obj.GetType() != typeof(SelectHeroAuditChange)) ThrowUnexpectedSubtype(typeof(SelectHeroAuditChange), obj.GetType());
	{
		int var = obj.buildingId;
		// A buildingId of 0 is not written, so on read it stays at whatever the target object
		// already holds.
		if (var != default)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(var, writer);
		}
	}
	{
		string var = obj.heroId;
		// heroId is omitted when it is null or empty, so an empty string does not round-trip as a
		// present field.
		if (var != null && var.Length != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(var, writer);
		}
	}
	ProtoWriter.AppendExtensionData(obj, writer);
}
private static SelectHeroAuditChange Read(SelectHeroAuditChange obj, ProtoReader reader)
{
	int fieldNumber;
	while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch (fieldNumber)
		{
			case 1:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SelectHeroAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.buildingId = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SelectHeroAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				{
					global::com.torvinex.panda.proto.SelectHeroAuditChange container = obj;
					string var = reader.ReadString();
					if (var != null) container.heroId = var;
				}
				break;
			default:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SelectHeroAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null)
	{
		obj = new global::com.torvinex.panda.proto.SelectHeroAuditChange();
		ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}
private static void Write(SellBuildingAuditChange obj, ProtoWriter writer)
{
	if (obj.GetType() != typeof(SellBuildingAuditChange)) ThrowUnexpectedSubtype(typeof(SellBuildingAuditChange), obj.GetType());
	{
		// buildingID is written unconditionally: a value of 0 still produces the two bytes 08 00.
		int var = obj.buildingID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(var, writer);
	}
	{
		// resourceEarned is a nested message written as field 2, length-delimited, and is skipped
		// entirely when null.
		ResourceTO var = obj.resourceEarned;
		if (var != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(var, writer);
			Write(var, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}
	ProtoWriter.AppendExtensionData(obj, writer);
}
private static SellBuildingAuditChange Read(SellBuildingAuditChange obj, ProtoReader reader)
{
	int fieldNumber;
	while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch (fieldNumber)
		{
			case 1:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SellBuildingAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.buildingID = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SellBuildingAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				{
					global::com.torvinex.panda.proto.SellBuildingAuditChange container = obj;
					ResourceTO var = obj.resourceEarned;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The existing resourceEarned is handed to Read so that its fields are merged.
					// The assignment that follows only replaces it when a non-null result comes
					// back.
					var = Read(var, reader);
					ProtoReader.EndSubItem(token, reader);						
					if (var != null) container.resourceEarned = var;
				}
				break;
			default:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SellBuildingAuditChange();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null)
	{
		obj = new global::com.torvinex.panda.proto.SellBuildingAuditChange();
		ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}
private static void Write(SendChat obj, ProtoWriter writer)
{
	if (obj.GetType() != typeof(SendChat)) ThrowUnexpectedSubtype(typeof(SendChat), obj.GetType());
	{
		string var = obj.message;
		if (var != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(var, writer);
		}
	}
	{
		ChatChannelType var = obj.channelType;
		// The field-2 header is written before the value is checked. Any channelType other than
		// ClanChannel then goes to ThrowEnumException and no value follows.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		switch(var)
		{
			case ChatChannelType.ClanChannel:
				ProtoWriter.WriteInt32((int)var, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, var);
				break;
		}
	}
	ProtoWriter.AppendExtensionData(obj, writer);
}
private static SendChat Read(SendChat obj, ProtoReader reader)
{
	int fieldNumber;
	while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch (fieldNumber)
		{
			case 1:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SendChat();
					ProtoReader.NoteObject(obj, reader);
				}
				{
					global::com.torvinex.panda.proto.SendChat container = obj;
					string var = reader.ReadString();
					if (var != null) container.message = var;
				}
				break;
			case 2:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SendChat();
					ProtoReader.NoteObject(obj, reader);
				}
				{
					global::com.torvinex.panda.proto.SendChat container = obj;
					int var = reader.ReadInt32();
					// Only the numeric value of ClanChannel is accepted on read. Any other number
					// raises an enum exception rather than being stored as a raw value.
					switch(var)
					{
						case (int)ChatChannelType.ClanChannel:
							container.channelType = ChatChannelType.ClanChannel;
							break;
						default:
							reader.ThrowEnumException(typeof(global::com.torvinex.panda.proto.ChatChannelType), var);
							break;
					}
				}
				break;
			default:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SendChat();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null)
	{
		obj = new global::com.torvinex.panda.proto.SendChat();
		ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}
private static void Write(SendGlobalChat obj, ProtoWriter writer)
{
	if (obj.GetType() != typeof(SendGlobalChat)) ThrowUnexpectedSubtype(typeof(SendGlobalChat), obj.GetType());
	{
		string var = obj.message;
		// Null messages are omitted. Any other string, including an empty one, is written as field
		// 1.
		if (var != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(var, writer);
		}
	}
	ProtoWriter.AppendExtensionData(obj, writer);
}
private static SendGlobalChat Read(SendGlobalChat obj, ProtoReader reader)
{
	int fieldNumber;
	while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch (fieldNumber)
		{
			case 1:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SendGlobalChat();
					ProtoReader.NoteObject(obj, reader);
				}
				{
					global::com.torvinex.panda.proto.SendGlobalChat container = obj;
					string var = reader.ReadString();
					if (var != null) container.message = var;
				}
				break;
			default:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SendGlobalChat();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null)
	{
		obj = new global::com.torvinex.panda.proto.SendGlobalChat();
		ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}
private static void Write(SessionListTO obj, ProtoWriter writer)
{
	if (obj.GetType() != typeof(SessionListTO)) ThrowUnexpectedSubtype(typeof(SessionListTO), obj.GetType());
	{
		List<SessionTO> var = obj.sessions;
		if (var != null)
		{
			// Each SessionTO is written as its own field-1 length-delimited entry, in list order,
			// with no count prefix. The element count is recovered only by counting the entries.
			foreach (SessionTO cur in var)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(cur, writer);
				Write(cur, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}
	ProtoWriter.AppendExtensionData(obj, writer);
}
private static SessionListTO Read(SessionListTO obj, ProtoReader reader)
{
	int fieldNumber;
	while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch (fieldNumber)
		{
			case 1:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SessionListTO();
					ProtoReader.NoteObject(obj, reader);
				}
				{
					List<SessionTO> var = obj.sessions;
					if (var == null) var = new List<SessionTO>();
					int num = reader.FieldNumber;
					// Each element is read with a null target, so every entry yields a new
					// SessionTO rather than merging into an earlier one.
					do {
						SessionTO nobj;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						nobj = Read((SessionTO)null, reader);
						ProtoReader.EndSubItem(token, reader);							
						var.Add(nobj);
					} while (reader.TryReadFieldHeader(num));
				}
				break;
			default:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SessionListTO();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null)
	{
		obj = new global::com.torvinex.panda.proto.SessionListTO();
		ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}
private static void Write(SessionTO obj, ProtoWriter writer)
{
	if (obj.GetType() != typeof(SessionTO)) ThrowUnexpectedSubtype(typeof(SessionTO), obj.GetType());
	{
		// start and end are both written even when 0, so a default SessionTO encodes as 08 00 10
		// 00.
		long var = obj.start;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(var, writer);
	}
	{
		long var = obj.end;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(var, writer);
	}
	ProtoWriter.AppendExtensionData(obj, writer);
}
private static SessionTO Read(SessionTO obj, ProtoReader reader)
{
	int fieldNumber;
	while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch (fieldNumber)
		{
			case 1:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SessionTO();
					ProtoReader.NoteObject(obj, reader);
				}
				obj.start = reader.ReadInt64();
				break;
			case 2:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SessionTO();
					ProtoReader.NoteObject(obj, reader);
				}
				// A repeated field 2 simply overwrites end with the last value read. The same
				// last-wins rule applies to each scalar field in these readers.
				obj.end = reader.ReadInt64();
				break;
			default:
				if (obj == null)
				{
					obj = new global::com.torvinex.panda.proto.SessionTO();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null)
	{
		obj = new global::com.torvinex.panda.proto.SessionTO();
		ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}
private static void Write(SetHeroDefenceEnabledAuditChange obj, ProtoWriter writer)
{
	if (obj.GetType() != typeof(SetHeroDefenceEnabledAuditChange)) ThrowUnexpectedSubtype(typeof(SetHeroDefenceEnabledAuditChange), obj.GetType());
	{
		int var = obj.buildingId;
		// A buildingId of 0 is not written. Together with the check on enabled, a default
		// SetHeroDefenceEnabledAuditChange writes nothing but its extension data.
		if (var != default)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(var, writer);
		}
	}
	{
		bool var = obj.enabled;
		// A false value is omitted, and only true is written, as field 2 with the varint 1 (bytes
		// 10 01).
		if (var != default)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(var, writer);
		}
	}
	ProtoWriter.AppendExtensionData(obj, writer);
}
}
