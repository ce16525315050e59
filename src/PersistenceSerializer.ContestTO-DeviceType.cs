/*
 * Converts several message types to and from the protobuf wire format: contest records, conversion
 * templates, war declarations, two clan-member actions that each carry one member string,
 * building-destruction audit changes, device safe-region templates, and two enums. Every Write
 * overload first rejects subclasses. It then emits only the fields that differ from their default,
 * and finally re-emits any unknown fields kept from an earlier read. Every Read overload loops
 * over field headers and merges each recognised field into the instance it was given, or into one
 * it creates lazily. Unknown field numbers are stored as extension data instead of being dropped,
 * and nested messages are handled by calling another overload of this same class between sub-item
 * start and end calls.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
public sealed partial class PersistenceSerializer : TypeModel {
  /// <summary>
  /// Merges a length-bounded ContestTO body into value, creating a new instance if value is null.
  /// Fields 1 to 6 fill the contest id, two 64-bit times, two 32-bit scores and the status enum.
  /// Fields that are absent from the input keep whatever value already held, so passing a populated
  /// object gives merge semantics rather than replacement.
  /// </summary>
  private static com.torvinex.panda.proto.ContestTO Read(com.torvinex.panda.proto.ContestTO value, global::ProtoBuf.ProtoReader source)
{
	// Declared outside the loop so that every occurrence of field 6 overwrites it. The last status
	// on the wire is the one that ends up stored.
	com.torvinex.panda.proto.ContestStatusTO status = default(com.torvinex.panda.proto.ContestStatusTO);
	int field;
	// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
	// loop. A repeated field number simply runs its branch again, so the later value wins.
	while ((field = source.ReadFieldHeader()) > 0)
	{
		if (field == 1)
		{
			// The instance is created only when the first field arrives and is registered with the
			// reader through NoteObject before any field is assigned. Each branch repeats this
			// check so that the first field, whatever its number, creates the object.
			if (value == null)
			{
				com.torvinex.panda.proto.ContestTO created = new com.torvinex.panda.proto.ContestTO();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			com.torvinex.panda.proto.ContestTO target = value;
			string text = source.ReadString();
			// A null string leaves contestId unchanged instead of clearing it. The empty string is
			// stored as given.
			if (text != null)
			{
				target.contestId = text;
				continue;
			}
			continue;
		}
		if (field == 2)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.ContestTO created = new com.torvinex.panda.proto.ContestTO();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			// A 64-bit varint, so times that do not fit in 32 bits are read without truncation.
			value.enrollTime = source.ReadInt64();
			continue;
		}
		if (field == 3)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.ContestTO created = new com.torvinex.panda.proto.ContestTO();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			value.maxScore = source.ReadInt32();
			continue;
		}
		if (field == 4)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.ContestTO created = new com.torvinex.panda.proto.ContestTO();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			value.score = source.ReadInt32();
			continue;
		}
		if (field == 5)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.ContestTO created = new com.torvinex.panda.proto.ContestTO();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			value.endTime = source.ReadInt64();
			continue;
		}
		if (field == 6)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.ContestTO created = new com.torvinex.panda.proto.ContestTO();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			com.torvinex.panda.proto.ContestTO target = value;
			int number = source.ReadInt32();
			// Only the wire numbers 0, 1 and 2 are accepted, and each maps to the enum member with
			// the same number. For example, reading 2 stores (ContestStatusTO)2, while reading 3
			// makes ThrowEnumException throw, so target.status is never assigned.
			if (number != 0)
			{
				if (number != 1)
				{
					if (number != 2)
					{
						source.ThrowEnumException(typeof(com.torvinex.panda.proto.ContestStatusTO), number);
					}
					else
					{
						status = (com.torvinex.panda.proto.ContestStatusTO)2;
					}
				}
				else
				{
					status = (com.torvinex.panda.proto.ContestStatusTO)1;
				}
			}
			else
			{
				status = (com.torvinex.panda.proto.ContestStatusTO)0;
			}
			target.status = status;
			continue;
		}
		// Any field number other than 1 to 6 ends up here. The reader keeps the raw field on the
		// object, which allows a later Write to emit it again unchanged through
		// ProtoWriter.AppendExtensionData.
		if (value == null)
		{
			com.torvinex.panda.proto.ContestTO created = new com.torvinex.panda.proto.ContestTO();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			value = created;
		}
		source.AppendExtensionData(value);
	}
	// A message with no fields at all still yields a new, registered, default-valued object, so
	// the method never returns null.
	if (value == null)
	{
		com.torvinex.panda.proto.ContestTO created = new com.torvinex.panda.proto.ContestTO();
		global::ProtoBuf.ProtoReader.NoteObject(created, source);
		value = created;
	}
	return value;
}

  /// <summary>
  /// Writes a ConversionTemplate as fields 1 to 6 in ascending order, followed by any retained
  /// unknown fields. The instance must be exactly ConversionTemplate, because subclasses are
  /// rejected.
  /// </summary>
  private static void Write(com.torvinex.panda.proto.ConversionTemplate value, global::ProtoBuf.ProtoWriter dest)
{
	// The exact runtime type is compared, so even a derived instance throws here before anything
	// is written to dest.
	if (value.GetType() != typeof(com.torvinex.panda.proto.ConversionTemplate))
	{
		global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ConversionTemplate), value.GetType());
	}
	string id = value.id;
	// The id is skipped only when it is null. An empty id is still written, as tag 1 with a
	// zero-length payload; the key byte is (1 << 3) | 2 = 10.
	if (id != null)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		ProtoWriter.WriteString(id, dest);
	}
	string inputResource = value.inputResource;
	// Unlike the id, the resource names are also omitted when empty. On read, an omitted field
	// leaves the target unchanged, so "" and null produce the same bytes.
	if (inputResource != null && !(inputResource == ""))
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		ProtoWriter.WriteString(inputResource, dest);
	}
	int inputResourceAmount = value.inputResourceAmount;
	// Zero amounts are omitted. A value of 5 is written as key (3 << 3) | 0 = 24 followed by the
	// varint 5. A negative int32 is written as a ten-byte varint.
	if (inputResourceAmount != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(inputResourceAmount, dest);
	}
	string outputResource = value.outputResource;
	if (outputResource != null && !(outputResource == ""))
	{
		ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
		ProtoWriter.WriteString(outputResource, dest);
	}
	int outputResourceAmount = value.outputResourceAmount;
	if (outputResourceAmount != 0)
	{
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(outputResourceAmount, dest);
	}
	int conversionDurationSeconds = value.conversionDurationSeconds;
	if (conversionDurationSeconds != 0)
	{
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(conversionDurationSeconds, dest);
	}
	// Appended after the known fields, so any unknown fields collected by Read go back out after
	// fields 1 to 6.
	ProtoWriter.AppendExtensionData(value, dest);
}

  /// <summary>
  /// The mirror of the Write above. It merges fields 1 to 6 into value, creating the object on the
  /// first field, and it leaves any field absent from the input at its previous value. For example,
  /// an empty input passed an existing template returns that template untouched.
  /// </summary>
  private static com.torvinex.panda.proto.ConversionTemplate Read(com.torvinex.panda.proto.ConversionTemplate value, global::ProtoBuf.ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		if (field == 1)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.ConversionTemplate created = new com.torvinex.panda.proto.ConversionTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			com.torvinex.panda.proto.ConversionTemplate target = value;
			string text = source.ReadString();
			if (text != null)
			{
				target.id = text;
				continue;
			}
			continue;
		}
		if (field == 2)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.ConversionTemplate created = new com.torvinex.panda.proto.ConversionTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			com.torvinex.panda.proto.ConversionTemplate target = value;
			// The same null guard as for field 1. A null result keeps the old inputResource,
			// whereas an empty string overwrites it.
			string text = source.ReadString();
			if (text != null)
			{
				target.inputResource = text;
				continue;
			}
			continue;
		}
		if (field == 3)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.ConversionTemplate created = new com.torvinex.panda.proto.ConversionTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			// The wire value is taken as-is. No range check is made on amounts, so negatives are
			// accepted.
			value.inputResourceAmount = source.ReadInt32();
			continue;
		}
		if (field == 4)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.ConversionTemplate created = new com.torvinex.panda.proto.ConversionTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			com.torvinex.panda.proto.ConversionTemplate target = value;
			string text = source.ReadString();
			if (text != null)
			{
				target.outputResource = text;
				continue;
			}
			continue;
		}
		if (field == 5)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.ConversionTemplate created = new com.torvinex.panda.proto.ConversionTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			value.outputResourceAmount = source.ReadInt32();
			continue;
		}
		if (field == 6)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.ConversionTemplate created = new com.torvinex.panda.proto.ConversionTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			value.conversionDurationSeconds = source.ReadInt32();
			continue;
		}
		// Every other field number goes to extension data on the object being built, rather than
		// being skipped.
		if (value == null)
		{
			com.torvinex.panda.proto.ConversionTemplate created = new com.torvinex.panda.proto.ConversionTemplate();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			value = created;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		com.torvinex.panda.proto.ConversionTemplate created = new com.torvinex.panda.proto.ConversionTemplate();
		global::ProtoBuf.ProtoReader.NoteObject(created, source);
		value = created;
	}
	return value;
}

  /// <summary>
  /// Writes a standalone DeclareTypeTO enum as field 1. Unlike the message writers, it emits the
  /// field even for the value 0.
  /// </summary>
  private static void Write(com.torvinex.panda.proto.DeclareTypeTO value, global::ProtoBuf.ProtoWriter dest)
{
	// The header is written before the value is checked. If the value is out of range, the
	// exception is raised after the header bytes are already in dest.
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
	if (value != 0)
	{
		if (value != (com.torvinex.panda.proto.DeclareTypeTO)1)
		{
			if (value != (com.torvinex.panda.proto.DeclareTypeTO)2)
			{
				// Any value other than 0, 1 or 2, for example (DeclareTypeTO)7, throws instead of
				// being written as a raw number.
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			}
			else
			{
				ProtoWriter.WriteInt32(2, dest);
			}
		}
		else
		{
			ProtoWriter.WriteInt32(1, dest);
		}
	}
	else
	{
		ProtoWriter.WriteInt32(0, dest);
	}
}

  /// <summary>
  /// Reads one varint and maps 0, 1 and 2 to the enum members with the same number. Any other
  /// number throws through ThrowEnumException, so the default assigned to result is returned only
  /// when 0 is read.
  /// </summary>
  private static com.torvinex.panda.proto.DeclareTypeTO Read(com.torvinex.panda.proto.DeclareTypeTO value, global::ProtoBuf.ProtoReader source)
{
	com.torvinex.panda.proto.DeclareTypeTO result = default(com.torvinex.panda.proto.DeclareTypeTO);
	int number = source.ReadInt32();
	if (number != 0)
	{
		if (number != 1)
		{
			if (number != 2)
			{
				source.ThrowEnumException(typeof(com.torvinex.panda.proto.DeclareTypeTO), number);
			}
			else
			{
				result = (com.torvinex.panda.proto.DeclareTypeTO)2;
			}
		}
		else
		{
			result = (com.torvinex.panda.proto.DeclareTypeTO)1;
		}
	}
	else
	{
		result = (com.torvinex.panda.proto.DeclareTypeTO)0;
	}
	return result;
}

  /// <summary>
  /// Writes a DeclareWar message whose only known field is the declaration type, followed by any
  /// retained unknown fields.
  /// </summary>
  private static void Write(com.torvinex.panda.proto.DeclareWar value, global::ProtoBuf.ProtoWriter dest)
{
	if (value.GetType() != typeof(com.torvinex.panda.proto.DeclareWar))
	{
		global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.DeclareWar), value.GetType());
	}
	com.torvinex.panda.proto.DeclareTypeTO declareType = value.declareType;
	// The value 0 is treated as the default and omitted entirely. A message holding 0 therefore
	// serializes to no field 1, and reading it back leaves declareType at its default. Values 1
	// and 2 are written as their own number.
	if (declareType != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (declareType != 0)
		{
			if (declareType != (com.torvinex.panda.proto.DeclareTypeTO)1)
			{
				if (declareType != (com.torvinex.panda.proto.DeclareTypeTO)2)
				{
					global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, declareType);
				}
				else
				{
					ProtoWriter.WriteInt32(2, dest);
				}
			}
			else
			{
				ProtoWriter.WriteInt32(1, dest);
			}
		}
		else
		{
			ProtoWriter.WriteInt32(0, dest);
		}
	}
	ProtoWriter.AppendExtensionData(value, dest);
}

  /// <summary>
  /// Merges DeclareWar fields into value. Field 1 goes through the same 0, 1 or 2 check as the
  /// standalone enum reader, and everything else is kept as extension data.
  /// </summary>
  private static com.torvinex.panda.proto.DeclareWar Read(com.torvinex.panda.proto.DeclareWar value, global::ProtoBuf.ProtoReader source)
{
	// Held outside the loop, so a repeated field 1 overwrites it, and only the last occurrence is
	// assigned to the target.
	com.torvinex.panda.proto.DeclareTypeTO declareType = default(com.torvinex.panda.proto.DeclareTypeTO);
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		if (field == 1)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.DeclareWar created = new com.torvinex.panda.proto.DeclareWar();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			com.torvinex.panda.proto.DeclareWar target = value;
			int number = source.ReadInt32();
			if (number != 0)
			{
				if (number != 1)
				{
					if (number != 2)
					{
						// Throws before target.declareType is assigned, so the object keeps its
						// previous type when the input carries an unknown number.
						source.ThrowEnumException(typeof(com.torvinex.panda.proto.DeclareTypeTO), number);
					}
					else
					{
						declareType = (com.torvinex.panda.proto.DeclareTypeTO)2;
					}
				}
				else
				{
					declareType = (com.torvinex.panda.proto.DeclareTypeTO)1;
				}
			}
			else
			{
				declareType = (com.torvinex.panda.proto.DeclareTypeTO)0;
			}
			target.declareType = declareType;
			continue;
		}
		if (value == null)
		{
			com.torvinex.panda.proto.DeclareWar created = new com.torvinex.panda.proto.DeclareWar();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			value = created;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		com.torvinex.panda.proto.DeclareWar created = new com.torvinex.panda.proto.DeclareWar();
		global::ProtoBuf.ProtoReader.NoteObject(created, source);
		value = created;
	}
	return value;
}

  /// <summary>
  /// Writes a single string field, the member identifier, as field 1. Only null is skipped; an
  /// empty string is still written.
  /// </summary>
  private static void Write(com.torvinex.panda.proto.DeclineJoinClan value, global::ProtoBuf.ProtoWriter dest)
{
	if (value.GetType() != typeof(com.torvinex.panda.proto.DeclineJoinClan))
	{
		global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.DeclineJoinClan), value.GetType());
	}
	string targetClide = value.targetClide;
	if (targetClide != null)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		ProtoWriter.WriteString(targetClide, dest);
	}
	ProtoWriter.AppendExtensionData(value, dest);
}

  /// <summary>
  /// Reads field 1 into targetClide and keeps any other field as extension data. The object is
  /// always created, even for empty input, so the result is non-null.
  /// </summary>
  private static com.torvinex.panda.proto.DeclineJoinClan Read(com.torvinex.panda.proto.DeclineJoinClan value, global::ProtoBuf.ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		if (field == 1)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.DeclineJoinClan created = new com.torvinex.panda.proto.DeclineJoinClan();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			com.torvinex.panda.proto.DeclineJoinClan target = value;
			string text = source.ReadString();
			if (text != null)
			{
				target.targetClide = text;
				continue;
			}
			continue;
		}
		if (value == null)
		{
			com.torvinex.panda.proto.DeclineJoinClan created = new com.torvinex.panda.proto.DeclineJoinClan();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			value = created;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		com.torvinex.panda.proto.DeclineJoinClan created = new com.torvinex.panda.proto.DeclineJoinClan();
		global::ProtoBuf.ProtoReader.NoteObject(created, source);
		value = created;
	}
	return value;
}

  /// <summary>
  /// Has the same layout as DeclineJoinClan: one string in field 1, written unless null, then the
  /// retained unknown fields.
  /// </summary>
  private static void Write(com.torvinex.panda.proto.DemoteFromElder value, global::ProtoBuf.ProtoWriter dest)
{
	if (value.GetType() != typeof(com.torvinex.panda.proto.DemoteFromElder))
	{
		global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.DemoteFromElder), value.GetType());
	}
	string targetClide = value.targetClide;
	if (targetClide != null)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		ProtoWriter.WriteString(targetClide, dest);
	}
	ProtoWriter.AppendExtensionData(value, dest);
}

  /// <summary>
  /// The mirror of the Write above. The last field 1 on the wire sets targetClide, and other fields
  /// are preserved as extension data.
  /// </summary>
  private static com.torvinex.panda.proto.DemoteFromElder Read(com.torvinex.panda.proto.DemoteFromElder value, global::ProtoBuf.ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		if (field == 1)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.DemoteFromElder created = new com.torvinex.panda.proto.DemoteFromElder();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			com.torvinex.panda.proto.DemoteFromElder target = value;
			string text = source.ReadString();
			if (text != null)
			{
				target.targetClide = text;
				continue;
			}
			continue;
		}
		if (value == null)
		{
			com.torvinex.panda.proto.DemoteFromElder created = new com.torvinex.panda.proto.DemoteFromElder();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			value = created;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		com.torvinex.panda.proto.DemoteFromElder created = new com.torvinex.panda.proto.DemoteFromElder();
		global::ProtoBuf.ProtoReader.NoteObject(created, source);
		value = created;
	}
	return value;
}

  /// <summary>
  /// Writes the building to destroy as a nested, length-delimited message in field 1, followed by
  /// any retained unknown fields.
  /// </summary>
  private static void Write(com.torvinex.panda.proto.DestroyBuildingAuditChange value, global::ProtoBuf.ProtoWriter dest)
{
	if (value.GetType() != typeof(com.torvinex.panda.proto.DestroyBuildingAuditChange))
	{
		global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.DestroyBuildingAuditChange), value.GetType());
	}
	com.torvinex.panda.proto.BuildingTO buildingToDestroy = value.buildingToDestroy;
	if (buildingToDestroy != null)
	{
		// Nested messages use the length-delimited String wire type. The key byte is (1 << 3) | 2
		// = 10, the same as for a string field.
		ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		// StartSubItem and EndSubItem must bracket the nested write so that the writer can put the
		// length of the BuildingTO body in front of it. The body itself comes from the BuildingTO
		// overload of Write in this class.
		SubItemToken token = ProtoWriter.StartSubItem(buildingToDestroy, dest);
		PersistenceSerializer.Write(buildingToDestroy, dest);
		ProtoWriter.EndSubItem(token, dest);
	}
	ProtoWriter.AppendExtensionData(value, dest);
}

  /// <summary>
  /// Merges DestroyBuildingAuditChange fields into value. Field 1 is read as a nested BuildingTO
  /// message bounded by StartSubItem and EndSubItem.
  /// </summary>
  private static com.torvinex.panda.proto.DestroyBuildingAuditChange Read(com.torvinex.panda.proto.DestroyBuildingAuditChange value, global::ProtoBuf.ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		if (field == 1)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.DestroyBuildingAuditChange created = new com.torvinex.panda.proto.DestroyBuildingAuditChange();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			com.torvinex.panda.proto.DestroyBuildingAuditChange target = value;
			// The existing building is handed to the nested Read, so a second field 1 merges into
			// the same BuildingTO object instead of replacing it. When the current building is
			// null, the nested Read receives null.
			com.torvinex.panda.proto.BuildingTO buildingToDestroy = value.buildingToDestroy;
			SubItemToken token = ProtoReader.StartSubItem(source);
			com.torvinex.panda.proto.BuildingTO building = PersistenceSerializer.Read(buildingToDestroy, source);
			// EndSubItem must follow the nested Read so that the reader leaves the sub-item's
			// length bound and resumes with the outer message's next header.
			ProtoReader.EndSubItem(token, source);
			// The new building is stored only when the nested Read returns one, so a null result
			// keeps the previous buildingToDestroy.
			if (building != null)
			{
				target.buildingToDestroy = building;
				continue;
			}
			continue;
		}
		if (value == null)
		{
			com.torvinex.panda.proto.DestroyBuildingAuditChange created = new com.torvinex.panda.proto.DestroyBuildingAuditChange();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			value = created;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		com.torvinex.panda.proto.DestroyBuildingAuditChange created = new com.torvinex.panda.proto.DestroyBuildingAuditChange();
		global::ProtoBuf.ProtoReader.NoteObject(created, source);
		value = created;
	}
	return value;
}

  /// <summary>
  /// Writes a DeviceSafeRegionsTemplate. It has two strings, five offsets as 32-bit floats and one
  /// flag, each skipped when it holds its default, followed by the retained unknown fields.
  /// </summary>
  private static void Write(com.torvinex.panda.proto.DeviceSafeRegionsTemplate value, global::ProtoBuf.ProtoWriter dest)
{
	if (value.GetType() != typeof(com.torvinex.panda.proto.DeviceSafeRegionsTemplate))
	{
		global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.DeviceSafeRegionsTemplate), value.GetType());
	}
	string id = value.id;
	if (id != null)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		ProtoWriter.WriteString(id, dest);
	}
	string devices = value.devices;
	// The devices string is skipped when null or empty, while the id in field 1 is skipped only
	// when null.
	if (devices != null && !(devices == ""))
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		ProtoWriter.WriteString(devices, dest);
	}
	float leftOffset = value.leftOffset;
	// Floats use the Fixed32 wire type, so each one costs a key byte plus exactly four bytes.
	// Because -0f compares equal to 0f, negative zero is also omitted. NaN is not equal to 0f, so
	// NaN is written.
	if (leftOffset != 0f)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(leftOffset, dest);
	}
	float rightOffset = value.rightOffset;
	if (rightOffset != 0f)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(rightOffset, dest);
	}
	float topOffset = value.topOffset;
	if (topOffset != 0f)
	{
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(topOffset, dest);
	}
	float bottomOffset = value.bottomOffset;
	if (bottomOffset != 0f)
	{
		ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(bottomOffset, dest);
	}
	float sideBarOffset = value.sideBarOffset;
	if (sideBarOffset != 0f)
	{
		ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(sideBarOffset, dest);
	}
	bool debugInEditor = value.debugInEditor;
	// Only true is written, as the varint 1 under field 8. False is omitted, and on read it leaves
	// the field at its previous value.
	if (debugInEditor)
	{
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(debugInEditor, dest);
	}
	ProtoWriter.AppendExtensionData(value, dest);
}

  /// <summary>
  /// Merges fields 1 to 8 into a DeviceSafeRegionsTemplate, creating it on the first field. Fields
  /// that are missing keep their current values, so zero offsets and a false flag are never
  /// actively written back by a read.
  /// </summary>
  private static com.torvinex.panda.proto.DeviceSafeRegionsTemplate Read(com.torvinex.panda.proto.DeviceSafeRegionsTemplate value, global::ProtoBuf.ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		if (field == 1)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.DeviceSafeRegionsTemplate created = new com.torvinex.panda.proto.DeviceSafeRegionsTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			com.torvinex.panda.proto.DeviceSafeRegionsTemplate target = value;
			string text = source.ReadString();
			if (text != null)
			{
				target.id = text;
				continue;
			}
			continue;
		}
		if (field == 2)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.DeviceSafeRegionsTemplate created = new com.torvinex.panda.proto.DeviceSafeRegionsTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			com.torvinex.panda.proto.DeviceSafeRegionsTemplate target = value;
			string text = source.ReadString();
			if (text != null)
			{
				target.devices = text;
				continue;
			}
			continue;
		}
		if (field == 3)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.DeviceSafeRegionsTemplate created = new com.torvinex.panda.proto.DeviceSafeRegionsTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			// Reads four bytes as a float into the offset for field 3. Fields 4 to 7 follow the
			// same pattern for the other offsets.
			value.leftOffset = source.ReadSingle();
			continue;
		}
		if (field == 4)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.DeviceSafeRegionsTemplate created = new com.torvinex.panda.proto.DeviceSafeRegionsTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			value.rightOffset = source.ReadSingle();
			continue;
		}
		if (field == 5)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.DeviceSafeRegionsTemplate created = new com.torvinex.panda.proto.DeviceSafeRegionsTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			value.topOffset = source.ReadSingle();
			continue;
		}
		if (field == 6)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.DeviceSafeRegionsTemplate created = new com.torvinex.panda.proto.DeviceSafeRegionsTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			value.bottomOffset = source.ReadSingle();
			continue;
		}
		if (field == 7)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.DeviceSafeRegionsTemplate created = new com.torvinex.panda.proto.DeviceSafeRegionsTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			value.sideBarOffset = source.ReadSingle();
			continue;
		}
		if (field == 8)
		{
			if (value == null)
			{
				com.torvinex.panda.proto.DeviceSafeRegionsTemplate created = new com.torvinex.panda.proto.DeviceSafeRegionsTemplate();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				value = created;
			}
			// Sets debugInEditor from the varint in field 8.
			value.debugInEditor = source.ReadBoolean();
			continue;
		}
		if (value == null)
		{
			com.torvinex.panda.proto.DeviceSafeRegionsTemplate created = new com.torvinex.panda.proto.DeviceSafeRegionsTemplate();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			value = created;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		com.torvinex.panda.proto.DeviceSafeRegionsTemplate created = new com.torvinex.panda.proto.DeviceSafeRegionsTemplate();
		global::ProtoBuf.ProtoReader.NoteObject(created, source);
		value = created;
	}
	return value;
}

  /// <summary>
  /// Writes a standalone DeviceType enum as field 1, accepting only the values 1 to 12. There is no
  /// branch for 0, so (DeviceType)0 reaches ThrowEnumException after the header has already been
  /// written, just like any other value outside 1 to 12.
  /// </summary>
  private static void Write(com.torvinex.panda.proto.DeviceType value, global::ProtoBuf.ProtoWriter dest)
{
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
	if (value != (com.torvinex.panda.proto.DeviceType)1)
	{
		if (value != (com.torvinex.panda.proto.DeviceType)2)
		{
			if (value != (com.torvinex.panda.proto.DeviceType)3)
			{
				if (value != (com.torvinex.panda.proto.DeviceType)4)
				{
					if (value != (com.torvinex.panda.proto.DeviceType)5)
					{
						if (value != (com.torvinex.panda.proto.DeviceType)6)
						{
							if (value != (com.torvinex.panda.proto.DeviceType)7)
							{
								if (value != (com.torvinex.panda.proto.DeviceType)8)
								{
									if (value != (com.torvinex.panda.proto.DeviceType)9)
									{
										if (value != (com.torvinex.panda.proto.DeviceType)10)
										{
											if (value != (com.torvinex.panda.proto.DeviceType)11)
											{
												if (value != (com.torvinex.panda.proto.DeviceType)12)
												{
													global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
												}
												else
												{
													ProtoWriter.WriteInt32(12, dest);
												}
											}
											else
											{
												ProtoWriter.WriteInt32(11, dest);
											}
										}
										else
										{
											ProtoWriter.WriteInt32(10, dest);
										}
									}
									else
									{
										ProtoWriter.WriteInt32(9, dest);
									}
								}
								else
								{
									ProtoWriter.WriteInt32(8, dest);
								}
							}
							else
							{
								ProtoWriter.WriteInt32(7, dest);
							}
						}
						else
						{
							ProtoWriter.WriteInt32(6, dest);
						}
					}
					else
					{
						ProtoWriter.WriteInt32(5, dest);
					}
				}
				else
				{
					ProtoWriter.WriteInt32(4, dest);
				}
			}
			else
			{
				ProtoWriter.WriteInt32(3, dest);
			}
		}
		else
		{
			ProtoWriter.WriteInt32(2, dest);
		}
	}
	else
	{
		ProtoWriter.WriteInt32(1, dest);
	}
}

  /// <summary>
  /// Reads one varint and accepts only 1 to 12, each mapped to the DeviceType member with the same
  /// number. A 0 on the wire throws, as do 13 and negative numbers, so the default assigned to
  /// result is never returned.
  /// </summary>
  private static com.torvinex.panda.proto.DeviceType Read(com.torvinex.panda.proto.DeviceType value, global::ProtoBuf.ProtoReader source)
{
	com.torvinex.panda.proto.DeviceType result = default(com.torvinex.panda.proto.DeviceType);
	int number = source.ReadInt32();
	if (number != 1)
	{
		if (number != 2)
		{
			if (number != 3)
			{
				if (number != 4)
				{
					if (number != 5)
					{
						if (number != 6)
						{
							if (number != 7)
							{
								if (number != 8)
								{
									if (number != 9)
									{
										if (number != 10)
										{
											if (number != 11)
											{
												if (number != 12)
												{
													source.ThrowEnumException(typeof(com.torvinex.panda.proto.DeviceType), number);
												}
												else
												{
													result = (com.torvinex.panda.proto.DeviceType)12;
												}
											}
											else
											{
												result = (com.torvinex.panda.proto.DeviceType)11;
											}
										}
										else
										{
											result = (com.torvinex.panda.proto.DeviceType)10;
										}
									}
									else
									{
										result = (com.torvinex.panda.proto.DeviceType)9;
									}
								}
								else
								{
									result = (com.torvinex.panda.proto.DeviceType)8;
								}
							}
							else
							{
								result = (com.torvinex.panda.proto.DeviceType)7;
							}
						}
						else
						{
							result = (com.torvinex.panda.proto.DeviceType)6;
						}
					}
					else
					{
						result = (com.torvinex.panda.proto.DeviceType)5;
					}
				}
				else
				{
					result = (com.torvinex.panda.proto.DeviceType)4;
				}
			}
			else
			{
				result = (com.torvinex.panda.proto.DeviceType)3;
			}
		}
		else
		{
			result = (com.torvinex.panda.proto.DeviceType)2;
		}
	}
	else
	{
		result = (com.torvinex.panda.proto.DeviceType)1;
	}
	return result;
}

}
