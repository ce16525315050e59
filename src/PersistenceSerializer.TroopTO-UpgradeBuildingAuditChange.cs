/*
 * Encodes and decodes a set of message types with protobuf-net's low-level ProtoWriter and
 * ProtoReader, through one static Write and one static Read overload per type inside the
 * PersistenceSerializer type model. Each Write first requires the object to be exactly the
 * declared type, then emits each field as a field header followed by its value in ascending
 * field-number order, and ends by replaying any unknown fields held as extension data. Each Read
 * loops over field headers until the reader reports zero, creates its object lazily and registers
 * it with NoteObject, and stores unrecognised fields as extension data so a later Write re-emits
 * them. Nested messages and list elements reuse the same overloads, framed by sub-item tokens that
 * must be started and ended in matching pairs.
 */
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.Runtime;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Writes field 2 (type) only when it is non-null, and fields 3 and 4 on every call, so a zero
	/// count or level still appears on the wire. Each variantIds entry becomes its own field 5, and
	/// field 6 is written only for a non-empty activeVariantId.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.TroopTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		// Compares the runtime Type with the declared one by reference, so an instance of any
		// subclass throws here instead of being written with this type's field layout.
		if (((object)(((global::ProtoBuf.IExtensible)obj).GetType())) != ((object)(typeof(global::com.torvinex.panda.proto.TroopTO)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.TroopTO), ((global::ProtoBuf.IExtensible)obj).GetType());
		string type = obj.type;
		if (type != null)
		{
			// The String wire type is length-delimited: WriteString writes a byte length and then
			// the UTF-8 bytes, so a reader can skip the field without understanding it.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(type, writer);
		}
		int count = obj.count;
		// Written even when the value is zero. TroopUnitTO below omits a zero count, so the two
		// types encode the same-named field differently.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(count, writer);
		int level = obj.level;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
		List<string> variantIds = obj.variantIds;
		if (variantIds != null)
		{
			// Repeated strings cannot be packed in protobuf, so a list of three ids produces three
			// separate field-5 entries, each with its own header. An empty list writes nothing,
			// which matches a null list.
			List<string>.Enumerator enumerator = variantIds.GetEnumerator();
			while (enumerator.MoveNext())
			{
				string part = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(part, writer);
			}
		}
		string activeVariantId = obj.activeVariantId;
		if (activeVariantId != null)
		{
			// Null and "" both count as absent, so neither produces field 6. A reader therefore
			// cannot tell an empty activeVariantId from one that was never set.
			if (activeVariantId != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(activeVariantId, writer);
			}
		}
		// Re-emits fields that this code does not recognise, captured earlier by Read through
		// AppendExtensionData. It runs after the known fields, so unknown data still round-trips.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Fills the instance passed in, or a new one when obj is null, and returns it, so the result
	/// is never null. Example: a stream that holds only field 3 with value 5 creates the object at
	/// that header and sets count to 5. ReadFieldHeader then returns 0, and the object comes back
	/// with type, level and the variant fields as the constructor left them.
	/// </summary>
	private static global::com.torvinex.panda.proto.TroopTO Read(global::com.torvinex.panda.proto.TroopTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
		// ends the loop. Positive values are field numbers, and the wire type read with each
		// header is what the value readers below use.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 2:
					// The object is allocated only when a field actually arrives. NoteObject
					// registers it with the reader before any member is set, so the reader's
					// reference tracking sees the same instance that is being filled.
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopTO(), reader);
					}
					string typeValue = reader.ReadString();
					// A null result keeps the value already in the field instead of overwriting it
					// with null.
					if (typeValue != null)
					{
						obj.type = typeValue;
					}
					continue;
				case 3:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopTO(), reader);
					}
					int countValue = reader.ReadInt32();
					// Read as a plain varint, matching WriteInt32 on the writer side. A negative
					// count is sign-extended to ten bytes on the wire and comes back unchanged.
					obj.count = countValue;
					continue;
				case 4:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopTO(), reader);
					}
					int levelValue = reader.ReadInt32();
					obj.level = levelValue;
					continue;
				case 5:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopTO(), reader);
					}
					global::System.Collections.Generic.List<string> variantIdList = obj.variantIds;
					if (variantIdList == null)
					{
						variantIdList = new global::System.Collections.Generic.List<string>();
					}
					// Remembers the current field number so that the do-while can consume a run of
					// consecutive field-5 entries. The first string is read straight away because
					// its header is already consumed. TryReadFieldHeader takes the next header
					// only when it carries the same number, otherwise it leaves that header for
					// the outer loop.
					int variantFieldNumber = reader.FieldNumber;
					do
					{
						variantIdList.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(variantFieldNumber));
					continue;
				case 6:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopTO(), reader);
					}
					string activeVariantIdValue = reader.ReadString();
					if (activeVariantIdValue != null)
					{
						obj.activeVariantId = activeVariantIdValue;
					}
					continue;
			}
			// Any field number the switch does not handle ends up here, including field 1, which
			// Write never emits for this type. The object is created if needed so that the raw
			// field has somewhere to be stored as extension data.
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopTO(), reader);
			}
			reader.AppendExtensionData(obj);
		}
		// Reached for an empty message, so the caller gets an instance even when no field was
		// present.
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopTO(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes each troop as a length-delimited field-1 sub-message and each totalTroops value as
	/// its own unpacked field-2 varint. A null list writes nothing for that field.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.TroopTOList obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (((object)(((global::ProtoBuf.IExtensible)obj).GetType())) != ((object)(typeof(global::com.torvinex.panda.proto.TroopTOList)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.TroopTOList), ((global::ProtoBuf.IExtensible)obj).GetType());
		List<global::com.torvinex.panda.proto.TroopTO> troops = obj.troops;
		if (troops != null)
		{
			List<global::com.torvinex.panda.proto.TroopTO>.Enumerator enumerator = troops.GetEnumerator();
			while (enumerator.MoveNext())
			{
				global::com.torvinex.panda.proto.TroopTO troop = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				// StartSubItem opens a length-prefixed frame and EndSubItem closes it after the
				// nested Write has emitted the troop's fields. The token must go back to the
				// matching EndSubItem on the same writer.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(troop, writer);
				Write(troop, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<int> totalTroops = obj.totalTroops;
		if (totalTroops != null)
		{
			List<int>.Enumerator enumerator2 = totalTroops.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				int total = enumerator2.Current;
				// Unpacked encoding, with one header per value. The Read below accepts both this
				// form and the packed form.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(total, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads troops and totalTroops with the same lazy-create loop. Elements are read in stream
	/// order, so the order of the lists matches the order in which they were written.
	/// </summary>
	private static global::com.torvinex.panda.proto.TroopTOList Read(global::com.torvinex.panda.proto.TroopTOList obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopTOList(), reader);
					}
					List<global::com.torvinex.panda.proto.TroopTO> troopList = obj.troops;
					if (troopList == null)
					{
						troopList = new global::System.Collections.Generic.List<com.torvinex.panda.proto.TroopTO>();
					}
					int troopsFieldNumber = reader.FieldNumber;
					do
					{
						// StartSubItem limits the reader to this element's bytes, so the nested
						// Read sees ReadFieldHeader return 0 exactly at the element's end. Passing
						// null makes that Read create a fresh TroopTO for each entry.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::com.torvinex.panda.proto.TroopTO troop = Read((global::com.torvinex.panda.proto.TroopTO)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						troopList.Add(troop);
					}
					while (reader.TryReadFieldHeader(troopsFieldNumber));
					continue;
				case 2:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopTOList(), reader);
					}
					List<int> totalTroopList = obj.totalTroops;
					if (totalTroopList == null)
					{
						totalTroopList = new global::System.Collections.Generic.List<int>();
					}
					// Field 2 accepts two encodings, chosen by wire type. Any wire type other than
					// String is treated as unpacked, with one varint per header, consumed as a run
					// in the same way as the repeated strings above. A String wire type means
					// packed: one length-prefixed block of varints placed back to back.
					if (reader.WireType != global::ProtoBuf.WireType.String)
					{
						int totalFieldNumber = reader.FieldNumber;
						do
						{
							totalTroopList.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(totalFieldNumber));
						continue;
					}
					// The token scopes the reader to the packed block. HasSubValue stays true
					// while bytes remain, so a packed payload of bytes 02 03 adds two entries, 2
					// and 3, and EndSubItem then restores the outer message's limit.
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
					{
						totalTroopList.Add(reader.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
					continue;
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopTOList(), reader);
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopTOList(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes troopRefID when it is non-null and count only when it is non-zero. A zero count
	/// therefore writes nothing, and Read then leaves count at whatever the instance already holds.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.TroopUnitTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (((object)(((global::ProtoBuf.IExtensible)obj).GetType())) != ((object)(typeof(global::com.torvinex.panda.proto.TroopUnitTO)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.TroopUnitTO), ((global::ProtoBuf.IExtensible)obj).GetType());
		string troopRefID = obj.troopRefID;
		if (troopRefID != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(troopRefID, writer);
		}
		int count = obj.count;
		if (count != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(count, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Uses the same lazy-create loop as the TroopTO reader: field 1 sets troopRefID unless the
	/// string read is null, field 2 sets count, and every other field goes to extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.TroopUnitTO Read(global::com.torvinex.panda.proto.TroopUnitTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopUnitTO(), reader);
					}
					string troopRefIDValue = reader.ReadString();
					if (troopRefIDValue != null)
					{
						obj.troopRefID = troopRefIDValue;
					}
					continue;
				case 2:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopUnitTO(), reader);
					}
					int countValue = reader.ReadInt32();
					obj.count = countValue;
					continue;
			}
			if (obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopUnitTO(), reader);
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopUnitTO(), reader);
		}
		return obj;
	}

	/// <summary>
	/// unitId is written whenever it is non-null, even when empty, but variationId is also skipped
	/// when it is "". The two string fields of this type therefore treat an empty string
	/// differently.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.TroopWithVariationTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (((object)(((global::ProtoBuf.IExtensible)obj).GetType())) != ((object)(typeof(global::com.torvinex.panda.proto.TroopWithVariationTO)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.TroopWithVariationTO), ((global::ProtoBuf.IExtensible)obj).GetType());
		string unitId = obj.unitId;
		if (unitId != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(unitId, writer);
		}
		string variationId = obj.variationId;
		if (variationId != null)
		{
			if (variationId != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(variationId, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 fills unitId and field 2 fills variationId, each only when the string read is
	/// non-null. Other fields are kept as extension data, and the returned object is never null.
	/// </summary>
	private static global::com.torvinex.panda.proto.TroopWithVariationTO Read(global::com.torvinex.panda.proto.TroopWithVariationTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopWithVariationTO(), reader);
					}
					string unitIdValue = reader.ReadString();
					if (unitIdValue != null)
					{
						obj.unitId = unitIdValue;
					}
					continue;
				case 2:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.TroopWithVariationTO(), reader);
					}
					string variationIdValue = reader.ReadString();
					if (variationIdValue != null)
					{
						obj.variationId = variationIdValue;
					}
					continue;
			}
			// The object cast forces a plain reference test for null, which bypasses any ==
			// operator the type might define. It checks the same condition as the uncast tests in
			// the earlier readers.
			if ((object)obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.TroopWithVariationTO()), reader);
			}
			reader.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.TroopWithVariationTO()), reader);
		}
		return obj;
	}

	/// <summary>
	/// The single badgeId field is written as field 1 only when it is non-null, followed by any
	/// extension data.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.UnlockBadgeAuditChange obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (((object)(((global::ProtoBuf.IExtensible)obj).GetType())) != ((object)(typeof(global::com.torvinex.panda.proto.UnlockBadgeAuditChange)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.UnlockBadgeAuditChange), ((global::ProtoBuf.IExtensible)obj).GetType());
		string badgeId = obj.badgeId;
		if (badgeId != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(badgeId, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Only field 1 is recognised, and it sets badgeId when the string read is non-null. Everything
	/// else goes to extension data, and an empty message still yields a new instance.
	/// </summary>
	private static global::com.torvinex.panda.proto.UnlockBadgeAuditChange Read(global::com.torvinex.panda.proto.UnlockBadgeAuditChange obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.UnlockBadgeAuditChange(), reader);
					}
					string badgeIdValue = reader.ReadString();
					if (badgeIdValue != null)
					{
						obj.badgeId = badgeIdValue;
					}
					continue;
			}
			if ((object)obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.UnlockBadgeAuditChange()), reader);
			}
			reader.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.UnlockBadgeAuditChange()), reader);
		}
		return obj;
	}

	/// <summary>
	/// Mirrors the badge writer: starterPackId becomes field 1 when it is non-null, then extension
	/// data follows.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.UnlockStarterPackAuditChange obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (((object)(((global::ProtoBuf.IExtensible)obj).GetType())) != ((object)(typeof(global::com.torvinex.panda.proto.UnlockStarterPackAuditChange)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.UnlockStarterPackAuditChange), ((global::ProtoBuf.IExtensible)obj).GetType());
		string starterPackId = obj.starterPackId;
		if (starterPackId != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(starterPackId, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 sets starterPackId. Any other field is stored as extension data so that Write can
	/// replay it.
	/// </summary>
	private static global::com.torvinex.panda.proto.UnlockStarterPackAuditChange Read(global::com.torvinex.panda.proto.UnlockStarterPackAuditChange obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.UnlockStarterPackAuditChange(), reader);
					}
					string starterPackIdValue = reader.ReadString();
					if (starterPackIdValue != null)
					{
						obj.starterPackId = starterPackIdValue;
					}
					continue;
			}
			if ((object)obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.UnlockStarterPackAuditChange()), reader);
			}
			reader.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::com.torvinex.panda.proto.UnlockStarterPackAuditChange()), reader);
		}
		return obj;
	}

	/// <summary>
	/// productionBuildingId (field 1) and endTime (field 3) are written on every call, including
	/// when they are zero, while troopType (field 2) is written only when it is non-null.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.UnqueueNextProductionItem obj, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)(((global::ProtoBuf.IExtensible)obj).GetType()) != typeof(com.torvinex.panda.proto.UnqueueNextProductionItem))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.UnqueueNextProductionItem), (((global::ProtoBuf.IExtensible)obj).GetType()));
		}
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(obj.productionBuildingId, writer);
		string troopType = obj.troopType;
		if (troopType != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(troopType, writer);
		}
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		// Written as a 64-bit varint, so small values stay short: 1000, for example, takes two
		// bytes.
		global::ProtoBuf.ProtoWriter.WriteInt64(obj.endTime, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Fields 1 and 3 are assigned directly from the varints read, and field 2 only when the string
	/// read is non-null. An empty stream returns a new instance with the constructor's values.
	/// </summary>
	private static com.torvinex.panda.proto.UnqueueNextProductionItem Read(com.torvinex.panda.proto.UnqueueNextProductionItem obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.UnqueueNextProductionItem(), reader);
					}
					int productionBuildingIdValue = reader.ReadInt32();
					obj.productionBuildingId = productionBuildingIdValue;
					continue;
				case 2:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.UnqueueNextProductionItem(), reader);
					}
					string troopTypeValue = reader.ReadString();
					if (troopTypeValue != null)
					{
						obj.troopType = troopTypeValue;
					}
					continue;
				case 3:
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.UnqueueNextProductionItem(), reader);
					}
					long endTimeValue = reader.ReadInt64();
					obj.endTime = endTimeValue;
					continue;
			}
			if ((object)obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.panda.proto.UnqueueNextProductionItem()), reader);
			}
			reader.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.panda.proto.UnqueueNextProductionItem()), reader);
		}
		return obj;
	}

	/// <summary>
	/// No fields of its own are written, so the encoded message consists only of replayed extension
	/// data, or of zero bytes when there is none.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.UpdateActiveTimeAuditChange obj, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)(((global::ProtoBuf.IExtensible)obj).GetType()) != typeof(com.torvinex.panda.proto.UpdateActiveTimeAuditChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.UpdateActiveTimeAuditChange), (((global::ProtoBuf.IExtensible)obj).GetType()));
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// With no switch, every field read is stored as extension data, which the Write above then
	/// replays unchanged. An empty payload still produces a new instance.
	/// </summary>
	private static com.torvinex.panda.proto.UpdateActiveTimeAuditChange Read(com.torvinex.panda.proto.UpdateActiveTimeAuditChange obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if ((object)obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.panda.proto.UpdateActiveTimeAuditChange()), reader);
			}
			reader.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.panda.proto.UpdateActiveTimeAuditChange()), reader);
		}
		return obj;
	}

	/// <summary>
	/// A null clanSettings writes nothing. Otherwise the settings go out as a length-delimited
	/// field-1 sub-message through the ClanSettingsTO overload.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.UpdateClanSettingsAuditChange obj, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)(((global::ProtoBuf.IExtensible)obj).GetType()) != typeof(com.torvinex.panda.proto.UpdateClanSettingsAuditChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.UpdateClanSettingsAuditChange), (((global::ProtoBuf.IExtensible)obj).GetType()));
		}
		com.torvinex.panda.proto.ClanSettingsTO clanSettings = obj.clanSettings;
		if (clanSettings != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(clanSettings, writer);
			Write(clanSettings, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static com.torvinex.panda.proto.UpdateClanSettingsAuditChange Read(com.torvinex.panda.proto.UpdateClanSettingsAuditChange obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					{
						if (obj == null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.UpdateClanSettingsAuditChange(), reader);
						}
						com.torvinex.panda.proto.UpdateClanSettingsAuditChange updateClanSettingsAuditChange = obj;
						// The current clanSettings is handed to the nested Read, and its return
						// value replaces the field only when it is non-null. A second field 1 in
						// the same stream therefore reaches that overload with the value from the
						// first occurrence.
						com.torvinex.panda.proto.ClanSettingsTO clanSettings = obj.clanSettings;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						com.torvinex.panda.proto.ClanSettingsTO clanSettingsTO = Read(clanSettings, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (clanSettingsTO != null)
						{
							updateClanSettingsAuditChange.clanSettings = clanSettingsTO;
						}
						continue;
					}
			}
			if ((object)obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.panda.proto.UpdateClanSettingsAuditChange()), reader);
			}
			reader.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.panda.proto.UpdateClanSettingsAuditChange()), reader);
		}
		return obj;
	}

	/// <summary>
	/// Same shape as the clan settings writer: a non-null settings object is framed as a field-1
	/// sub-message, and a null one writes nothing.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.UpdateProfileSettingAuditChange obj, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)(((global::ProtoBuf.IExtensible)obj).GetType()) != typeof(com.torvinex.panda.proto.UpdateProfileSettingAuditChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.UpdateProfileSettingAuditChange), (((global::ProtoBuf.IExtensible)obj).GetType()));
		}
		com.torvinex.panda.proto.ProfileSettingsTO settings = obj.settings;
		if (settings != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(settings, writer);
			Write(settings, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static com.torvinex.panda.proto.UpdateProfileSettingAuditChange Read(com.torvinex.panda.proto.UpdateProfileSettingAuditChange obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					{
						if (obj == null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.UpdateProfileSettingAuditChange(), reader);
						}
						com.torvinex.panda.proto.UpdateProfileSettingAuditChange updateProfileSettingAuditChange = obj;
						// The existing settings are passed into the nested Read, and a non-null
						// result is stored back. The token frames the sub-message so that the
						// nested loop stops at its end.
						com.torvinex.panda.proto.ProfileSettingsTO settings = obj.settings;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						com.torvinex.panda.proto.ProfileSettingsTO profileSettingsTO = Read(settings, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (profileSettingsTO != null)
						{
							updateProfileSettingAuditChange.settings = profileSettingsTO;
						}
						continue;
					}
			}
			if ((object)obj == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.panda.proto.UpdateProfileSettingAuditChange()), reader);
			}
			reader.AppendExtensionData(obj);
		}
		if ((object)obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.panda.proto.UpdateProfileSettingAuditChange()), reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes buildingId (field 1) and finishTime (field 3) on every call, targetRefId (field 2)
	/// when it is non-null, and upgradeType as field 5 only when it is not Level. Field number 4 is
	/// not written by this method.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.UpgradeBuildingAuditChange obj, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)(((global::ProtoBuf.IExtensible)obj).GetType()) != typeof(com.torvinex.panda.proto.UpgradeBuildingAuditChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.UpgradeBuildingAuditChange), (((global::ProtoBuf.IExtensible)obj).GetType()));
		}
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(obj.buildingId, writer);
		string targetRefId = obj.targetRefId;
		if (targetRefId != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(targetRefId, writer);
		}
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(obj.finishTime, writer);
		com.torvinex.panda.proto.UpgradeType currentUpgradeType = obj.upgradeType;
		// Level is left off the wire entirely. Variant is written as 2 and SwitchMode as 3; these
		// numbers are the literals in this code, not the enum members' underlying values. Any
		// other value, such as an unlisted integer cast to the enum, throws through
		// ThrowEnumException after the field-5 header has already been written.
		if (currentUpgradeType != com.torvinex.panda.proto.UpgradeType.Level)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			com.torvinex.panda.proto.UpgradeType upgradeType = currentUpgradeType;
			if (upgradeType != com.torvinex.panda.proto.UpgradeType.Level)
			{
				if (upgradeType == com.torvinex.panda.proto.UpgradeType.Variant)
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				}
				else if (upgradeType == com.torvinex.panda.proto.UpgradeType.SwitchMode)
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				}
				else
				{
					global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, upgradeType);
				}
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
